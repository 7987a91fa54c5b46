/*
 * Shows the latest read result as a column of sections: an overall status image, one of four
 * code-quality sections, print growth, supplemental metrics and data validation, with a message
 * label when none of them apply. Assigning a non-null Manager looks up the enabled-licenses
 * parameter and subscribes to the manager's code-read event; each event passes its result to
 * DoCurrentCode, and assigning null unsubscribes. DoCurrentCode works in stages: it picks a status
 * image and lamp states by z-order, chooses one quality section from the method text, fills grade
 * boxes through CheckFail, and places each later section under the lowest one already visible.
 * SetLanguage reloads the fixed captions, Clear collapses every section, and Copy copies from the
 * focused box of a visible section.
 */
using System;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// The control is a fixed-width column, 280 by 768 in the designer, with an 88-pixel status
    /// strip at the top and a scrolling results area below it. Nearly all of its state lives in the
    /// visibility, height, top and z-order of child controls rather than in data fields, so each
    /// new result rewrites those properties from scratch.
    /// </summary>
    public class RAResultsPane : UserControl
    {
        /// <summary>
        /// Set only through the Manager setter and null until then; InitControlValues dereferences
        /// it at once, so the setter must assign it before calling that method. Setting the
        /// property to null leaves the old reference here.
        /// </summary>
        private ManagerBase mManager;
        /// <summary>
        /// Fills the whole control and holds two children: the overall status strip and the
        /// scrolling results panel.
        /// </summary>
        private Panel panelBack;
        /// <summary>
        /// This box and the six other status picture boxes all sit at (72, 16), 128 by 48, inside
        /// panelOverallStatus, so only the one last brought to the front is seen. DoCurrentCode
        /// brings this one forward first, which makes it the default when no later branch matches.
        /// </summary>
        private PictureBox pictureBoxUnavailable;
        private Panel panelOverallStatus;
        private PictureBox pictureBoxValid;
        private PictureBox pictureBoxInvalid;
        private PictureBox pictureBoxWarning;
        /// <summary>
        /// Auto-scrolling host for every result section. The layout handler keeps its height at the
        /// control height minus 112, and the sections inside are stacked either by top docking or
        /// by setting Top by hand.
        /// </summary>
        private Panel panelResults;
        /// <summary>
        /// Data-validation section: a heading, two lamp pairs and two overlaid sub-panels, one for
        /// a passing and one for a failing validation. It is not docked, so DoCurrentCode sets its
        /// Top below the lowest visible section.
        /// </summary>
        private Panel panelValidation;
        private Label labelDataValidation;
        /// <summary>
        /// The validation lamps come in overlaid pairs: GreenOn and GreenOff share x=192, RedOn and
        /// RedOff share x=216. Bringing GreenOn and RedOff forward shows a lit green and a dark red
        /// lamp; GreenOff and RedOn show the reverse.
        /// </summary>
        private PictureBox pictureBoxGreenOn;
        private PictureBox pictureBoxRedOff;
        private PictureBox pictureBoxRedOn;
        private PictureBox pictureBoxGreenOff;
        /// <summary>
        /// Caption above textBoxConcatenatedUID. DoCurrentCode switches it between three resource
        /// captions, or clears it, depending on which validation string of the result is non-empty.
        /// </summary>
        private Label labelConcatenatedUID;
        private TextBox textBoxConcatenatedUID;
        private Label labelFormatHeader;
        private Label labelDataElements;
        private TextBox textBoxFormatHeader;
        private ListBox listBoxDataElements;
        /// <summary>
        /// The valid and invalid sub-panels share location (0, 40) and size 256 by 224;
        /// DoCurrentCode makes at most one of them visible per result.
        /// </summary>
        private Panel panelValidationValid;
        private Panel panelValidationInvalid;
        private TextBox textBoxVaErrorCode;
        private Label labelVaErrorCode;
        private Label labelVaErrorString;
        private Label labelVaErrorPos;
        private ListBox listBoxVaErrorString;
        private TextBox textBoxVaErrorPos;
        /// <summary>
        /// General code-quality section, chosen when the method text matches none of the three
        /// special cases; its full height is 304. It has a value column and a grade column, and
        /// DoCurrentCode can hide the value column and widen the grade boxes.
        /// </summary>
        private Panel panelVerification;
        /// <summary>
        /// Same lamp arrangement as the validation pairs, shifted: green images at x=184, red
        /// images at x=208. The 15415, LE and DP sections repeat this layout with their own four
        /// images.
        /// </summary>
        private PictureBox pictureBoxVerificationRedOff;
        private PictureBox pictureBoxVerificationGreenOff;
        private PictureBox pictureBoxVerificationRedOn;
        private PictureBox pictureBoxVerificationGreenOn;
        private Label labelReadAnalytics;
        private Label labelMode;
        private Label labelMethod;
        private Label labelModulation;
        private Label labelLMin;
        private Label labelFpd;
        private Label labelSymbolContrast;
        private Label labelAxialNonUniformity;
        private Label labelUnusedErrorCorrection;
        private Label labelGridNonUniformity;
        private Label labelRd;
        /// <summary>
        /// The grade boxes of panelVerification sit at x=208 and are 32 wide in the designer;
        /// DoCurrentCode switches them between that and x=200 at width 40, keeping the right edge
        /// at 240 either way.
        /// </summary>
        private TextBox textBoxSymbolGrade;
        private TextBox textBoxModulationGrade;
        private TextBox textBoxLMinVal;
        private TextBox textBoxLMinGrade;
        private TextBox textBoxFpdGrade;
        private TextBox textBoxSymbolContrastGrade;
        private TextBox textBoxSymbolContrastVal;
        private TextBox textBoxAxialNonUniformityVal;
        private TextBox textBoxAxialNonUniformityGrade;
        private TextBox textBoxUnusedErrorCorrectionVal;
        private TextBox textBoxUnusedErrorCorrectionGrade;
        private TextBox textBoxGridNonUniformityVal;
        private TextBox textBoxGridNonUniformityGrade;
        private TextBox textBoxRdGrade;
        /// <summary>
        /// Lamp images of the supplemental section, overlaid in two places: pictureBox1 and
        /// pictureBox3 at x=208, pictureBox2 and pictureBox4 at x=176. DoCurrentCode never reorders
        /// them, so their designer z-order decides which image shows.
        /// </summary>
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private TextBox textBoxImageSharpnessVal;
        private TextBox textBoxImageSharpnessGrade;
        private TextBox textBoxFinderPatternDotMatrixGrade;
        private TextBox textBoxFinderPatternDotMatrixVal;
        private TextBox textBoxFinderPatternContinuousGrade;
        private TextBox textBoxFinderPatternContinuousVal;
        private TextBox textBoxModuleSeparabilityGrade;
        private TextBox textBoxModuleSeparabilityVal;
        private TextBox textBoxSymbolSeparabilityVal;
        private TextBox textBoxSymbolSeparabilityGrade;
        private TextBox textBoxBackgroundUniformityGrade;
        private TextBox textBoxBackgroundUniformityVal;
        private Label labelImageSharpness;
        private Label labelFinderPatternDotMatrix;
        private Label labelFinderPatternContinuous;
        private Label labelModuleSeparability;
        private Label labelSymbolSeparability;
        private Label labelBackgroundUniformity;
        private Label labelSupplemental;
        /// <summary>
        /// Supplemental metrics section. Its designer height is 0, so it takes no space until
        /// DoCurrentCode gives it a height of 200 and places it under the quality and print-growth
        /// sections.
        /// </summary>
        private Panel panelCodeQualitySupplemental;
        private Label labelPrintGrowth;
        private Label labelPrintGrowthHor;
        private Label labelPrintGrowthVert;
        private TextBox textBoxPrintGrowthHorVal;
        private TextBox textBoxPrintGrowthVertVal;
        /// <summary>
        /// Print-growth section, 96 tall when shown. It is not docked, so its Top is set to the
        /// Bottom of whichever quality section is active.
        /// </summary>
        private Panel panelPrintGrowth;
        private Label labelResult;
        private Label labelGrade;
        /// <summary>
        /// The "En" status images are chosen whenever a code-quality status is Available or
        /// Invalid; pictureBoxValid and pictureBoxInvalid are used only when the validation status
        /// is set and the quality status is neither.
        /// </summary>
        private PictureBox pictureBoxValidEn;
        private PictureBox pictureBoxInvalidEn;
        private PictureBox pictureBoxUncalibratedEn;
        private Label labelSymbolGrade;
        /// <summary>
        /// Section used when the method text ends with "15415"; 280 tall, with the same rows as
        /// panelVerification apart from LMin, and its boxes are filled from the same mainData
        /// members.
        /// </summary>
        private Panel panelCQ15415;
        private Label label15415Grade;
        private Label label15415Result;
        private Label label15415RD;
        private Label label15415GNU;
        private Label label15415UEC;
        private Label label15415ANU;
        private Label label15415FPD;
        private Label label15415SC;
        private Label label15415M;
        private Label label15415SG;
        private Label label15415Method;
        private Label label15415Mode;
        private Label label15415CodeQuality;
        private TextBox textBox15415RD_G;
        private TextBox textBox15415GNU_G;
        private TextBox textBox15415UEC_G;
        private TextBox textBox15415UEC_V;
        private TextBox textBox15415ANU_V;
        private TextBox textBox15415ANU_G;
        private TextBox textBox15415FPD_G;
        private TextBox textBox15415SC_G;
        private TextBox textBox15415SC_V;
        private TextBox textBox15415M_G;
        private TextBox textBox15415SG_G;
        private PictureBox pictureBox15415RedOff;
        private PictureBox pictureBox15415GreenOff;
        private PictureBox pictureBox15415RedOn;
        private PictureBox pictureBox15415GreenOn;
        private TextBox textBox15415GNU_V;
        private System.Windows.Forms.PictureBox pictureBox4;
        /// <summary>
        /// Section used when the trimmed method text equals "AS9132-LaserEtch"; 216 tall, showing
        /// the symbol grade, angle of distortion, symbol contrast and the two cell-fill pairs.
        /// </summary>
        private System.Windows.Forms.Panel panelCQLE;
        private System.Windows.Forms.PictureBox pictureBoxLERedOff;
        private System.Windows.Forms.PictureBox pictureBoxLEGreenOff;
        private System.Windows.Forms.PictureBox pictureBoxLERedOn;
        private System.Windows.Forms.PictureBox pictureBoxLEGreenOn;
        private System.Windows.Forms.Label labelLECodeQuality;
        private System.Windows.Forms.Label labelLEGrade;
        private System.Windows.Forms.Label labelLEResult;
        private System.Windows.Forms.TextBox textBoxLECFV_G;
        private System.Windows.Forms.TextBox textBoxLECFV_V;
        private System.Windows.Forms.TextBox textBoxLECFH_G;
        private System.Windows.Forms.TextBox textBoxLECFH_V;
        private System.Windows.Forms.TextBox textBoxLECC_V;
        private System.Windows.Forms.TextBox textBoxLECC_G;
        private System.Windows.Forms.TextBox textBoxLEDA_G;
        private System.Windows.Forms.TextBox textBoxLEDA_V;
        private System.Windows.Forms.Label labelLECFV;
        private System.Windows.Forms.Label labelLECFH;
        private System.Windows.Forms.Label labelLECC;
        private System.Windows.Forms.Label labelLEDA;
        private System.Windows.Forms.Label labelLEMethod;
        private System.Windows.Forms.Label labelLEMode;
        /// <summary>
        /// Section used when the trimmed method text equals "AS9132-Dotpeen"; 192 tall, showing the
        /// symbol grade, angle of distortion, size-ovality and position results.
        /// </summary>
        private System.Windows.Forms.Panel panelDPCQ;
        private System.Windows.Forms.Label labelDPGrade;
        private System.Windows.Forms.Label labelDPResult;
        private System.Windows.Forms.TextBox textBoxDPPF_G;
        private System.Windows.Forms.TextBox textBoxDPPF_V;
        private System.Windows.Forms.TextBox textBoxDPSOF_V;
        private System.Windows.Forms.TextBox textBoxDPSOF_G;
        private System.Windows.Forms.TextBox textBoxDPDA_G;
        private System.Windows.Forms.TextBox textBoxDPDA_V;
        private System.Windows.Forms.Label labelDPPF;
        private System.Windows.Forms.Label labelDPSOF;
        private System.Windows.Forms.Label labelDPDA;
        private System.Windows.Forms.Label labelDPMethod;
        private System.Windows.Forms.Label labelDPMode;
        private System.Windows.Forms.PictureBox pictureBoxDPRedOff;
        private System.Windows.Forms.PictureBox pictureBoxDPGreenOff;
        private System.Windows.Forms.PictureBox pictureBoxDPRedOn;
        private System.Windows.Forms.PictureBox pictureBoxDPGreenOn;
        private System.Windows.Forms.Label labelCodeQualityDP;
        /// <summary>
        /// Message label placed at (20, 20) over the results area. It auto-sizes but is held at
        /// width 224 and at most 224 tall, and it is shown only when DoCurrentCode finds no section
        /// to display.
        /// </summary>
        private System.Windows.Forms.Label labelInfo;
        /// <summary>
        /// Read once in InitControlValues. Its Value is tested against a two-alternative pattern to
        /// pick the message shown when nothing is available; the field may be null, which
        /// DoCurrentCode checks.
        /// </summary>
        private DisplayParameter enabledLicensesParameter;
        /// <summary>
        /// Key used to look the parameter up in the main setup's ContentDataObjects.
        /// </summary>
        private String enabledLicensesPathId = "/Info/Software/Enabled licenses";
        private System.Windows.Forms.TextBox textBoxDPSG_G;
        private System.Windows.Forms.Label labelDPSG;
        private System.Windows.Forms.TextBox textBoxLESG_G;
        private System.Windows.Forms.Label labelLESG;
        /// <summary>
        /// Designer container. InitializeComponent never assigns it, so it stays null and the null
        /// check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// True from the end of a successful InitControlValues until the next UnInitControlValues;
        /// it records that the code-read handler is attached.
        /// </summary>
        private bool mInitialised = false;

        /// <summary>
        /// Builds every child control. No manager is attached yet, so no results arrive until
        /// Manager is set, and captions keep their designer text until SetLanguage runs.
        /// </summary>
        public RAResultsPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads captions from the resource table for the four quality sections, the supplemental
        /// and print-growth sections and the validation section. The sections repeat keys, so the
        /// heading, result, grade and symbol-grade captions read the same string in each. Mode and
        /// method labels are not touched here; DoCurrentCode fills them.
        /// </summary>
        public void SetLanguage()
        {
            // The general section's heading gets the same key as the other three section headings.
            labelReadAnalytics.Text = UIResources.GetString("lblCodeQuality");
            labelSymbolGrade.Text = UIResources.GetString("lblSymbolGrade");
            labelModulation.Text = UIResources.GetString("lblModulation");
            labelLMin.Text = UIResources.GetString("lblLMin");
            labelFpd.Text = UIResources.GetString("lblfpd");
            labelSymbolContrast.Text = UIResources.GetString("lblSymbolContrast");
            labelAxialNonUniformity.Text = UIResources.GetString("lblAxialNonUnifomity");
            labelUnusedErrorCorrection.Text = UIResources.GetString("lblUnusedErrorCorrection");
            labelGridNonUniformity.Text = UIResources.GetString("lblGridNonUniformity");
            labelRd.Text = UIResources.GetString("lblRd");
            labelSupplemental.Text = UIResources.GetString("lblSupplemental");
            labelBackgroundUniformity.Text = UIResources.GetString("lblBackgroundUniformity");
            labelSymbolSeparability.Text = UIResources.GetString("lblSymbolSeparability");
            labelModuleSeparability.Text = UIResources.GetString("lblModuleSeparability");
            labelFinderPatternContinuous.Text = UIResources.GetString("lblFinderPatternContinuous");
            labelFinderPatternDotMatrix.Text = UIResources.GetString("lblFinderPatternDotMatrix");
            labelImageSharpness.Text = UIResources.GetString("lblImageSharpness");
            labelPrintGrowthHor.Text = UIResources.GetString("lblPrintGrowthHorizontal");
            labelPrintGrowthVert.Text = UIResources.GetString("lblPrintGrowthVertical");
            labelPrintGrowth.Text = UIResources.GetString("lblPrintGrowth");
            labelResult.Text = UIResources.GetString("lblResult");
            labelGrade.Text = UIResources.GetString("lblGrade");
            labelDataValidation.Text = UIResources.GetString("lblDataValidation");
            // DoCurrentCode may replace this caption with another resource string or blank it, and
            // may blank the format-header and data-element captions. Calling SetLanguage
            // afterwards restores all three to these captions, even when the matching data is
            // empty.
            labelConcatenatedUID.Text = UIResources.GetString("lblConcatenatedUII");
            labelFormatHeader.Text = UIResources.GetString("lblFormatHeader");
            labelDataElements.Text = UIResources.GetString("lblDataElements");
            labelVaErrorCode.Text = UIResources.GetString("lblVaErrorCode");
            labelVaErrorPos.Text = UIResources.GetString("lblVaErrorPos");
            labelVaErrorString.Text = UIResources.GetString("lblVaErrorString");
            
            // The 15415 section reuses the general section's keys, except for its modulation and
            // contrast rows, which have keys of their own.
            label15415CodeQuality.Text = UIResources.GetString("lblCodeQuality");
            label15415Result.Text = UIResources.GetString("lblResult");
            label15415Grade.Text = UIResources.GetString("lblGrade");
            label15415SG.Text = UIResources.GetString("lblSymbolGrade");
            label15415M.Text = UIResources.GetString("lbl15415M");
            label15415FPD.Text = UIResources.GetString("lblfpd");
            label15415RD.Text = UIResources.GetString("lblRd");
            label15415SC.Text = UIResources.GetString("lbl15415SC");
            label15415ANU.Text = UIResources.GetString("lblAxialNonUnifomity");
            label15415UEC.Text = UIResources.GetString("lblUnusedErrorCorrection");
            label15415GNU.Text = UIResources.GetString("lblGridNonUniformity");

            // Laser-etch section captions; its four metric rows use keys specific to this section.
            labelLECodeQuality.Text = UIResources.GetString("lblCodeQuality");
            labelLEResult.Text = UIResources.GetString("lblResult");
            labelLEGrade.Text = UIResources.GetString("lblGrade");
            labelLESG.Text = UIResources.GetString("lblSymbolGrade");
            labelLEDA.Text = UIResources.GetString("lblLEDA");
            labelLECC.Text = UIResources.GetString("lblLECC");
            labelLECFH.Text = UIResources.GetString("lblLECFH");
            labelLECFV.Text = UIResources.GetString("lblLECFV");

            // Dot-peen section captions, following the same pattern with three metric rows.
            labelCodeQualityDP.Text = UIResources.GetString("lblCodeQuality");
            labelDPResult.Text = UIResources.GetString("lblResult");
            labelDPGrade.Text = UIResources.GetString("lblGrade");
            labelDPSG.Text = UIResources.GetString("lblSymbolGrade");
            labelDPDA.Text = UIResources.GetString("lblDPDA");
            labelDPSOF.Text = UIResources.GetString("lblDPSOF");
            labelDPPF.Text = UIResources.GetString("lblDPPF");
        }

        /// <summary>
        /// Standard dispose override: it releases the designer container when disposing explicitly,
        /// then lets the base class dispose the child controls. Detaching the code-read handler is
        /// left to setting Manager to null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            // Runs on both paths, even when disposing is false, so the base control always gets to
            // release its resources.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RAResultsPane));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelResults = new System.Windows.Forms.Panel();
            this.panelVerification = new System.Windows.Forms.Panel();
            this.labelGrade = new System.Windows.Forms.Label();
            this.labelResult = new System.Windows.Forms.Label();
            this.textBoxRdGrade = new System.Windows.Forms.TextBox();
            this.textBoxGridNonUniformityGrade = new System.Windows.Forms.TextBox();
            this.textBoxGridNonUniformityVal = new System.Windows.Forms.TextBox();
            this.textBoxUnusedErrorCorrectionGrade = new System.Windows.Forms.TextBox();
            this.textBoxUnusedErrorCorrectionVal = new System.Windows.Forms.TextBox();
            this.textBoxAxialNonUniformityGrade = new System.Windows.Forms.TextBox();
            this.textBoxAxialNonUniformityVal = new System.Windows.Forms.TextBox();
            this.textBoxSymbolContrastVal = new System.Windows.Forms.TextBox();
            this.textBoxSymbolContrastGrade = new System.Windows.Forms.TextBox();
            this.textBoxFpdGrade = new System.Windows.Forms.TextBox();
            this.textBoxLMinGrade = new System.Windows.Forms.TextBox();
            this.textBoxLMinVal = new System.Windows.Forms.TextBox();
            this.textBoxModulationGrade = new System.Windows.Forms.TextBox();
            this.textBoxSymbolGrade = new System.Windows.Forms.TextBox();
            this.labelRd = new System.Windows.Forms.Label();
            this.labelGridNonUniformity = new System.Windows.Forms.Label();
            this.labelUnusedErrorCorrection = new System.Windows.Forms.Label();
            this.labelAxialNonUniformity = new System.Windows.Forms.Label();
            this.labelSymbolContrast = new System.Windows.Forms.Label();
            this.labelFpd = new System.Windows.Forms.Label();
            this.labelLMin = new System.Windows.Forms.Label();
            this.labelModulation = new System.Windows.Forms.Label();
            this.labelSymbolGrade = new System.Windows.Forms.Label();
            this.labelMethod = new System.Windows.Forms.Label();
            this.labelMode = new System.Windows.Forms.Label();
            this.pictureBoxVerificationRedOff = new System.Windows.Forms.PictureBox();
            this.pictureBoxVerificationGreenOff = new System.Windows.Forms.PictureBox();
            this.pictureBoxVerificationRedOn = new System.Windows.Forms.PictureBox();
            this.pictureBoxVerificationGreenOn = new System.Windows.Forms.PictureBox();
            this.labelReadAnalytics = new System.Windows.Forms.Label();
            this.panelCQ15415 = new System.Windows.Forms.Panel();
            this.label15415Grade = new System.Windows.Forms.Label();
            this.label15415Result = new System.Windows.Forms.Label();
            this.textBox15415RD_G = new System.Windows.Forms.TextBox();
            this.textBox15415GNU_G = new System.Windows.Forms.TextBox();
            this.textBox15415GNU_V = new System.Windows.Forms.TextBox();
            this.textBox15415UEC_G = new System.Windows.Forms.TextBox();
            this.textBox15415UEC_V = new System.Windows.Forms.TextBox();
            this.textBox15415ANU_V = new System.Windows.Forms.TextBox();
            this.textBox15415ANU_G = new System.Windows.Forms.TextBox();
            this.textBox15415FPD_G = new System.Windows.Forms.TextBox();
            this.textBox15415SC_G = new System.Windows.Forms.TextBox();
            this.textBox15415SC_V = new System.Windows.Forms.TextBox();
            this.textBox15415M_G = new System.Windows.Forms.TextBox();
            this.textBox15415SG_G = new System.Windows.Forms.TextBox();
            this.label15415RD = new System.Windows.Forms.Label();
            this.label15415GNU = new System.Windows.Forms.Label();
            this.label15415UEC = new System.Windows.Forms.Label();
            this.label15415ANU = new System.Windows.Forms.Label();
            this.label15415FPD = new System.Windows.Forms.Label();
            this.label15415SC = new System.Windows.Forms.Label();
            this.label15415M = new System.Windows.Forms.Label();
            this.label15415SG = new System.Windows.Forms.Label();
            this.label15415Method = new System.Windows.Forms.Label();
            this.label15415Mode = new System.Windows.Forms.Label();
            this.pictureBox15415RedOff = new System.Windows.Forms.PictureBox();
            this.pictureBox15415GreenOff = new System.Windows.Forms.PictureBox();
            this.pictureBox15415RedOn = new System.Windows.Forms.PictureBox();
            this.pictureBox15415GreenOn = new System.Windows.Forms.PictureBox();
            this.label15415CodeQuality = new System.Windows.Forms.Label();
            this.panelCQLE = new System.Windows.Forms.Panel();
            this.labelLEGrade = new System.Windows.Forms.Label();
            this.labelLEResult = new System.Windows.Forms.Label();
            this.textBoxLECFV_G = new System.Windows.Forms.TextBox();
            this.textBoxLECFV_V = new System.Windows.Forms.TextBox();
            this.textBoxLECFH_G = new System.Windows.Forms.TextBox();
            this.textBoxLECFH_V = new System.Windows.Forms.TextBox();
            this.textBoxLECC_V = new System.Windows.Forms.TextBox();
            this.textBoxLECC_G = new System.Windows.Forms.TextBox();
            this.textBoxLEDA_G = new System.Windows.Forms.TextBox();
            this.textBoxLEDA_V = new System.Windows.Forms.TextBox();
            this.labelLECFV = new System.Windows.Forms.Label();
            this.labelLECFH = new System.Windows.Forms.Label();
            this.labelLECC = new System.Windows.Forms.Label();
            this.labelLEDA = new System.Windows.Forms.Label();
            this.labelLEMethod = new System.Windows.Forms.Label();
            this.labelLEMode = new System.Windows.Forms.Label();
            this.pictureBoxLERedOff = new System.Windows.Forms.PictureBox();
            this.pictureBoxLEGreenOff = new System.Windows.Forms.PictureBox();
            this.pictureBoxLERedOn = new System.Windows.Forms.PictureBox();
            this.pictureBoxLEGreenOn = new System.Windows.Forms.PictureBox();
            this.labelLECodeQuality = new System.Windows.Forms.Label();
            this.panelDPCQ = new System.Windows.Forms.Panel();
            this.labelDPGrade = new System.Windows.Forms.Label();
            this.labelDPResult = new System.Windows.Forms.Label();
            this.textBoxDPPF_G = new System.Windows.Forms.TextBox();
            this.textBoxDPPF_V = new System.Windows.Forms.TextBox();
            this.textBoxDPSOF_V = new System.Windows.Forms.TextBox();
            this.textBoxDPSOF_G = new System.Windows.Forms.TextBox();
            this.textBoxDPDA_G = new System.Windows.Forms.TextBox();
            this.textBoxDPDA_V = new System.Windows.Forms.TextBox();
            this.labelDPPF = new System.Windows.Forms.Label();
            this.labelDPSOF = new System.Windows.Forms.Label();
            this.labelDPDA = new System.Windows.Forms.Label();
            this.labelDPMethod = new System.Windows.Forms.Label();
            this.labelDPMode = new System.Windows.Forms.Label();
            this.pictureBoxDPRedOff = new System.Windows.Forms.PictureBox();
            this.pictureBoxDPGreenOff = new System.Windows.Forms.PictureBox();
            this.pictureBoxDPRedOn = new System.Windows.Forms.PictureBox();
            this.pictureBoxDPGreenOn = new System.Windows.Forms.PictureBox();
            this.labelCodeQualityDP = new System.Windows.Forms.Label();
            this.panelValidation = new System.Windows.Forms.Panel();
            this.panelValidationValid = new System.Windows.Forms.Panel();
            this.textBoxFormatHeader = new System.Windows.Forms.TextBox();
            this.labelFormatHeader = new System.Windows.Forms.Label();
            this.labelDataElements = new System.Windows.Forms.Label();
            this.labelConcatenatedUID = new System.Windows.Forms.Label();
            this.listBoxDataElements = new System.Windows.Forms.ListBox();
            this.textBoxConcatenatedUID = new System.Windows.Forms.TextBox();
            this.pictureBoxRedOff = new System.Windows.Forms.PictureBox();
            this.pictureBoxGreenOff = new System.Windows.Forms.PictureBox();
            this.pictureBoxRedOn = new System.Windows.Forms.PictureBox();
            this.pictureBoxGreenOn = new System.Windows.Forms.PictureBox();
            this.labelDataValidation = new System.Windows.Forms.Label();
            this.panelValidationInvalid = new System.Windows.Forms.Panel();
            this.textBoxVaErrorCode = new System.Windows.Forms.TextBox();
            this.labelVaErrorCode = new System.Windows.Forms.Label();
            this.labelVaErrorString = new System.Windows.Forms.Label();
            this.labelVaErrorPos = new System.Windows.Forms.Label();
            this.listBoxVaErrorString = new System.Windows.Forms.ListBox();
            this.textBoxVaErrorPos = new System.Windows.Forms.TextBox();
            this.panelCodeQualitySupplemental = new System.Windows.Forms.Panel();
            this.textBoxImageSharpnessVal = new System.Windows.Forms.TextBox();
            this.textBoxImageSharpnessGrade = new System.Windows.Forms.TextBox();
            this.textBoxFinderPatternDotMatrixGrade = new System.Windows.Forms.TextBox();
            this.textBoxFinderPatternDotMatrixVal = new System.Windows.Forms.TextBox();
            this.textBoxFinderPatternContinuousGrade = new System.Windows.Forms.TextBox();
            this.textBoxFinderPatternContinuousVal = new System.Windows.Forms.TextBox();
            this.textBoxModuleSeparabilityGrade = new System.Windows.Forms.TextBox();
            this.textBoxModuleSeparabilityVal = new System.Windows.Forms.TextBox();
            this.textBoxSymbolSeparabilityVal = new System.Windows.Forms.TextBox();
            this.textBoxSymbolSeparabilityGrade = new System.Windows.Forms.TextBox();
            this.textBoxBackgroundUniformityGrade = new System.Windows.Forms.TextBox();
            this.textBoxBackgroundUniformityVal = new System.Windows.Forms.TextBox();
            this.labelImageSharpness = new System.Windows.Forms.Label();
            this.labelFinderPatternDotMatrix = new System.Windows.Forms.Label();
            this.labelFinderPatternContinuous = new System.Windows.Forms.Label();
            this.labelModuleSeparability = new System.Windows.Forms.Label();
            this.labelSymbolSeparability = new System.Windows.Forms.Label();
            this.labelBackgroundUniformity = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labelSupplemental = new System.Windows.Forms.Label();
            this.panelPrintGrowth = new System.Windows.Forms.Panel();
            this.textBoxPrintGrowthHorVal = new System.Windows.Forms.TextBox();
            this.textBoxPrintGrowthVertVal = new System.Windows.Forms.TextBox();
            this.labelPrintGrowthHor = new System.Windows.Forms.Label();
            this.labelPrintGrowthVert = new System.Windows.Forms.Label();
            this.labelPrintGrowth = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.panelOverallStatus = new System.Windows.Forms.Panel();
            this.pictureBoxUnavailable = new System.Windows.Forms.PictureBox();
            this.pictureBoxUncalibratedEn = new System.Windows.Forms.PictureBox();
            this.pictureBoxInvalidEn = new System.Windows.Forms.PictureBox();
            this.pictureBoxValidEn = new System.Windows.Forms.PictureBox();
            this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
            this.pictureBoxInvalid = new System.Windows.Forms.PictureBox();
            this.pictureBoxValid = new System.Windows.Forms.PictureBox();
            this.textBoxDPSG_G = new System.Windows.Forms.TextBox();
            this.labelDPSG = new System.Windows.Forms.Label();
            this.textBoxLESG_G = new System.Windows.Forms.TextBox();
            this.labelLESG = new System.Windows.Forms.Label();
            this.panelBack.SuspendLayout();
            this.panelResults.SuspendLayout();
            this.panelVerification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationRedOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationGreenOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationRedOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationGreenOn)).BeginInit();
            this.panelCQ15415.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15415RedOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15415GreenOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15415RedOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15415GreenOn)).BeginInit();
            this.panelCQLE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLERedOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLEGreenOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLERedOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLEGreenOn)).BeginInit();
            this.panelDPCQ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPRedOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPGreenOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPRedOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPGreenOn)).BeginInit();
            this.panelValidation.SuspendLayout();
            this.panelValidationValid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRedOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreenOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRedOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreenOn)).BeginInit();
            this.panelValidationInvalid.SuspendLayout();
            this.panelCodeQualitySupplemental.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panelPrintGrowth.SuspendLayout();
            this.panelOverallStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnavailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUncalibratedEn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidEn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxValidEn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxValid)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.BackColor = System.Drawing.SystemColors.Window;
            this.panelBack.Controls.Add(this.panelResults);
            this.panelBack.Controls.Add(this.panelOverallStatus);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point( 0, 0 );
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size( 280, 768 );
            this.panelBack.TabIndex = 13;
            // 
            // panelResults
            // 
            this.panelResults.AutoScroll = true;
            this.panelResults.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelResults.Controls.Add(this.panelVerification);
            this.panelResults.Controls.Add(this.panelCQ15415);
            this.panelResults.Controls.Add(this.panelCQLE);
            this.panelResults.Controls.Add(this.panelDPCQ);
            this.panelResults.Controls.Add(this.panelValidation);
            this.panelResults.Controls.Add(this.panelCodeQualitySupplemental);
            this.panelResults.Controls.Add(this.panelPrintGrowth);
            this.panelResults.Controls.Add(this.labelInfo);
            this.panelResults.Location = new System.Drawing.Point(8, 104);
            this.panelResults.Name = "panelResults";
            this.panelResults.Size = new System.Drawing.Size(264, 656);
            this.panelResults.TabIndex = 1;
            // 
            // panelVerification
            // 
            this.panelVerification.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelVerification.Controls.Add(this.labelGrade);
            this.panelVerification.Controls.Add(this.labelResult);
            this.panelVerification.Controls.Add(this.textBoxRdGrade);
            this.panelVerification.Controls.Add(this.textBoxGridNonUniformityGrade);
            this.panelVerification.Controls.Add(this.textBoxGridNonUniformityVal);
            this.panelVerification.Controls.Add(this.textBoxUnusedErrorCorrectionGrade);
            this.panelVerification.Controls.Add(this.textBoxUnusedErrorCorrectionVal);
            this.panelVerification.Controls.Add(this.textBoxAxialNonUniformityGrade);
            this.panelVerification.Controls.Add(this.textBoxAxialNonUniformityVal);
            this.panelVerification.Controls.Add(this.textBoxSymbolContrastVal);
            this.panelVerification.Controls.Add(this.textBoxSymbolContrastGrade);
            this.panelVerification.Controls.Add(this.textBoxFpdGrade);
            this.panelVerification.Controls.Add(this.textBoxLMinGrade);
            this.panelVerification.Controls.Add(this.textBoxLMinVal);
            this.panelVerification.Controls.Add(this.textBoxModulationGrade);
            this.panelVerification.Controls.Add(this.textBoxSymbolGrade);
            this.panelVerification.Controls.Add(this.labelRd);
            this.panelVerification.Controls.Add(this.labelGridNonUniformity);
            this.panelVerification.Controls.Add(this.labelUnusedErrorCorrection);
            this.panelVerification.Controls.Add(this.labelAxialNonUniformity);
            this.panelVerification.Controls.Add(this.labelSymbolContrast);
            this.panelVerification.Controls.Add(this.labelFpd);
            this.panelVerification.Controls.Add(this.labelLMin);
            this.panelVerification.Controls.Add(this.labelModulation);
            this.panelVerification.Controls.Add(this.labelSymbolGrade);
            this.panelVerification.Controls.Add(this.labelMethod);
            this.panelVerification.Controls.Add(this.labelMode);
            this.panelVerification.Controls.Add(this.pictureBoxVerificationRedOff);
            this.panelVerification.Controls.Add(this.pictureBoxVerificationGreenOff);
            this.panelVerification.Controls.Add(this.pictureBoxVerificationRedOn);
            this.panelVerification.Controls.Add(this.pictureBoxVerificationGreenOn);
            this.panelVerification.Controls.Add(this.labelReadAnalytics);
            this.panelVerification.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVerification.Location = new System.Drawing.Point(0, 688);
            this.panelVerification.Name = "panelVerification";
            this.panelVerification.Size = new System.Drawing.Size(260, 304);
            this.panelVerification.TabIndex = 1;
            this.panelVerification.Visible = false;
            // 
            // labelGrade
            // 
            this.labelGrade.Location = new System.Drawing.Point(208, 56);
            this.labelGrade.Name = "labelGrade";
            this.labelGrade.Size = new System.Drawing.Size(48, 23);
            this.labelGrade.TabIndex = 37;
            // 
            // labelResult
            // 
            this.labelResult.Location = new System.Drawing.Point(144, 56);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(64, 23);
            this.labelResult.TabIndex = 36;
            // 
            // textBoxRdGrade
            // 
            this.textBoxRdGrade.Location = new System.Drawing.Point(208, 152);
            this.textBoxRdGrade.Name = "textBoxRdGrade";
            this.textBoxRdGrade.ReadOnly = true;
            this.textBoxRdGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxRdGrade.TabIndex = 35;
            // 
            // textBoxGridNonUniformityGrade
            // 
            this.textBoxGridNonUniformityGrade.Location = new System.Drawing.Point(208, 272);
            this.textBoxGridNonUniformityGrade.Name = "textBoxGridNonUniformityGrade";
            this.textBoxGridNonUniformityGrade.ReadOnly = true;
            this.textBoxGridNonUniformityGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxGridNonUniformityGrade.TabIndex = 34;
            // 
            // textBoxGridNonUniformityVal
            // 
            this.textBoxGridNonUniformityVal.Location = new System.Drawing.Point(144, 272);
            this.textBoxGridNonUniformityVal.Name = "textBoxGridNonUniformityVal";
            this.textBoxGridNonUniformityVal.ReadOnly = true;
            this.textBoxGridNonUniformityVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxGridNonUniformityVal.TabIndex = 33;
            // 
            // textBoxUnusedErrorCorrectionGrade
            // 
            this.textBoxUnusedErrorCorrectionGrade.Location = new System.Drawing.Point(208, 248);
            this.textBoxUnusedErrorCorrectionGrade.Name = "textBoxUnusedErrorCorrectionGrade";
            this.textBoxUnusedErrorCorrectionGrade.ReadOnly = true;
            this.textBoxUnusedErrorCorrectionGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxUnusedErrorCorrectionGrade.TabIndex = 32;
            // 
            // textBoxUnusedErrorCorrectionVal
            // 
            this.textBoxUnusedErrorCorrectionVal.Location = new System.Drawing.Point(144, 248);
            this.textBoxUnusedErrorCorrectionVal.Name = "textBoxUnusedErrorCorrectionVal";
            this.textBoxUnusedErrorCorrectionVal.ReadOnly = true;
            this.textBoxUnusedErrorCorrectionVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxUnusedErrorCorrectionVal.TabIndex = 31;
            // 
            // textBoxAxialNonUniformityGrade
            // 
            this.textBoxAxialNonUniformityGrade.Location = new System.Drawing.Point(208, 224);
            this.textBoxAxialNonUniformityGrade.Name = "textBoxAxialNonUniformityGrade";
            this.textBoxAxialNonUniformityGrade.ReadOnly = true;
            this.textBoxAxialNonUniformityGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxAxialNonUniformityGrade.TabIndex = 30;
            // 
            // textBoxAxialNonUniformityVal
            // 
            this.textBoxAxialNonUniformityVal.Location = new System.Drawing.Point(144, 224);
            this.textBoxAxialNonUniformityVal.Name = "textBoxAxialNonUniformityVal";
            this.textBoxAxialNonUniformityVal.ReadOnly = true;
            this.textBoxAxialNonUniformityVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxAxialNonUniformityVal.TabIndex = 29;
            // 
            // textBoxSymbolContrastVal
            // 
            this.textBoxSymbolContrastVal.Location = new System.Drawing.Point(144, 200);
            this.textBoxSymbolContrastVal.Name = "textBoxSymbolContrastVal";
            this.textBoxSymbolContrastVal.ReadOnly = true;
            this.textBoxSymbolContrastVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxSymbolContrastVal.TabIndex = 28;
            // 
            // textBoxSymbolContrastGrade
            // 
            this.textBoxSymbolContrastGrade.Location = new System.Drawing.Point(208, 200);
            this.textBoxSymbolContrastGrade.Name = "textBoxSymbolContrastGrade";
            this.textBoxSymbolContrastGrade.ReadOnly = true;
            this.textBoxSymbolContrastGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxSymbolContrastGrade.TabIndex = 27;
            // 
            // textBoxFpdGrade
            // 
            this.textBoxFpdGrade.Location = new System.Drawing.Point(208, 128);
            this.textBoxFpdGrade.Name = "textBoxFpdGrade";
            this.textBoxFpdGrade.ReadOnly = true;
            this.textBoxFpdGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxFpdGrade.TabIndex = 26;
            // 
            // textBoxLMinGrade
            // 
            this.textBoxLMinGrade.Location = new System.Drawing.Point(208, 176);
            this.textBoxLMinGrade.Name = "textBoxLMinGrade";
            this.textBoxLMinGrade.ReadOnly = true;
            this.textBoxLMinGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxLMinGrade.TabIndex = 25;
            // 
            // textBoxLMinVal
            // 
            this.textBoxLMinVal.Location = new System.Drawing.Point(144, 176);
            this.textBoxLMinVal.Name = "textBoxLMinVal";
            this.textBoxLMinVal.ReadOnly = true;
            this.textBoxLMinVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxLMinVal.TabIndex = 24;
            // 
            // textBoxModulationGrade
            // 
            this.textBoxModulationGrade.Location = new System.Drawing.Point(208, 104);
            this.textBoxModulationGrade.Name = "textBoxModulationGrade";
            this.textBoxModulationGrade.ReadOnly = true;
            this.textBoxModulationGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxModulationGrade.TabIndex = 23;
            // 
            // textBoxSymbolGrade
            // 
            this.textBoxSymbolGrade.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSymbolGrade.Location = new System.Drawing.Point(208, 80);
            this.textBoxSymbolGrade.Name = "textBoxSymbolGrade";
            this.textBoxSymbolGrade.ReadOnly = true;
            this.textBoxSymbolGrade.Size = new System.Drawing.Size(32, 20);
            this.textBoxSymbolGrade.TabIndex = 22;
            // 
            // labelRd
            // 
            this.labelRd.Location = new System.Drawing.Point(16, 152);
            this.labelRd.Name = "labelRd";
            this.labelRd.Size = new System.Drawing.Size(128, 23);
            this.labelRd.TabIndex = 21;
            // 
            // labelGridNonUniformity
            // 
            this.labelGridNonUniformity.Location = new System.Drawing.Point(16, 272);
            this.labelGridNonUniformity.Name = "labelGridNonUniformity";
            this.labelGridNonUniformity.Size = new System.Drawing.Size(128, 23);
            this.labelGridNonUniformity.TabIndex = 19;
            // 
            // labelUnusedErrorCorrection
            // 
            this.labelUnusedErrorCorrection.Location = new System.Drawing.Point(16, 248);
            this.labelUnusedErrorCorrection.Name = "labelUnusedErrorCorrection";
            this.labelUnusedErrorCorrection.Size = new System.Drawing.Size(128, 23);
            this.labelUnusedErrorCorrection.TabIndex = 18;
            // 
            // labelAxialNonUniformity
            // 
            this.labelAxialNonUniformity.Location = new System.Drawing.Point(16, 224);
            this.labelAxialNonUniformity.Name = "labelAxialNonUniformity";
            this.labelAxialNonUniformity.Size = new System.Drawing.Size(128, 23);
            this.labelAxialNonUniformity.TabIndex = 17;
            // 
            // labelSymbolContrast
            // 
            this.labelSymbolContrast.Location = new System.Drawing.Point(16, 200);
            this.labelSymbolContrast.Name = "labelSymbolContrast";
            this.labelSymbolContrast.Size = new System.Drawing.Size(128, 23);
            this.labelSymbolContrast.TabIndex = 16;
            // 
            // labelFpd
            // 
            this.labelFpd.Location = new System.Drawing.Point(16, 128);
            this.labelFpd.Name = "labelFpd";
            this.labelFpd.Size = new System.Drawing.Size(128, 23);
            this.labelFpd.TabIndex = 15;
            // 
            // labelLMin
            // 
            this.labelLMin.Location = new System.Drawing.Point(16, 176);
            this.labelLMin.Name = "labelLMin";
            this.labelLMin.Size = new System.Drawing.Size(128, 23);
            this.labelLMin.TabIndex = 14;
            // 
            // labelModulation
            // 
            this.labelModulation.Location = new System.Drawing.Point(16, 104);
            this.labelModulation.Name = "labelModulation";
            this.labelModulation.Size = new System.Drawing.Size(128, 23);
            this.labelModulation.TabIndex = 13;
            // 
            // labelSymbolGrade
            // 
            this.labelSymbolGrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSymbolGrade.Location = new System.Drawing.Point(8, 80);
            this.labelSymbolGrade.Name = "labelSymbolGrade";
            this.labelSymbolGrade.Size = new System.Drawing.Size(128, 23);
            this.labelSymbolGrade.TabIndex = 12;
            // 
            // labelMethod
            // 
            this.labelMethod.Location = new System.Drawing.Point(176, 32);
            this.labelMethod.Name = "labelMethod";
            this.labelMethod.Size = new System.Drawing.Size(80, 23);
            this.labelMethod.TabIndex = 11;
            // 
            // labelMode
            // 
            this.labelMode.Location = new System.Drawing.Point(8, 32);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(168, 23);
            this.labelMode.TabIndex = 10;
            // 
            // pictureBoxVerificationRedOff
            // 
            this.pictureBoxVerificationRedOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVerificationRedOff.Image")));
            this.pictureBoxVerificationRedOff.Location = new System.Drawing.Point(208, 8);
            this.pictureBoxVerificationRedOff.Name = "pictureBoxVerificationRedOff";
            this.pictureBoxVerificationRedOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxVerificationRedOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxVerificationRedOff.TabIndex = 7;
            this.pictureBoxVerificationRedOff.TabStop = false;
            // 
            // pictureBoxVerificationGreenOff
            // 
            this.pictureBoxVerificationGreenOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVerificationGreenOff.Image")));
            this.pictureBoxVerificationGreenOff.Location = new System.Drawing.Point(184, 8);
            this.pictureBoxVerificationGreenOff.Name = "pictureBoxVerificationGreenOff";
            this.pictureBoxVerificationGreenOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxVerificationGreenOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxVerificationGreenOff.TabIndex = 9;
            this.pictureBoxVerificationGreenOff.TabStop = false;
            // 
            // pictureBoxVerificationRedOn
            // 
            this.pictureBoxVerificationRedOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVerificationRedOn.Image")));
            this.pictureBoxVerificationRedOn.Location = new System.Drawing.Point(208, 8);
            this.pictureBoxVerificationRedOn.Name = "pictureBoxVerificationRedOn";
            this.pictureBoxVerificationRedOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxVerificationRedOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxVerificationRedOn.TabIndex = 8;
            this.pictureBoxVerificationRedOn.TabStop = false;
            // 
            // pictureBoxVerificationGreenOn
            // 
            this.pictureBoxVerificationGreenOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVerificationGreenOn.Image")));
            this.pictureBoxVerificationGreenOn.Location = new System.Drawing.Point(184, 8);
            this.pictureBoxVerificationGreenOn.Name = "pictureBoxVerificationGreenOn";
            this.pictureBoxVerificationGreenOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxVerificationGreenOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxVerificationGreenOn.TabIndex = 6;
            this.pictureBoxVerificationGreenOn.TabStop = false;
            // 
            // labelReadAnalytics
            // 
            this.labelReadAnalytics.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReadAnalytics.Location = new System.Drawing.Point(8, 8);
            this.labelReadAnalytics.Name = "labelReadAnalytics";
            this.labelReadAnalytics.Size = new System.Drawing.Size(176, 23);
            this.labelReadAnalytics.TabIndex = 5;
            this.labelReadAnalytics.Text = "Code Quality";
            // 
            // panelCQ15415
            // 
            this.panelCQ15415.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCQ15415.Controls.Add(this.label15415Grade);
            this.panelCQ15415.Controls.Add(this.label15415Result);
            this.panelCQ15415.Controls.Add(this.textBox15415RD_G);
            this.panelCQ15415.Controls.Add(this.textBox15415GNU_G);
            this.panelCQ15415.Controls.Add(this.textBox15415GNU_V);
            this.panelCQ15415.Controls.Add(this.textBox15415UEC_G);
            this.panelCQ15415.Controls.Add(this.textBox15415UEC_V);
            this.panelCQ15415.Controls.Add(this.textBox15415ANU_V);
            this.panelCQ15415.Controls.Add(this.textBox15415ANU_G);
            this.panelCQ15415.Controls.Add(this.textBox15415FPD_G);
            this.panelCQ15415.Controls.Add(this.textBox15415SC_G);
            this.panelCQ15415.Controls.Add(this.textBox15415SC_V);
            this.panelCQ15415.Controls.Add(this.textBox15415M_G);
            this.panelCQ15415.Controls.Add(this.textBox15415SG_G);
            this.panelCQ15415.Controls.Add(this.label15415RD);
            this.panelCQ15415.Controls.Add(this.label15415GNU);
            this.panelCQ15415.Controls.Add(this.label15415UEC);
            this.panelCQ15415.Controls.Add(this.label15415ANU);
            this.panelCQ15415.Controls.Add(this.label15415FPD);
            this.panelCQ15415.Controls.Add(this.label15415SC);
            this.panelCQ15415.Controls.Add(this.label15415M);
            this.panelCQ15415.Controls.Add(this.label15415SG);
            this.panelCQ15415.Controls.Add(this.label15415Method);
            this.panelCQ15415.Controls.Add(this.label15415Mode);
            this.panelCQ15415.Controls.Add(this.pictureBox15415RedOff);
            this.panelCQ15415.Controls.Add(this.pictureBox15415GreenOff);
            this.panelCQ15415.Controls.Add(this.pictureBox15415RedOn);
            this.panelCQ15415.Controls.Add(this.pictureBox15415GreenOn);
            this.panelCQ15415.Controls.Add(this.label15415CodeQuality);
            this.panelCQ15415.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCQ15415.Location = new System.Drawing.Point(0, 408);
            this.panelCQ15415.Name = "panelCQ15415";
            this.panelCQ15415.Size = new System.Drawing.Size(260, 280);
            this.panelCQ15415.TabIndex = 38;
            this.panelCQ15415.Visible = false;
            // 
            // label15415Grade
            // 
            this.label15415Grade.Location = new System.Drawing.Point(208, 56);
            this.label15415Grade.Name = "label15415Grade";
            this.label15415Grade.Size = new System.Drawing.Size(48, 23);
            this.label15415Grade.TabIndex = 37;
            // 
            // label15415Result
            // 
            this.label15415Result.Location = new System.Drawing.Point(144, 56);
            this.label15415Result.Name = "label15415Result";
            this.label15415Result.Size = new System.Drawing.Size(64, 23);
            this.label15415Result.TabIndex = 36;
            // 
            // textBox15415RD_G
            // 
            this.textBox15415RD_G.Location = new System.Drawing.Point(208, 152);
            this.textBox15415RD_G.Name = "textBox15415RD_G";
            this.textBox15415RD_G.ReadOnly = true;
            this.textBox15415RD_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415RD_G.TabIndex = 35;
            // 
            // textBox15415GNU_G
            // 
            this.textBox15415GNU_G.Location = new System.Drawing.Point(208, 248);
            this.textBox15415GNU_G.Name = "textBox15415GNU_G";
            this.textBox15415GNU_G.ReadOnly = true;
            this.textBox15415GNU_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415GNU_G.TabIndex = 32;
            // 
            // textBox15415GNU_V
            // 
            this.textBox15415GNU_V.Location = new System.Drawing.Point(144, 248);
            this.textBox15415GNU_V.Name = "textBox15415GNU_V";
            this.textBox15415GNU_V.ReadOnly = true;
            this.textBox15415GNU_V.Size = new System.Drawing.Size(56, 20);
            this.textBox15415GNU_V.TabIndex = 31;
            // 
            // textBox15415UEC_G
            // 
            this.textBox15415UEC_G.Location = new System.Drawing.Point(208, 224);
            this.textBox15415UEC_G.Name = "textBox15415UEC_G";
            this.textBox15415UEC_G.ReadOnly = true;
            this.textBox15415UEC_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415UEC_G.TabIndex = 30;
            // 
            // textBox15415UEC_V
            // 
            this.textBox15415UEC_V.Location = new System.Drawing.Point(144, 224);
            this.textBox15415UEC_V.Name = "textBox15415UEC_V";
            this.textBox15415UEC_V.ReadOnly = true;
            this.textBox15415UEC_V.Size = new System.Drawing.Size(56, 20);
            this.textBox15415UEC_V.TabIndex = 29;
            // 
            // textBox15415ANU_V
            // 
            this.textBox15415ANU_V.Location = new System.Drawing.Point(144, 200);
            this.textBox15415ANU_V.Name = "textBox15415ANU_V";
            this.textBox15415ANU_V.ReadOnly = true;
            this.textBox15415ANU_V.Size = new System.Drawing.Size(56, 20);
            this.textBox15415ANU_V.TabIndex = 28;
            // 
            // textBox15415ANU_G
            // 
            this.textBox15415ANU_G.Location = new System.Drawing.Point(208, 200);
            this.textBox15415ANU_G.Name = "textBox15415ANU_G";
            this.textBox15415ANU_G.ReadOnly = true;
            this.textBox15415ANU_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415ANU_G.TabIndex = 27;
            // 
            // textBox15415FPD_G
            // 
            this.textBox15415FPD_G.Location = new System.Drawing.Point(208, 128);
            this.textBox15415FPD_G.Name = "textBox15415FPD_G";
            this.textBox15415FPD_G.ReadOnly = true;
            this.textBox15415FPD_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415FPD_G.TabIndex = 26;
            // 
            // textBox15415SC_G
            // 
            this.textBox15415SC_G.Location = new System.Drawing.Point(208, 176);
            this.textBox15415SC_G.Name = "textBox15415SC_G";
            this.textBox15415SC_G.ReadOnly = true;
            this.textBox15415SC_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415SC_G.TabIndex = 25;
            // 
            // textBox15415SC_V
            // 
            this.textBox15415SC_V.Location = new System.Drawing.Point(144, 176);
            this.textBox15415SC_V.Name = "textBox15415SC_V";
            this.textBox15415SC_V.ReadOnly = true;
            this.textBox15415SC_V.Size = new System.Drawing.Size(56, 20);
            this.textBox15415SC_V.TabIndex = 24;
            // 
            // textBox15415M_G
            // 
            this.textBox15415M_G.Location = new System.Drawing.Point(208, 104);
            this.textBox15415M_G.Name = "textBox15415M_G";
            this.textBox15415M_G.ReadOnly = true;
            this.textBox15415M_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415M_G.TabIndex = 23;
            // 
            // textBox15415SG_G
            // 
            this.textBox15415SG_G.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox15415SG_G.Location = new System.Drawing.Point(208, 80);
            this.textBox15415SG_G.Name = "textBox15415SG_G";
            this.textBox15415SG_G.ReadOnly = true;
            this.textBox15415SG_G.Size = new System.Drawing.Size(32, 20);
            this.textBox15415SG_G.TabIndex = 22;
            // 
            // label15415RD
            // 
            this.label15415RD.Location = new System.Drawing.Point(16, 152);
            this.label15415RD.Name = "label15415RD";
            this.label15415RD.Size = new System.Drawing.Size(128, 23);
            this.label15415RD.TabIndex = 21;
            // 
            // label15415GNU
            // 
            this.label15415GNU.Location = new System.Drawing.Point(16, 248);
            this.label15415GNU.Name = "label15415GNU";
            this.label15415GNU.Size = new System.Drawing.Size(128, 23);
            this.label15415GNU.TabIndex = 18;
            // 
            // label15415UEC
            // 
            this.label15415UEC.Location = new System.Drawing.Point(16, 224);
            this.label15415UEC.Name = "label15415UEC";
            this.label15415UEC.Size = new System.Drawing.Size(128, 23);
            this.label15415UEC.TabIndex = 17;
            // 
            // label15415ANU
            // 
            this.label15415ANU.Location = new System.Drawing.Point(16, 200);
            this.label15415ANU.Name = "label15415ANU";
            this.label15415ANU.Size = new System.Drawing.Size(128, 23);
            this.label15415ANU.TabIndex = 16;
            // 
            // label15415FPD
            // 
            this.label15415FPD.Location = new System.Drawing.Point(16, 128);
            this.label15415FPD.Name = "label15415FPD";
            this.label15415FPD.Size = new System.Drawing.Size(128, 23);
            this.label15415FPD.TabIndex = 15;
            // 
            // label15415SC
            // 
            this.label15415SC.Location = new System.Drawing.Point(16, 176);
            this.label15415SC.Name = "label15415SC";
            this.label15415SC.Size = new System.Drawing.Size(128, 23);
            this.label15415SC.TabIndex = 14;
            // 
            // label15415M
            // 
            this.label15415M.Location = new System.Drawing.Point(16, 104);
            this.label15415M.Name = "label15415M";
            this.label15415M.Size = new System.Drawing.Size(128, 23);
            this.label15415M.TabIndex = 13;
            // 
            // label15415SG
            // 
            this.label15415SG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15415SG.Location = new System.Drawing.Point(8, 80);
            this.label15415SG.Name = "label15415SG";
            this.label15415SG.Size = new System.Drawing.Size(128, 23);
            this.label15415SG.TabIndex = 12;
            // 
            // label15415Method
            // 
            this.label15415Method.Location = new System.Drawing.Point(176, 32);
            this.label15415Method.Name = "label15415Method";
            this.label15415Method.Size = new System.Drawing.Size(80, 23);
            this.label15415Method.TabIndex = 11;
            // 
            // label15415Mode
            // 
            this.label15415Mode.Location = new System.Drawing.Point(8, 32);
            this.label15415Mode.Name = "label15415Mode";
            this.label15415Mode.Size = new System.Drawing.Size(168, 23);
            this.label15415Mode.TabIndex = 10;
            // 
            // pictureBox15415RedOff
            // 
            this.pictureBox15415RedOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15415RedOff.Image")));
            this.pictureBox15415RedOff.Location = new System.Drawing.Point(208, 8);
            this.pictureBox15415RedOff.Name = "pictureBox15415RedOff";
            this.pictureBox15415RedOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBox15415RedOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox15415RedOff.TabIndex = 7;
            this.pictureBox15415RedOff.TabStop = false;
            // 
            // pictureBox15415GreenOff
            // 
            this.pictureBox15415GreenOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15415GreenOff.Image")));
            this.pictureBox15415GreenOff.Location = new System.Drawing.Point(184, 8);
            this.pictureBox15415GreenOff.Name = "pictureBox15415GreenOff";
            this.pictureBox15415GreenOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBox15415GreenOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox15415GreenOff.TabIndex = 9;
            this.pictureBox15415GreenOff.TabStop = false;
            // 
            // pictureBox15415RedOn
            // 
            this.pictureBox15415RedOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15415RedOn.Image")));
            this.pictureBox15415RedOn.Location = new System.Drawing.Point(208, 8);
            this.pictureBox15415RedOn.Name = "pictureBox15415RedOn";
            this.pictureBox15415RedOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBox15415RedOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox15415RedOn.TabIndex = 8;
            this.pictureBox15415RedOn.TabStop = false;
            // 
            // pictureBox15415GreenOn
            // 
            this.pictureBox15415GreenOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15415GreenOn.Image")));
            this.pictureBox15415GreenOn.Location = new System.Drawing.Point(184, 8);
            this.pictureBox15415GreenOn.Name = "pictureBox15415GreenOn";
            this.pictureBox15415GreenOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBox15415GreenOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox15415GreenOn.TabIndex = 6;
            this.pictureBox15415GreenOn.TabStop = false;
            // 
            // label15415CodeQuality
            // 
            this.label15415CodeQuality.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15415CodeQuality.Location = new System.Drawing.Point(8, 8);
            this.label15415CodeQuality.Name = "label15415CodeQuality";
            this.label15415CodeQuality.Size = new System.Drawing.Size(176, 23);
            this.label15415CodeQuality.TabIndex = 5;
            this.label15415CodeQuality.Text = "Code Quality";
            // 
            // panelCQLE
            // 
            this.panelCQLE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCQLE.Controls.Add( this.textBoxLESG_G );
            this.panelCQLE.Controls.Add( this.labelLESG );
            this.panelCQLE.Controls.Add( this.labelLEGrade );
            this.panelCQLE.Controls.Add(this.labelLEResult);
            this.panelCQLE.Controls.Add(this.textBoxLECFV_G);
            this.panelCQLE.Controls.Add(this.textBoxLECFV_V);
            this.panelCQLE.Controls.Add(this.textBoxLECFH_G);
            this.panelCQLE.Controls.Add(this.textBoxLECFH_V);
            this.panelCQLE.Controls.Add(this.textBoxLECC_V);
            this.panelCQLE.Controls.Add(this.textBoxLECC_G);
            this.panelCQLE.Controls.Add(this.textBoxLEDA_G);
            this.panelCQLE.Controls.Add(this.textBoxLEDA_V);
            this.panelCQLE.Controls.Add(this.labelLECFV);
            this.panelCQLE.Controls.Add(this.labelLECFH);
            this.panelCQLE.Controls.Add(this.labelLECC);
            this.panelCQLE.Controls.Add(this.labelLEDA);
            this.panelCQLE.Controls.Add(this.labelLEMethod);
            this.panelCQLE.Controls.Add(this.labelLEMode);
            this.panelCQLE.Controls.Add(this.pictureBoxLERedOff);
            this.panelCQLE.Controls.Add(this.pictureBoxLEGreenOff);
            this.panelCQLE.Controls.Add(this.pictureBoxLERedOn);
            this.panelCQLE.Controls.Add(this.pictureBoxLEGreenOn);
            this.panelCQLE.Controls.Add(this.labelLECodeQuality);
            this.panelCQLE.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCQLE.Location = new System.Drawing.Point(0, 192);
            this.panelCQLE.Name = "panelCQLE";
            this.panelCQLE.Size = new System.Drawing.Size(260, 216);
            this.panelCQLE.TabIndex = 39;
            this.panelCQLE.Visible = false;
            // 
            // labelLEGrade
            // 
            this.labelLEGrade.Location = new System.Drawing.Point(208, 64);
            this.labelLEGrade.Name = "labelLEGrade";
            this.labelLEGrade.Size = new System.Drawing.Size(48, 23);
            this.labelLEGrade.TabIndex = 37;
            // 
            // labelLEResult
            // 
            this.labelLEResult.Location = new System.Drawing.Point(144, 64);
            this.labelLEResult.Name = "labelLEResult";
            this.labelLEResult.Size = new System.Drawing.Size(64, 23);
            this.labelLEResult.TabIndex = 36;
            // 
            // textBoxLECFV_G
            // 
            this.textBoxLECFV_G.Location = new System.Drawing.Point(208, 184);
            this.textBoxLECFV_G.Name = "textBoxLECFV_G";
            this.textBoxLECFV_G.ReadOnly = true;
            this.textBoxLECFV_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxLECFV_G.TabIndex = 32;
            // 
            // textBoxLECFV_V
            // 
            this.textBoxLECFV_V.Location = new System.Drawing.Point(144, 184);
            this.textBoxLECFV_V.Name = "textBoxLECFV_V";
            this.textBoxLECFV_V.ReadOnly = true;
            this.textBoxLECFV_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxLECFV_V.TabIndex = 31;
            // 
            // textBoxLECFH_G
            // 
            this.textBoxLECFH_G.Location = new System.Drawing.Point(208, 160);
            this.textBoxLECFH_G.Name = "textBoxLECFH_G";
            this.textBoxLECFH_G.ReadOnly = true;
            this.textBoxLECFH_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxLECFH_G.TabIndex = 30;
            // 
            // textBoxLECFH_V
            // 
            this.textBoxLECFH_V.Location = new System.Drawing.Point(144, 160);
            this.textBoxLECFH_V.Name = "textBoxLECFH_V";
            this.textBoxLECFH_V.ReadOnly = true;
            this.textBoxLECFH_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxLECFH_V.TabIndex = 29;
            // 
            // textBoxLECC_V
            // 
            this.textBoxLECC_V.Location = new System.Drawing.Point(144, 136);
            this.textBoxLECC_V.Name = "textBoxLECC_V";
            this.textBoxLECC_V.ReadOnly = true;
            this.textBoxLECC_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxLECC_V.TabIndex = 28;
            // 
            // textBoxLECC_G
            // 
            this.textBoxLECC_G.Location = new System.Drawing.Point(208, 136);
            this.textBoxLECC_G.Name = "textBoxLECC_G";
            this.textBoxLECC_G.ReadOnly = true;
            this.textBoxLECC_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxLECC_G.TabIndex = 27;
            // 
            // textBoxLEDA_G
            // 
            this.textBoxLEDA_G.Location = new System.Drawing.Point(208, 112);
            this.textBoxLEDA_G.Name = "textBoxLEDA_G";
            this.textBoxLEDA_G.ReadOnly = true;
            this.textBoxLEDA_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxLEDA_G.TabIndex = 25;
            // 
            // textBoxLEDA_V
            // 
            this.textBoxLEDA_V.Location = new System.Drawing.Point(144, 112);
            this.textBoxLEDA_V.Name = "textBoxLEDA_V";
            this.textBoxLEDA_V.ReadOnly = true;
            this.textBoxLEDA_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxLEDA_V.TabIndex = 24;
            // 
            // labelLECFV
            // 
            this.labelLECFV.Location = new System.Drawing.Point(16, 184);
            this.labelLECFV.Name = "labelLECFV";
            this.labelLECFV.Size = new System.Drawing.Size(128, 23);
            this.labelLECFV.TabIndex = 18;
            // 
            // labelLECFH
            // 
            this.labelLECFH.Location = new System.Drawing.Point(16, 160);
            this.labelLECFH.Name = "labelLECFH";
            this.labelLECFH.Size = new System.Drawing.Size(128, 23);
            this.labelLECFH.TabIndex = 17;
            // 
            // labelLECC
            // 
            this.labelLECC.Location = new System.Drawing.Point(16, 136);
            this.labelLECC.Name = "labelLECC";
            this.labelLECC.Size = new System.Drawing.Size(128, 23);
            this.labelLECC.TabIndex = 16;
            // 
            // labelLEDA
            // 
            this.labelLEDA.Location = new System.Drawing.Point(16, 112);
            this.labelLEDA.Name = "labelLEDA";
            this.labelLEDA.Size = new System.Drawing.Size(128, 23);
            this.labelLEDA.TabIndex = 14;
            // 
            // labelLEMethod
            // 
            this.labelLEMethod.Location = new System.Drawing.Point(176, 32);
            this.labelLEMethod.Name = "labelLEMethod";
            this.labelLEMethod.Size = new System.Drawing.Size(80, 32);
            this.labelLEMethod.TabIndex = 11;
            // 
            // labelLEMode
            // 
            this.labelLEMode.Location = new System.Drawing.Point(8, 32);
            this.labelLEMode.Name = "labelLEMode";
            this.labelLEMode.Size = new System.Drawing.Size(168, 23);
            this.labelLEMode.TabIndex = 10;
            // 
            // pictureBoxLERedOff
            // 
            this.pictureBoxLERedOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLERedOff.Image")));
            this.pictureBoxLERedOff.Location = new System.Drawing.Point(208, 8);
            this.pictureBoxLERedOff.Name = "pictureBoxLERedOff";
            this.pictureBoxLERedOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLERedOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLERedOff.TabIndex = 7;
            this.pictureBoxLERedOff.TabStop = false;
            // 
            // pictureBoxLEGreenOff
            // 
            this.pictureBoxLEGreenOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLEGreenOff.Image")));
            this.pictureBoxLEGreenOff.Location = new System.Drawing.Point(184, 8);
            this.pictureBoxLEGreenOff.Name = "pictureBoxLEGreenOff";
            this.pictureBoxLEGreenOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLEGreenOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLEGreenOff.TabIndex = 9;
            this.pictureBoxLEGreenOff.TabStop = false;
            // 
            // pictureBoxLERedOn
            // 
            this.pictureBoxLERedOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLERedOn.Image")));
            this.pictureBoxLERedOn.Location = new System.Drawing.Point(208, 8);
            this.pictureBoxLERedOn.Name = "pictureBoxLERedOn";
            this.pictureBoxLERedOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLERedOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLERedOn.TabIndex = 8;
            this.pictureBoxLERedOn.TabStop = false;
            // 
            // pictureBoxLEGreenOn
            // 
            this.pictureBoxLEGreenOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLEGreenOn.Image")));
            this.pictureBoxLEGreenOn.Location = new System.Drawing.Point(184, 8);
            this.pictureBoxLEGreenOn.Name = "pictureBoxLEGreenOn";
            this.pictureBoxLEGreenOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLEGreenOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLEGreenOn.TabIndex = 6;
            this.pictureBoxLEGreenOn.TabStop = false;
            // 
            // labelLECodeQuality
            // 
            this.labelLECodeQuality.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLECodeQuality.Location = new System.Drawing.Point(8, 8);
            this.labelLECodeQuality.Name = "labelLECodeQuality";
            this.labelLECodeQuality.Size = new System.Drawing.Size(176, 23);
            this.labelLECodeQuality.TabIndex = 5;
            this.labelLECodeQuality.Text = "Code Quality";
            // 
            // panelDPCQ
            // 
            this.panelDPCQ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDPCQ.Controls.Add( this.textBoxDPSG_G );
            this.panelDPCQ.Controls.Add( this.labelDPSG );
            this.panelDPCQ.Controls.Add( this.labelDPGrade );
            this.panelDPCQ.Controls.Add(this.labelDPResult);
            this.panelDPCQ.Controls.Add(this.textBoxDPPF_G);
            this.panelDPCQ.Controls.Add(this.textBoxDPPF_V);
            this.panelDPCQ.Controls.Add(this.textBoxDPSOF_V);
            this.panelDPCQ.Controls.Add(this.textBoxDPSOF_G);
            this.panelDPCQ.Controls.Add(this.textBoxDPDA_G);
            this.panelDPCQ.Controls.Add(this.textBoxDPDA_V);
            this.panelDPCQ.Controls.Add(this.labelDPPF);
            this.panelDPCQ.Controls.Add(this.labelDPSOF);
            this.panelDPCQ.Controls.Add(this.labelDPDA);
            this.panelDPCQ.Controls.Add(this.labelDPMethod);
            this.panelDPCQ.Controls.Add(this.labelDPMode);
            this.panelDPCQ.Controls.Add(this.pictureBoxDPRedOff);
            this.panelDPCQ.Controls.Add(this.pictureBoxDPGreenOff);
            this.panelDPCQ.Controls.Add(this.pictureBoxDPRedOn);
            this.panelDPCQ.Controls.Add(this.pictureBoxDPGreenOn);
            this.panelDPCQ.Controls.Add(this.labelCodeQualityDP);
            this.panelDPCQ.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDPCQ.Location = new System.Drawing.Point(0, 0);
            this.panelDPCQ.Name = "panelDPCQ";
            this.panelDPCQ.Size = new System.Drawing.Size(260, 192);
            this.panelDPCQ.TabIndex = 40;
            this.panelDPCQ.Visible = false;
            // 
            // labelDPGrade
            // 
            this.labelDPGrade.Location = new System.Drawing.Point(208, 64);
            this.labelDPGrade.Name = "labelDPGrade";
            this.labelDPGrade.Size = new System.Drawing.Size(48, 23);
            this.labelDPGrade.TabIndex = 37;
            // 
            // labelDPResult
            // 
            this.labelDPResult.Location = new System.Drawing.Point(144, 64);
            this.labelDPResult.Name = "labelDPResult";
            this.labelDPResult.Size = new System.Drawing.Size(64, 23);
            this.labelDPResult.TabIndex = 36;
            // 
            // textBoxDPPF_G
            // 
            this.textBoxDPPF_G.Location = new System.Drawing.Point(208, 160);
            this.textBoxDPPF_G.Name = "textBoxDPPF_G";
            this.textBoxDPPF_G.ReadOnly = true;
            this.textBoxDPPF_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxDPPF_G.TabIndex = 30;
            // 
            // textBoxDPPF_V
            // 
            this.textBoxDPPF_V.Location = new System.Drawing.Point(144, 160);
            this.textBoxDPPF_V.Name = "textBoxDPPF_V";
            this.textBoxDPPF_V.ReadOnly = true;
            this.textBoxDPPF_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxDPPF_V.TabIndex = 29;
            // 
            // textBoxDPSOF_V
            // 
            this.textBoxDPSOF_V.Location = new System.Drawing.Point(144, 136);
            this.textBoxDPSOF_V.Name = "textBoxDPSOF_V";
            this.textBoxDPSOF_V.ReadOnly = true;
            this.textBoxDPSOF_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxDPSOF_V.TabIndex = 28;
            // 
            // textBoxDPSOF_G
            // 
            this.textBoxDPSOF_G.Location = new System.Drawing.Point(208, 136);
            this.textBoxDPSOF_G.Name = "textBoxDPSOF_G";
            this.textBoxDPSOF_G.ReadOnly = true;
            this.textBoxDPSOF_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxDPSOF_G.TabIndex = 27;
            // 
            // textBoxDPDA_G
            // 
            this.textBoxDPDA_G.Location = new System.Drawing.Point(208, 112);
            this.textBoxDPDA_G.Name = "textBoxDPDA_G";
            this.textBoxDPDA_G.ReadOnly = true;
            this.textBoxDPDA_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxDPDA_G.TabIndex = 25;
            // 
            // textBoxDPDA_V
            // 
            this.textBoxDPDA_V.Location = new System.Drawing.Point(144, 112);
            this.textBoxDPDA_V.Name = "textBoxDPDA_V";
            this.textBoxDPDA_V.ReadOnly = true;
            this.textBoxDPDA_V.Size = new System.Drawing.Size(56, 20);
            this.textBoxDPDA_V.TabIndex = 24;
            // 
            // labelDPPF
            // 
            this.labelDPPF.Location = new System.Drawing.Point(16, 160);
            this.labelDPPF.Name = "labelDPPF";
            this.labelDPPF.Size = new System.Drawing.Size(128, 23);
            this.labelDPPF.TabIndex = 17;
            // 
            // labelDPSOF
            // 
            this.labelDPSOF.Location = new System.Drawing.Point(16, 136);
            this.labelDPSOF.Name = "labelDPSOF";
            this.labelDPSOF.Size = new System.Drawing.Size(128, 23);
            this.labelDPSOF.TabIndex = 16;
            // 
            // labelDPDA
            // 
            this.labelDPDA.Location = new System.Drawing.Point(16, 112);
            this.labelDPDA.Name = "labelDPDA";
            this.labelDPDA.Size = new System.Drawing.Size(128, 23);
            this.labelDPDA.TabIndex = 14;
            // 
            // labelDPMethod
            // 
            this.labelDPMethod.Location = new System.Drawing.Point(176, 32);
            this.labelDPMethod.Name = "labelDPMethod";
            this.labelDPMethod.Size = new System.Drawing.Size(80, 32);
            this.labelDPMethod.TabIndex = 11;
            // 
            // labelDPMode
            // 
            this.labelDPMode.Location = new System.Drawing.Point(8, 32);
            this.labelDPMode.Name = "labelDPMode";
            this.labelDPMode.Size = new System.Drawing.Size(168, 23);
            this.labelDPMode.TabIndex = 10;
            // 
            // pictureBoxDPRedOff
            // 
            this.pictureBoxDPRedOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDPRedOff.Image")));
            this.pictureBoxDPRedOff.Location = new System.Drawing.Point(208, 8);
            this.pictureBoxDPRedOff.Name = "pictureBoxDPRedOff";
            this.pictureBoxDPRedOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxDPRedOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxDPRedOff.TabIndex = 7;
            this.pictureBoxDPRedOff.TabStop = false;
            // 
            // pictureBoxDPGreenOff
            // 
            this.pictureBoxDPGreenOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDPGreenOff.Image")));
            this.pictureBoxDPGreenOff.Location = new System.Drawing.Point(184, 8);
            this.pictureBoxDPGreenOff.Name = "pictureBoxDPGreenOff";
            this.pictureBoxDPGreenOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxDPGreenOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxDPGreenOff.TabIndex = 9;
            this.pictureBoxDPGreenOff.TabStop = false;
            // 
            // pictureBoxDPRedOn
            // 
            this.pictureBoxDPRedOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDPRedOn.Image")));
            this.pictureBoxDPRedOn.Location = new System.Drawing.Point(208, 8);
            this.pictureBoxDPRedOn.Name = "pictureBoxDPRedOn";
            this.pictureBoxDPRedOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxDPRedOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxDPRedOn.TabIndex = 8;
            this.pictureBoxDPRedOn.TabStop = false;
            // 
            // pictureBoxDPGreenOn
            // 
            this.pictureBoxDPGreenOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDPGreenOn.Image")));
            this.pictureBoxDPGreenOn.Location = new System.Drawing.Point(184, 8);
            this.pictureBoxDPGreenOn.Name = "pictureBoxDPGreenOn";
            this.pictureBoxDPGreenOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxDPGreenOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxDPGreenOn.TabIndex = 6;
            this.pictureBoxDPGreenOn.TabStop = false;
            // 
            // labelCodeQualityDP
            // 
            this.labelCodeQualityDP.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCodeQualityDP.Location = new System.Drawing.Point(8, 8);
            this.labelCodeQualityDP.Name = "labelCodeQualityDP";
            this.labelCodeQualityDP.Size = new System.Drawing.Size(176, 23);
            this.labelCodeQualityDP.TabIndex = 5;
            this.labelCodeQualityDP.Text = "Code Quality";
            // 
            // panelValidation
            // 
            this.panelValidation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelValidation.Controls.Add(this.panelValidationValid);
            this.panelValidation.Controls.Add(this.pictureBoxRedOff);
            this.panelValidation.Controls.Add(this.pictureBoxGreenOff);
            this.panelValidation.Controls.Add(this.pictureBoxRedOn);
            this.panelValidation.Controls.Add(this.pictureBoxGreenOn);
            this.panelValidation.Controls.Add(this.labelDataValidation);
            this.panelValidation.Controls.Add(this.panelValidationInvalid);
            this.panelValidation.Location = new System.Drawing.Point(0, 416);
            this.panelValidation.Name = "panelValidation";
            this.panelValidation.Size = new System.Drawing.Size(260, 232);
            this.panelValidation.TabIndex = 0;
            this.panelValidation.Visible = false;
            // 
            // panelValidationValid
            // 
            this.panelValidationValid.Controls.Add(this.textBoxFormatHeader);
            this.panelValidationValid.Controls.Add(this.labelFormatHeader);
            this.panelValidationValid.Controls.Add(this.labelDataElements);
            this.panelValidationValid.Controls.Add(this.labelConcatenatedUID);
            this.panelValidationValid.Controls.Add(this.listBoxDataElements);
            this.panelValidationValid.Controls.Add(this.textBoxConcatenatedUID);
            this.panelValidationValid.Location = new System.Drawing.Point(0, 40);
            this.panelValidationValid.Name = "panelValidationValid";
            this.panelValidationValid.Size = new System.Drawing.Size(256, 224);
            this.panelValidationValid.TabIndex = 11;
            this.panelValidationValid.Visible = false;
            // 
            // textBoxFormatHeader
            // 
            this.textBoxFormatHeader.Location = new System.Drawing.Point(32, 88);
            this.textBoxFormatHeader.Name = "textBoxFormatHeader";
            this.textBoxFormatHeader.ReadOnly = true;
            this.textBoxFormatHeader.Size = new System.Drawing.Size(100, 20);
            this.textBoxFormatHeader.TabIndex = 9;
            // 
            // labelFormatHeader
            // 
            this.labelFormatHeader.Location = new System.Drawing.Point( 8, 64 );
            this.labelFormatHeader.Name = "labelFormatHeader";
            this.labelFormatHeader.Size = new System.Drawing.Size(224, 23);
            this.labelFormatHeader.TabIndex = 6;
            this.labelFormatHeader.Text = "Format Header";
            // 
            // labelDataElements
            // 
            this.labelDataElements.Location = new System.Drawing.Point( 8, 120 );
            this.labelDataElements.Name = "labelDataElements";
            this.labelDataElements.Size = new System.Drawing.Size(224, 23);
            this.labelDataElements.TabIndex = 7;
            this.labelDataElements.Text = "DataElements";
            // 
            // labelConcatenatedUID
            // 
            this.labelConcatenatedUID.Location = new System.Drawing.Point( 8, 8 );
            this.labelConcatenatedUID.Name = "labelConcatenatedUID";
            this.labelConcatenatedUID.Size = new System.Drawing.Size(224, 23);
            this.labelConcatenatedUID.TabIndex = 5;
            this.labelConcatenatedUID.Text = "Concatenated UID";
            // 
            // listBoxDataElements
            // 
            this.listBoxDataElements.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.listBoxDataElements.Location = new System.Drawing.Point(32, 144);
            this.listBoxDataElements.Name = "listBoxDataElements";
            this.listBoxDataElements.Size = new System.Drawing.Size(200, 69);
            this.listBoxDataElements.TabIndex = 10;
            // 
            // textBoxConcatenatedUID
            // 
            this.textBoxConcatenatedUID.Location = new System.Drawing.Point(32, 32);
            this.textBoxConcatenatedUID.Name = "textBoxConcatenatedUID";
            this.textBoxConcatenatedUID.ReadOnly = true;
            this.textBoxConcatenatedUID.Size = new System.Drawing.Size(200, 20);
            this.textBoxConcatenatedUID.TabIndex = 8;
            // 
            // pictureBoxRedOff
            // 
            this.pictureBoxRedOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRedOff.Image")));
            this.pictureBoxRedOff.Location = new System.Drawing.Point(216, 8);
            this.pictureBoxRedOff.Name = "pictureBoxRedOff";
            this.pictureBoxRedOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRedOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxRedOff.TabIndex = 2;
            this.pictureBoxRedOff.TabStop = false;
            // 
            // pictureBoxGreenOff
            // 
            this.pictureBoxGreenOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGreenOff.Image")));
            this.pictureBoxGreenOff.Location = new System.Drawing.Point(192, 8);
            this.pictureBoxGreenOff.Name = "pictureBoxGreenOff";
            this.pictureBoxGreenOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxGreenOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxGreenOff.TabIndex = 4;
            this.pictureBoxGreenOff.TabStop = false;
            // 
            // pictureBoxRedOn
            // 
            this.pictureBoxRedOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRedOn.Image")));
            this.pictureBoxRedOn.Location = new System.Drawing.Point(216, 8);
            this.pictureBoxRedOn.Name = "pictureBoxRedOn";
            this.pictureBoxRedOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRedOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxRedOn.TabIndex = 3;
            this.pictureBoxRedOn.TabStop = false;
            // 
            // pictureBoxGreenOn
            // 
            this.pictureBoxGreenOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGreenOn.Image")));
            this.pictureBoxGreenOn.Location = new System.Drawing.Point(192, 8);
            this.pictureBoxGreenOn.Name = "pictureBoxGreenOn";
            this.pictureBoxGreenOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxGreenOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxGreenOn.TabIndex = 1;
            this.pictureBoxGreenOn.TabStop = false;
            // 
            // labelDataValidation
            // 
            this.labelDataValidation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataValidation.Location = new System.Drawing.Point(8, 8);
            this.labelDataValidation.Name = "labelDataValidation";
            this.labelDataValidation.Size = new System.Drawing.Size(184, 23);
            this.labelDataValidation.TabIndex = 0;
            this.labelDataValidation.Text = "Data Validation";
            // 
            // panelValidationInvalid
            // 
            this.panelValidationInvalid.Controls.Add(this.textBoxVaErrorCode);
            this.panelValidationInvalid.Controls.Add(this.labelVaErrorCode);
            this.panelValidationInvalid.Controls.Add(this.labelVaErrorString);
            this.panelValidationInvalid.Controls.Add(this.labelVaErrorPos);
            this.panelValidationInvalid.Controls.Add(this.listBoxVaErrorString);
            this.panelValidationInvalid.Controls.Add(this.textBoxVaErrorPos);
            this.panelValidationInvalid.Location = new System.Drawing.Point(0, 40);
            this.panelValidationInvalid.Name = "panelValidationInvalid";
            this.panelValidationInvalid.Size = new System.Drawing.Size(256, 224);
            this.panelValidationInvalid.TabIndex = 12;
            this.panelValidationInvalid.Visible = false;
            // 
            // textBoxVaErrorCode
            // 
            this.textBoxVaErrorCode.Location = new System.Drawing.Point(32, 88);
            this.textBoxVaErrorCode.Name = "textBoxVaErrorCode";
            this.textBoxVaErrorCode.ReadOnly = true;
            this.textBoxVaErrorCode.Size = new System.Drawing.Size(100, 20);
            this.textBoxVaErrorCode.TabIndex = 9;
            // 
            // labelVaErrorCode
            // 
            this.labelVaErrorCode.Location = new System.Drawing.Point(8, 64);
            this.labelVaErrorCode.Name = "labelVaErrorCode";
            this.labelVaErrorCode.Size = new System.Drawing.Size(224, 23);
            this.labelVaErrorCode.TabIndex = 6;
            this.labelVaErrorCode.Text = "Error Code";
            // 
            // labelVaErrorString
            // 
            this.labelVaErrorString.Location = new System.Drawing.Point(8, 120);
            this.labelVaErrorString.Name = "labelVaErrorString";
            this.labelVaErrorString.Size = new System.Drawing.Size(224, 23);
            this.labelVaErrorString.TabIndex = 7;
            this.labelVaErrorString.Text = "Error";
            // 
            // labelVaErrorPos
            // 
            this.labelVaErrorPos.Location = new System.Drawing.Point(8, 8);
            this.labelVaErrorPos.Name = "labelVaErrorPos";
            this.labelVaErrorPos.Size = new System.Drawing.Size(224, 23);
            this.labelVaErrorPos.TabIndex = 5;
            this.labelVaErrorPos.Text = "Error Position";
            // 
            // listBoxVaErrorString
            // 
            this.listBoxVaErrorString.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.listBoxVaErrorString.Location = new System.Drawing.Point(32, 144);
            this.listBoxVaErrorString.Name = "listBoxVaErrorString";
            this.listBoxVaErrorString.Size = new System.Drawing.Size(200, 69);
            this.listBoxVaErrorString.TabIndex = 10;
            // 
            // textBoxVaErrorPos
            // 
            this.textBoxVaErrorPos.Location = new System.Drawing.Point(32, 32);
            this.textBoxVaErrorPos.Name = "textBoxVaErrorPos";
            this.textBoxVaErrorPos.ReadOnly = true;
            this.textBoxVaErrorPos.Size = new System.Drawing.Size(200, 20);
            this.textBoxVaErrorPos.TabIndex = 8;
            // 
            // panelCodeQualitySupplemental
            // 
            this.panelCodeQualitySupplemental.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxImageSharpnessVal);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxImageSharpnessGrade);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxFinderPatternDotMatrixGrade);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxFinderPatternDotMatrixVal);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxFinderPatternContinuousGrade);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxFinderPatternContinuousVal);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxModuleSeparabilityGrade);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxModuleSeparabilityVal);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxSymbolSeparabilityVal);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxSymbolSeparabilityGrade);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxBackgroundUniformityGrade);
            this.panelCodeQualitySupplemental.Controls.Add(this.textBoxBackgroundUniformityVal);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelImageSharpness);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelFinderPatternDotMatrix);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelFinderPatternContinuous);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelModuleSeparability);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelSymbolSeparability);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelBackgroundUniformity);
            this.panelCodeQualitySupplemental.Controls.Add(this.pictureBox1);
            this.panelCodeQualitySupplemental.Controls.Add(this.pictureBox2);
            this.panelCodeQualitySupplemental.Controls.Add(this.pictureBox3);
            this.panelCodeQualitySupplemental.Controls.Add(this.pictureBox4);
            this.panelCodeQualitySupplemental.Controls.Add(this.labelSupplemental);
            this.panelCodeQualitySupplemental.Location = new System.Drawing.Point(0, 0);
            this.panelCodeQualitySupplemental.Name = "panelCodeQualitySupplemental";
            this.panelCodeQualitySupplemental.Size = new System.Drawing.Size(260, 0);
            this.panelCodeQualitySupplemental.TabIndex = 38;
            this.panelCodeQualitySupplemental.Visible = false;
            // 
            // textBoxImageSharpnessVal
            // 
            this.textBoxImageSharpnessVal.Location = new System.Drawing.Point(136, 160);
            this.textBoxImageSharpnessVal.Name = "textBoxImageSharpnessVal";
            this.textBoxImageSharpnessVal.ReadOnly = true;
            this.textBoxImageSharpnessVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxImageSharpnessVal.TabIndex = 37;
            // 
            // textBoxImageSharpnessGrade
            // 
            this.textBoxImageSharpnessGrade.Location = new System.Drawing.Point(200, 160);
            this.textBoxImageSharpnessGrade.Name = "textBoxImageSharpnessGrade";
            this.textBoxImageSharpnessGrade.ReadOnly = true;
            this.textBoxImageSharpnessGrade.Size = new System.Drawing.Size(40, 20);
            this.textBoxImageSharpnessGrade.TabIndex = 36;
            // 
            // textBoxFinderPatternDotMatrixGrade
            // 
            this.textBoxFinderPatternDotMatrixGrade.Location = new System.Drawing.Point(200, 136);
            this.textBoxFinderPatternDotMatrixGrade.Name = "textBoxFinderPatternDotMatrixGrade";
            this.textBoxFinderPatternDotMatrixGrade.ReadOnly = true;
            this.textBoxFinderPatternDotMatrixGrade.Size = new System.Drawing.Size(40, 20);
            this.textBoxFinderPatternDotMatrixGrade.TabIndex = 34;
            // 
            // textBoxFinderPatternDotMatrixVal
            // 
            this.textBoxFinderPatternDotMatrixVal.Location = new System.Drawing.Point(136, 136);
            this.textBoxFinderPatternDotMatrixVal.Name = "textBoxFinderPatternDotMatrixVal";
            this.textBoxFinderPatternDotMatrixVal.ReadOnly = true;
            this.textBoxFinderPatternDotMatrixVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxFinderPatternDotMatrixVal.TabIndex = 33;
            // 
            // textBoxFinderPatternContinuousGrade
            // 
            this.textBoxFinderPatternContinuousGrade.Location = new System.Drawing.Point(200, 112);
            this.textBoxFinderPatternContinuousGrade.Name = "textBoxFinderPatternContinuousGrade";
            this.textBoxFinderPatternContinuousGrade.ReadOnly = true;
            this.textBoxFinderPatternContinuousGrade.Size = new System.Drawing.Size(40, 20);
            this.textBoxFinderPatternContinuousGrade.TabIndex = 32;
            // 
            // textBoxFinderPatternContinuousVal
            // 
            this.textBoxFinderPatternContinuousVal.Location = new System.Drawing.Point(136, 112);
            this.textBoxFinderPatternContinuousVal.Name = "textBoxFinderPatternContinuousVal";
            this.textBoxFinderPatternContinuousVal.ReadOnly = true;
            this.textBoxFinderPatternContinuousVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxFinderPatternContinuousVal.TabIndex = 31;
            // 
            // textBoxModuleSeparabilityGrade
            // 
            this.textBoxModuleSeparabilityGrade.Location = new System.Drawing.Point(200, 88);
            this.textBoxModuleSeparabilityGrade.Name = "textBoxModuleSeparabilityGrade";
            this.textBoxModuleSeparabilityGrade.ReadOnly = true;
            this.textBoxModuleSeparabilityGrade.Size = new System.Drawing.Size(40, 20);
            this.textBoxModuleSeparabilityGrade.TabIndex = 30;
            // 
            // textBoxModuleSeparabilityVal
            // 
            this.textBoxModuleSeparabilityVal.Location = new System.Drawing.Point(136, 88);
            this.textBoxModuleSeparabilityVal.Name = "textBoxModuleSeparabilityVal";
            this.textBoxModuleSeparabilityVal.ReadOnly = true;
            this.textBoxModuleSeparabilityVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxModuleSeparabilityVal.TabIndex = 29;
            // 
            // textBoxSymbolSeparabilityVal
            // 
            this.textBoxSymbolSeparabilityVal.Location = new System.Drawing.Point(136, 64);
            this.textBoxSymbolSeparabilityVal.Name = "textBoxSymbolSeparabilityVal";
            this.textBoxSymbolSeparabilityVal.ReadOnly = true;
            this.textBoxSymbolSeparabilityVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxSymbolSeparabilityVal.TabIndex = 28;
            // 
            // textBoxSymbolSeparabilityGrade
            // 
            this.textBoxSymbolSeparabilityGrade.Location = new System.Drawing.Point(200, 64);
            this.textBoxSymbolSeparabilityGrade.Name = "textBoxSymbolSeparabilityGrade";
            this.textBoxSymbolSeparabilityGrade.ReadOnly = true;
            this.textBoxSymbolSeparabilityGrade.Size = new System.Drawing.Size(40, 20);
            this.textBoxSymbolSeparabilityGrade.TabIndex = 27;
            // 
            // textBoxBackgroundUniformityGrade
            // 
            this.textBoxBackgroundUniformityGrade.Location = new System.Drawing.Point(200, 40);
            this.textBoxBackgroundUniformityGrade.Name = "textBoxBackgroundUniformityGrade";
            this.textBoxBackgroundUniformityGrade.ReadOnly = true;
            this.textBoxBackgroundUniformityGrade.Size = new System.Drawing.Size(40, 20);
            this.textBoxBackgroundUniformityGrade.TabIndex = 25;
            // 
            // textBoxBackgroundUniformityVal
            // 
            this.textBoxBackgroundUniformityVal.Location = new System.Drawing.Point(136, 40);
            this.textBoxBackgroundUniformityVal.Name = "textBoxBackgroundUniformityVal";
            this.textBoxBackgroundUniformityVal.ReadOnly = true;
            this.textBoxBackgroundUniformityVal.Size = new System.Drawing.Size(56, 20);
            this.textBoxBackgroundUniformityVal.TabIndex = 24;
            // 
            // labelImageSharpness
            // 
            this.labelImageSharpness.Location = new System.Drawing.Point(8, 160);
            this.labelImageSharpness.Name = "labelImageSharpness";
            this.labelImageSharpness.Size = new System.Drawing.Size(128, 23);
            this.labelImageSharpness.TabIndex = 20;
            // 
            // labelFinderPatternDotMatrix
            // 
            this.labelFinderPatternDotMatrix.Location = new System.Drawing.Point(8, 136);
            this.labelFinderPatternDotMatrix.Name = "labelFinderPatternDotMatrix";
            this.labelFinderPatternDotMatrix.Size = new System.Drawing.Size(128, 23);
            this.labelFinderPatternDotMatrix.TabIndex = 19;
            // 
            // labelFinderPatternContinuous
            // 
            this.labelFinderPatternContinuous.Location = new System.Drawing.Point(8, 112);
            this.labelFinderPatternContinuous.Name = "labelFinderPatternContinuous";
            this.labelFinderPatternContinuous.Size = new System.Drawing.Size(128, 23);
            this.labelFinderPatternContinuous.TabIndex = 18;
            // 
            // labelModuleSeparability
            // 
            this.labelModuleSeparability.Location = new System.Drawing.Point(8, 88);
            this.labelModuleSeparability.Name = "labelModuleSeparability";
            this.labelModuleSeparability.Size = new System.Drawing.Size(128, 23);
            this.labelModuleSeparability.TabIndex = 17;
            // 
            // labelSymbolSeparability
            // 
            this.labelSymbolSeparability.Location = new System.Drawing.Point(8, 64);
            this.labelSymbolSeparability.Name = "labelSymbolSeparability";
            this.labelSymbolSeparability.Size = new System.Drawing.Size(128, 23);
            this.labelSymbolSeparability.TabIndex = 16;
            // 
            // labelBackgroundUniformity
            // 
            this.labelBackgroundUniformity.Location = new System.Drawing.Point(8, 40);
            this.labelBackgroundUniformity.Name = "labelBackgroundUniformity";
            this.labelBackgroundUniformity.Size = new System.Drawing.Size(128, 23);
            this.labelBackgroundUniformity.TabIndex = 14;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(208, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(176, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(208, 8);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 8;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(176, 8);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(24, 24);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 6;
            this.pictureBox4.TabStop = false;
            // 
            // labelSupplemental
            // 
            this.labelSupplemental.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSupplemental.Location = new System.Drawing.Point(8, 8);
            this.labelSupplemental.Name = "labelSupplemental";
            this.labelSupplemental.Size = new System.Drawing.Size(168, 23);
            this.labelSupplemental.TabIndex = 5;
            this.labelSupplemental.Text = "Supp";
            // 
            // panelPrintGrowth
            // 
            this.panelPrintGrowth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPrintGrowth.Controls.Add(this.textBoxPrintGrowthHorVal);
            this.panelPrintGrowth.Controls.Add(this.textBoxPrintGrowthVertVal);
            this.panelPrintGrowth.Controls.Add(this.labelPrintGrowthHor);
            this.panelPrintGrowth.Controls.Add(this.labelPrintGrowthVert);
            this.panelPrintGrowth.Controls.Add(this.labelPrintGrowth);
            this.panelPrintGrowth.Location = new System.Drawing.Point(0, 312);
            this.panelPrintGrowth.Name = "panelPrintGrowth";
            this.panelPrintGrowth.Size = new System.Drawing.Size(260, 96);
            this.panelPrintGrowth.TabIndex = 42;
            this.panelPrintGrowth.Visible = false;
            // 
            // textBoxPrintGrowthHorVal
            // 
            this.textBoxPrintGrowthHorVal.Location = new System.Drawing.Point(144, 40);
            this.textBoxPrintGrowthHorVal.Name = "textBoxPrintGrowthHorVal";
            this.textBoxPrintGrowthHorVal.ReadOnly = true;
            this.textBoxPrintGrowthHorVal.Size = new System.Drawing.Size(96, 20);
            this.textBoxPrintGrowthHorVal.TabIndex = 41;
            // 
            // textBoxPrintGrowthVertVal
            // 
            this.textBoxPrintGrowthVertVal.Location = new System.Drawing.Point(144, 64);
            this.textBoxPrintGrowthVertVal.Name = "textBoxPrintGrowthVertVal";
            this.textBoxPrintGrowthVertVal.ReadOnly = true;
            this.textBoxPrintGrowthVertVal.Size = new System.Drawing.Size(96, 20);
            this.textBoxPrintGrowthVertVal.TabIndex = 40;
            // 
            // labelPrintGrowthHor
            // 
            this.labelPrintGrowthHor.Location = new System.Drawing.Point(8, 40);
            this.labelPrintGrowthHor.Name = "labelPrintGrowthHor";
            this.labelPrintGrowthHor.Size = new System.Drawing.Size(128, 23);
            this.labelPrintGrowthHor.TabIndex = 39;
            // 
            // labelPrintGrowthVert
            // 
            this.labelPrintGrowthVert.Location = new System.Drawing.Point(8, 64);
            this.labelPrintGrowthVert.Name = "labelPrintGrowthVert";
            this.labelPrintGrowthVert.Size = new System.Drawing.Size(128, 23);
            this.labelPrintGrowthVert.TabIndex = 38;
            // 
            // labelPrintGrowth
            // 
            this.labelPrintGrowth.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrintGrowth.Location = new System.Drawing.Point(8, 8);
            this.labelPrintGrowth.Name = "labelPrintGrowth";
            this.labelPrintGrowth.Size = new System.Drawing.Size(240, 23);
            this.labelPrintGrowth.TabIndex = 5;
            this.labelPrintGrowth.Text = "Print Growth";
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(20, 20);
            this.labelInfo.MaximumSize = new System.Drawing.Size(224, 224);
            this.labelInfo.MinimumSize = new System.Drawing.Size(224, 0);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(224, 13);
            this.labelInfo.TabIndex = 38;
            this.labelInfo.Text = "label1";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelInfo.Visible = false;
            // 
            // panelOverallStatus
            // 
            this.panelOverallStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOverallStatus.Controls.Add(this.pictureBoxUnavailable);
            this.panelOverallStatus.Controls.Add(this.pictureBoxUncalibratedEn);
            this.panelOverallStatus.Controls.Add(this.pictureBoxInvalidEn);
            this.panelOverallStatus.Controls.Add(this.pictureBoxValidEn);
            this.panelOverallStatus.Controls.Add(this.pictureBoxWarning);
            this.panelOverallStatus.Controls.Add(this.pictureBoxInvalid);
            this.panelOverallStatus.Controls.Add(this.pictureBoxValid);
            this.panelOverallStatus.Location = new System.Drawing.Point(8, 8);
            this.panelOverallStatus.Name = "panelOverallStatus";
            this.panelOverallStatus.Size = new System.Drawing.Size(264, 88);
            this.panelOverallStatus.TabIndex = 0;
            // 
            // pictureBoxUnavailable
            // 
            this.pictureBoxUnavailable.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUnavailable.Image")));
            this.pictureBoxUnavailable.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxUnavailable.Name = "pictureBoxUnavailable";
            this.pictureBoxUnavailable.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxUnavailable.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxUnavailable.TabIndex = 0;
            this.pictureBoxUnavailable.TabStop = false;
            this.pictureBoxUnavailable.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxUnavailable_Paint);
            // 
            // pictureBoxUncalibratedEn
            // 
            this.pictureBoxUncalibratedEn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUncalibratedEn.Image")));
            this.pictureBoxUncalibratedEn.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxUncalibratedEn.Name = "pictureBoxUncalibratedEn";
            this.pictureBoxUncalibratedEn.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxUncalibratedEn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxUncalibratedEn.TabIndex = 6;
            this.pictureBoxUncalibratedEn.TabStop = false;
            this.pictureBoxUncalibratedEn.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxUncalibratedEn_Paint);
            // 
            // pictureBoxInvalidEn
            // 
            this.pictureBoxInvalidEn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxInvalidEn.Image")));
            this.pictureBoxInvalidEn.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxInvalidEn.Name = "pictureBoxInvalidEn";
            this.pictureBoxInvalidEn.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxInvalidEn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxInvalidEn.TabIndex = 5;
            this.pictureBoxInvalidEn.TabStop = false;
            this.pictureBoxInvalidEn.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxInvalidEn_Paint);
            // 
            // pictureBoxValidEn
            // 
            this.pictureBoxValidEn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxValidEn.Image")));
            this.pictureBoxValidEn.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxValidEn.Name = "pictureBoxValidEn";
            this.pictureBoxValidEn.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxValidEn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxValidEn.TabIndex = 4;
            this.pictureBoxValidEn.TabStop = false;
            this.pictureBoxValidEn.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxValidEn_Paint);
            // 
            // pictureBoxWarning
            // 
            this.pictureBoxWarning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarning.Image")));
            this.pictureBoxWarning.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxWarning.TabIndex = 3;
            this.pictureBoxWarning.TabStop = false;
            // 
            // pictureBoxInvalid
            // 
            this.pictureBoxInvalid.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxInvalid.Image")));
            this.pictureBoxInvalid.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxInvalid.Name = "pictureBoxInvalid";
            this.pictureBoxInvalid.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxInvalid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxInvalid.TabIndex = 2;
            this.pictureBoxInvalid.TabStop = false;
            this.pictureBoxInvalid.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxInvalid_Paint);
            // 
            // pictureBoxValid
            // 
            this.pictureBoxValid.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxValid.Image")));
            this.pictureBoxValid.Location = new System.Drawing.Point(72, 16);
            this.pictureBoxValid.Name = "pictureBoxValid";
            this.pictureBoxValid.Size = new System.Drawing.Size(128, 48);
            this.pictureBoxValid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxValid.TabIndex = 1;
            this.pictureBoxValid.TabStop = false;
            this.pictureBoxValid.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxValid_Paint);
            // 
            // textBoxDPSG_G
            // 
            this.textBoxDPSG_G.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxDPSG_G.Location = new System.Drawing.Point(208, 88);
            this.textBoxDPSG_G.Name = "textBoxDPSG_G";
            this.textBoxDPSG_G.ReadOnly = true;
            this.textBoxDPSG_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxDPSG_G.TabIndex = 39;
            // 
            // labelDPSG
            // 
            this.labelDPSG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDPSG.Location = new System.Drawing.Point(8, 88);
            this.labelDPSG.Name = "labelDPSG";
            this.labelDPSG.Size = new System.Drawing.Size(128, 23);
            this.labelDPSG.TabIndex = 38;
            // 
            // textBoxLESG_G
            // 
            this.textBoxLESG_G.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxLESG_G.Location = new System.Drawing.Point(208, 88);
            this.textBoxLESG_G.Name = "textBoxLESG_G";
            this.textBoxLESG_G.ReadOnly = true;
            this.textBoxLESG_G.Size = new System.Drawing.Size(32, 20);
            this.textBoxLESG_G.TabIndex = 39;
            // 
            // labelLESG
            // 
            this.labelLESG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLESG.Location = new System.Drawing.Point(8, 88);
            this.labelLESG.Name = "labelLESG";
            this.labelLESG.Size = new System.Drawing.Size(128, 23);
            this.labelLESG.TabIndex = 38;
            // 
            // RAResultsPane
            // 
            this.Controls.Add(this.panelBack);
            this.Name = "RAResultsPane";
            this.Size = new System.Drawing.Size(280, 768);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SymbologyPane_Layout);
            this.panelBack.ResumeLayout(false);
            this.panelResults.ResumeLayout(false);
            this.panelResults.PerformLayout();
            this.panelVerification.ResumeLayout(false);
            this.panelVerification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationRedOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationGreenOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationRedOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerificationGreenOn)).EndInit();
            this.panelCQ15415.ResumeLayout(false);
            this.panelCQ15415.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15415RedOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15415GreenOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15415RedOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15415GreenOn)).EndInit();
            this.panelCQLE.ResumeLayout(false);
            this.panelCQLE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLERedOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLEGreenOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLERedOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLEGreenOn)).EndInit();
            this.panelDPCQ.ResumeLayout(false);
            this.panelDPCQ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPRedOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPGreenOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPRedOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDPGreenOn)).EndInit();
            this.panelValidation.ResumeLayout(false);
            this.panelValidationValid.ResumeLayout(false);
            this.panelValidationValid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRedOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreenOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRedOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreenOn)).EndInit();
            this.panelValidationInvalid.ResumeLayout(false);
            this.panelValidationInvalid.PerformLayout();
            this.panelCodeQualitySupplemental.ResumeLayout(false);
            this.panelCodeQualitySupplemental.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panelPrintGrowth.ResumeLayout(false);
            this.panelPrintGrowth.PerformLayout();
            this.panelOverallStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnavailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUncalibratedEn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidEn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxValidEn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxValid)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Attach step. It requires mManager to be set and its SetupContainer.MainSetup to be a
        /// ParameterTree; otherwise the cast throws InvalidCastException. It stores the licenses
        /// parameter, cast to DisplayParameter, and then subscribes to the manager's code-read
        /// event.
        /// </summary>
        private void InitControlValues()
        {
            enabledLicensesParameter = (DisplayParameter)(((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[enabledLicensesPathId]);
            // Every call adds one more handler. The Manager setter calls this on every non-null
            // assignment, so callers set a manager once and clear it with null before setting
            // another; otherwise each read updates the pane once per attached handler.
            mManager.CodeReadArrived += new CodeHandler(mManager_CodeReadArrived);
            // Set only after the subscription, so an exception in the lookup or the cast leaves
            // the flag false, and UnInitControlValues then does not try to unsubscribe.
            mInitialised = true;
        }

        /// <summary>
        /// Detach step, run when Manager is set to null.
        /// </summary>
        private void UnInitControlValues()
        {
            // Without this guard, setting Manager to null before any manager was attached would
            // dereference a null mManager. Removing with a freshly built delegate works because
            // delegate equality compares the target object and the method.
            if (mInitialised)
            {
                mManager.CodeReadArrived -= new CodeHandler(mManager_CodeReadArrived);
            }
            // Reset on both paths; mManager itself is kept.
            mInitialised = false;
        }

        /// <summary>
        /// Write-only property with no getter: a non-null value attaches, and null detaches the
        /// current manager.
        /// </summary>
        public ManagerBase Manager
        {
            set
            {
                if (value != null)
                {
                    // Stored before InitControlValues because that method reads mManager.
                    mManager = value;
                    InitControlValues();
                }
                else
                {
                    // Detaching leaves mManager pointing at the old manager.
                    UnInitControlValues();
                }
            }
        }

        /// <summary>
        /// Handler for the control's Layout event. The results panel starts at y=104 and the
        /// designer leaves 8 pixels under it, so 104 + 8 = 112 is subtracted: a 768-tall control
        /// gives 656, which is the designer height.
        /// </summary>
        private void SymbologyPane_Layout(object sender, LayoutEventArgs e)
        {
            panelResults.Height = this.Height - 112;
        }

        /// <summary>
        /// Forwards the result carried by the event to DoCurrentCode, which ignores a null result.
        /// </summary>
        private void mManager_CodeReadArrived(object sender, CodeReadEventArgs e)
        {
            DoCurrentCode(e.Result);
        }

        /// <summary>
        /// Rebuilds the whole pane from one read result in four stages: overall status image,
        /// code-quality sections with print growth, supplemental section, then validation. Later
        /// stages place their panels below earlier ones by reading the heights and Bottom values
        /// that earlier stages set, so the stage order must stay as it is. Three flags record which
        /// stages found nothing to show.
        /// </summary>
        public void DoCurrentCode(DataManReadResult result)
        {
            // A null result returns before anything changes, so the previous result stays on
            // screen.
            if (result == null)
                return;
            // Each flag starts true and is cleared only in the branch that hides its section; when
            // all three end false, the info message is shown at the end.
            bool haveCodeQualityResult = true;
            bool haveValidationResult = true;
            bool haveSupplemental = true;

            // Hidden first so that a message from an earlier result does not stay over a freshly
            // filled pane.
            labelInfo.Visible = false;
            // Default status image. It stays in front when both statuses are something other than
            // Available or Invalid and calibration is not Invalid.
            pictureBoxUnavailable.BringToFront();

            // The combined cases come first, so the single-status branches below run only when the
            // other status is neither Available nor Invalid. Trace: validation Available with
            // quality Available gives the valid "En" image; any pair that includes Invalid gives
            // the invalid "En" image; validation alone uses the plain images; quality alone uses
            // the same images as the combined cases.
            if (result.ValidationStatus == DataManResultAvailability.Available &&
                result.CodeQualityStatus == DataManResultAvailability.Available)
            {
                pictureBoxValidEn.BringToFront();
                Debug.print(this, 3, "Valid!");
            }
            else if ((result.ValidationStatus == DataManResultAvailability.Invalid &&
                    result.CodeQualityStatus == DataManResultAvailability.Available))
            {
                pictureBoxInvalidEn.BringToFront();
                Debug.print(this, 3, "Invalid!");
            }
            else if (result.ValidationStatus == DataManResultAvailability.Available &&
                     result.CodeQualityStatus == DataManResultAvailability.Invalid)
            {
                pictureBoxInvalidEn.BringToFront();
                Debug.print(this, 3, "Valid!");
            }
            else if (result.ValidationStatus == DataManResultAvailability.Invalid &&
                     result.CodeQualityStatus == DataManResultAvailability.Invalid)
            {
                pictureBoxInvalidEn.BringToFront();
                Debug.print(this, 3, "Invalid!");
            }
            else if (result.ValidationStatus == DataManResultAvailability.Available)
            {
                pictureBoxValid.BringToFront();
                Debug.print(this, 3, "Valid!");
            }
            else if (result.ValidationStatus == DataManResultAvailability.Invalid)
            {
                pictureBoxInvalid.BringToFront();
                Debug.print(this, 3, "Invalid!");
            }
            else if (result.CodeQualityStatus == DataManResultAvailability.Available)
            {
                pictureBoxValidEn.BringToFront();
                Debug.print(this, 3, "Invalid!");
            }
            else if (result.CodeQualityStatus == DataManResultAvailability.Invalid)
            {
                pictureBoxInvalidEn.BringToFront();
                Debug.print(this, 3, "Invalid!");
            }
            // Checked after the chain and brought forward last, so an Invalid calibration status
            // replaces whatever status image the chain chose.
            if (result.CalibrationStatus == DataManResultAvailability.Invalid)
            {
                pictureBoxUncalibratedEn.BringToFront();
                Debug.print(this, 3, "Invalid!");
            }

            // move some result items to top item
            if (result.CodeQualityStatus == DataManResultAvailability.Available)
            {
                // Lit green goes over dark green and dark red over lit red, repeated for all four
                // quality sections so that the lamps agree whichever section ends up visible.
                pictureBoxVerificationGreenOn.BringToFront();
                pictureBoxVerificationRedOff.BringToFront();
                
                pictureBox15415GreenOn.BringToFront();
                pictureBox15415RedOff.BringToFront();

                pictureBoxLEGreenOn.BringToFront();
                pictureBoxLERedOff.BringToFront();

                pictureBoxDPGreenOn.BringToFront();
                pictureBoxDPRedOff.BringToFront();

                // Selects the data source in a fixed priority: ContractCompliantVerification, then
                // MarkQualityAssessment, ProcessControlMetrics, CalibrateSystem and Custom, with
                // the first non-null one winning. With all five null, mainData stays null and is
                // replaced just below.
                CodeQualityMainData mainData = result.CodeQualityContractCompliantVerification;

                if (result.CodeQualityContractCompliantVerification != null)
                    mainData = result.CodeQualityContractCompliantVerification;
                else
                    if (result.CodeQualityMarkQualityAssessment != null)
                        mainData = result.CodeQualityMarkQualityAssessment;
                    else
                        if (result.CodeQualityProcessControlMetrics != null)
                            mainData = result.CodeQualityProcessControlMetrics;
                        else
                            if (result.CodeQualityCalibrateSystem != null)
                                mainData = result.CodeQualityCalibrateSystem;
                            else
                                if (result.CodeQualityCustom != null)
                                    mainData = result.CodeQualityCustom;

                // Fallback built from empty strings and new ValueGradePair instances, so the
                // member reads below have an object to work on when quality is reported as
                // Available but none of the five sources is present.
                if (mainData == null)
                    mainData = new DataObjects.CodeQualityMainData("","","","", new ValueGradePair(), 
                        "", new ValueGradePair(), new ValueGradePair(), new ValueGradePair(), 
                        new ValueGradePair(), "", new ValueGradePair(), new ValueGradePair(), 
                        "", "", "", new ValueGradePair(), new ValueGradePair(), new ValueGradePair(), 
                        new ValueGradePair(), new ValueGradePair());

                // The test reads the result's mark-quality member directly, not the source that
                // filled mainData, so the grade-only layout applies whenever that member is
                // present, even when the contract-compliant source has priority. It hides the
                // value column and the Result heading, then moves each grade box to x=200 at width
                // 40, keeping its right edge at 240 (208 + 32 = 200 + 40).
                if (result.CodeQualityMarkQualityAssessment != null)
                {
                    this.textBoxLMinVal.Visible = false;
                    this.textBoxSymbolContrastVal.Visible = false;
                    this.textBoxAxialNonUniformityVal.Visible = false;
                    this.textBoxUnusedErrorCorrectionVal.Visible = false;
                    this.textBoxGridNonUniformityVal.Visible = false;
                    this.labelResult.Visible = false;

                    this.textBoxSymbolGrade.Width = 40;
                    this.textBoxSymbolGrade.Location = new System.Drawing.Point( 200, textBoxSymbolGrade.Location.Y );
                    
                    this.textBoxModulationGrade.Width = 40;
                    this.textBoxModulationGrade.Location = new System.Drawing.Point( 200, textBoxModulationGrade.Location.Y );
                    
                    this.textBoxLMinGrade.Width = 40;
                    this.textBoxLMinGrade.Location = new System.Drawing.Point( 200, textBoxLMinGrade.Location.Y );

                    this.textBoxFpdGrade.Width = 40;
                    this.textBoxFpdGrade.Location = new System.Drawing.Point( 200, textBoxFpdGrade.Location.Y );

                    this.textBoxSymbolContrastGrade.Width = 40;
                    this.textBoxSymbolContrastGrade.Location = new System.Drawing.Point( 200, textBoxSymbolContrastGrade.Location.Y );

                    this.textBoxAxialNonUniformityGrade.Width = 40;
                    this.textBoxAxialNonUniformityGrade.Location = new System.Drawing.Point( 200, textBoxAxialNonUniformityGrade.Location.Y );

                    this.textBoxUnusedErrorCorrectionGrade.Width = 40;
                    this.textBoxUnusedErrorCorrectionGrade.Location = new System.Drawing.Point( 200, textBoxUnusedErrorCorrectionGrade.Location.Y );

                    this.textBoxGridNonUniformityGrade.Width = 40;
                    this.textBoxGridNonUniformityGrade.Location = new System.Drawing.Point( 200, textBoxGridNonUniformityGrade.Location.Y );

                    this.textBoxRdGrade.Width = 40;
                    this.textBoxRdGrade.Location = new System.Drawing.Point( 200, textBoxRdGrade.Location.Y );
                }
                else
                {
                    // Restores the designer layout for every other source: value column and Result
                    // heading visible, grade boxes back at x=208 and 32 wide. Both branches set
                    // every box, because the previous result may have left either layout in place.
                    this.textBoxLMinVal.Visible = true;
                    this.textBoxSymbolContrastVal.Visible = true;
                    this.textBoxAxialNonUniformityVal.Visible = true;
                    this.textBoxUnusedErrorCorrectionVal.Visible = true;
                    this.textBoxGridNonUniformityVal.Visible = true;
                    this.labelResult.Visible = true;

                    this.textBoxSymbolGrade.Width = 32;
                    this.textBoxSymbolGrade.Location = new System.Drawing.Point( 208, textBoxSymbolGrade.Location.Y );

                    this.textBoxModulationGrade.Width = 32;
                    this.textBoxModulationGrade.Location = new System.Drawing.Point( 208, textBoxModulationGrade.Location.Y );

                    this.textBoxLMinGrade.Width = 32;
                    this.textBoxLMinGrade.Location = new System.Drawing.Point( 208, textBoxLMinGrade.Location.Y );

                    this.textBoxFpdGrade.Width = 32;
                    this.textBoxFpdGrade.Location = new System.Drawing.Point(208, textBoxFpdGrade.Location.Y);

                    this.textBoxSymbolContrastGrade.Width = 32;
                    this.textBoxSymbolContrastGrade.Location = new System.Drawing.Point( 208, textBoxSymbolContrastGrade.Location.Y );

                    this.textBoxAxialNonUniformityGrade.Width = 32;
                    this.textBoxAxialNonUniformityGrade.Location = new System.Drawing.Point( 208, textBoxAxialNonUniformityGrade.Location.Y );

                    this.textBoxUnusedErrorCorrectionGrade.Width = 32;
                    this.textBoxUnusedErrorCorrectionGrade.Location = new System.Drawing.Point( 208, textBoxUnusedErrorCorrectionGrade.Location.Y );

                    this.textBoxGridNonUniformityGrade.Width = 32;
                    this.textBoxGridNonUniformityGrade.Location = new System.Drawing.Point( 208, textBoxGridNonUniformityGrade.Location.Y );

                    this.textBoxRdGrade.Width = 32;
                    this.textBoxRdGrade.Location = new System.Drawing.Point( 208, textBoxRdGrade.Location.Y );
                }

                // Mode and method texts become resource keys by keeping only ASCII letters and
                // digits. The pattern also yields empty matches between runs, but concatenating
                // every match value simply drops the other characters; for example,
                // "AS9132-LaserEtch" gives the key "AS9132LaserEtch".
                Regex regex = new Regex("[A-Za-z0-9]*");
                // These first matches run outside the try, so mainData.Mode must not be null here;
                // Regex.Matches throws ArgumentNullException on null input.
                MatchCollection matches = regex.Matches(mainData.Mode);
                string key = "";
                string text = "";
                // Any exception from the lookups is swallowed so that the grade boxes below are
                // still filled. Labels not yet written keep either the blank set at the start of
                // the block or their text from the previous result.
                try
                {
                    labelMode.Text = "";
                    labelMethod.Text = "";
                    regex = new Regex("[A-Za-z0-9]*");
                    matches = regex.Matches(mainData.Mode);
                    key = "";
                    for (int i = 0; i < matches.Count; i++)
                        key += matches[i].Value;
                    // A null from the lookup means the key has no resource, and the raw text is
                    // used instead.
                    text = UIResources.GetString(key);
                    if (text == null)
                        text = mainData.Mode;
                    labelDPMode.Text = labelLEMode.Text = label15415Mode.Text = labelMode.Text = "";
                    // The method text goes through the same key building; a null Method makes
                    // Regex.Matches throw, and the catch absorbs that.
                    matches = regex.Matches(mainData.Method);
                    key = "";
                    for (int i = 0; i < matches.Count; i++)
                        key += matches[i].Value;
                    text = UIResources.GetString(key);
                    if (text == null)
                        text = mainData.Method;
                    // The method caption is written to all four sections so that it is right
                    // whichever section is made visible below.
                    labelDPMethod.Text = labelLEMethod.Text = label15415Method.Text = labelMethod.Text = text;

                }
                catch(Exception ) { }

                // One symbol grade is written to all four sections at once, and each box then gets
                // its own CheckFail. The check must come after the text is set, because it reads
                // the text, colours the box and may replace the text with a translation.
                this.textBoxLESG_G.Text = this.textBoxDPSG_G.Text = this.textBox15415SG_G.Text = this.textBoxSymbolGrade.Text = mainData.SymbolGrade;
                CheckFail(this.textBoxSymbolGrade);
                CheckFail(this.textBox15415SG_G);
                CheckFail(this.textBoxLESG_G);
                CheckFail(this.textBoxDPSG_G);

                // Modulation has a row only in the general and 15415 sections.
                textBoxModulationGrade.Text = textBox15415M_G.Text = mainData.Modulation;
                CheckFail(this.textBoxModulationGrade);
                CheckFail(this.textBox15415M_G);

                // LMin has a row only in the general section. Value boxes are never passed to
                // CheckFail, so only grade boxes are coloured or translated.
                textBoxLMinVal.Text = mainData.LMin.Value;
                textBoxLMinGrade.Text = mainData.LMin.Grade;
                CheckFail(this.textBoxLMinGrade);

                // Fpd and, below, Rd are single grade strings rather than value-grade pairs, so
                // they fill grade boxes only.
                textBoxFpdGrade.Text = textBox15415FPD_G.Text = mainData.Fpd;
                CheckFail(this.textBoxFpdGrade);
                CheckFail(this.textBox15415FPD_G);

                // Symbol contrast fills the general and 15415 sections here and the laser-etch
                // contrast row further down.
                textBoxSymbolContrastVal.Text = textBox15415SC_V.Text = mainData.SymbolContrast.Value;
                textBoxSymbolContrastGrade.Text = textBox15415SC_G.Text = mainData.SymbolContrast.Grade;
                CheckFail(this.textBoxSymbolContrastGrade);
                CheckFail(this.textBox15415SC_G);

                textBoxAxialNonUniformityVal.Text = textBox15415ANU_V.Text = mainData.AxialNonUniformity.Value;
                textBoxAxialNonUniformityGrade.Text = textBox15415ANU_G.Text = mainData.AxialNonUniformity.Grade;
                CheckFail(this.textBoxAxialNonUniformityGrade);
                CheckFail(this.textBox15415ANU_G);

                textBoxUnusedErrorCorrectionVal.Text = textBox15415UEC_V.Text = mainData.UnusedErrorCorrection.Value;
                textBoxUnusedErrorCorrectionGrade.Text = textBox15415UEC_G.Text = mainData.UnusedErrorCorrection.Grade;
                CheckFail(this.textBoxUnusedErrorCorrectionGrade);
                CheckFail(this.textBox15415UEC_G);

                textBoxGridNonUniformityVal.Text = textBox15415GNU_V.Text = mainData.GridNonUniformity.Value;
                textBoxGridNonUniformityGrade.Text = textBox15415GNU_G.Text = mainData.GridNonUniformity.Grade;
                CheckFail(this.textBoxGridNonUniformityGrade);
                CheckFail(this.textBox15415GNU_G);

                textBoxRdGrade.Text = textBox15415RD_G.Text = mainData.Rd;
                CheckFail(this.textBoxRdGrade);
                CheckFail(this.textBox15415RD_G);

                // Angle of distortion is shared by the laser-etch and dot-peen sections.
                textBoxLEDA_V.Text = textBoxDPDA_V.Text = mainData.AngleOfDistortion.Value;
                textBoxLEDA_G.Text = textBoxDPDA_G.Text = mainData.AngleOfDistortion.Grade;
                CheckFail(this.textBoxLEDA_G);
                CheckFail(this.textBoxDPDA_G);

                textBoxLECC_V.Text = mainData.SymbolContrast.Value;
                textBoxLECC_G.Text = mainData.SymbolContrast.Grade;
                CheckFail(this.textBoxLECC_G);

                // Cell fill along X and along Y appears only in the laser-etch section.
                textBoxLECFH_V.Text = mainData.CellFillX.Value;
                textBoxLECFH_G.Text = mainData.CellFillX.Grade;
                CheckFail(this.textBoxLECFH_G);

                textBoxLECFV_V.Text = mainData.CellFillY.Value;
                textBoxLECFV_G.Text = mainData.CellFillY.Grade;
                CheckFail(this.textBoxLECFV_G);

                // Size-ovality and position results appear only in the dot-peen section.
                textBoxDPSOF_V.Text = mainData.SizeOvalityFailed.Value;
                textBoxDPSOF_G.Text = mainData.SizeOvalityFailed.Grade;
                CheckFail(this.textBoxDPSOF_G);

                textBoxDPPF_V.Text = mainData.PositionFailed.Value;
                textBoxDPPF_G.Text = mainData.PositionFailed.Grade;
                CheckFail(this.textBoxDPPF_G);

                // Units are translated like the mode text, but missing units become an empty
                // string, and an empty key skips the lookup so the raw units are used. Example:
                // value "12" with units "mm" and no resource for "mm" shows "12 mm"; with no
                // units, the box shows "12 " with a trailing space. This lookup sits outside the
                // try.
                regex = new Regex("[A-Za-z0-9]*");
                string units = "";
                if (mainData.PrintGrowthHorizontal.Units != null) units = mainData.PrintGrowthHorizontal.Units;
                matches = regex.Matches(units);
                key = "";
                for (int i = 0; i < matches.Count; i++)
                    key += matches[i].Value;
                if (!key.Equals(""))
                    text = UIResources.GetString(key);
                else
                    text = null;
                if (text == null)
                    text = units;
                textBoxPrintGrowthHorVal.Text = mainData.PrintGrowthHorizontal.Value + " " + text;
                // The vertical value repeats the same steps with its own units; text is reassigned
                // on every path, so nothing carries over from the horizontal lookup.
                units = "";
                if (mainData.PrintGrowthVertical.Units != null) units = mainData.PrintGrowthVertical.Units;
                matches = regex.Matches(units);
                key = "";
                for (int i = 0; i < matches.Count; i++)
                    key += matches[i].Value;
                if (!key.Equals(""))
                    text = UIResources.GetString(key);
                else
                    text = null;
                if (text == null)
                    text = units;
                textBoxPrintGrowthVertVal.Text = mainData.PrintGrowthVertical.Value + " " + text;

                // Exactly one of the four top-docked quality sections is shown, picked by the
                // trimmed method text. An ending of "15415" is tested first, then the two exact
                // AS9132 names, and anything else falls to the general section. The hidden
                // sections get height 0, which the later Height > 10 tests rely on to find the
                // shown one; every branch assigns activePanel, so it is never null afterwards.
                Panel activePanel = null;
                // mainData.Method must be non-null here, since Trim is called on it directly and
                // outside any try.
                if(mainData.Method.Trim().EndsWith( "15415" ) )
                {
                    this.panelCQ15415.Height = 280;
                    this.panelCQ15415.Visible = true;
                    this.panelCQLE.Height = panelDPCQ.Height = panelVerification.Height = 0;
                    this.panelCQLE.Visible = this.panelDPCQ.Visible = this.panelVerification.Visible = false;
                    activePanel = this.panelCQ15415 as Panel;
                }
                else
                    if( mainData.Method.Trim().Equals( "AS9132-LaserEtch" ) )
                    {
                        this.panelCQLE.Height = 216;
                        this.panelCQLE.Visible = true;
                        this.panelCQ15415.Height = panelDPCQ.Height = panelVerification.Height = 0;
                        this.panelCQ15415.Visible = this.panelDPCQ.Visible = this.panelVerification.Visible = false;
                        activePanel = this.panelCQLE as Panel;
                    }
                    else
                        if (mainData.Method.Trim().Equals("AS9132-Dotpeen"))
                        {
                            this.panelDPCQ.Height = 192;
                            this.panelDPCQ.Visible = true;
                            this.panelCQ15415.Height = panelCQLE.Height = panelVerification.Height = 0;
                            this.panelCQ15415.Visible = this.panelCQLE.Visible = this.panelVerification.Visible = false;
                            activePanel = this.panelDPCQ as Panel;
                        }
                        else
                        {
                            panelVerification.Height = 304;
                            panelVerification.Visible = true;
                            panelCQLE.Height = panelDPCQ.Height = panelCQ15415.Height = 0;
                            panelCQLE.Visible = panelDPCQ.Visible = panelCQ15415.Visible = false;
                            activePanel = this.panelVerification as Panel;
                        }

                // Print growth is shown only when both the horizontal and the vertical values are
                // non-null and non-empty. It is then placed flush under the active section, for
                // example at Top 304 under a general section docked at the top.
                if (mainData.PrintGrowthHorizontal.Value != null && mainData.PrintGrowthHorizontal.Value != "" && mainData.PrintGrowthVertical.Value != null && mainData.PrintGrowthVertical.Value != "")
                {
                    this.panelPrintGrowth.Height = 96;
                    this.panelPrintGrowth.Top = activePanel.Bottom;
                    this.panelPrintGrowth.Visible = true;
                }
                else
                {
                    // A zero height and top keep it out of the Height > 10 placement tests below.
                    this.panelPrintGrowth.Height = 0;
                    this.panelPrintGrowth.Top = 0;
                    this.panelPrintGrowth.Visible = false;
                }

            }
            else if (result.CodeQualityStatus == DataManResultAvailability.Invalid)
            {
                // Failing quality: dark green goes over lit green and lit red over dark red, again
                // for all four sections.
                pictureBoxVerificationGreenOff.BringToFront();
                pictureBoxVerificationRedOn.BringToFront();

                pictureBox15415GreenOff.BringToFront();
                pictureBox15415RedOn.BringToFront();

                pictureBoxLEGreenOff.BringToFront();
                pictureBoxLERedOn.BringToFront();

                pictureBoxDPGreenOff.BringToFront();
                pictureBoxDPRedOn.BringToFront();

                // Same source priority and fallback as in the Available branch.
                CodeQualityMainData mainData = result.CodeQualityContractCompliantVerification;

                if (result.CodeQualityContractCompliantVerification != null)
                    mainData = result.CodeQualityContractCompliantVerification;
                else
                    if (result.CodeQualityMarkQualityAssessment != null)
                        mainData = result.CodeQualityMarkQualityAssessment;
                    else
                        if (result.CodeQualityProcessControlMetrics != null)
                            mainData = result.CodeQualityProcessControlMetrics;
                        else
                            if (result.CodeQualityCalibrateSystem != null)
                                mainData = result.CodeQualityCalibrateSystem;
                            else
                                if (result.CodeQualityCustom != null)
                                    mainData = result.CodeQualityCustom;

                if(mainData == null)
                    mainData = new DataObjects.CodeQualityMainData("","","","", new ValueGradePair(), 
                        "", new ValueGradePair(), new ValueGradePair(), new ValueGradePair(), 
                        new ValueGradePair(), "", new ValueGradePair(), new ValueGradePair(), 
                        "", "", "", new ValueGradePair(), new ValueGradePair(), new ValueGradePair(), 
                        new ValueGradePair(), new ValueGradePair());

                // Same two layouts of the general section as in the Available branch; a change to
                // one branch must be made in both.
                if (result.CodeQualityMarkQualityAssessment != null)
                {
                    this.textBoxLMinVal.Visible = false;
                    this.textBoxSymbolContrastVal.Visible = false;
                    this.textBoxAxialNonUniformityVal.Visible = false;
                    this.textBoxUnusedErrorCorrectionVal.Visible = false;
                    this.textBoxGridNonUniformityVal.Visible = false;
                    this.labelResult.Visible = false;

                    this.textBoxSymbolGrade.Width = 40;
                    this.textBoxSymbolGrade.Location = new System.Drawing.Point( 200, textBoxSymbolGrade.Location.Y );
                    
                    this.textBoxModulationGrade.Width = 40;
                    this.textBoxModulationGrade.Location = new System.Drawing.Point( 200, textBoxModulationGrade.Location.Y );
                    
                    this.textBoxLMinGrade.Width = 40;
                    this.textBoxLMinGrade.Location = new System.Drawing.Point( 200, textBoxLMinGrade.Location.Y );

                    this.textBoxFpdGrade.Width = 40;
                    this.textBoxFpdGrade.Location = new System.Drawing.Point( 200, textBoxFpdGrade.Location.Y );

                    this.textBoxSymbolContrastGrade.Width = 40;
                    this.textBoxSymbolContrastGrade.Location = new System.Drawing.Point( 200, textBoxSymbolContrastGrade.Location.Y );

                    this.textBoxAxialNonUniformityGrade.Width = 40;
                    this.textBoxAxialNonUniformityGrade.Location = new System.Drawing.Point( 200, textBoxAxialNonUniformityGrade.Location.Y );

                    this.textBoxUnusedErrorCorrectionGrade.Width = 40;
                    this.textBoxUnusedErrorCorrectionGrade.Location = new System.Drawing.Point( 200, textBoxUnusedErrorCorrectionGrade.Location.Y );

                    this.textBoxGridNonUniformityGrade.Width = 40;
                    this.textBoxGridNonUniformityGrade.Location = new System.Drawing.Point( 200, textBoxGridNonUniformityGrade.Location.Y );

                    this.textBoxRdGrade.Width = 40;
                    this.textBoxRdGrade.Location = new System.Drawing.Point( 200, textBoxRdGrade.Location.Y );
                }
                else
                {
                    this.textBoxLMinVal.Visible = true;
                    this.textBoxSymbolContrastVal.Visible = true;
                    this.textBoxAxialNonUniformityVal.Visible = true;
                    this.textBoxUnusedErrorCorrectionVal.Visible = true;
                    this.textBoxGridNonUniformityVal.Visible = true;
                    this.labelResult.Visible = true;

                    this.textBoxSymbolGrade.Width = 32;
                    this.textBoxSymbolGrade.Location = new System.Drawing.Point( 208, textBoxSymbolGrade.Location.Y );

                    this.textBoxModulationGrade.Width = 32;
                    this.textBoxModulationGrade.Location = new System.Drawing.Point( 208, textBoxModulationGrade.Location.Y );

                    this.textBoxLMinGrade.Width = 32;
                    this.textBoxLMinGrade.Location = new System.Drawing.Point( 208, textBoxLMinGrade.Location.Y );

                    this.textBoxFpdGrade.Width = 32;
                    this.textBoxFpdGrade.Location = new System.Drawing.Point(208, textBoxFpdGrade.Location.Y);

                    this.textBoxSymbolContrastGrade.Width = 32;
                    this.textBoxSymbolContrastGrade.Location = new System.Drawing.Point( 208, textBoxSymbolContrastGrade.Location.Y );

                    this.textBoxAxialNonUniformityGrade.Width = 32;
                    this.textBoxAxialNonUniformityGrade.Location = new System.Drawing.Point( 208, textBoxAxialNonUniformityGrade.Location.Y );

                    this.textBoxUnusedErrorCorrectionGrade.Width = 32;
                    this.textBoxUnusedErrorCorrectionGrade.Location = new System.Drawing.Point( 208, textBoxUnusedErrorCorrectionGrade.Location.Y );

                    this.textBoxGridNonUniformityGrade.Width = 32;
                    this.textBoxGridNonUniformityGrade.Location = new System.Drawing.Point( 208, textBoxGridNonUniformityGrade.Location.Y );

                    this.textBoxRdGrade.Width = 32;
                    this.textBoxRdGrade.Location = new System.Drawing.Point( 208, textBoxRdGrade.Location.Y );
                }

                // Same label and grade filling as in the Available branch. Only the order of the
                // four symbol-grade CheckFail calls differs, which has no effect because each call
                // touches only its own box.
                if (mainData != null)
                {

                    Regex regex = new Regex("[A-Za-z0-9]*");
                    MatchCollection matches = regex.Matches(mainData.Mode);
                    string key = "";
                    string text = "";
                    try
                    {
                        labelMode.Text = "";
                        labelMethod.Text = "";
                        regex = new Regex("[A-Za-z0-9]*");
                        matches = regex.Matches(mainData.Mode);
                        key = "";
                        for (int i = 0; i < matches.Count; i++)
                            key += matches[i].Value;
                        text = UIResources.GetString(key);
                        if (text == null)
                            text = mainData.Mode;
                        labelDPMode.Text = labelLEMode.Text = label15415Mode.Text = labelMode.Text = "";
                        matches = regex.Matches(mainData.Method);
                        key = "";
                        for (int i = 0; i < matches.Count; i++)
                            key += matches[i].Value;
                        text = UIResources.GetString(key);
                        if (text == null)
                            text = mainData.Method;
                        labelDPMethod.Text = labelLEMethod.Text = label15415Method.Text = labelMethod.Text = text;

                    }
                    catch(Exception ) { }

                    this.textBoxDPSG_G.Text = this.textBoxLESG_G.Text = this.textBox15415SG_G.Text = this.textBoxSymbolGrade.Text = mainData.SymbolGrade;
                    CheckFail(this.textBoxSymbolGrade);
                    CheckFail(this.textBox15415SG_G);
                    CheckFail(this.textBoxDPSG_G);
                    CheckFail(this.textBoxLESG_G);

                    textBoxModulationGrade.Text = textBox15415M_G.Text = mainData.Modulation;
                    CheckFail(this.textBoxModulationGrade);
                    CheckFail(this.textBox15415M_G);

                    textBoxLMinVal.Text = mainData.LMin.Value;
                    textBoxLMinGrade.Text = mainData.LMin.Grade;
                    CheckFail(this.textBoxLMinGrade);

                    textBoxFpdGrade.Text = textBox15415FPD_G.Text = mainData.Fpd;
                    CheckFail(this.textBoxFpdGrade);
                    CheckFail(this.textBox15415FPD_G);

                    textBoxSymbolContrastVal.Text = textBox15415SC_V.Text = mainData.SymbolContrast.Value;
                    textBoxSymbolContrastGrade.Text = textBox15415SC_G.Text = mainData.SymbolContrast.Grade;
                    CheckFail(this.textBoxSymbolContrastGrade);
                    CheckFail(this.textBox15415SC_G);

                    textBoxAxialNonUniformityVal.Text = textBox15415ANU_V.Text = mainData.AxialNonUniformity.Value;
                    textBoxAxialNonUniformityGrade.Text = textBox15415ANU_G.Text = mainData.AxialNonUniformity.Grade;
                    CheckFail(this.textBoxAxialNonUniformityGrade);
                    CheckFail(this.textBox15415ANU_G);

                    textBoxUnusedErrorCorrectionVal.Text = textBox15415UEC_V.Text = mainData.UnusedErrorCorrection.Value;
                    textBoxUnusedErrorCorrectionGrade.Text = textBox15415UEC_G.Text = mainData.UnusedErrorCorrection.Grade;
                    CheckFail(this.textBoxUnusedErrorCorrectionGrade);
                    CheckFail(this.textBox15415UEC_G);

                    textBoxGridNonUniformityVal.Text = textBox15415GNU_V.Text = mainData.GridNonUniformity.Value;
                    textBoxGridNonUniformityGrade.Text = textBox15415GNU_G.Text = mainData.GridNonUniformity.Grade;
                    CheckFail(this.textBoxGridNonUniformityGrade);
                    CheckFail(this.textBox15415GNU_G);

                    textBoxRdGrade.Text = textBox15415RD_G.Text = mainData.Rd;
                    CheckFail(this.textBoxRdGrade);
                    CheckFail(this.textBox15415RD_G);

                    textBoxLEDA_V.Text = textBoxDPDA_V.Text = mainData.AngleOfDistortion.Value;
                    textBoxLEDA_G.Text = textBoxDPDA_G.Text = mainData.AngleOfDistortion.Grade;
                    CheckFail(this.textBoxLEDA_G);
                    CheckFail(this.textBoxDPDA_G);

                    textBoxLECC_V.Text = mainData.SymbolContrast.Value;
                    textBoxLECC_G.Text = mainData.SymbolContrast.Grade;
                    CheckFail(this.textBoxLECC_G);

                    textBoxLECFH_V.Text = mainData.CellFillX.Value;
                    textBoxLECFH_G.Text = mainData.CellFillX.Grade;
                    CheckFail(this.textBoxLECFH_G);

                    textBoxLECFV_V.Text = mainData.CellFillY.Value;
                    textBoxLECFV_G.Text = mainData.CellFillY.Grade;
                    CheckFail(this.textBoxLECFV_G);

                    textBoxDPSOF_V.Text = mainData.SizeOvalityFailed.Value;
                    textBoxDPSOF_G.Text = mainData.SizeOvalityFailed.Grade;
                    CheckFail(this.textBoxDPSOF_G);

                    textBoxDPPF_V.Text = mainData.PositionFailed.Value;
                    textBoxDPPF_G.Text = mainData.PositionFailed.Grade;
                    CheckFail(this.textBoxDPPF_G);

                    regex = new Regex("[A-Za-z0-9]*");
                    string units = "";
                    if (mainData.PrintGrowthHorizontal.Units != null) units = mainData.PrintGrowthHorizontal.Units;
                    matches = regex.Matches(units);
                    key = "";
                    for (int i = 0; i < matches.Count; i++)
                        key += matches[i].Value;
                    if (!key.Equals(""))
                        text = UIResources.GetString(key);
                    else
                        text = null;
                    if (text == null)
                        text = units;
                    textBoxPrintGrowthHorVal.Text = mainData.PrintGrowthHorizontal.Value + " " + text;
                    units = "";
                    if (mainData.PrintGrowthVertical.Units != null) units = mainData.PrintGrowthVertical.Units;
                    matches = regex.Matches(units);
                    key = "";
                    for (int i = 0; i < matches.Count; i++)
                        key += matches[i].Value;
                    if (!key.Equals(""))
                        text = UIResources.GetString(key);
                    else
                        text = null;
                    if (text == null)
                        text = units;
                    textBoxPrintGrowthVertVal.Text = mainData.PrintGrowthVertical.Value + " " + text;

                }
                else
                {
                    // Blanks every label and box that the filling above would write, including the
                    // print-growth values.
                    labelDPMode.Text = labelLEMode.Text = label15415Mode.Text = labelMode.Text = "";
                    labelDPMethod.Text = labelLEMethod.Text = label15415Method.Text = labelMethod.Text = "";
                    this.textBoxDPSG_G.Text = this.textBoxLESG_G.Text = this.textBox15415SG_G.Text = this.textBoxSymbolGrade.Text = "";
                    this.textBox15415M_G.Text = this.textBoxModulationGrade.Text = "";
                    this.textBoxLMinVal.Text = "";
                    this.textBoxLMinGrade.Text = "";
                    this.textBox15415FPD_G.Text = this.textBoxFpdGrade.Text = "";
                    this.textBox15415SC_V.Text = this.textBoxSymbolContrastVal.Text = "";
                    this.textBox15415SC_G.Text = this.textBoxSymbolContrastGrade.Text = "";
                    this.textBox15415ANU_V.Text = this.textBoxAxialNonUniformityVal.Text = "";
                    this.textBox15415ANU_G.Text = this.textBoxAxialNonUniformityGrade.Text = "";
                    this.textBox15415UEC_V.Text = this.textBoxUnusedErrorCorrectionVal.Text = "";
                    this.textBox15415UEC_G.Text = this.textBoxUnusedErrorCorrectionGrade.Text = "";
                    this.textBox15415GNU_V.Text = this.textBoxGridNonUniformityVal.Text = "";
                    this.textBox15415GNU_G.Text = this.textBoxGridNonUniformityGrade.Text = "";
                    this.textBox15415RD_G.Text = this.textBoxRdGrade.Text = "";
                    this.textBoxLEDA_V.Text = this.textBoxDPDA_V.Text = "";
                    this.textBoxLEDA_G.Text = this.textBoxDPDA_G.Text = "";
                    this.textBoxLECC_V.Text = "";
                    this.textBoxLECC_G.Text = "";
                    this.textBoxLECFH_V.Text = "";
                    this.textBoxLECFH_G.Text = "";
                    this.textBoxLECFV_V.Text = "";
                    this.textBoxLECFV_G.Text = "";
                    this.textBoxDPSOF_V.Text = "";
                    this.textBoxDPSOF_G.Text = "";
                    this.textBoxDPPF_V.Text = "";
                    this.textBoxDPPF_G.Text = "";
                    this.textBoxPrintGrowthHorVal.Text = "";
                    this.textBoxPrintGrowthVertVal.Text = "";
                }

                // Same section choice as in the Available branch; mainData.Method must be non-null
                // here too.
                Panel activePanel = null;
                if(mainData.Method.Trim().EndsWith( "15415" ) )
                {
                    this.panelCQ15415.Height = 280;
                    this.panelCQ15415.Visible = true;
                    this.panelCQLE.Height = panelDPCQ.Height = panelVerification.Height = 0;
                    this.panelCQLE.Visible = this.panelDPCQ.Visible = this.panelVerification.Visible = false;
                    activePanel = this.panelCQ15415 as Panel;
                }
                else
                    if( mainData.Method.Trim().Equals( "AS9132-LaserEtch" ) )
                    {
                        this.panelCQLE.Height = 216;
                        this.panelCQLE.Visible = true;
                        this.panelCQ15415.Height = panelDPCQ.Height = panelVerification.Height = 0;
                        this.panelCQ15415.Visible = this.panelDPCQ.Visible = this.panelVerification.Visible = false;
                        activePanel = this.panelCQLE as Panel;
                    }
                    else
                        if (mainData.Method.Trim().Equals("AS9132-Dotpeen"))
                        {
                            this.panelDPCQ.Height = 192;
                            this.panelDPCQ.Visible = true;
                            this.panelCQ15415.Height = panelCQLE.Height = panelVerification.Height = 0;
                            this.panelCQ15415.Visible = this.panelCQLE.Visible = this.panelVerification.Visible = false;
                            activePanel = this.panelDPCQ as Panel;
                        }
                        else
                        {
                            panelVerification.Height = 304;
                            panelVerification.Visible = true;
                            panelCQLE.Height = panelDPCQ.Height = panelCQ15415.Height = 0;
                            panelCQLE.Visible = panelDPCQ.Visible = panelCQ15415.Visible = false;
                            activePanel = this.panelVerification as Panel;
                        }

                // Same print-growth placement rule as in the Available branch.
                if (mainData.PrintGrowthHorizontal.Value != null && mainData.PrintGrowthHorizontal.Value != "" && mainData.PrintGrowthVertical.Value != null && mainData.PrintGrowthVertical.Value != "")
                {
                    this.panelPrintGrowth.Height = 96;
                    this.panelPrintGrowth.Top = activePanel.Bottom;
                    this.panelPrintGrowth.Visible = true;
                }
                else
                {
                    this.panelPrintGrowth.Height = 0;
                    this.panelPrintGrowth.Top = 0;
                    this.panelPrintGrowth.Visible = false;
                }
            }
            else
            {
                // Quality status is neither Available nor Invalid: every quality section and print
                // growth is collapsed to zero height and hidden, their texts are left as they
                // were, and the flag marks this stage as empty.
                this.panelVerification.Height = 0;
                this.panelVerification.Visible = false;
                this.panelCQ15415.Height = 0;
                this.panelCQ15415.Visible = false;
                this.panelCQLE.Height = 0;
                this.panelCQLE.Visible = false;
                this.panelDPCQ.Height = 0;
                this.panelDPCQ.Visible = false;
                this.panelPrintGrowth.Height = 0;
                this.panelPrintGrowth.Top = 0;
                this.panelPrintGrowth.Visible = false;

                haveCodeQualityResult = false;
            }

            // present the supplemental codequality result
            if (((result.CodeQualityStatus == DataManResultAvailability.Available) ||
                      (result.CodeQualityStatus == DataManResultAvailability.Invalid))
                        && (result.CodeQualitySupplementals != null))
            {
                // The supplemental section needs a quality status of Available or Invalid and a
                // non-null supplemental object. Its six value-grade pairs are copied without
                // CheckFail, so a FAIL grade here is neither coloured nor translated.
                Cognex.GalnoRia.DataMan.DataObjects.CodeQualitySupplemental supplemental = result.CodeQualitySupplementals;
                textBoxBackgroundUniformityGrade.Text = supplemental.BackgroundUniformity.Grade;
                textBoxBackgroundUniformityVal.Text = supplemental.BackgroundUniformity.Value;
                textBoxSymbolSeparabilityGrade.Text = supplemental.SymbolSeparability.Grade;
                textBoxSymbolSeparabilityVal.Text = supplemental.SymbolSeparability.Value;
                textBoxModuleSeparabilityGrade.Text = supplemental.ModuleSeparability.Grade;
                textBoxModuleSeparabilityVal.Text = supplemental.ModuleSeparability.Value;
                textBoxFinderPatternContinuousGrade.Text = supplemental.FinderPatternContinuous.Grade;
                textBoxFinderPatternContinuousVal.Text = supplemental.FinderPatternContinuous.Value;
                textBoxFinderPatternDotMatrixGrade.Text = supplemental.FinderPatternDotMatrix.Grade;
                textBoxFinderPatternDotMatrixVal.Text = supplemental.FinderPatternDotMatrix.Value;
                textBoxImageSharpnessGrade.Text = supplemental.ImageSharpness.Grade;
                textBoxImageSharpnessVal.Text = supplemental.ImageSharpness.Value;

                // Top starts at 0 and is then moved under the lowest visible section: first the
                // quality section taller than 10, then print growth if it is shown, because print
                // growth already sits below the quality section. Example: a 304-tall general
                // section with print growth at 304 gives Top = 304 + 96 = 400.
                panelCodeQualitySupplemental.Height = 200;
                panelCodeQualitySupplemental.Top = 0;
                if (panelVerification.Height > 10)
                    panelCodeQualitySupplemental.Top = panelVerification.Bottom;
                else if (panelCQ15415.Height > 10)
                    panelCodeQualitySupplemental.Top = panelCQ15415.Bottom;
                else if (panelCQLE.Height > 10)
                    panelCodeQualitySupplemental.Top = panelCQLE.Bottom;
                else if (panelDPCQ.Height > 10)
                    panelCodeQualitySupplemental.Top = panelDPCQ.Bottom;
                if (panelPrintGrowth.Height > 10)
                    panelCodeQualitySupplemental.Top = panelPrintGrowth.Bottom;
                panelCodeQualitySupplemental.Visible = true;
            }
            else
            {
                // Collapsed so that the validation placement below skips it.
                panelCodeQualitySupplemental.Height = 0;
                panelCodeQualitySupplemental.Top = 0;
                panelCodeQualitySupplemental.Visible = false;
                haveSupplemental = false;
            }

            // Validation passed: the green lamp is lit, the valid sub-panel is shown and the
            // invalid one is hidden.
            if (result.ValidationStatus == DataManResultAvailability.Available)
            {
                pictureBoxGreenOn.BringToFront();
                pictureBoxRedOff.BringToFront();

                panelValidationInvalid.Visible = false;
                panelValidationValid.Visible = true;
                // The caption and box show the first non-empty value of ConcatenatedUID,
                // ValidationISO and ValidationMatchPattern, each with its own caption; when all
                // three are empty, both are blanked. Equals is called on each string directly, so
                // none of them may be null.
                if (!result.ConcatenatedUID.Equals(""))
                {
                    labelConcatenatedUID.Text = UIResources.GetString("lblConcatenatedUII");
                    textBoxConcatenatedUID.Text = result.ConcatenatedUID;
                }
                else if (!result.ValidationISO.Equals(""))
                {
                    labelConcatenatedUID.Text = UIResources.GetString("lblVaISO");
                    textBoxConcatenatedUID.Text = result.ValidationISO;
                }
                else if (!result.ValidationMatchPattern.Equals(""))
                {
                    labelConcatenatedUID.Text = UIResources.GetString("lblVaMatchPattern");
                    textBoxConcatenatedUID.Text = result.ValidationMatchPattern;
                }
                else
                {
                    labelConcatenatedUID.Text = "";
                    textBoxConcatenatedUID.Text = "";
                }
                // An empty format header or an empty data-element array blanks its caption;
                // FormatHeader and DataElements must be non-null.
                if (result.FormatHeader.Equals(""))
                    labelFormatHeader.Text = "";
                else
                    labelFormatHeader.Text = UIResources.GetString("lblFormatHeader");

                if (result.DataElements.Length == 0)
                    labelDataElements.Text = "";
                else
                    labelDataElements.Text = UIResources.GetString("lblDataElements");

                textBoxFormatHeader.Text = result.FormatHeader;
                // Cleared first so that elements from an earlier result do not pile up in the
                // list.
                listBoxDataElements.Items.Clear();
                listBoxDataElements.Items.AddRange(result.DataElements);
                // The height of 264 is the sub-panels' top of 40 plus their height of 224. Top
                // goes under the lowest visible section, checked from the bottom up: supplemental,
                // print growth, then the quality sections. Example: general 304, print growth 96
                // and supplemental 200 place it at 600.
                panelValidation.Height = 264;
                if (panelCodeQualitySupplemental.Height > 10)
                    panelValidation.Top = panelCodeQualitySupplemental.Bottom;
                else if (panelPrintGrowth.Height > 10)
                    panelValidation.Top = panelPrintGrowth.Bottom;
                else if (panelVerification.Height > 10)
                    panelValidation.Top = panelVerification.Bottom;
                else if (panelCQ15415.Height > 10)
                    panelValidation.Top = panelCQ15415.Bottom;
                else if (panelCQLE.Height > 10)
                    panelValidation.Top = panelCQLE.Bottom;
                else if (panelDPCQ.Height > 10)
                    panelValidation.Top = panelDPCQ.Bottom;
                else
                    panelValidation.Top = 0;
                panelValidation.Visible = true;
            }
            else if (result.ValidationStatus == DataManResultAvailability.Invalid)
            {
                // Validation failed: the red lamp is lit and the invalid sub-panel shows the error
                // position, code and message. Position and code go through ToString, so they
                // display whatever their type is.
                pictureBoxGreenOff.BringToFront();
                pictureBoxRedOn.BringToFront();

                panelValidationInvalid.Visible = true;
                panelValidationValid.Visible = false;

                textBoxVaErrorPos.Text = result.ValidationErrorPosition.ToString();
                textBoxVaErrorCode.Text = result.ValidationErrorCode.ToString();
                // The message replaces the previous list contents as a single item.
                listBoxVaErrorString.Items.Clear();
                listBoxVaErrorString.Items.Add(result.ValidationErrorString);
                // Same height and bottom-up placement as in the valid case.
                panelValidation.Height = 264;
                if (panelCodeQualitySupplemental.Height > 10)
                    panelValidation.Top = panelCodeQualitySupplemental.Bottom;
                else if (panelPrintGrowth.Height > 10)
                    panelValidation.Top = panelPrintGrowth.Bottom;
                else if (panelVerification.Height > 10)
                    panelValidation.Top = panelVerification.Bottom;
                else if (panelCQ15415.Height > 10)
                    panelValidation.Top = panelCQ15415.Bottom;
                else if (panelCQLE.Height > 10)
                    panelValidation.Top = panelCQLE.Bottom;
                else if (panelDPCQ.Height > 10)
                    panelValidation.Top = panelDPCQ.Bottom;
                else
                    panelValidation.Top = 0;
                panelValidation.Visible = true;
            }
            else
            {
                // Neither status: the section and both sub-panels are hidden and collapsed to
                // zero, and the flag marks this stage as empty.
                panelValidationInvalid.Visible = false;
                panelValidationValid.Visible = false;
                panelValidation.Top = 0;
                panelValidation.Height = 0;
                panelValidation.Visible = false;
                haveValidationResult = false;
            }

            // Runs only when all three stages were empty. The message choice is ordered: no code
            // found first, then the license test, then a default message.
            if (!haveValidationResult && !haveCodeQualityResult && !haveSupplemental)
            {
                // The pattern matches when either alternative occurs anywhere in the parameter's
                // value.
                Regex licenseRegex = new Regex("HHMQA|HHVerification");
                if (result.GeneralStatus == DataManResultAvailability.NoCodeFound)
                {
                    labelInfo.Text = UIResources.GetString("raResultsNoCodeFound");
                }
                else if (enabledLicensesParameter != null && licenseRegex.IsMatch(enabledLicensesParameter.Value))
                {
                    labelInfo.Text = UIResources.GetString("raResultsDVCQNotEnabled");
                }
                else
                {
                    labelInfo.Text = UIResources.GetString("raResultsDVNotEnabled");
                }
                // Shown last, after every section was collapsed, so it is the only content in the
                // results area.
                labelInfo.Visible = true;
            }
        }

        /// <summary>
        /// Collapses and hides every result section but leaves texts, lamps, the status image and
        /// the info label as they were. The next DoCurrentCode rebuilds all of it, so Clear is not
        /// needed before that call.
        /// </summary>
        public void Clear()
        {
            this.panelCodeQualitySupplemental.Height = 0;
            this.panelCodeQualitySupplemental.Top = 0;
            this.panelCodeQualitySupplemental.Visible = false;
            this.panelVerification.Height = 0;
            this.panelVerification.Visible = false;
            this.panelCQ15415.Height = 0;
            this.panelCQ15415.Visible = false;
            this.panelCQLE.Height = 0;
            this.panelCQLE.Visible = false;
            this.panelDPCQ.Height = 0;
            this.panelDPCQ.Visible = false;
            this.panelValidation.Height = 0;
            this.panelValidation.Visible = false;
            this.panelPrintGrowth.Height = 0;
            this.panelPrintGrowth.Top = 0;
            this.panelPrintGrowth.Visible = false;
        }

        /// <summary>
        /// Prepares one grade box after its text is set. Only the exact, case-sensitive text "FAIL"
        /// turns the box red; anything else, empty text included, gets the light control colour.
        /// The text is then replaced by its resource translation when one exists.
        /// </summary>
        private void CheckFail(TextBox box)
        {
            if (box.Text.Equals("FAIL"))
            {
                box.BackColor = Color.Red;
            }
            else
            {
                box.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            }
            // The colour is decided on the raw text before translation, so a FAIL box stays red
            // after its text is replaced. Calling CheckFail again on the same box would judge the
            // translated text instead.
            try
            {
                // Key building as for mode and method: only letters and digits are kept, so a text
                // such as "C+" is looked up as "C".
                Regex regex = new Regex("[A-Za-z0-9]*");
                MatchCollection matches = regex.Matches(box.Text);
                String key = "";
                for (int i = 0; i < matches.Count; i++)
                    key += matches[i].Value;
                // A null lookup keeps the original text; any exception also leaves the text
                // unchanged, while the colour set above stays.
                String text = UIResources.GetString(key);
                if (text == null) text = box.Text;

                box.Text = text;
            }
            catch(Exception)
            { }
        }

        /// <summary>
        /// The status painters draw a caption on top of each picture box's bitmap. All of them use
        /// a 128 by 48 rectangle at the origin, the same size as the boxes, with centred horizontal
        /// and vertical alignment, so the caption sits in the middle of the image; this one passes
        /// a literal instead of a resource lookup.
        /// </summary>
        private void pictureBoxUnavailable_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            SolidBrush brush = new SolidBrush(SystemColors.ControlText);
            Font font = new Font("Tahoma", 17);
            RectangleF drawRect = new RectangleF(new PointF(0, 0), new SizeF(128, 48));
            StringFormat sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            g.DrawString("", font, brush, drawRect, sf);
        }

        /// <summary>
        /// Draws the resource text for the "Valid" key. The lookup runs on every paint, so a
        /// language change shows at the next repaint.
        /// </summary>
        private void pictureBoxValid_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            SolidBrush brush = new SolidBrush(SystemColors.ControlText);
            Font font = new Font("Tahoma", 19);
            RectangleF drawRect = new RectangleF(new PointF(0, 0), new SizeF(128, 48));
            StringFormat sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            g.DrawString(UIResources.GetString("Valid"), font, brush, drawRect, sf);
        }

        /// <summary>
        /// Same as the valid painter, using the "Invalid" key.
        /// </summary>
        private void pictureBoxInvalid_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            SolidBrush brush = new SolidBrush(SystemColors.ControlText);
            Font font = new Font("Tahoma", 19);
            RectangleF drawRect = new RectangleF(new PointF(0, 0), new SizeF(128, 48));
            StringFormat sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            g.DrawString(UIResources.GetString("Invalid"), font, brush, drawRect, sf);
        }

        /// <summary>
        /// Painter for the invalid image used when a quality status is involved; it draws the
        /// "InvalidEn" resource.
        /// </summary>
        private void pictureBoxInvalidEn_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            SolidBrush brush = new SolidBrush(SystemColors.ControlText);
            Font font = new Font("Tahoma", 19);
            RectangleF drawRect = new RectangleF(new PointF(0, 0), new SizeF(128, 48));
            StringFormat sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            g.DrawString(UIResources.GetString("InvalidEn"), font, brush, drawRect, sf);
        }

        /// <summary>
        /// Painter for the valid image used when a quality status is involved; it draws the
        /// "ValidEn" resource.
        /// </summary>
        private void pictureBoxValidEn_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            SolidBrush brush = new SolidBrush(SystemColors.ControlText);
            Font font = new Font("Tahoma", 19);
            RectangleF drawRect = new RectangleF(new PointF(0, 0), new SizeF(128, 48));
            StringFormat sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            g.DrawString(UIResources.GetString("ValidEn"), font, brush, drawRect, sf);
        }

        /// <summary>
        /// Draws the "UncalibratedEn" resource at font size 15; the other status captions use 19.
        /// </summary>
        private void pictureBoxUncalibratedEn_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            SolidBrush brush = new SolidBrush(SystemColors.ControlText);
            Font font = new Font("Tahoma", 15);
            RectangleF drawRect = new RectangleF(new PointF(0, 0), new SizeF(128, 48));
            StringFormat sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            g.DrawString(UIResources.GetString("UncalibratedEn"), font, brush, drawRect, sf);
        }

        /// <summary>
        /// Edit entry point. Apart from the visibility check it does nothing, so the contents of
        /// the read-only boxes are never changed.
        /// </summary>
        public void Cut()
        {
            if (!Visible) return;
        }

        /// <summary>
        /// Copies the selected text of whichever read-only box has focus, searching only the
        /// sections that are visible. Only one control can hold focus, so at most one Copy call
        /// runs.
        /// </summary>
        public void Copy()
        {
            if (!Visible) return;

            // The valid and invalid validation sub-panels are never visible together, hence the
            // else-if.
            if (panelValidationValid.Visible)
            {
                if (textBoxConcatenatedUID.Focused) textBoxConcatenatedUID.Copy();
                if (textBoxFormatHeader.Focused) textBoxFormatHeader.Copy();
            }
            else if (panelValidationInvalid.Visible)
            {
                if (textBoxVaErrorPos.Focused) textBoxVaErrorPos.Copy();
                if (textBoxVaErrorCode.Focused) textBoxVaErrorCode.Copy();
            }
            // The print-growth boxes live in their own panel but are checked inside each quality
            // section's block; only one quality section is visible at a time, so they are checked
            // at most once.
            if (panelVerification.Visible)
            {
                if (textBoxSymbolGrade.Focused) textBoxSymbolGrade.Copy();
                if (textBoxModulationGrade.Focused) textBoxModulationGrade.Copy();
                if (textBoxLMinVal.Focused) textBoxLMinVal.Copy();
                if (textBoxLMinGrade.Focused) textBoxLMinGrade.Copy();
                if (textBoxFpdGrade.Focused) textBoxFpdGrade.Copy();
                if (textBoxSymbolContrastVal.Focused) textBoxSymbolContrastVal.Copy();
                if (textBoxSymbolContrastGrade.Focused) textBoxSymbolContrastGrade.Copy();
                if (textBoxAxialNonUniformityVal.Focused) textBoxAxialNonUniformityVal.Copy();
                if (textBoxAxialNonUniformityGrade.Focused) textBoxAxialNonUniformityGrade.Copy();
                if (textBoxUnusedErrorCorrectionVal.Focused) textBoxUnusedErrorCorrectionVal.Copy();
                if (textBoxUnusedErrorCorrectionGrade.Focused) textBoxUnusedErrorCorrectionGrade.Copy();
                if (textBoxGridNonUniformityVal.Focused) textBoxGridNonUniformityVal.Copy();
                if (textBoxGridNonUniformityGrade.Focused) textBoxGridNonUniformityGrade.Copy();
                if (textBoxRdGrade.Focused) textBoxRdGrade.Copy();
                if (textBoxPrintGrowthHorVal.Focused) textBoxPrintGrowthHorVal.Copy();
                if (textBoxPrintGrowthVertVal.Focused) textBoxPrintGrowthVertVal.Copy();
            }
            if (panelCQ15415.Visible)
            {
                if (textBox15415SG_G.Focused) textBox15415SG_G.Copy();
                if (textBox15415M_G.Focused) textBox15415M_G.Copy();
                if (textBox15415FPD_G.Focused) textBox15415FPD_G.Copy();
                if (textBox15415SC_V.Focused) textBox15415SC_V.Copy();
                if (textBox15415SC_G.Focused) textBox15415SC_G.Copy();
                if (textBox15415ANU_V.Focused) textBox15415ANU_V.Copy();
                if (textBox15415ANU_G.Focused) textBox15415ANU_G.Copy();
                if (textBox15415UEC_V.Focused) textBox15415UEC_V.Copy();
                if (textBox15415UEC_G.Focused) textBox15415UEC_G.Copy();
                if (textBox15415GNU_V.Focused) textBox15415GNU_V.Copy();
                if (textBox15415GNU_G.Focused) textBox15415GNU_G.Copy();
                if (textBox15415RD_G.Focused) textBox15415RD_G.Copy();
                if (textBoxPrintGrowthHorVal.Focused) textBoxPrintGrowthHorVal.Copy();
                if (textBoxPrintGrowthVertVal.Focused) textBoxPrintGrowthVertVal.Copy();
            }
            if (panelCQLE.Visible)
            {
                if (textBoxLESG_G.Focused) textBoxLESG_G.Copy();
                if (textBoxLEDA_V.Focused) textBoxLEDA_V.Copy();
                if (textBoxLEDA_G.Focused) textBoxLEDA_G.Copy();
                if (textBoxLECC_V.Focused) textBoxLECC_V.Copy();
                if (textBoxLECC_G.Focused) textBoxLECC_G.Copy();
                if (textBoxLECFH_V.Focused) textBoxLECFH_V.Copy();
                if (textBoxLECFH_G.Focused) textBoxLECFH_G.Copy();
                if (textBoxLECFV_V.Focused) textBoxLECFV_V.Copy();
                if (textBoxLECFV_G.Focused) textBoxLECFV_G.Copy();
                if (textBoxPrintGrowthHorVal.Focused) textBoxPrintGrowthHorVal.Copy();
                if (textBoxPrintGrowthVertVal.Focused) textBoxPrintGrowthVertVal.Copy();
            }
            if (panelDPCQ.Visible)
            {
                if (textBoxDPSG_G.Focused) textBoxDPSG_G.Copy();
                if (textBoxDPDA_V.Focused) textBoxDPDA_V.Copy();
                if (textBoxDPDA_G.Focused) textBoxDPDA_G.Copy();
                if (textBoxDPSOF_V.Focused) textBoxDPSOF_V.Copy();
                if (textBoxDPSOF_G.Focused) textBoxDPSOF_G.Copy();
                if (textBoxDPPF_V.Focused) textBoxDPPF_V.Copy();
                if (textBoxDPPF_G.Focused) textBoxDPPF_G.Copy();
                if (textBoxPrintGrowthHorVal.Focused) textBoxPrintGrowthHorVal.Copy();
                if (textBoxPrintGrowthVertVal.Focused) textBoxPrintGrowthVertVal.Copy();
            }
            // The supplemental boxes are checked on their own because this panel can be visible at
            // the same time as a quality section.
            if (panelCodeQualitySupplemental.Visible)
            {
                if (textBoxBackgroundUniformityGrade.Focused) textBoxBackgroundUniformityGrade.Copy();
                if (textBoxBackgroundUniformityVal.Focused) textBoxBackgroundUniformityVal.Copy();
                if (textBoxSymbolSeparabilityGrade.Focused) textBoxSymbolSeparabilityGrade.Copy();
                if (textBoxSymbolSeparabilityVal.Focused) textBoxSymbolSeparabilityVal.Copy();
                if (textBoxModuleSeparabilityGrade.Focused) textBoxModuleSeparabilityGrade.Copy();
                if (textBoxModuleSeparabilityVal.Focused) textBoxModuleSeparabilityVal.Copy();
                if (textBoxFinderPatternContinuousGrade.Focused) textBoxFinderPatternContinuousGrade.Copy();
                if (textBoxFinderPatternContinuousVal.Focused) textBoxFinderPatternContinuousVal.Copy();
                if (textBoxFinderPatternDotMatrixGrade.Focused) textBoxFinderPatternDotMatrixGrade.Copy();
                if (textBoxFinderPatternDotMatrixVal.Focused) textBoxFinderPatternDotMatrixVal.Copy();
                if (textBoxImageSharpnessGrade.Focused) textBoxImageSharpnessGrade.Copy();
                if (textBoxImageSharpnessVal.Focused) textBoxImageSharpnessVal.Copy();
            }
        }

        /// <summary>
        /// Edit entry point. After the visibility check it reads the clipboard's data object and
        /// asks whether text is present, discarding the answer, so nothing in the pane changes.
        /// Clipboard access requires a single-threaded apartment thread, as usual for Windows
        /// Forms.
        /// </summary>
        public void Paste()
        {
            if (!Visible) return;

            IDataObject iData = Clipboard.GetDataObject();

            iData.GetDataPresent(System.Windows.Forms.DataFormats.Text);
        }
    }
}
