/*
 * Edits one scene of a lighting region on a single WinForms page. A top "All Luminaires" row
 * drives the region's group gear, and a grid below holds one row per member gear. Each row is
 * built from bar composer objects that share this page's lists of bar values and generated
 * controls. When a composer reports a change through syncSuboptions, group-row values are copied
 * onto matching member bars. Save copies the edited scene data back into the gear objects and
 * sends it to the bus. The constructor builds the composers, but nothing is drawn until
 * setConfigurationFile has supplied a region and scene.
 */
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.uipages.simpleui.msgbox;
using mivanor.jalrevo.uipages.simpleui.util;
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using static mivanor.jalrevo.dali.config.UICnfDeviceAccessParameter;

namespace mivanor.jalrevo.uipages.simpleui
{
    public partial class SceneControlPage : UserControl, UIChangable
    {
        /// <summary>
        /// The designer-made controls that make up the group row template, as opposed to the
        /// runtime controls tracked in addedControls.
        /// </summary>
        private Control[] keepAliveControls;
        /// <summary>
        /// Composer for the combined red/green/blue bar. It is used only when exactly R, G and B
        /// are enabled for the region.
        /// </summary>
        private RGBBarComposor RGBBar;
        /// <summary>
        /// Composer for on/off/stop bars; its drawn image is put on the owning bar's background in
        /// updateBarDisplay.
        /// </summary>
        private OnOffStopBarComposor OnOffBar;
        /// <summary>
        /// Dimmer composer; it also owns the mouse and click handlers that changeAppearance wires
        /// to the group template box and its arrow and value buttons.
        /// </summary>
        private SliderBarComposor DimmerBar;
        /// <summary>
        /// Colour-temperature composer; setConfigurationFile sets its range from the region's mirek
        /// limits.
        /// </summary>
        private ColorTemperatureBarComposor CTBar;
        /// <summary>
        /// The six single-channel slider composers below are built identically except for the
        /// colour passed in changeAppearance.
        /// </summary>
        private SliderBarComposor RedBar;
        private SliderBarComposor GreenBar;
        private SliderBarComposor BlueBar;
        private SliderBarComposor WhiteBar;
        private SliderBarComposor AmberBar;
        private SliderBarComposor FreeBar;
        /// <summary>
        /// Only checked for null in renewDisplayFace, to tell whether a region has been loaded yet.
        /// </summary>
        private MivanorConfiguration cnfFile = null;
        private UIConfiguration uiFile = null;
        /// <summary>
        /// Region whose MemberUIs become the member rows and whose SimpleUI flags decide which bars
        /// appear.
        /// </summary>
        private UICnfRegion selReg = null;
        /// <summary>
        /// Gear for the whole region: the cached group gear when DALIGroupNo is 0..15, otherwise
        /// the first member's gear, or null when there are no members.
        /// </summary>
        private DALI102Gear GroupGear = null;

        /// <summary>
        /// Scene number; loading and saving only happen for 0..15.
        /// </summary>
        private int sceneID;

        /// <summary>
        /// Vertical position where the member grid starts. updateDisplay recomputes it before
        /// laying out each grid.
        /// </summary>
        private int GroupOptionHeight = 0;

        /// <summary>
        /// Aliases for the designer template controls; member rows copy size, font and position
        /// from these.
        /// </summary>
        private Label tpLabel;
        private Button tpPBox, tpPLeft, tpPRight, tpPTxt;

        /// <summary>
        /// Default texts, replaced by translated ones in renewDisplayFace. In tmpST3, "#0#" is
        /// replaced per member by a channel letter and a short address.
        /// </summary>
        private string tmpST1 = "Save";
        private string tmpST2 = "All Luminaires";
        private string tmpST3 = "Luminaire #0#";
        private string tmpST4 = "Devices";
        private string tmpST5 = "Mode";

        /// <summary>
        /// Controls created at run time and added to panel3. The list is passed to every composer,
        /// and updateDisplay removes and disposes its entries when rows are rebuilt.
        /// </summary>
        private List<Control> addedControls = new List<Control>();
        /// <summary>
        /// Value objects of all bars currently shown. The list is shared with every composer, and
        /// both updateDisplay and syncSuboptions iterate over it.
        /// </summary>
        private List<DimmerBarValues> dimmerOptions = new List<DimmerBarValues>();
        /// <summary>
        /// Editable scene data, one entry for each member that has a gear, in member order. Members
        /// without a gear are skipped, so an index here can differ from the MemberUIs index.
        /// </summary>
        private List<SceneDimData> gearDimData = new List<SceneDimData>();
        /// <summary>
        /// A single instance that is reused and refilled for each scene. Bars whose Driver is this
        /// same object count as group-row bars.
        /// </summary>
        private SceneDimData groupDimData = new SceneDimData();
        /// <summary>
        /// Channel values collected for propagation, indexed by (int)Type - 2, so a bar type whose
        /// value is 2 lands in slot 0.
        /// </summary>
        private int[] rgbwafs = new int[6];

        /// <summary>
        /// Unsaved-change flag. It controls whether saveBtn is visible and whether checkLeave asks
        /// for confirmation.
        /// </summary>
        public bool hasupdated = false;
        /// <summary>
        /// Scratch flags filled during each syncSuboptions call.
        /// </summary>
        private bool isRGBWAF, isColorType;

        public SceneControlPage()
        {
            // The designer controls must exist before they are aliased and before the composers
            // are built from their sizes.
            InitializeComponent();
            tpLabel = label9;
            tpPBox = button4;
            tpPLeft = button1;
            tpPTxt = button2;
            tpPRight = button3;
            keepAliveControls = new System.Windows.Forms.Control[]{label9,button4,button1,button2,button3,button10,panel2};

            // With the designer values (height 36, top 59, top margin 3, label top 13) this gives
            // 111.
            GroupOptionHeight = tpPBox.Height + tpPBox.Top + tpPBox.Margin.Top + label9.Top;

            // Builds the composers and applies texts; cnfFile is still null here, so no rows are
            // drawn yet.
            renewDisplayFace();
        }

