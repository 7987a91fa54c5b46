/*
 * Builds the ordered lists of setting panes shown for each device variant, drawing on one shared
 * set of pane objects. Each pane type has a single static field. Every GetPanes method creates the
 * panes it needs on first use and reuses them afterwards, so two different methods hand back the
 * same ResultsPane, SymbologyPane and so on. The methods differ only in which panes they include
 * and in what order, and the array order, not the order of creation, decides the order of the
 * list. Each call returns a fresh array, so replacing an element in it does not change the static
 * fields.
 */
namespace Cognex.GalnoRia.DataMan.UI.Panes {
    /// <summary>
    /// Provides access to system panes.
    /// </summary>
    public class PaneManager {
        #region private fields
        /// <summary>
        /// All fields are static, so the panes live as long as the class and are shared by every
        /// method and every caller; a field stays null until the first method that lists that pane
        /// runs.
        /// </summary>
        static ResultsPane resultsPane;
        static SetupSettingsPane setupSettingsPane;
        static SymbologyPane symbologyPane;
        static DataValidationPane dataValidationPane;
        static DataFormattingPane dataFormattingPane;
        static SystemSettingsPane systemSettingsPane;
        static CommunicationSettingsPane communicationsSettingsPane;
        static LightSettingsPane lightSettingsPane;
        /// <summary>
        /// The two system settings panes are distinct objects: GetPanes, GetPanesForDM700 and
        /// GetPanesForDM75x0_CQ list systemSettingsPane, while GetPanesForDM100,
        /// GetPanesForDM100_CQ and GetPanesAll list this one instead.
        /// </summary>
        static SystemSettingsPaneForDM100_2 systemSettingsPaneForDM100_2;
        static ProcessMonitorPane processMonitorPane;
        static CodeQualitySettingsPane codeQualitySettingsPane;
        #endregion

        /// <summary>
        /// Accesses a list of available panes.
        /// </summary>
        public static PaneBase[] GetPanes() {
            // A pane is built only if no earlier call of this or another GetPanes method has built
            // it, so any state a pane holds carries over from one call to the next.
            if (resultsPane == null) {
                resultsPane = new ResultsPane();
            }
            if (setupSettingsPane == null) {
                setupSettingsPane = new SetupSettingsPane();
            }
            if (symbologyPane == null) {
                symbologyPane = new SymbologyPane();
            }
            if (dataValidationPane == null) {
                dataValidationPane = new DataValidationPane();
            }
            if (dataFormattingPane == null) {
                dataFormattingPane = new DataFormattingPane();
            }
            if (systemSettingsPane == null) {
                systemSettingsPane = new SystemSettingsPane();
            }
            if (communicationsSettingsPane == null) {
                communicationsSettingsPane = new CommunicationSettingsPane();
            }
            // Seven panes, with results first; communications comes before system settings here
            // even though system settings is created first above.
            PaneBase[] panes = {
                                   resultsPane,                                   
                                   setupSettingsPane,
                                   symbologyPane,
                                   dataValidationPane,
                                   dataFormattingPane,                                
                                   communicationsSettingsPane,                                
                                   systemSettingsPane
                               };
            return panes;
        }

        /// <summary>
        /// Eight panes: the light settings pane takes the setup pane's slot,
        /// systemSettingsPaneForDM100_2 replaces systemSettingsPane, and the process monitor pane
        /// is appended last.
        /// </summary>
        public static PaneBase[] GetPanesForDM100() {
            if (resultsPane == null) {
                resultsPane = new ResultsPane();
            }
            if (lightSettingsPane == null) {
                lightSettingsPane = new LightSettingsPane();
            }
            if (symbologyPane == null) {
                symbologyPane = new SymbologyPane();
            }
            if (dataValidationPane == null) {
                dataValidationPane = new DataValidationPane();
            }
            if (dataFormattingPane == null) {
                dataFormattingPane = new DataFormattingPane();
            }
            if (communicationsSettingsPane == null) {
                communicationsSettingsPane = new CommunicationSettingsPane();
            }
            if (systemSettingsPaneForDM100_2 == null) {
                systemSettingsPaneForDM100_2 = new SystemSettingsPaneForDM100_2();
            }
            if (processMonitorPane == null) {
                processMonitorPane = new ProcessMonitorPane();
            }
            PaneBase[] panes = {
                                   resultsPane,
                                   lightSettingsPane,
                                   symbologyPane,
                                   dataValidationPane,
                                   dataFormattingPane,
                                   communicationsSettingsPane,
                                   systemSettingsPaneForDM100_2,
                                   processMonitorPane
                               };
            return panes;
        }

