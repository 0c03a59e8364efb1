/*
 * Picks a settings page for a DALI input device from the GTIN read off the device's first bank.
 * Each page kind is created the first time it is needed. It is then kept in a static field, laid
 * out once by initPage and reused for later devices. clearnUp drops every cached page, so the next
 * lookup builds new ones. getAdvApplicationController checks the PIR-light A1 and wall-switch A1
 * lists, and getAdvancePage checks the touch and older PIR-light lists. Each returns null when no
 * list it checks holds the GTIN.
 */
using System.Linq;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvDev {
    public class ControlDeviceParser {
        /// <summary>
        /// A device matches a page only when its GTIN equals an entry exactly; Enumerable.Contains
        /// does the comparison.
        /// </summary>
        private static ulong[] AdvancePIRLightOld1GTINS = new ulong[] {
            4718008310262L, // H1.PIR.LIGHT v3.1
            4718008310422L, // H1.PIR.LIGHT v3.2
            4718008310415L, // H1.PIR.LIGHT v3.3
        };
        private static ulong[] AdvanceButtonGTINS = new ulong[] {
            4718008310323L, // H1.select-button    = GTIN 94362614
            4718008310330L, // H1.toggle-button    = GTIN 94350306
            4718008310347L, // H1.electronic-switch= GTIN 94332227
        };
        private static ulong[] AdvanceTouchSwitchGTINS = new ulong[] {
            4718008310118L, // H1.touch-button-B = 4718008310118
            4718008310125L, // H1.TOUCH sense-a
            4718008310132L, // H1.TOUCH sense-b
            4718008310149L, // H1.TOUCH sense-c
            4718008310156L, // H1.TOUCH sense-d
            4718008310163L, // H1.TOUCH sense-e
            4718008310170L, // H1.TOUCH sense-f
            4718008310187L, // H1.TOUCH sense-g
            4718008310194L, // H1.TOUCH sense-h
            4718008310200L, // H1.TOUCH sense-i
            4718008310217L, // H1.TOUCH sense-j
            4718008310224L, // H1.TOUCH sense-k
            4718008310392L, // H1.TOUCH sense-n
        };
        /// <summary>
        /// This list also holds 4711498310026, so that device gets the PIR-light A1 page from
        /// getAdvApplicationController too.
        /// </summary>
        private static ulong[] AdvancePIRLiteA1GTINS = new ulong[] {
            4718008310507L, // H1.PIR.LIGHT v3.A1
            4711498310026L, // 4711498310026 : IRTEC 3945A-DIR2 (107)
        };

        private static ulong[] AdvanceWallSwitchA1GTINS = new ulong[] {
              4718008310514L // 4718008310514 : H1.Wall-Switch v1.0 A1             
        };
        private static ulong[] AdvanceIRTecSensor1GTINS = new ulong[] {
             4711498310026L, // 4711498310026 : IRTEC 3945A-DIR2 (107)
        };


        /// <summary>
        /// Cached pages stay null until first requested and are then shared by every device of
        /// their kind.
        /// </summary>
        private static AGAdvInst.AG2CtrlInst_None AdvanceNone;
        private static AG2Ctrl_TouchPadSense AdvTouch;
        private static AG2CtrlDevice_PIRLIGHTV3_Quick AdvPIRQuick;
        private static AG2CtrlDevice_AdvPIRLitSensor AdvPIRLitA1;
        private static AG2CtrlDevice_AdvWallSwitchPad AdvWallSwitchA1;

        /// <summary>
        /// Only nulls the references; a later getter call constructs the page and runs initPage on
        /// it again.
        /// </summary>
        public static void clearnUp() {
            AdvanceNone = null;
            AdvTouch = null;
            AdvPIRQuick = null;
            AdvPIRLitA1 = null;
            AdvWallSwitchA1 = null;
        }

        /// <summary>
        /// Runs once per newly built page: it fills its parent, grows or shrinks with its content
        /// and uses the window background colour.
        /// </summary>
        static void initPage(System.Windows.Forms.UserControl ctrl) {
            ctrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ctrl.BackColor = System.Drawing.SystemColors.Window;
            ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrl.Location = new System.Drawing.Point(3, 3);
        }

        public static System.Windows.Forms.UserControl getAdvApplicationController(
            mivanor.jalrevo.dali.MivanorGateway daligateway ,
            mivanor.jalrevo.dali.objs.DALI103Inputs inpdev) {
            if (inpdev == null) { return null; }

            // With no banks ASGTIN stays 0, which no list contains, so the method falls through to
            // return null.
            int c = inpdev.Banks.Count;
            ulong ASGTIN = 0;
            if (c >= 1) {
                ASGTIN = inpdev.Banks[0].getASGTIN();
            }
            if (AdvanceNone == null) {
                AdvanceNone = new AGAdvInst.AG2CtrlInst_None();
                initPage(AdvanceNone); 
            } 

            if (AdvancePIRLiteA1GTINS.Contains(ASGTIN)) {
                if (AdvPIRLitA1 == null ) {
                    AdvPIRLitA1 = new AG2CtrlDevice_AdvPIRLitSensor();
                    initPage(AdvPIRLitA1); // 初始化 微調不顯示BUG 
                }
                // The cached page is rebound to the given gateway and device on every call, before
                // it is returned.
                AdvPIRLitA1.changeEngagedDevice(daligateway, inpdev);
                return AdvPIRLitA1;
            }
            if (AdvanceWallSwitchA1GTINS.Contains(ASGTIN)) {
                if (AdvWallSwitchA1 == null) {
                    AdvWallSwitchA1 = new AG2CtrlDevice_AdvWallSwitchPad();
                    initPage(AdvWallSwitchA1); // 初始化 微調不顯示BUG 
                }
                AdvWallSwitchA1.changeEngagedDevice(daligateway, inpdev);
                return AdvWallSwitchA1;
            }

            return null;
        }

        public static System.Windows.Forms.UserControl getAdvancePage(
             mivanor.jalrevo.dali.MivanorGateway daligateway 
            ,mivanor.jalrevo.dali.objs.DALI103Inputs inpdev
            ,bool update) {
            if (inpdev == null) { return null; }

            int c = inpdev.Banks.Count;
            ulong ASGTIN = 0;
            if ( c >= 1 ) { 
                ASGTIN = inpdev.Banks[0].getASGTIN();
            }
            if (AdvanceTouchSwitchGTINS.Contains(ASGTIN)) {
                if (AdvTouch == null) {
                    AdvTouch = new AG2Ctrl_TouchPadSense();
                    initPage(AdvTouch); // 初始化 微調不顯示BUG 
                }
                // With update false, changeEngagedDevice is skipped, so the page is returned still
                // engaged with whatever it was given before.
                if (update) { 
                    AdvTouch.changeEngagedDevice(daligateway, inpdev);
                }
                return AdvTouch;
            }
            if (AdvancePIRLightOld1GTINS.Contains(ASGTIN)) {
                if (AdvPIRQuick == null) {
                    AdvPIRQuick = new AG2CtrlDevice_PIRLIGHTV3_Quick();
                    initPage(AdvPIRQuick); // 初始化 微調不顯示BUG 
                }
                if (update) { 
                    AdvPIRQuick.changeEngagedDevice(daligateway, inpdev);
                }
                return AdvPIRQuick;
            }
            return null;
        }
    }
}
