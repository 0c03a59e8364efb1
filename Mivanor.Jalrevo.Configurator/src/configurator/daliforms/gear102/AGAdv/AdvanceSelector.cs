/*
 * Picks and prepares the "Advance" settings tab for a DALI gear device, chosen by the identifier
 * read from the device's first memory bank. initPages must run before getAGTPPage, since it
 * creates the three editor controls and their tab pages that live in static fields; clearnUp sets
 * them back to null. getAGTPPage matches the identifier against the static lists, loads the device
 * into the matching control (for PWM drivers, with a frequency and flag taken from bank 3), and
 * returns that control's tab, or null when no advance page applies. All state is static, so one
 * set of pages is shared by every caller.
 */
using mivanor.jalrevo.dali.objs;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.gear102.AGAdv
{
    public class AdvanceSelector
    {
        /// <summary>
        /// One editor control per kind of page; the frequency-changeable control serves both the
        /// mono and the colour PWM lists.
        /// </summary>
        public static AG2GearCCD4i1LED DALI102D4iDriver_01;
        public static AG2GearDrySwitch3 DALI102DrySwitch_03;
        public static AG2GearFrequencyChangeable AG2GearCVPWMMono;


        public static TabPage DALI102D4iDriver_01_TAB;
        public static TabPage DALI102DrySwitch_03_TAB;
        public static TabPage AG2GearCVPWMMono_N_TAB;
        public static string TabPageDisplayName = "Advance";


        /// <summary>
        /// Identifiers compared with the value getASGTIN returns from bank 0. In getAGTPPage the
        /// lists are checked in the order mono, colour, constant current, dry switch, and the first
        /// match wins.
        /// </summary>
        public static ulong[] AdvCCDrivers = new ulong[] { 4718008310361ul, 4718008310101ul };
        public static ulong[] AdvDrySwitchDrivers = new ulong[] { 4718008310385ul };
        public static ulong[] AdvCVMonoPWMDrivers = new ulong[] { 4718008310477ul, 4718008310248ul };
        public static ulong[] AdvCVColourPWMDrivers = new ulong[] { 4718008310521ul };

        public static ulong[] SupportAGFirmwareUpgrade = new ulong[] { 4718008310477ul, 4718008310521ul, 4718008310385ul };

        /// <summary>
        /// After this, initPages must run again before getAGTPPage, because a matching device would
        /// otherwise reach a null control.
        /// </summary>
        public static void clearnUp()
        {
            DALI102D4iDriver_01 = null;
            DALI102DrySwitch_03 = null;
            AG2GearCVPWMMono = null;

            DALI102D4iDriver_01_TAB = null;
            DALI102DrySwitch_03_TAB = null;
            AG2GearCVPWMMono_N_TAB = null;
        }
        /// <summary>
        /// Sizes the control to fill the page and adds it. Every page gets TabPageDisplayName as
        /// both Name and Text, and every control gets the same Name.
        /// </summary>
        private static void initTagPage(TabPage tp, UserControl ctrl)
        {
            ctrl.BackColor = System.Drawing.SystemColors.Window;
            ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrl.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            ctrl.Location = new System.Drawing.Point(3, 3);
            ctrl.Name = "daliGearBasic1";
            ctrl.Size = new System.Drawing.Size(726, 494);
            ctrl.TabIndex = 0;
            ctrl.Visible = true;

            tp.Controls.Add(ctrl);
            tp.Location = new System.Drawing.Point(4, 30);
            tp.Name = TabPageDisplayName;
            tp.Padding = new System.Windows.Forms.Padding(3);
            tp.Size = new System.Drawing.Size(732, 500);
            tp.TabIndex = 0;
            tp.Text = TabPageDisplayName;
            tp.UseVisualStyleBackColor = true;
        }
        /// <summary>
        /// Each call builds new controls and pages and replaces the ones held before, so tabs
        /// returned earlier are no longer the current ones.
        /// </summary>
        public static void initPages()
        {
            DALI102D4iDriver_01 = new AG2GearCCD4i1LED();
            DALI102DrySwitch_03 = new AG2GearDrySwitch3();
            AG2GearCVPWMMono = new AG2GearFrequencyChangeable();

            DALI102D4iDriver_01_TAB = new System.Windows.Forms.TabPage();
            DALI102DrySwitch_03_TAB = new System.Windows.Forms.TabPage();
            AG2GearCVPWMMono_N_TAB = new System.Windows.Forms.TabPage();

            initTagPage(DALI102D4iDriver_01_TAB, DALI102D4iDriver_01);
            initTagPage(DALI102DrySwitch_03_TAB, DALI102DrySwitch_03);
            initTagPage(AG2GearCVPWMMono_N_TAB, AG2GearCVPWMMono);
        }

        public static TabPage getAGTPPage(mivanor.jalrevo.dali.MivanorGateway config, DALI102Gear actDevice)
        {

            // At least four banks are required, so the later Banks.Count > 3 checks always pass
            // inside this block.
            if (actDevice != null && actDevice.Banks != null && actDevice.Banks.Count >= 4)
            {
                if (actDevice.Banks[0].Memory != null && actDevice.Banks[0].Memory.Count >= 24)
                {
                    ulong actSGTIN = actDevice.Banks[0].getASGTIN();
                    //CV Mono
                    if (AdvCVMonoPWMDrivers.Contains(actSGTIN))
                    {
                        // The 16000000 default and a flag of 0 are kept when bank 3 is too short
                        // or byte 25 is zero. Otherwise byte 25 counts in millions: a value of 20
                        // gives 20000000. Byte 4 equal to 1 picks the driver-specific type, and
                        // any other value picks the built-in frequency registers.
                        int defaultPWMFreqRegisters = 16000000;
                        int DefaultColourPWMFreqFlag = 0;

                        if (actDevice.Banks.Count > 3)
                        {
                            if (actDevice.Banks[3].Memory != null && actDevice.Banks[3].Memory.Count > 25 && actDevice.Banks[3].Memory[25] > 0)
                            {
                                defaultPWMFreqRegisters = actDevice.Banks[3].Memory[25];
                                defaultPWMFreqRegisters = defaultPWMFreqRegisters * 1000000;
                                DefaultColourPWMFreqFlag = (actDevice.Banks[3].Memory[4] == 1 ? (int)AG2GearAdvance.AG2GearDriverSelectTypes.CV_Mono_TSAIHREN_71176 : (int)AG2GearAdvance.AG2GearDriverSelectTypes.BUILD_IN_DEFINED_PWM_FREQ_REGISTERS);
                            }
                        }
                        AG2GearCVPWMMono.changeWorkingObject(config, actDevice, defaultPWMFreqRegisters, DefaultColourPWMFreqFlag);

                        return AG2GearCVPWMMono_N_TAB;
                    }
                    //CV Colour
                    if (AdvCVColourPWMDrivers.Contains(actSGTIN))
                    {
                        int defaultPWMFreqRegisters = 16000000;
                        int DefaultColourPWMFreqFlag = 0;

                        if (actDevice.Banks.Count > 3)
                        {
                            if (actDevice.Banks[3].Memory != null && actDevice.Banks[3].Memory.Count > 25 && actDevice.Banks[3].Memory[25] > 0)
                            {
                                defaultPWMFreqRegisters = actDevice.Banks[3].Memory[25];
                                defaultPWMFreqRegisters = defaultPWMFreqRegisters * 1000000;
                                DefaultColourPWMFreqFlag = (actDevice.Banks[3].Memory[4] == 1 ? (int)AG2GearAdvance.AG2GearDriverSelectTypes.CV_Colour_TSAIHREN_71180 : (int)AG2GearAdvance.AG2GearDriverSelectTypes.BUILD_IN_DEFINED_PWM_FREQ_REGISTERS);
                            }
                        }
                        // The colour drivers reuse the mono control and tab; only the driver type
                        // in the flag differs.
                        AG2GearCVPWMMono.changeWorkingObject(config, actDevice, defaultPWMFreqRegisters, DefaultColourPWMFreqFlag);

                        return AG2GearCVPWMMono_N_TAB;
                    }
                    if (AdvCCDrivers.Contains(actSGTIN))
                    {
                        DALI102D4iDriver_01.changeWorkingObject(config, actDevice);
                        return DALI102D4iDriver_01_TAB;
                    }
                    if (AdvDrySwitchDrivers.Contains(actSGTIN))
                    {
                        int DefaultDryContactFunction = 0;
                        // Bank 3 must hold at least 16 entries before byte 1 is read as the
                        // dry-contact function. Otherwise the function stays 0.
                        if (actDevice.Banks.Count() > 3 && actDevice.Banks[3].Memory != null && actDevice.Banks[3].Memory.Count() >= 16)
                        {
                            DefaultDryContactFunction = actDevice.Banks[3].Memory[1];
                        }

                        // Only function 10 opens the dry-switch page. Any other value falls
                        // through and returns null.
                        if (DefaultDryContactFunction == 10)
                        {
                            DALI102DrySwitch_03.changeWorkingObject(config, actDevice);
                            return DALI102DrySwitch_03_TAB;
                        }
                    }
                }
            }
            // Reached for unknown identifiers, for fewer than four banks, for a bank 0 shorter
            // than 24 entries, and for dry switches whose function is not 10.
            return null;
        }

    }
}