        /// <summary>
        /// Nine panes: the same list as GetPanesForDM100, with the code quality pane inserted
        /// between data validation and data formatting.
        /// </summary>
        public static PaneBase[] GetPanesForDM100_CQ() {
            if (resultsPane == null) {
                resultsPane = new ResultsPane();
            }
            if (lightSettingsPane == null) {
                lightSettingsPane = new LightSettingsPane();
            }
            if (symbologyPane == null) {
                symbologyPane = new SymbologyPane();
            }
            if (dataValidationPane == null) {
                dataValidationPane = new DataValidationPane();
            }
            if (codeQualitySettingsPane == null) {
                codeQualitySettingsPane = new CodeQualitySettingsPane();
            }
            if (dataFormattingPane == null) {
                dataFormattingPane = new DataFormattingPane();
            }
            if (communicationsSettingsPane == null) {
                communicationsSettingsPane = new CommunicationSettingsPane();
            }
            if (systemSettingsPaneForDM100_2 == null) {
                systemSettingsPaneForDM100_2 = new SystemSettingsPaneForDM100_2();
            }
            if (processMonitorPane == null) {
                processMonitorPane = new ProcessMonitorPane();
            }
            PaneBase[] panes = {
                                   resultsPane,
                                   lightSettingsPane,
                                   symbologyPane,
                                   dataValidationPane,
                                   codeQualitySettingsPane,
                                   dataFormattingPane,
                                   communicationsSettingsPane,
                                   systemSettingsPaneForDM100_2,
                                   processMonitorPane
                               };
            return panes;
        }

        /// <summary>
        /// Seven panes: like GetPanes, but with the light settings pane in the setup pane's slot;
        /// it keeps systemSettingsPane and has no process monitor.
        /// </summary>
        public static PaneBase[] GetPanesForDM700() {
            if (resultsPane == null) {
                resultsPane = new ResultsPane();
            }
            if (lightSettingsPane == null) {
                lightSettingsPane = new LightSettingsPane();
            }
            if (symbologyPane == null) {
                symbologyPane = new SymbologyPane();
            }
            if (dataValidationPane == null) {
                dataValidationPane = new DataValidationPane();
            }
            if (dataFormattingPane == null) {
                dataFormattingPane = new DataFormattingPane();
            }
            if (communicationsSettingsPane == null) {
                communicationsSettingsPane = new CommunicationSettingsPane();
            }
            if (systemSettingsPane == null) {
                systemSettingsPane = new SystemSettingsPane();
            }
            PaneBase[] panes = 
            {
                resultsPane,
                lightSettingsPane,
                symbologyPane,
                dataValidationPane,
                dataFormattingPane,
                communicationsSettingsPane,
                systemSettingsPane,
            };
            return panes;
        }

        /// <summary>
        /// Eight panes: the GetPanes list with the code quality pane inserted after data
        /// validation, the same position it takes in GetPanesForDM100_CQ.
        /// </summary>
        public static PaneBase[] GetPanesForDM75x0_CQ(){
            if (resultsPane == null) {
                resultsPane = new ResultsPane();
            }
            if (setupSettingsPane == null) {
                setupSettingsPane = new SetupSettingsPane();
            }
            if (symbologyPane == null) {
                symbologyPane = new SymbologyPane();
            }
            if (dataValidationPane == null) {
                dataValidationPane = new DataValidationPane();
            }
            if (dataFormattingPane == null) {
                dataFormattingPane = new DataFormattingPane();
            }
            if (systemSettingsPane == null) {
                systemSettingsPane = new SystemSettingsPane();
            }
            if (communicationsSettingsPane == null) {
                communicationsSettingsPane = new CommunicationSettingsPane();
            }
            if (codeQualitySettingsPane == null) {
                codeQualitySettingsPane = new CodeQualitySettingsPane();
            }
            PaneBase[] panes = {
                                   resultsPane,
                                   setupSettingsPane,
                                   symbologyPane,
                                   dataValidationPane,
                                   codeQualitySettingsPane,
                                   dataFormattingPane,
                                   communicationsSettingsPane,
                                   systemSettingsPane
                               };
            return panes;      
        }

        /// <summary>
        /// Ten panes, covering every static field except systemSettingsPane, which this method
        /// neither creates nor returns; systemSettingsPaneForDM100_2 appears in its place.
        /// </summary>
        public static PaneBase[] GetPanesAll() {
            
            if (resultsPane == null) {
                resultsPane = new ResultsPane();
            }
            if (setupSettingsPane == null) {
                setupSettingsPane = new SetupSettingsPane();
            }
            if (lightSettingsPane == null) {
                lightSettingsPane = new LightSettingsPane();
            }
            if (symbologyPane == null) {
                symbologyPane = new SymbologyPane();
            }
            if (dataValidationPane == null) {
                dataValidationPane = new DataValidationPane();
            }
            if (dataFormattingPane == null) {
                dataFormattingPane = new DataFormattingPane();
            }
            if (communicationsSettingsPane == null) {
                communicationsSettingsPane = new CommunicationSettingsPane();
            }
            if (codeQualitySettingsPane == null) {
                codeQualitySettingsPane = new CodeQualitySettingsPane();
            }
            if (systemSettingsPaneForDM100_2 == null) {
                systemSettingsPaneForDM100_2 = new SystemSettingsPaneForDM100_2();
            }
            if (processMonitorPane == null) {
                processMonitorPane = new ProcessMonitorPane();
            }
            // Setup and light settings sit side by side here, both between results and symbology,
            // while each of the other lists carries only one of them.
            PaneBase[] panes = {
                                   resultsPane,
                                   setupSettingsPane,
                                   lightSettingsPane,
                                   symbologyPane,
                                   dataValidationPane,
                                   codeQualitySettingsPane,
                                   dataFormattingPane,                                  
                                   communicationsSettingsPane,
                                   systemSettingsPaneForDM100_2,
                                   processMonitorPane
                               };
            return panes;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PaneManager() {
        }
    }
}
