/*
 * Holds the state of a user control that edits a device's output settings: eight outputs, OUT 0 to
 * OUT 7, plus a beep count and an error-code string. Each output has a flag that reserves it for
 * external illumination, several events that can drive it, an action chosen with Open and Closed
 * radio buttons, and a pulse width. Each setting appears three times: as a parameter object, as a
 * slash-separated path string that names it in a parameter tree, and as a form control. Only
 * matching names tie these three together. SetLanguage fills the shared captions from localized
 * resources, and Dispose releases the designer's component container.
 */
#region Using directives

using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;

#endregion

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// Pane for System settings
    /// </summary>
    public partial class SystemSettingsOutput : System.Windows.Forms.UserControl
    {
        #region Member variables
        //Parameters
        //-OUT 0
        private BooleanParameter                    out0_ResForExtIlluParameter;
        /// <summary>
        /// Good read event for OUT 0. Like every event parameter here it is an
        /// EnumerationParameter, while its control checkBoxOut0_Read is a two-state check box.
        /// Moving a value between them therefore means picking an enumeration value for each check
        /// state.
        /// </summary>
        private EnumerationParameter                out0_ReadParameter;
        /// <summary>
        /// Bad read event for OUT 0. Its path sits in the Bad read folder, not in Good read as the
        /// action and pulse width paths do.
        /// </summary>
        private EnumerationParameter                out0_NoReadParameter;
        /// <summary>
        /// Validation failure, trigger overrun, image buffer overrun and verification failure
        /// follow the same pattern: one enumeration parameter per event per output, each event with
        /// its own folder in the path tree.
        /// </summary>
        private EnumerationParameter                out0_ValidationFailureParameter;
        private EnumerationParameter                out0_TriggerOverrunParameter;
        /// <summary>
        /// Named BufferOverflow in code, but its path folder is Image buffer overrun. A search
        /// through the parameter tree has to use the path text, not this field name.
        /// </summary>
        private EnumerationParameter                out0_BufferOverflowParameter;
        private EnumerationParameter                out0_VerificationFailureParameter;
        /// <summary>
        /// Action for OUT 0. It is an enumeration, and its controls are the two radio buttons
        /// radioButtonOut0_Open and radioButtonOut0_Closed rather than a single check box.
        /// </summary>
        private EnumerationParameter                out0_ActionParameter;
        /// <summary>
        /// Pulse width for OUT 0 as an integer. The [ms] in its path marks the unit, so a stored
        /// value of 50 means a 50 millisecond pulse.
        /// </summary>
        private IntegerParameter                    out0_PulseWidthParameter;
        //-OUT 1
        private BooleanParameter                    out1_ResForExtIlluParameter;
        /// <summary>
        /// OUT 1 repeats the OUT 0 set field for field: one boolean, seven enumerations and one
        /// integer. The digit in each name is the only thing that selects the output, so a name
        /// that keeps the wrong digit ties a control to the wrong output.
        /// </summary>
        private EnumerationParameter                out1_ReadParameter;
        private EnumerationParameter                out1_NoReadParameter;
        private EnumerationParameter                out1_ValidationFailureParameter;
        private EnumerationParameter                out1_TriggerOverrunParameter;
        private EnumerationParameter                out1_BufferOverflowParameter;
        private EnumerationParameter                out1_VerificationFailureParameter;
        private EnumerationParameter                out1_ActionParameter;
        private IntegerParameter                    out1_PulseWidthParameter;
        //-OUT 2
        private BooleanParameter                    out2_ResForExtIlluParameter;
        /// <summary>
        /// Same nine-field set for OUT 2.
        /// </summary>
        private EnumerationParameter                out2_ReadParameter;
        private EnumerationParameter                out2_NoReadParameter;
        private EnumerationParameter                out2_ValidationFailureParameter;
        private EnumerationParameter                out2_TriggerOverrunParameter;
        private EnumerationParameter                out2_BufferOverflowParameter;
        private EnumerationParameter                out2_VerificationFailureParameter;
        private EnumerationParameter                out2_ActionParameter;
        private IntegerParameter                    out2_PulseWidthParameter;
        //-OUT 3
        private BooleanParameter                    out3_ResForExtIlluParameter;
        /// <summary>
        /// Same nine-field set for OUT 3.
        /// </summary>
        private EnumerationParameter                out3_ReadParameter;
        private EnumerationParameter                out3_NoReadParameter;
        private EnumerationParameter                out3_ValidationFailureParameter;
        private EnumerationParameter                out3_TriggerOverrunParameter;
        private EnumerationParameter                out3_BufferOverflowParameter;
        private EnumerationParameter                out3_VerificationFailureParameter;
        private EnumerationParameter                out3_ActionParameter;
        private IntegerParameter                    out3_PulseWidthParameter;
        //-OUT 4
        private BooleanParameter                    out4_ResForExtIlluParameter;
        /// <summary>
        /// Same nine-field set for OUT 4.
        /// </summary>
        private EnumerationParameter                out4_ReadParameter;
        private EnumerationParameter                out4_NoReadParameter;
        private EnumerationParameter                out4_ValidationFailureParameter;
        private EnumerationParameter                out4_TriggerOverrunParameter;
        private EnumerationParameter                out4_BufferOverflowParameter;
        private EnumerationParameter                out4_VerificationFailureParameter;
        private EnumerationParameter                out4_ActionParameter;
        private IntegerParameter                    out4_PulseWidthParameter;
        //-OUT 5
        private BooleanParameter                    out5_ResForExtIlluParameter;
        /// <summary>
        /// Same nine-field set for OUT 5.
        /// </summary>
        private EnumerationParameter                out5_ReadParameter;
        private EnumerationParameter                out5_NoReadParameter;
        private EnumerationParameter                out5_ValidationFailureParameter;
        private EnumerationParameter                out5_TriggerOverrunParameter;
        private EnumerationParameter                out5_BufferOverflowParameter;
        private EnumerationParameter                out5_VerificationFailureParameter;
        private EnumerationParameter                out5_ActionParameter;
        private IntegerParameter                    out5_PulseWidthParameter;
        //-OUT 6
        private BooleanParameter                    out6_ResForExtIlluParameter;
        /// <summary>
        /// Same nine-field set for OUT 6.
        /// </summary>
        private EnumerationParameter                out6_ReadParameter;
        private EnumerationParameter                out6_NoReadParameter;
        private EnumerationParameter                out6_ValidationFailureParameter;
        private EnumerationParameter                out6_TriggerOverrunParameter;
        private EnumerationParameter                out6_BufferOverflowParameter;
        private EnumerationParameter                out6_VerificationFailureParameter;
        private EnumerationParameter                out6_ActionParameter;
        private IntegerParameter                    out6_PulseWidthParameter;
        //-OUT 7
        private BooleanParameter                    out7_ResForExtIlluParameter;
        /// <summary>
        /// Same nine-field set for OUT 7, the last output index; the output numbers run 0 to 7,
        /// eight in all.
        /// </summary>
        private EnumerationParameter                out7_ReadParameter;
        private EnumerationParameter                out7_NoReadParameter;
        private EnumerationParameter                out7_ValidationFailureParameter;
        private EnumerationParameter                out7_TriggerOverrunParameter;
        private EnumerationParameter                out7_BufferOverflowParameter;
        private EnumerationParameter                out7_VerificationFailureParameter;
        private EnumerationParameter                out7_ActionParameter;
        private IntegerParameter                    out7_PulseWidthParameter;
        /// <summary>
        /// An IntegerParameter, not a boolean: its path names a number of beeps. The control
        /// sharing its name, checkBoxEnableBeeper, is a two-state check box.
        /// </summary>
        private IntegerParameter                    enableBeeperParameter;
        /// <summary>
        /// A text parameter whose path is under /Communication/Protocols/raw, not the output
        /// interfaces branch. Its caption key lblNoReadOutputString links it to the bad read case.
        /// </summary>
        private TextParameter                       outputStringParameter;

        //Parameter Path
        //-OUT 0
        private string out0_ResForExtIlluPathId =               "/Communication/Interfaces/Output/Reserve OUT 0 for external illumination";
        /// <summary>
        /// Event paths follow /Communication/Interfaces/Output/&lt;event folder&gt;/OUT n, while
        /// the reserve flag above sits directly under Output. For example, the good read entry of
        /// OUT 0 ends in Good read/OUT 0, and the same entry for OUT 5 differs only in the final
        /// digit.
        /// </summary>
        private string out0_ReadPathId =                        "/Communication/Interfaces/Output/Good read/OUT 0";
        private string out0_NoReadPathId =                      "/Communication/Interfaces/Output/Bad read/OUT 0";
        private string out0_ValidationFailurePathId =           "/Communication/Interfaces/Output/Validation failure/OUT 0";
        private string out0_TriggerOverrunPathId =              "/Communication/Interfaces/Output/Trigger overrun/OUT 0";
        private string out0_BufferOverflowPathId =              "/Communication/Interfaces/Output/Image buffer overrun/OUT 0";
        private string out0_VerificationFailurePathId =         "/Communication/Interfaces/Output/Verification failure/OUT 0";
        /// <summary>
        /// The action and pulse width entries live in the Good read folder and put the output
        /// number inside the leaf name (OUT 0 action, Pulse width [ms] out 0). The pulse width leaf
        /// uses lowercase out. That matters if paths are compared with default ordinal string
        /// equality, which is case sensitive.
        /// </summary>
        private string out0_ActionPathId =                      "/Communication/Interfaces/Output/Good read/OUT 0 action";
        private string out0_PulseWidthPathId =                  "/Communication/Interfaces/Output/Good read/Pulse width [ms] out 0";
        //-OUT 1
        private string out1_ResForExtIlluPathId =               "/Communication/Interfaces/Output/Reserve OUT 1 for external illumination";
        /// <summary>
        /// OUT 1 paths repeat the OUT 0 paths with the number 1. They are writable instance fields
        /// rather than constants, so each instance of the control holds its own references.
        /// </summary>
        private string out1_ReadPathId =                        "/Communication/Interfaces/Output/Good read/OUT 1";
        private string out1_NoReadPathId =                      "/Communication/Interfaces/Output/Bad read/OUT 1";
        private string out1_ValidationFailurePathId =           "/Communication/Interfaces/Output/Validation failure/OUT 1";
        private string out1_TriggerOverrunPathId =              "/Communication/Interfaces/Output/Trigger overrun/OUT 1";
        private string out1_BufferOverflowPathId =              "/Communication/Interfaces/Output/Image buffer overrun/OUT 1";
        private string out1_VerificationFailurePathId =         "/Communication/Interfaces/Output/Verification failure/OUT 1";
        private string out1_ActionPathId =                      "/Communication/Interfaces/Output/Good read/OUT 1 action";
        private string out1_PulseWidthPathId =                  "/Communication/Interfaces/Output/Good read/Pulse width [ms] out 1";
        //-OUT 2
        private string out2_ResForExtIlluPathId =               "/Communication/Interfaces/Output/Reserve OUT 2 for external illumination";
        /// <summary>
        /// OUT 2 paths, same layout with the number 2.
        /// </summary>
        private string out2_ReadPathId =                        "/Communication/Interfaces/Output/Good read/OUT 2";
        private string out2_NoReadPathId =                      "/Communication/Interfaces/Output/Bad read/OUT 2";
        private string out2_ValidationFailurePathId =           "/Communication/Interfaces/Output/Validation failure/OUT 2";
        private string out2_TriggerOverrunPathId =              "/Communication/Interfaces/Output/Trigger overrun/OUT 2";
        private string out2_BufferOverflowPathId =              "/Communication/Interfaces/Output/Image buffer overrun/OUT 2";
        private string out2_VerificationFailurePathId =         "/Communication/Interfaces/Output/Verification failure/OUT 2";
        private string out2_ActionPathId =                      "/Communication/Interfaces/Output/Good read/OUT 2 action";
        private string out2_PulseWidthPathId =                  "/Communication/Interfaces/Output/Good read/Pulse width [ms] out 2";
        //-OUT 3
        private string out3_ResForExtIlluPathId =               "/Communication/Interfaces/Output/Reserve OUT 3 for external illumination";
        /// <summary>
        /// OUT 3 paths, same layout with the number 3.
        /// </summary>
        private string out3_ReadPathId =                        "/Communication/Interfaces/Output/Good read/OUT 3";
        private string out3_NoReadPathId =                      "/Communication/Interfaces/Output/Bad read/OUT 3";
        private string out3_ValidationFailurePathId =           "/Communication/Interfaces/Output/Validation failure/OUT 3";
        private string out3_TriggerOverrunPathId =              "/Communication/Interfaces/Output/Trigger overrun/OUT 3";
        private string out3_BufferOverflowPathId =              "/Communication/Interfaces/Output/Image buffer overrun/OUT 3";
        private string out3_VerificationFailurePathId =         "/Communication/Interfaces/Output/Verification failure/OUT 3";
        private string out3_ActionPathId =                      "/Communication/Interfaces/Output/Good read/OUT 3 action";
        private string out3_PulseWidthPathId =                  "/Communication/Interfaces/Output/Good read/Pulse width [ms] out 3";
        //-OUT 4
        private string out4_ResForExtIlluPathId =               "/Communication/Interfaces/Output/Reserve OUT 4 for external illumination";
        /// <summary>
        /// OUT 4 paths, same layout with the number 4.
        /// </summary>
        private string out4_ReadPathId =                        "/Communication/Interfaces/Output/Good read/OUT 4";
        private string out4_NoReadPathId =                      "/Communication/Interfaces/Output/Bad read/OUT 4";
        private string out4_ValidationFailurePathId =           "/Communication/Interfaces/Output/Validation failure/OUT 4";
        private string out4_TriggerOverrunPathId =              "/Communication/Interfaces/Output/Trigger overrun/OUT 4";
        private string out4_BufferOverflowPathId =              "/Communication/Interfaces/Output/Image buffer overrun/OUT 4";
        private string out4_VerificationFailurePathId =         "/Communication/Interfaces/Output/Verification failure/OUT 4";
        private string out4_ActionPathId =                      "/Communication/Interfaces/Output/Good read/OUT 4 action";
        private string out4_PulseWidthPathId =                  "/Communication/Interfaces/Output/Good read/Pulse width [ms] out 4";
        //-OUT 5
        private string out5_ResForExtIlluPathId =               "/Communication/Interfaces/Output/Reserve OUT 5 for external illumination";
        /// <summary>
        /// OUT 5 paths, same layout with the number 5.
        /// </summary>
        private string out5_ReadPathId =                        "/Communication/Interfaces/Output/Good read/OUT 5";
        private string out5_NoReadPathId =                      "/Communication/Interfaces/Output/Bad read/OUT 5";
        private string out5_ValidationFailurePathId =           "/Communication/Interfaces/Output/Validation failure/OUT 5";
        private string out5_TriggerOverrunPathId =              "/Communication/Interfaces/Output/Trigger overrun/OUT 5";
        private string out5_BufferOverflowPathId =              "/Communication/Interfaces/Output/Image buffer overrun/OUT 5";
        private string out5_VerificationFailurePathId =         "/Communication/Interfaces/Output/Verification failure/OUT 5";
        private string out5_ActionPathId =                      "/Communication/Interfaces/Output/Good read/OUT 5 action";
        private string out5_PulseWidthPathId =                  "/Communication/Interfaces/Output/Good read/Pulse width [ms] out 5";
        //-OUT 6
        private string out6_ResForExtIlluPathId =               "/Communication/Interfaces/Output/Reserve OUT 6 for external illumination";
        /// <summary>
        /// OUT 6 paths, same layout with the number 6.
        /// </summary>
        private string out6_ReadPathId =                        "/Communication/Interfaces/Output/Good read/OUT 6";
        private string out6_NoReadPathId =                      "/Communication/Interfaces/Output/Bad read/OUT 6";
        private string out6_ValidationFailurePathId =           "/Communication/Interfaces/Output/Validation failure/OUT 6";
        private string out6_TriggerOverrunPathId =              "/Communication/Interfaces/Output/Trigger overrun/OUT 6";
        private string out6_BufferOverflowPathId =              "/Communication/Interfaces/Output/Image buffer overrun/OUT 6";
        private string out6_VerificationFailurePathId =         "/Communication/Interfaces/Output/Verification failure/OUT 6";
        private string out6_ActionPathId =                      "/Communication/Interfaces/Output/Good read/OUT 6 action";
        private string out6_PulseWidthPathId =                  "/Communication/Interfaces/Output/Good read/Pulse width [ms] out 6";
        //-OUT 7
        private string out7_ResForExtIlluPathId =               "/Communication/Interfaces/Output/Reserve OUT 7 for external illumination";
        /// <summary>
        /// OUT 7 paths, same layout with the number 7.
        /// </summary>
        private string out7_ReadPathId =                        "/Communication/Interfaces/Output/Good read/OUT 7";
        private string out7_NoReadPathId =                      "/Communication/Interfaces/Output/Bad read/OUT 7";
        private string out7_ValidationFailurePathId =           "/Communication/Interfaces/Output/Validation failure/OUT 7";
        private string out7_TriggerOverrunPathId =              "/Communication/Interfaces/Output/Trigger overrun/OUT 7";
        private string out7_BufferOverflowPathId =              "/Communication/Interfaces/Output/Image buffer overrun/OUT 7";
        private string out7_VerificationFailurePathId =         "/Communication/Interfaces/Output/Verification failure/OUT 7";
        private string out7_ActionPathId =                      "/Communication/Interfaces/Output/Good read/OUT 7 action";
        private string out7_PulseWidthPathId =                  "/Communication/Interfaces/Output/Good read/Pulse width [ms] out 7";
        /// <summary>
        /// The beep count shares the Good read folder with the per-output action and pulse width
        /// entries but carries no output number, so it applies once for the whole device.
        /// </summary>
        private string enableBeeperPathId =                     "/Communication/Interfaces/Output/Good read/Number of beeps";
        /// <summary>
        /// The only path outside /Communication/Interfaces/Output; it points into the raw protocol
        /// branch.
        /// </summary>
        private string outputStringPathId =                     "/Communication/Protocols/raw/Error code";

        //UI controls
        // -OUT 0
        private System.Windows.Forms.Panel panelBack;
        /// <summary>
        /// A component field rather than a visible control; its images are not used by any code in
        /// this file.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// ContextMenu is the older WinForms menu class, separate from ContextMenuStrip. Assigning
        /// an empty one to a control replaces that control's default menu, such as a text box's
        /// edit menu.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenuNone;
        /// <summary>
        /// Background group box; the per-output panels and group boxes below are separate
        /// containers for each output's controls.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxBack;
        /// <summary>
        /// Container for OUT 0's controls. WinForms treats radio buttons that share a parent as one
        /// exclusive group, so each output's Open and Closed pair must stay in its own container.
        /// </summary>
        private System.Windows.Forms.Panel panelOut0;
        private System.Windows.Forms.Label labelOut0;
        private System.Windows.Forms.GroupBox groupBoxOut0;
        /// <summary>
        /// The labelSys captions are declared once for all eight outputs rather than per output.
        /// SetLanguage gives them their text, so they act as shared captions beside the repeated
        /// per-output controls.
        /// </summary>
        private System.Windows.Forms.Label labelSysOutput;
        private System.Windows.Forms.Label labelSysResForExtIllu;
        /// <summary>
        /// Heading caption over the event rows (read, no read, validation, trigger, buffer,
        /// verification).
        /// </summary>
        private System.Windows.Forms.Label labelSysEvents;
        private System.Windows.Forms.Label labelSysRead;
        private System.Windows.Forms.Label labelSysNoRead;
        private System.Windows.Forms.Label labelSysValidationFailure;
        private System.Windows.Forms.Label labelSysTriggerOverrun;
        private System.Windows.Forms.Label labelSysBufferOverflow;
        private System.Windows.Forms.Label labelSysVerificationFailure;
        private System.Windows.Forms.Label labelSysAction;
        /// <summary>
        /// Captions for the two choices of the action enumeration, shown once next to each output's
        /// radio pair.
        /// </summary>
        private System.Windows.Forms.Label labelSysOpen;
        private System.Windows.Forms.Label labelSysClosed;
        /// <summary>
        /// Caption for the pulse width text boxes; the unit is taken from the [ms] in the parameter
        /// path.
        /// </summary>
        private System.Windows.Forms.Label labelSysPulseWidth;
        /// <summary>
        /// Pairs with out0_ResForExtIlluParameter. Both are two-state, so this is the only
        /// per-output check box whose state maps straight onto a boolean.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxOut0_ResForExtIllu;
        /// <summary>
        /// One check box per event; each pairs by name with the matching EnumerationParameter field
        /// above.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxOut0_Read;
        private System.Windows.Forms.CheckBox checkBoxOut0_NoRead;
        private System.Windows.Forms.CheckBox checkBoxOut0_ValidationFailure;
        private System.Windows.Forms.CheckBox checkBoxOut0_TriggerOverrun;
        private System.Windows.Forms.CheckBox checkBoxOut0_BufferOverflow;
        private System.Windows.Forms.CheckBox checkBoxOut0_VerificationFailure;
        /// <summary>
        /// With radioButtonOut0_Closed this forms the choice for out0_ActionParameter. Selecting
        /// one clears the other only while both share the same parent container.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonOut0_Open;
        private System.Windows.Forms.RadioButton radioButtonOut0_Closed;
        /// <summary>
        /// Holds the OUT 0 pulse width as text. The parameter it pairs with is an IntegerParameter,
        /// so any transfer between them needs a conversion between text and integer, and text that
        /// is not a whole number cannot be stored as is.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxOut0_PulseWidth;

        //-OUT 1
        private System.Windows.Forms.Panel panelOut1;
        /// <summary>
        /// Container, group box and caption for OUT 1, followed by the same ten controls as OUT 0.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxOut1;
        private System.Windows.Forms.Label labelOut1;
        private System.Windows.Forms.CheckBox checkBoxOut1_ResForExtIllu;
        private System.Windows.Forms.CheckBox checkBoxOut1_Read;
        private System.Windows.Forms.CheckBox checkBoxOut1_NoRead;
        private System.Windows.Forms.CheckBox checkBoxOut1_ValidationFailure;
        private System.Windows.Forms.CheckBox checkBoxOut1_TriggerOverrun;
        private System.Windows.Forms.CheckBox checkBoxOut1_BufferOverflow;
        private System.Windows.Forms.CheckBox checkBoxOut1_VerificationFailure;
        private System.Windows.Forms.RadioButton radioButtonOut1_Open;
        private System.Windows.Forms.RadioButton radioButtonOut1_Closed;
        private System.Windows.Forms.TextBox textBoxOut1_PulseWidth;

        //-OUT 2
        private System.Windows.Forms.Label labelOut2;
        /// <summary>
        /// OUT 2's controls; panelOut2 and groupBoxOut2 are declared further down, under the OUT 3
        /// heading.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxOut2_ResForExtIllu;
        private System.Windows.Forms.CheckBox checkBoxOut2_Read;
        private System.Windows.Forms.CheckBox checkBoxOut2_NoRead;
        private System.Windows.Forms.CheckBox checkBoxOut2_ValidationFailure;
        private System.Windows.Forms.CheckBox checkBoxOut2_TriggerOverrun;
        private System.Windows.Forms.CheckBox checkBoxOut2_BufferOverflow;
        private System.Windows.Forms.CheckBox checkBoxOut2_VerificationFailure;
        private System.Windows.Forms.RadioButton radioButtonOut2_Open;
        private System.Windows.Forms.RadioButton radioButtonOut2_Closed;
        private System.Windows.Forms.TextBox textBoxOut2_PulseWidth;
        //-OUT 3
        private System.Windows.Forms.Panel panelOut2;
        /// <summary>
        /// Belongs to OUT 2 by its name despite the OUT 3 heading above; the panel on the preceding
        /// line is likewise panelOut2.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxOut2;
        private System.Windows.Forms.Label labelOut3;
        private System.Windows.Forms.CheckBox checkBoxOut3_ResForExtIllu;
        private System.Windows.Forms.CheckBox checkBoxOut3_Read;
        private System.Windows.Forms.CheckBox checkBoxOut3_NoRead;
        private System.Windows.Forms.CheckBox checkBoxOut3_ValidationFailure;
        private System.Windows.Forms.CheckBox checkBoxOut3_TriggerOverrun;
        private System.Windows.Forms.CheckBox checkBoxOut3_BufferOverflow;
        private System.Windows.Forms.CheckBox checkBoxOut3_VerificationFailure;
        private System.Windows.Forms.RadioButton radioButtonOut3_Open;
        private System.Windows.Forms.RadioButton radioButtonOut3_Closed;
        private System.Windows.Forms.TextBox textBoxOut3_PulseWidth;

        //-OUT 4
        private System.Windows.Forms.Panel panelOut3;
        /// <summary>
        /// Group box for OUT 3, declared under the OUT 4 heading; the names, not the headings, tie
        /// containers to outputs.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxOut3;
        /// <summary>
        /// Panel for OUT 4. The group box beside it is named groupBox1, so a search for
        /// groupBoxOut4 will not find it.
        /// </summary>
        private System.Windows.Forms.Panel panelOut4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelOut4;
        private System.Windows.Forms.CheckBox checkBoxOut4_ResForExtIllu;
        private System.Windows.Forms.CheckBox checkBoxOut4_Read;
        private System.Windows.Forms.CheckBox checkBoxOut4_NoRead;
        private System.Windows.Forms.CheckBox checkBoxOut4_ValidationFailure;
        private System.Windows.Forms.CheckBox checkBoxOut4_TriggerOverrun;
        private System.Windows.Forms.CheckBox checkBoxOut4_BufferOverflow;
        private System.Windows.Forms.CheckBox checkBoxOut4_VerificationFailure;
        private System.Windows.Forms.RadioButton radioButtonOut4_Open;
        private System.Windows.Forms.RadioButton radioButtonOut4_Closed;
        private System.Windows.Forms.TextBox textBoxOut4_PulseWidth;

        //-OUT 5
        private System.Windows.Forms.Panel panelOut5;
        /// <summary>
        /// Container and group box for OUT 5, declared in order with its controls.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxOut5;
        private System.Windows.Forms.Label labelOut5;
        private System.Windows.Forms.CheckBox checkBoxOut5_ResForExtIllu;
        private System.Windows.Forms.CheckBox checkBoxOut5_Read;
        private System.Windows.Forms.CheckBox checkBoxOut5_NoRead;
        private System.Windows.Forms.CheckBox checkBoxOut5_ValidationFailure;
        private System.Windows.Forms.CheckBox checkBoxOut5_TriggerOverrun;
        private System.Windows.Forms.CheckBox checkBoxOut5_BufferOverflow;
        private System.Windows.Forms.CheckBox checkBoxOut5_VerificationFailure;
        private System.Windows.Forms.RadioButton radioButtonOut5_Open;
        private System.Windows.Forms.RadioButton radioButtonOut5_Closed;
        private System.Windows.Forms.TextBox textBoxOut5_PulseWidth;

        //-OUT 6
        private System.Windows.Forms.Panel panelOut6;
        /// <summary>
        /// Container and group box for OUT 6.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxOut6;
        private System.Windows.Forms.Label labelOut6;
        private System.Windows.Forms.CheckBox checkBoxOut6_ResForExtIllu;
        private System.Windows.Forms.CheckBox checkBoxOut6_Read;
        private System.Windows.Forms.CheckBox checkBoxOut6_NoRead;
        private System.Windows.Forms.CheckBox checkBoxOut6_ValidationFailure;
        private System.Windows.Forms.CheckBox checkBoxOut6_TriggerOverrun;
        private System.Windows.Forms.CheckBox checkBoxOut6_BufferOverflow;
        private System.Windows.Forms.CheckBox checkBoxOut6_VerificationFailure;
        private System.Windows.Forms.RadioButton radioButtonOut6_Open;
        private System.Windows.Forms.RadioButton radioButtonOut6_Closed;
        private System.Windows.Forms.TextBox textBoxOut6_PulseWidth;
        //-OUT 7
        private System.Windows.Forms.Panel panelOut7;
        /// <summary>
        /// Container and group box for OUT 7, the last of the eight per-output blocks.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxOut7;
        private System.Windows.Forms.Label labelOut7;
        private System.Windows.Forms.CheckBox checkBoxOut7_ResForExtIllu;
        private System.Windows.Forms.CheckBox checkBoxOut7_Read;
        private System.Windows.Forms.CheckBox checkBoxOut7_NoRead;
        private System.Windows.Forms.CheckBox checkBoxOut7_ValidationFailure;
        private System.Windows.Forms.CheckBox checkBoxOut7_TriggerOverrun;
        private System.Windows.Forms.CheckBox checkBoxOut7_BufferOverflow;
        private System.Windows.Forms.CheckBox checkBoxOut7_VerificationFailure;
        private System.Windows.Forms.RadioButton radioButtonOut7_Open;
        private System.Windows.Forms.RadioButton radioButtonOut7_Closed;
        private System.Windows.Forms.TextBox textBoxOut7_PulseWidth;

        /// <summary>
        /// Its caption key speaks of beeping on good reads. The parameter it pairs with by name
        /// holds a count of beeps, not a flag.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxEnableBeeper;
        /// <summary>
        /// Caption for the error-code text box; its resource key refers to a no-read output string.
        /// </summary>
        private System.Windows.Forms.Label labelOutputString;
        /// <summary>
        /// Pairs with outputStringParameter, a TextParameter, so its text can be stored as is, with
        /// no numeric conversion.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxOutputString;

        /// <summary>
        /// Starts out null, so any code using it has to allow for the control existing before a
        /// manager is set.
        /// </summary>
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager = null;
        /// <summary>
        /// Container of designer-created components; Dispose releases it together with everything
        /// it holds.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //Pane content parameters
        private ArrayList mContentParameters = new ArrayList();
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SystemSettingsOutput()
        {
            // This call is required by the Win Form Designer.
            InitializeComponent();
        }
        /// <summary>
        /// Sets the captions of the shared labels, the beeper check box and the output-string label
        /// from the resource strings of the current language. Each call overwrites the Text values,
        /// so it can run again after a language change to refresh the pane. It only reads control
        /// fields and sets their text, so it should run after construction, and it leaves the
        /// per-output labels and check boxes untouched.
        /// </summary>
        public void SetLanguage()
        {
            // Each key follows the pattern lbl plus the field name without its label prefix, for
            // example labelSysOutput takes lblSysOutput.
            labelSysOutput.Text =               UIResources.GetString("lblSysOutput");
            labelSysResForExtIllu.Text =        UIResources.GetString("lblSysResForExtIllu");
            labelSysEvents.Text =               UIResources.GetString("lblSysEvents");
            labelSysRead.Text =                 UIResources.GetString("lblSysRead");
            labelSysNoRead.Text =               UIResources.GetString("lblSysNoRead");
            labelSysValidationFailure.Text =    UIResources.GetString("lblSysValidationFailure");
            labelSysTriggerOverrun.Text =       UIResources.GetString("lblSysTriggerOverrun");
            labelSysBufferOverflow.Text =       UIResources.GetString("lblSysBufferOverflow");
            labelSysVerificationFailure.Text =  UIResources.GetString("lblSysVerificationFailure");
            labelSysAction.Text =               UIResources.GetString("lblSysAction");
            labelSysOpen.Text =                 UIResources.GetString("lblSysOpen");
            labelSysClosed.Text =               UIResources.GetString("lblSysClosed");
            labelSysPulseWidth.Text =           UIResources.GetString("lblSysPulseWidth");
            // Unlike the labels above, these two keys do not mirror their field names: the check
            // box uses cbEnableBeeperOnGoodReads and the label uses lblNoReadOutputString.
            checkBoxEnableBeeper.Text =         UIResources.GetString("cbEnableBeeperOnGoodReads");
            labelOutputString.Text =            UIResources.GetString("lblNoReadOutputString");

        }

        /// <summary>
        /// Releases the resources used by this component.
        /// </summary>
        /// <param name="disposing">True if called by Dispose, false if called by finalize.</param>
        protected override void Dispose( bool disposing )
        {
            // When disposing is false the call comes from finalization, where other managed
            // objects must not be touched. The null check covers a pane with no designer
            // components.
            if( disposing && components != null )
            {
                // Disposing the container also disposes every component added to it.
                components.Dispose();
            }
            // Always reached, whether or not components existed, so the base control releases its
            // own handle and child controls in both paths.
            base.Dispose( disposing );
        }
    }
}