        public void renewDisplayFace()
        {
            // label8 and button10 carry the tag keys P3_T12 and P3_T13, the same keys looked up
            // below.
            DisplayLanguage.roundDisplayTextByTag(this);
            // Keys P3_T9 to P3_T13 feed tmpST1 to tmpST5, each passed with its current text.
            tmpST1 = DisplayLanguage.getDisplayText("P3_T9", tmpST1, null);
            tmpST2 = DisplayLanguage.getDisplayText("P3_T10", tmpST2, null);
            tmpST3 = DisplayLanguage.getDisplayText("P3_T11", tmpST3, null);
            tmpST4 = DisplayLanguage.getDisplayText("P3_T12", tmpST4, null);
            tmpST5 = DisplayLanguage.getDisplayText("P3_T13", tmpST5, null);
            // Runs after the lookups because it uses tmpST1 to style saveBtn.
            changeAppearance();

            // Before setConfigurationFile there is no region to draw, so only texts and styles are
            // refreshed.
            if (cnfFile == null) return;
            updateDisplay(true);
            // Only the group mode button is set here; member mode buttons take tmpST5 when
            // updateDisplay creates them.
            button10.Text = tmpST5;
        }

        public bool isAllowedToChangePage()
        {
            // May show a confirmation dialog when there are unsaved changes.
            return checkLeave();
        }

        public void changeAppearance()
        {
            // All composers are rebuilt on each call, so the old dimmer composer's handlers are
            // removed from the template controls first. Without this, handlers would pile up on
            // every language or theme change.
            if (DimmerBar != null)
            {
                tpPBox.MouseDown -= DimmerBar.button4_MouseDown;
                tpPBox.MouseUp -= DimmerBar.button4_MouseUp;
                tpPBox.MouseMove -= DimmerBar.button4_MouseMove;
                tpPBox.MouseWheel -= DimmerBar.button4_MouseWheel;
                tpPLeft.Click -= DimmerBar.button4_LeftClick;
                tpPRight.Click -= DimmerBar.button4_RightClick;
                tpPTxt.Click -= DimmerBar.button4_OnOffClick;
            }

            uint rgbrgb = ColorGraphicGenerator.convertKelvin2RGB(2700);
            // Unpacks the packed colour: bits 16-23 give red, 8-15 green, 0-7 blue. For example,
            // 0x00FFA050 gives (255, 160, 80). The result tints the amber slider.
            Color rgbrgb2 = Color.FromArgb((int)(rgbrgb >> 16) % 256, (int)(rgbrgb >> 8) % 256, (int)rgbrgb % 256);
            // The RGB composer is three rows tall: with the designer box (height 36, top margin 3)
            // that is 39 * 3 = 117 pixels.
            RGBBar = new RGBBarComposor(
                            tpPBox.Width, (tpPBox.Height + tpPBox.Margin.Top) * 3, tpPBox.Height,
                            label9, button1, button2, button3, button4,
                            syncSuboptions, panel3, addedControls, dimmerOptions);
            // Every composer gets the same template controls, the syncSuboptions callback, panel3
            // and the shared lists, so the bars they create report back here.
            OnOffBar = new OnOffStopBarComposor(
                            tpPBox.Width, tpPBox.Height, 4,
                            label9, button1, button2, button3, button4,
                            syncSuboptions, Color.White, panel3, addedControls, dimmerOptions);
            DimmerBar = new SliderBarComposor(
                            tpPBox.Width, tpPBox.Height, 4,
                            label9, button1, button2, button3, button4,
                            syncSuboptions, Color.White, panel3, addedControls, dimmerOptions);
            CTBar = new ColorTemperatureBarComposor(
                            tpPBox.Width, tpPBox.Height, 4,
                            label9, button1, button2, button3, button4,
                            syncSuboptions, panel3, addedControls, dimmerOptions);
            RedBar = new SliderBarComposor(
                            tpPBox.Width, tpPBox.Height, 4,
                            label9, button1, button2, button3, button4,
                            syncSuboptions, Color.FromArgb(255, 0, 0), panel3, addedControls, dimmerOptions);
            GreenBar = new SliderBarComposor(
                            tpPBox.Width, tpPBox.Height, 4,
                            label9, button1, button2, button3, button4,
                            syncSuboptions, Color.FromArgb(0, 255, 0), panel3, addedControls, dimmerOptions);
            BlueBar = new SliderBarComposor(
                            tpPBox.Width, tpPBox.Height, 4,
                            label9, button1, button2, button3, button4,
                            syncSuboptions, Color.FromArgb(0, 0, 255), panel3, addedControls, dimmerOptions);
            WhiteBar = new SliderBarComposor(
                            tpPBox.Width, tpPBox.Height, 4,
                            label9, button1, button2, button3, button4,
                            syncSuboptions, Color.FromArgb(255, 255, 255), panel3, addedControls, dimmerOptions);
            AmberBar = new SliderBarComposor(
                            tpPBox.Width, tpPBox.Height, 4,
                            label9, button1, button2, button3, button4,
                            syncSuboptions, rgbrgb2, panel3, addedControls, dimmerOptions);
            FreeBar = new SliderBarComposor(
                            tpPBox.Width, tpPBox.Height, 4,
                            label9, button1, button2, button3, button4,
                            syncSuboptions, Color.Purple, panel3, addedControls, dimmerOptions);

            // The freshly built dimmer composer takes over mouse input on the group template box
            // and its arrow and value buttons.
            tpPBox.MouseDown += DimmerBar.button4_MouseDown;
            tpPBox.MouseUp += DimmerBar.button4_MouseUp;
            tpPBox.MouseMove += DimmerBar.button4_MouseMove;
            tpPBox.MouseWheel += DimmerBar.button4_MouseWheel;
            tpPLeft.Click += DimmerBar.button4_LeftClick;
            tpPRight.Click += DimmerBar.button4_RightClick;
            tpPTxt.Click += DimmerBar.button4_OnOffClick;

            // Theme colours are applied to the template controls, and member rows copy them later.
            button1.ForeColor = ColorUtil.TextColor;
            button2.ForeColor = ColorUtil.TextColor;
            button3.ForeColor = ColorUtil.TextColor;
            button10.ForeColor = ColorUtil.TextColor;
            button4.ForeColor = ColorUtil.TextColor;

            button1.FlatAppearance.MouseDownBackColor = ColorUtil.SceneFlatOnDown;
            button2.FlatAppearance.MouseDownBackColor = ColorUtil.SceneFlatOnDown;
            button3.FlatAppearance.MouseDownBackColor = ColorUtil.SceneFlatOnDown;
            button10.FlatAppearance.MouseDownBackColor = ColorUtil.SceneFlatOnDown;
            button4.FlatAppearance.MouseDownBackColor = ColorUtil.SceneFlatOnDown;

            button1.FlatAppearance.MouseOverBackColor = ColorUtil.SceneFlatOnOver;
            button2.FlatAppearance.MouseOverBackColor = ColorUtil.SceneFlatOnOver;
            button3.FlatAppearance.MouseOverBackColor = ColorUtil.SceneFlatOnOver;
            button10.FlatAppearance.MouseOverBackColor = ColorUtil.SceneFlatOnOver;
            button4.FlatAppearance.MouseOverBackColor = ColorUtil.SceneFlatOnOver;

            label8.ForeColor = ColorUtil.TextColor;
            label9.ForeColor = ColorUtil.TextColor;

            BackColor = ColorUtil.BackColor;
            ColorUtil.generateButtonObject(saveBtn, tmpST1, false);
            panel2.BackColor = ColorUtil.TextColor;
        }

        public void setConfigurationFile(MivanorConfiguration cfn, UIConfiguration uif, UICnfRegion reg, int sid, bool recall)
        {
            // The earlier state is replaced and the unsaved flag cleared; loading another scene
            // drops pending edits without asking.
            cnfFile = cfn;
            uiFile = uif;
            selReg = reg;
            sceneID = sid;
            hasupdated = false;
            saveBtn.Visible = hasupdated;

            // The colour-temperature range comes from the region's warmer and cooler mirek limits.
            CTBar.generateCTBar(reg.SimpleUI.UICTLevelWarmerMirek, reg.SimpleUI.UICTLevelCoolerMirek);

            DALI102Gear gear = null;
            // With no members, gear stays null, so the page has no group gear and no group colour
            // bars.
            if ((selReg.MemberUIs.Count > 0))
            {
                gear = selReg.MemberUIs[0].MemberGear;
                // If the first member has no gear, the method returns here, before GroupGear and
                // the scene data are refreshed, so they keep their values from the previous call.
                if (gear == null) return;
                // A group number in 0..15 selects that group's gear from the first member's
                // channel cache; otherwise the first member's own gear stands in for the region.
                if (selReg.DALIGroupNo >= 0 && selReg.DALIGroupNo < 16)
                {
                    gear = gear.OwnerChannel.Cache.GearGroups[selReg.DALIGroupNo];
                }
            }
            GroupGear = gear;

            // Every composer is given the same two data objects; the lists are cleared and
            // refilled below, never replaced, so the composers see the new contents.
            RGBBar.groupDimData =
                RedBar.groupDimData =
                GreenBar.groupDimData =
                BlueBar.groupDimData =
                WhiteBar.groupDimData =
                AmberBar.groupDimData =
                FreeBar.groupDimData =
                DimmerBar.groupDimData =
                CTBar.groupDimData =
                OnOffBar.groupDimData = groupDimData;
            RGBBar.gearDimData =
                RedBar.gearDimData =
                GreenBar.gearDimData =
                BlueBar.gearDimData =
                WhiteBar.gearDimData =
                AmberBar.gearDimData =
                FreeBar.gearDimData =
                DimmerBar.gearDimData =
                CTBar.gearDimData =
                OnOffBar.gearDimData = gearDimData;

            // With a sceneID outside 0..15 the list stays empty, and each member row then has no
            // data index.
            gearDimData.Clear();
            if (sceneID >= 0 && sceneID < 16)
            {
                for (int g = 0; g < selReg.MemberUIs.Count; g++)
                {
                    if (selReg.MemberUIs[g].MemberGear != null)
                    {
                        // Each entry copies the member gear's arc level and DT8 colour settings
                        // for this scene. For example, members [g0, none, g2] give entries for g0
                        // and g2 only, at indexes 0 and 1.
                        SceneDimData dim = new SceneDimData();
                        dim.UIRegion = selReg;
                        dim.Driver = selReg.MemberUIs[g].MemberGear;
                        dim.ArcLevels = selReg.MemberUIs[g].MemberGear.Scenes[sceneID];
                        dim.DT8.copyFrom(selReg.MemberUIs[g].MemberGear.DT8Color.Scenes[sceneID]);
                        gearDimData.Add(dim);
                    }
                }
                // The shared group object is overwritten in place; when GroupGear is null it keeps
                // whatever the previous call left in it.
                if (GroupGear != null)
                {
                    groupDimData.UIRegion = selReg;
                    groupDimData.Driver = GroupGear;
                    groupDimData.ArcLevels = GroupGear.Scenes[sceneID];
                    groupDimData.DT8.copyFrom(GroupGear.DT8Color.Scenes[sceneID]);
                }
            }

            // recallScene redraws on its own as well, and the redraw below runs again after the
            // background change.
            if(recall)recallScene();
            
            BackColor = Color.Transparent;
            updateDisplay(true);
        }

        public void recallScene()
        {
            // Without a group gear nothing is sent to the bus; only the redraw at the end runs.
            if (GroupGear != null)
            {
                DALIChannelControl channel = GroupGear.OwnerChannel;
                // A single recall command goes to the group gear's address; the loops below only
                // update the locally cached gear state to match.
                channel.CtrlGear.recallScene(GroupGear.ShortAddress, sceneID);
                for (int i = 0; i < selReg.MemberUIs.Count; i++)
                {
                    if (selReg.MemberUIs[i].MemberGear != null)
                    {
                        // Members are updated directly first; the address-type branches below can
                        // update some of them a second time.
                        selReg.MemberUIs[i].MemberGear.selfRecallScene(sceneID);
                    }
                }
                if (GroupGear.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.ALL)
                {
                    // An ALL address covers every cached gear on the channel.
                    for (int i = 0; i < channel.Cache.Gears.Length; i++)
                    {
                        channel.Cache.Gears[i].selfRecallScene(sceneID);
                    }
                }
                else if (GroupGear.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.GROUP)
                {
                    for (int i = 0; i < channel.Cache.Gears.Length; i++)
                    {
                        DALI102Gear gear = channel.Cache.Gears[i];
                        // For example, group address 3 checks membership bit Groups[3].
                        if (gear.Groups[GroupGear.ShortAddress.Address % 16]) gear.selfRecallScene(sceneID);
                    }
                }
                else if (GroupGear.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.INDIVIDUAL)
                {
                    // The modulo keeps the index inside the 64-entry cache.
                    channel.Cache.Gears[GroupGear.ShortAddress.Address % 64].selfRecallScene(sceneID);
                }
            }
            updateDisplay(true);
        }

        /// <summary>
        /// 更新螢幕顯示
        /// </summary>
        /// <param name="updateGroup">true:要更新All Luminaires群組　false:不更新</param>
        private void updateDisplay(bool updateGroup)
        {
            // Rebuilds the page in two modes: a full rebuild of the group row and all member rows,
            // or a partial one that keeps the group-row bars and redoes only the member rows.
            Label sp_label = tpLabel;
            Button sp_box = tpPBox;
            Button sp_pleft = tpPLeft;
            Button sp_pright = tpPRight;
            Button sp_ptxt = tpPTxt;

            // Layout is suspended while many controls are added and removed, so panel3 lays out
            // once at the end.
            SuspendLayout();
            panel3.SuspendLayout();

            if (updateGroup)
            {
                // A full rebuild discards every bar value and disposes every generated control,
                // group row included.
                dimmerOptions.Clear();
                foreach (Control ctrl in addedControls)
                {
                    panel3.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }
                addedControls.Clear();
            }
            else
            {
                //若是要更新multi-subwy的話，就需要先清除，All Luminaires群組之外的名單與相對應的UI
                for (int i = dimmerOptions.Count - 1; i >= 0; i--)
                {
                    if (dimmerOptions[i].Driver != groupDimData) dimmerOptions.RemoveAt(i);
                }
                for (int i = addedControls.Count - 1; i >= 0; i--)
                {
                    object tag = addedControls[i].Tag;
                    // Group-row controls (tagged with a bar value whose Driver is groupDimData)
                    // are kept, so the bar the user is dragging survives a colour-type change.
                    if (tag == null || !(tag is DimmerBarValues) || ((DimmerBarValues)tag).Driver != groupDimData)
                    {
                        panel3.Controls.Remove(addedControls[i]);
                        addedControls[i].Dispose();
                        addedControls.RemoveAt(i);
                    }
                }
            }

            // Scrolling back to the origin first means the positions set below are not offset by
            // the current scroll position of the auto-scrolling panel.
            panel3.HorizontalScroll.Value = 0;
            panel3.VerticalScroll.Value = 0;
            int count = 0;//群組數
            if (selReg != null && selReg.MemberUIs != null)
            {
                count = selReg.MemberUIs.Count;
            }

            GroupOptionHeight = sp_box.Height + sp_box.Top + sp_box.Margin.Top;
            //先顯示，All Luminaires群組
            if (updateGroup)
            {
                sp_label.Text = tmpST2;

                // The group dimmer bar is built with index -1, while member bars pass their
                // gearDimData index. It becomes the group mode button's tag, so a click on that
                // button changes the group data's colour type.
                DimmerBarValues dim = DimmerBar.initDimmerBarValues(selReg, DimmerBarValues.DimmerBarType.Dimmer, -1);
                updateBarDisplay(dim);
                button10.Tag = dim;
            }
            int x = 0;//UI的偏移
            int colorType = 0, c;//色彩類型
            int heightOffset = 0;
            int Normal_Height = 0;

            #region show group cg bars

            if (updateGroup)
            {
                if (groupDimData != null)
                {
                    // The group data's output colour type decides whether a colour-temperature
                    // bar, RGBWAF bars, or no colour bar follows the group dimmer.
                    c = groupDimData.DT8.OutputColorType;
                    if (c == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
                    {
                        CTBar.createSceneButtom2(0, GroupOptionHeight,
                                                ref heightOffset, sp_label, selReg,
                                                DimmerBarValues.DimmerBarType.CT, -1, -1);
                    }
                    if (c == DALI209Color.COLOR_TYPE_RGBWAF)
                    {
                        // The combined RGB bar is used only when exactly red, green and blue are
                        // enabled. Any other mix gets one slider per enabled channel; for example,
                        // R+G+B+W gives four sliders.
                        if (selReg.SimpleUI.UIFullColorRed
                            && selReg.SimpleUI.UIFullColorGreen == true
                            && selReg.SimpleUI.UIFullColorBlue == true
                            && selReg.SimpleUI.UIFullColorWhite == false
                            && selReg.SimpleUI.UIFullColorAmber == false
                            && selReg.SimpleUI.UIFullColorFree == false)
                        {
                            // Setting Driver to groupDimData marks these bars as group-row bars,
                            // which the partial rebuild keeps and syncSuboptions treats as the
                            // source.
                            RGBBar.createSceneRGBButtom(0, GroupOptionHeight,
                                                    ref heightOffset, sp_label, selReg,
                                                    -1, -1).Driver = groupDimData;
                        }
                        else
                        {
                            if (selReg.SimpleUI.UIFullColorRed == true)
                            {
                                RedBar.createSceneButtom2(0, GroupOptionHeight,
                                                            ref heightOffset, sp_label, selReg,
                                                            DimmerBarValues.DimmerBarType.Red,
                                                            -1, -1).Driver = groupDimData;

                            }
                            if (selReg.SimpleUI.UIFullColorGreen == true)
                            {
                                GreenBar.createSceneButtom2(0, GroupOptionHeight,
                                                            ref heightOffset, sp_label, selReg,
                                                            DimmerBarValues.DimmerBarType.Green,
                                                            -1, -1).Driver = groupDimData;
                            }

                            if (selReg.SimpleUI.UIFullColorBlue == true)
                            {
                                BlueBar.createSceneButtom2(0, GroupOptionHeight,
                                                            ref heightOffset, sp_label, selReg,
                                                            DimmerBarValues.DimmerBarType.Blue,
                                                            -1, -1).Driver = groupDimData;
                            }

                            if (selReg.SimpleUI.UIFullColorWhite == true)
                            {
                                WhiteBar.createSceneButtom2(0, GroupOptionHeight,
                                                            ref heightOffset, sp_label, selReg,
                                                            DimmerBarValues.DimmerBarType.White,
                                                            -1, -1).Driver = groupDimData;

                            }
                            if (selReg.SimpleUI.UIFullColorAmber == true)
                            {
                                AmberBar.createSceneButtom2(0, GroupOptionHeight,
                                                            ref heightOffset, sp_label, selReg,
                                                            DimmerBarValues.DimmerBarType.Amber,
                                                            -1, -1).Driver = groupDimData;
                            }

                            if (selReg.SimpleUI.UIFullColorFree == true)
                            {
                                FreeBar.createSceneButtom2(0, GroupOptionHeight,
                                                            ref heightOffset, sp_label, selReg,
                                                            DimmerBarValues.DimmerBarType.FreeC,
                                                            -1, -1).Driver = groupDimData;
                            }
                        }
                    }
                }
            }
            else
            {
                // In a partial rebuild the group colour bars still exist, so only their height is
                // added back, so that the member grid starts below them.
                if (GroupGear != null)
                {
                    c = groupDimData.DT8.OutputColorType;
                    if (c == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
                    {
                        // One row is the label height plus its vertical margins; the combined RGB
                        // bar counts as three rows.
                        heightOffset = (sp_label.Height + sp_label.Margin.Top + sp_label.Margin.Bottom);
                    }
                    if (c == DALI209Color.COLOR_TYPE_RGBWAF)
                    {
                        if (selReg.SimpleUI.UIFullColorRed
                            && selReg.SimpleUI.UIFullColorGreen == true
                            && selReg.SimpleUI.UIFullColorBlue == true
                            && selReg.SimpleUI.UIFullColorWhite == false
                            && selReg.SimpleUI.UIFullColorAmber == false
                            && selReg.SimpleUI.UIFullColorFree == false)
                        {
                            heightOffset = (sp_label.Height + sp_label.Margin.Top + sp_label.Margin.Bottom) * 3;
                        }
                        else
                        {
                            if (selReg.SimpleUI.UIFullColorRed == true)
                            {
                                heightOffset += (sp_label.Height + sp_label.Margin.Top + sp_label.Margin.Bottom);
                            }
                            if (selReg.SimpleUI.UIFullColorGreen == true)
                            {
                                heightOffset += (sp_label.Height + sp_label.Margin.Top + sp_label.Margin.Bottom);
                            }

                            if (selReg.SimpleUI.UIFullColorBlue == true)
                            {
                                heightOffset += (sp_label.Height + sp_label.Margin.Top + sp_label.Margin.Bottom);
                            }

                            if (selReg.SimpleUI.UIFullColorWhite == true)
                            {
                                heightOffset += (sp_label.Height + sp_label.Margin.Top + sp_label.Margin.Bottom);

                            }
                            if (selReg.SimpleUI.UIFullColorAmber == true)
                            {
                                heightOffset += (sp_label.Height + sp_label.Margin.Top + sp_label.Margin.Bottom);
                            }

                            if (selReg.SimpleUI.UIFullColorFree == true)
                            {
                                heightOffset += (sp_label.Height + sp_label.Margin.Top + sp_label.Margin.Bottom);
                            }
                        }
                    }
                }
            }

            #endregion

            // The group block's colour bars push the member grid down by their total height.
            GroupOptionHeight += heightOffset;

            sp_label.Visible = true;
            sp_box.Visible = true;

            GroupOptionHeight += sp_label.Top;
            // The separator line sits half of the box's bottom margin below the group block: 20 /
            // 2 = 10 pixels with the designer value.
            panel2.Top = GroupOptionHeight + sp_box.Margin.Bottom / 2;
            panel2.Left = 0;
            panel2.Width = panel3.Width - 5 - SystemInformation.VerticalScrollBarWidth;

            int dp_w_space = panel3.Width - SystemInformation.VerticalScrollBarWidth;
            // Column width with the designer values: 64 + 520 + 3 = 587.
            int dpHintButtonWidth = sp_box.Left + sp_box.Width + sp_box.Margin.Right;
            // For example, a 1068-pixel panel with a 17-pixel scrollbar leaves 1051, and 1051 /
            // 587 gives one column. A panel narrower than one column gives 0; then k >= widthCount
            // holds after every row, and rows still stack one per line.
            int widthCount = dp_w_space / dpHintButtonWidth;
            if (widthCount < 0) widthCount = 1;

            c = 0;
            int dp_colMAXHeight = 0;
            int k = 0;
            // Top of the first member row: the group block plus the box's bottom margin.
            Normal_Height = GroupOptionHeight + sp_box.Margin.Bottom;

            int sp_label_height = sp_label.Height;
            int sp_label_topMargin = sp_label.Margin.Top;
            int sp_label_bottomMargin = sp_label.Margin.Bottom;

            for (int i = 0; i < count; i++)
            {
                // Members without a gear get no row and do not advance the column counter.
                if (selReg.MemberUIs[i].MemberGear != null)
                {
                    // c collects this row's height; each composer call adds its bar's height to it
                    // by reference.
                    c = 0;
                    // gearDimData skips members without a gear; the row uses its gear's entry.
                    int d = gearDimData.FindIndex(gd => gd.Driver == selReg.MemberUIs[i].MemberGear);
                    //增加顯示的LABEL
                    Label tmplabel = new Label();
                    tmplabel.Font = sp_label.Font;
                    tmplabel.Size = sp_label.Size;
                    tmplabel.Margin = sp_label.Margin;

                    tmplabel.Left = sp_label.Left + x;
                    tmplabel.Top = sp_label.Top + Normal_Height;

                    tmplabel.BackColor = sp_label.BackColor;
                    tmplabel.ForeColor = sp_label.ForeColor;
                    if (selReg.MemberUIs[i].MemberGear.DisplayName == null ||
                        selReg.MemberUIs[i].MemberGear.DisplayName.Length == 0)
                    {
                        // An unnamed gear shows its channel as a letter (0 is A, 1 is B) followed
                        // by its short address. For example, channel 1, address 5 gives "Luminaire
                        // B5" with the default text.
                        tmplabel.Text = tmpST3.Replace("#0#", ((char)('A' + selReg.MemberUIs[i].MemberGear.ChannelID)) + "" + selReg.MemberUIs[i].MemberGear.ShortAddress.Address);
                    }
                    else
                    {
                        tmplabel.Text = selReg.MemberUIs[i].MemberGear.DisplayName;
                    }
                    c += sp_label_height + sp_label_topMargin + sp_label_bottomMargin;
                    panel3.Controls.Add(tmplabel);
                    addedControls.Add(tmplabel);

                    // A copy of the group mode button; its click changes the colour type of the
                    // data behind whichever bar ends up in its Tag.
                    Button tmpmode = new Button();
                    tmpmode.Size = button10.Size;
                    tmpmode.Margin = button10.Margin;
                    tmpmode.BackColor = button10.BackColor;
                    tmpmode.ForeColor = button10.ForeColor;
                    tmpmode.FlatAppearance.BorderSize = button10.FlatAppearance.BorderSize;
                    tmpmode.FlatAppearance.MouseDownBackColor = button10.FlatAppearance.MouseDownBackColor;
                    tmpmode.FlatAppearance.MouseOverBackColor = button10.FlatAppearance.MouseOverBackColor;
                    tmpmode.BackgroundImageLayout = button10.BackgroundImageLayout;
                    tmpmode.FlatStyle = button10.FlatStyle;
                    tmpmode.TextImageRelation = button10.TextImageRelation;
                    tmpmode.Left = button10.Left + x;
                    tmpmode.Top = button10.Top + Normal_Height;
                    tmpmode.Text = tmpST5;
                    tmpmode.Font = button10.Font;
                    tmpmode.MouseClick += button4_ModeClick;
                    panel3.Controls.Add(tmpmode);
                    addedControls.Add(tmpmode);

                    if (selReg.SimpleUI.UIControlOptions.Contains(UIControlOption.DIMMER))
                    {
                        var bt =
                        DimmerBar.createSceneButtom2(x, Normal_Height, ref c, tmplabel, selReg, DimmerBarValues.DimmerBarType.Dimmer, d, -1);
                        tmpmode.Tag = bt;
                    }
                    // When both options are enabled, the on/off bar is created last and replaces
                    // the dimmer bar as the mode button's tag.
                    if (selReg.SimpleUI.UIControlOptions.Contains(UIControlOption.ON_OFF_STOP))
                    {
                        var bt =
                        OnOffBar.createSceneButtom2(x, Normal_Height, ref c, tmplabel, selReg, DimmerBarValues.DimmerBarType.OnOffStop, d, -1);
                        tmpmode.Tag = bt;
                    }

                    colorType = 0;
                    // A member missing from gearDimData (d of -1) keeps colour type 0, and the
                    // matches below then depend on what 0 equals.
                    if (d >= 0) colorType = gearDimData[d].DT8.OutputColorType;
                    if (colorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
                    {
                        CTBar.createSceneButtom2(x, Normal_Height, ref c, tmplabel, selReg, DimmerBarValues.DimmerBarType.CT, d, -1);
                    }
                    if (colorType == DALI209Color.COLOR_TYPE_RGBWAF)
                    {
                        if (selReg.SimpleUI.UIFullColorRed
                            && selReg.SimpleUI.UIFullColorGreen == true
                            && selReg.SimpleUI.UIFullColorBlue == true
                            && selReg.SimpleUI.UIFullColorWhite == false
                            && selReg.SimpleUI.UIFullColorAmber == false
                            && selReg.SimpleUI.UIFullColorFree == false)
                        {
                            RGBBar.createSceneRGBButtom(x, Normal_Height, ref c, tmplabel, selReg, d, -1);
                        }
                        else
                        {
                            if (selReg.SimpleUI.UIFullColorRed == true)
                            {
                                RedBar.createSceneButtom2(x, Normal_Height, ref c, tmplabel, selReg, DimmerBarValues.DimmerBarType.Red, d, -1);
                            }
                            if (selReg.SimpleUI.UIFullColorGreen == true)
                            {
                                GreenBar.createSceneButtom2(x, Normal_Height, ref c, tmplabel, selReg, DimmerBarValues.DimmerBarType.Green, d, -1);
                            }

                            if (selReg.SimpleUI.UIFullColorBlue == true)
                            {
                                BlueBar.createSceneButtom2(x, Normal_Height, ref c, tmplabel, selReg, DimmerBarValues.DimmerBarType.Blue, d, -1);
                            }

                            if (selReg.SimpleUI.UIFullColorWhite == true)
                            {
                                WhiteBar.createSceneButtom2(x, Normal_Height, ref c, tmplabel, selReg, DimmerBarValues.DimmerBarType.White, d, -1);
                            }
                            if (selReg.SimpleUI.UIFullColorAmber == true)
                            {
                                AmberBar.createSceneButtom2(x, Normal_Height, ref c, tmplabel, selReg, DimmerBarValues.DimmerBarType.Amber, d, -1);
                            }

                            if (selReg.SimpleUI.UIFullColorFree == true)
                            {
                                FreeBar.createSceneButtom2(x, Normal_Height, ref c, tmplabel, selReg, DimmerBarValues.DimmerBarType.FreeC, d, -1);
                            }
                        }
                    }

                    // The row's height is the tallest cell in it, so cells in one row can differ
                    // in height.
                    if (dp_colMAXHeight < c) dp_colMAXHeight = c;
                    k++;

                    // After widthCount cells the next row starts at the left. For example, with
                    // two columns the third member drops by the tallest cell plus the 20-pixel
                    // bottom margin.
                    if (k >= widthCount)
                    {
                        k = 0;
                        x = 0;
                        Normal_Height += dp_colMAXHeight + sp_box.Margin.Bottom;
                    }
                    else
                    {
                        // The next column starts one column width to the right; for example,
                        // 587 pixels.
                        x += dpHintButtonWidth;
                    }
                }
            }

            // All bars are drawn after layout, including group bars kept by a partial rebuild.
            foreach (DimmerBarValues bv in dimmerOptions)
            {
                updateBarDisplay(bv);
            }

            // The panel is redrawn before layout resumes.
            panel3.Refresh();
            panel3.ResumeLayout();

            ResumeLayout();
        }

        //將類直接設定到該控制項
        private void syncSuboptions(DimmerBarValues vl)
        {
            // Called by the composers whenever a bar value changes. Any change marks the page as
            // unsaved.
            hasupdated = true;
            saveBtn.Visible = hasupdated;
            // A member bar only redraws itself; only group-row changes are copied onto other bars.
            if (vl.Driver != groupDimData)
            {
                updateBarDisplay(vl);
                return;
            }
            SuspendLayout();

            isRGBWAF = false;
            // Covers the colour-temperature bar, every single-channel slider from Red to FreeC,
            // and the combined RGB bar.
            isColorType = vl.Type == DimmerBarValues.DimmerBarType.CT ||
                          (vl.Type >= DimmerBarValues.DimmerBarType.Red && vl.Type <= DimmerBarValues.DimmerBarType.FreeC) ||
                          vl.Type == DimmerBarValues.DimmerBarType.RGBBar;
            bool colorChanged = false;
            if (isColorType)
            {
                // A group colour edit forces every member to the group's output colour type. If
                // any member changes, a partial rebuild swaps in the matching member bars while
                // keeping the group bar in use.
                for (int i = 0; i < gearDimData.Count; i++)
                {
                    if (gearDimData[i].DT8.OutputColorType != vl.Driver.DT8.OutputColorType)
                    {
                        gearDimData[i].DT8.OutputColorType = vl.Driver.DT8.OutputColorType;
                        colorChanged = true;
                    }
                }
                if (colorChanged)
                {
                    updateDisplay(false);
                }
            }

            if (vl.Type >= DimmerBarValues.DimmerBarType.Red && vl.Type <= DimmerBarValues.DimmerBarType.FreeC)
            {
                isRGBWAF = true;
                // The group's current slider values are gathered, so member bars of any layout can
                // be matched to them below.
                foreach (DimmerBarValues bv in dimmerOptions)
                {
                    if (bv.Driver == groupDimData && bv.Type >= DimmerBarValues.DimmerBarType.Red && bv.Type <= DimmerBarValues.DimmerBarType.FreeC)
                        rgbwafs[(int)bv.Type - 2] = bv.Value;
                }
            }
            else if (vl.Type == DimmerBarValues.DimmerBarType.RGBBar)
            {
                isRGBWAF = true;
                // The combined bar sets only R, G and B; white, amber and free are set to zero.
                rgbwafs[0] = vl.ValueR;
                rgbwafs[1] = vl.ValueG;
                rgbwafs[2] = vl.ValueB;
                rgbwafs[3] = 0;
                rgbwafs[4] = 0;
                rgbwafs[5] = 0;
            }

            // Copies the group edit onto other bars: same type copies the value; a dimmer follows
            // an on/off change; an on/off bar follows a dimmer by level. Member channel bars take
            // the collected channel values even when their layout differs from the group's.
            foreach (DimmerBarValues bv in dimmerOptions)
            {
                if (bv != vl)
                {
                    if (bv.Type == vl.Type)
                    {
                        if (bv.Type == DimmerBarValues.DimmerBarType.RGBBar)
                        {
                            // The combined bar compares its xy position, and on a change copies
                            // both the position and the RGB values.
                            if (bv.valueX != vl.valueX || bv.valueY != vl.valueY)
                            {
                                bv.valueX = vl.valueX;
                                bv.valueY = vl.valueY;
                                bv.ValueR = vl.ValueR;
                                bv.ValueG = vl.ValueG;
                                bv.ValueB = vl.ValueB;
                                updateBarDisplay(bv);
                            }
                        }
                        else
                        {
                            if (bv.Value != vl.Value)
                            {
                                bv.Value = vl.Value;
                                updateBarDisplay(bv);
                            }
                        }
                    }
                    else if (bv.Type == DimmerBarValues.DimmerBarType.Dimmer && vl.Type == DimmerBarValues.DimmerBarType.OnOffStop)
                    {
                        if (bv.Value != vl.Value)
                        {
                            bv.Value = vl.Value;
                            updateBarDisplay(bv);
                        }
                    }
                    else if (vl.Type == DimmerBarValues.DimmerBarType.Dimmer && bv.Type == DimmerBarValues.DimmerBarType.OnOffStop)
                    {
                        // A dimmer above 0 turns an off or out-of-range on/off bar to 254; a
                        // dimmer at 0 turns it to 0. For example, dimmer 120 with on/off at 0 sets
                        // on/off to 254.
                        if ((bv.Value <= 0 || bv.Value > 254) && vl.Value > 0)
                        {
                            bv.Value = 254;
                            updateBarDisplay(bv);
                        }
                        else if (bv.Value > 0 && vl.Value == 0)
                        {
                            bv.Value = 0;
                            updateBarDisplay(bv);
                        }
                    }
                    else if (bv.Type >= DimmerBarValues.DimmerBarType.Red
                          && bv.Type <= DimmerBarValues.DimmerBarType.FreeC
                          && bv.Driver != groupDimData && isRGBWAF)
                    {
                        if (bv.Value != rgbwafs[(int)bv.Type - 2])
                        {
                            bv.Value = rgbwafs[(int)bv.Type - 2];
                            updateBarDisplay(bv);
                        }
                    }
                    else if (bv.Type == DimmerBarValues.DimmerBarType.RGBBar
                          && bv.Driver != groupDimData && isRGBWAF)
                    {
                        bool needUpdate = false;
                        if (bv.ValueR != rgbwafs[0])
                        {
                            bv.ValueR = rgbwafs[0];
                            needUpdate = true;
                        }
                        if (bv.ValueG != rgbwafs[1])
                        {
                            bv.ValueG = rgbwafs[1];
                            needUpdate = true;
                        }
                        if (bv.ValueB != rgbwafs[2])
                        {
                            bv.ValueB = rgbwafs[2];
                            needUpdate = true;
                        }
                        if (needUpdate)
                        {
                            // The member RGB bar took the first three collected values, so its xy
                            // marker has to be recomputed from them before drawing.
                            RGBBar.recaculateXYPosition(bv);
                            updateBarDisplay(bv);
                        }
                    }
                }
            }
            // The source bar is drawn last, after all the bars it changed.
            updateBarDisplay(vl);
            ResumeLayout();
        }

        /// <summary>
        /// 設定色彩模式按鈕，宣告這個控制項使用中的顏色
        /// </summary>
        private void button4_ModeClick(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender is Button)
            {
                // The page is marked unsaved on any button click, before the tag is checked.
                hasupdated = true;
                saveBtn.Visible = hasupdated;
                object tag = ((Button)sender).Tag;
                if (tag is DimmerBarValues)
                {
                    DimmerBarValues vl = (DimmerBarValues)tag;
                    if (vl.Driver == null || vl.Driver.DT8 == null) return;
                    // With no control options enabled, the colour type is set to none.
                    if (selReg.SimpleUI.UIControlOptions.Count == 0)
                    {
                        vl.Driver.DT8.OutputColorType = (short)DALI209Color.COLOR_TYPE_NONE;
                    }
                    else
                    {
                        // Steps the colour type NONE, CT, RGBWAF, XY, NONE, skipping any type
                        // whose option is not enabled. XY always stops at NONE, so the loop ends.
                        // For example, with only FULL_COLOR enabled, NONE goes to CT, which is
                        // skipped, then to RGBWAF.
                        do
                        {
                            if (vl.Driver.DT8.OutputColorType == DALI209Color.COLOR_TYPE_NONE)
                            {
                                vl.Driver.DT8.OutputColorType = (short)DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE;
                                if (selReg.SimpleUI.UIControlOptions.Contains(UIControlOption.COLOR_TEMPERATURE)) break;
                                else continue;
                            }
                            if (vl.Driver.DT8.OutputColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
                            {
                                vl.Driver.DT8.OutputColorType = (short)DALI209Color.COLOR_TYPE_RGBWAF;
                                if (selReg.SimpleUI.UIControlOptions.Contains(UIControlOption.FULL_COLOR)) break;
                                else continue;
                            }
                            if (vl.Driver.DT8.OutputColorType == DALI209Color.COLOR_TYPE_RGBWAF)
                            {
                                vl.Driver.DT8.OutputColorType = (short)DALI209Color.COLOR_TYPE_XY_COORDINATE;
                                if (selReg.SimpleUI.UIControlOptions.Contains(UIControlOption.XY_COORDINATE)) break;
                                else continue;
                            }
                            if (vl.Driver.DT8.OutputColorType == DALI209Color.COLOR_TYPE_XY_COORDINATE)
                            {
                                vl.Driver.DT8.OutputColorType = (short)DALI209Color.COLOR_TYPE_NONE;
                                break;
                            }
                            // Any other value restarts at colour temperature; if that is not
                            // enabled, the next pass moves on from CT.
                            vl.Driver.DT8.OutputColorType = (short)DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE;
                            if (selReg.SimpleUI.UIControlOptions.Contains(UIControlOption.COLOR_TEMPERATURE)) break;
                        } while (true);
                    }
                    // A full rebuild, because the changed colour type alters which bars the row
                    // needs.
                    updateDisplay(true);
                }
            }
            return;
        }

        /// <summary>
        /// save scene quickly
        /// </summary>
        private void saveBtn_Click(object sender, EventArgs e)
        {
            // The flag is cleared before saving, so a save ends unsaved-change prompts even when
            // sceneID is out of range and nothing is written.
            hasupdated = false;
            saveBtn.Visible = hasupdated;
            if (sceneID >= 0 && sceneID < 16)
            {
                // ProcessForm receives updateScene and is shown modally.
                ProcessForm pf = new ProcessForm(updateScene);
                pf.ShowDialog();
            }
        }

        private void updateScene()
        {
            // Waits up to 30 seconds, in 150 polls of 200 ms, for the background dimmer command to
            // finish; if it is still busy, nothing is saved.
            int waittimer = 30000;
            while (BackDaemonDimmer.commandRunning())
            {
                waittimer -= 200;
                Thread.Sleep(200);
                if (waittimer <= 0) break;
            }
            if (BackDaemonDimmer.commandRunning()) return;

            // t walks gearDimData and m walks members, skipping members without a gear, which
            // matches how gearDimData was filled. For example, members [g0, none, g2] pair g2 with
            // entry 1.
            for (int t = 0, m = 0; t < gearDimData.Count && m < selReg.MemberUIs.Count; m++)
            {
                if (selReg.MemberUIs[m].MemberGear == null) continue;
                selReg.MemberUIs[m].MemberGear.Scenes[sceneID] = (short)gearDimData[t].ArcLevels;
                selReg.MemberUIs[m].MemberGear.DT8Color.Scenes[sceneID].copyFrom(gearDimData[t].DT8);
                t++;
            }
            // The group values are stored on GroupGear; the loop below sends scenes only for
            // member gears.
            if (GroupGear != null)
            {
                GroupGear.Scenes[sceneID] = (short)groupDimData.ArcLevels;
                GroupGear.DT8Color.Scenes[sceneID].copyFrom(groupDimData.DT8);
            }

            for (int t = 0; t < selReg.MemberUIs.Count; t++)
            {
                if (selReg.MemberUIs[t].MemberGear == null) continue;
                DALIChannelControl channel = selReg.MemberUIs[t].MemberGear.OwnerChannel;
                // The colour control is tried first; if it returns false, only the plain arc level
                // is sent through the gear control.
                if (!channel.CtrlColor.setScene(selReg.MemberUIs[t].MemberGear, sceneID))
                {
                    channel.CtrlGear.setDeviceSceneLevel(
                        selReg.MemberUIs[t].MemberGear.ShortAddress,
                        sceneID, (int)selReg.MemberUIs[t].MemberGear.Scenes[sceneID]);
                }
            }
        }

        public void updateBarDisplay(DimmerBarValues vl)
        {
            // Sends each bar to its composer's draw method by type; dimmer and combined RGB bars
            // get -1 where the others get the scene number.
            if (vl.Type == DimmerBarValues.DimmerBarType.Dimmer)
            {
                DimmerBar.drawBarByColor(vl, -1, 5);
            }
            if (vl.Type == DimmerBarValues.DimmerBarType.RGBBar)
            {
                RGBBar.drawRGBBarByXY(vl, -1);
            }
            if (vl.Type == DimmerBarValues.DimmerBarType.CT)
            {
                CTBar.drawCTTunner(vl, sceneID, 5);
            }
            if (vl.Type == DimmerBarValues.DimmerBarType.Red)
            {
                RedBar.drawBarByColor(vl, sceneID, 5);
            }
            if (vl.Type == DimmerBarValues.DimmerBarType.Green)
            {
                GreenBar.drawBarByColor(vl, sceneID, 5);
            }
            if (vl.Type == DimmerBarValues.DimmerBarType.Blue)
            {
                BlueBar.drawBarByColor(vl, sceneID, 5);
            }
            if (vl.Type == DimmerBarValues.DimmerBarType.White)
            {
                WhiteBar.drawBarByColor(vl, sceneID, 5);
            }
            if (vl.Type == DimmerBarValues.DimmerBarType.Amber)
            {
                AmberBar.drawBarByColor(vl, sceneID, 5);
            }
            if (vl.Type == DimmerBarValues.DimmerBarType.FreeC)
            {
                FreeBar.drawBarByColor(vl, sceneID, 5);
            }
            if (vl.Type == DimmerBarValues.DimmerBarType.OnOffStop)
            {
                // The on/off composer returns an image, which becomes the bar's background here.
                vl.OwnerBar.BackgroundImage = OnOffBar.drawBarByTwoColor(vl, sceneID, 5, Color.Black, Color.White);
            }
        }

        private void panel3_Resize(object sender, EventArgs e)
        {
            // Any resize triggers a full rebuild, so the number of columns follows the panel
            // width.
            updateDisplay(true);
        }

        public bool checkLeave()
        {
            // Only an explicit No in the dialog blocks leaving; any other result lets the page
            // change, with hasupdated left as it is.
            if (hasupdated)
            {
                LeaveConfirmForm dlg = new LeaveConfirmForm();
                dlg.ShowDialog();
                if (dlg.Result == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
