/*
 * Shows a floor plan image with luminaire icons, lets the user pick a floor, then the whole floor
 * or one region of it, and recalls DALI scenes for that choice. setConfigurationFile stores the
 * configuration. updateDisplay rebuilds the region buttons, and onSelectRegion then gathers the
 * chosen devices, redraws through renewImage and selectAreaImage, and rebuilds the scene buttons.
 * selectAreaImage records crop offsets and letterbox margins in fields, and the mouse handlers use
 * them to map pointer pixels back to floor coordinates. The shared selection lives in
 * selFloor.ReservedLastUsedFloor, where 0 is the whole floor and n is region n-1, and in
 * SelectedArea. A one-second timer redraws when any chosen device's status byte changes, and also
 * after 61 unchanged ticks.
 */
namespace mivanor.jalrevo.uipages.simpleui
{
	using mivanor.jalrevo.dali;
	using mivanor.jalrevo.dali.api;
	using mivanor.jalrevo.dali.config;
	using mivanor.jalrevo.dali.objs;
	using mivanor.jalrevo.uipages.daemons;
	using mivanor.jalrevo.uipages.simpleui.msgbox;
	using mivanor.jalrevo.uipages.simpleui.util;
	using Properties;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;

	/// <summary>
	/// The Floor Control Page
	/// </summary>
	public class FloorControlPage : UserControl, PageOptionInterface, UIChangable
	{
		#region Contructor

		/// <summary>
		/// Contructor
		/// </summary>
		public FloorControlPage()
		{
			// InitializeComponent must run first because the next lines read the size of button5,
			// a hidden template button whose size, font and margins are copied to every generated
			// button.
			this.InitializeComponent();

			this.btnheight = this.button5.Height;
			this.btnwidth = this.button5.Width;

			// isNew makes the first setConfigurationFile call do a full rebuild. Each icon array
			// holds one bitmap, and selectAreaImage always uses index 0.
			this.isNew = true;
			this.LuminaireIconsOff = new Bitmap[1];
			this.LuminaireIconsOff[0] = Resources.Lamp_1;

			this.LuminaireIconsOn = new Bitmap[1];
			this.LuminaireIconsOn[0] = Resources.Lamp_1h;

			this.LuminaireIconsAlert = new Bitmap[1];
			this.LuminaireIconsAlert[0] = Resources.Lamp_1r;

			// Loads the translated texts into the tmpST fields and applies colours before any
			// configuration arrives.
			this.renewDisplayFace();
		}
		#endregion

		#region UI Display

		/// <summary>
		/// Update the language of the display
		/// </summary>
		/// <returns>Return nothing</returns>
		public void renewDisplayFace()
		{
			// Controls are translated through their Tag keys, such as label12's "P6_T1". Each
			// tmpST field is then replaced by the lookup for its key, with its current text passed
			// as the second argument.
			DisplayLanguage.roundDisplayTextByTag(this);
			this.tmpST1 = DisplayLanguage.getDisplayText("P6_T5", this.tmpST1);
			this.tmpST2 = DisplayLanguage.getDisplayText("P6_T6", this.tmpST2);
			this.tmpST3 = DisplayLanguage.getDisplayText("P6_T7", this.tmpST3);
			this.tmpST4 = DisplayLanguage.getDisplayText("P6_T8", this.tmpST4);

			this.tmpST5 = DisplayLanguage.getDisplayText("P6_T9", this.tmpST5);
			this.tmpST6 = DisplayLanguage.getDisplayText("P6_T10", this.tmpST6);
			this.tmpST7 = DisplayLanguage.getDisplayText("P6_T11", this.tmpST7);
			this.tmpST8 = DisplayLanguage.getDisplayText("P6_T12", this.tmpST8);
			this.tmpST9 = DisplayLanguage.getDisplayText("P6_T13", this.tmpST9);

			this.tmpST10 = DisplayLanguage.getDisplayText("P6_T14", this.tmpST10);
			this.tmpST11 = DisplayLanguage.getDisplayText("P6_T15", this.tmpST11);
			this.tmpST12 = DisplayLanguage.getDisplayText("P6_T16", this.tmpST12);
			this.tmpST13 = DisplayLanguage.getDisplayText("P6_T17", this.tmpST13);
			this.tmpST14 = DisplayLanguage.getDisplayText("P6_T18", this.tmpST14);

			this.tmpST15 = DisplayLanguage.getDisplayText("P6_T19", this.tmpST15);
			this.tmpST16 = DisplayLanguage.getDisplayText("P6_T20", this.tmpST16);

			// Colours are applied after the texts, so a language change also refreshes the
			// appearance.
			this.changeAppearance();
		}

		/// <summary>
		/// Check if it is allowed to change to another page
		/// </summary>
		/// <returns>return true / false</returns>
		public bool isAllowedToChangePage()
		{
			// The page never blocks navigation away from itself.
			return true;
		}

		/// <summary>
		/// Update the appearance(color, font...) of this UI
		/// </summary>
		public void changeAppearance()
		{
			this.label12.ForeColor = ColorUtil.TextColor;
			this.label14.ForeColor = ColorUtil.TextColor;
			this.label15.ForeColor = ColorUtil.TextColor;
			this.button5.ForeColor = ColorUtil.TextColor;
			this.button5.FlatAppearance.MouseDownBackColor = ColorUtil.ButtonFlatOnDown;
			this.button5.FlatAppearance.MouseOverBackColor = ColorUtil.ButtonFlatOnOver;

			this.BackColor = ColorUtil.BackColor;

			// The left-right arrow resource is recoloured to the current text colour and used as
			// button1's background image, replacing any foreground image.
			this.arrow = ColorUtil.converStateImage(Resources.tbl_left_right, ColorUtil.TextColor);
			this.button1.Image = null;
			this.button1.BackgroundImage = this.arrow;
			this.button1.FlatStyle = FlatStyle.Flat;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatAppearance.MouseOverBackColor = ColorUtil.ButtonFlatOnOver;
			this.button1.FlatAppearance.MouseDownBackColor = ColorUtil.ButtonFlatOnDown;
			this.button1.FlatAppearance.BorderColor = ColorUtil.BackColor;

			this.lumiDetails.BackColor = ColorUtil.BackColor;
			this.lumiDetails.ForeColor = ColorUtil.TextColor;
		}
		#endregion

		#region Set Configuration
		/// <summary>
		/// Set the configuration file that are used to forming the UI
		/// </summary>
		/// <param name="cfn">the configuration object</param>
		/// <param name="uif">the UI configuration object</param>
		public void setConfigurationFile(MivanorConfiguration cfn, UIConfiguration uif)
		{
			this.cnfFile = cfn;
			this.uiFile = uif;
			// A full rebuild happens on the first call, or when the global
			// ColorUtil.lastUpdatedTime differs from the stamp this page stored. Otherwise only
			// the image is redrawn for the current selection. onSelectRegion(null, null) selects
			// the whole floor, because a null sender gives index 0.
			if (this.isNew || this.lastUpdatedTime != ColorUtil.lastUpdatedTime)
			{
				this.updateDisplay();
				this.onSelectRegion(null, null);
			}
			else
			{
				this.renewImage();
			}

			// Scene highlighting is refreshed in both branches, because another page may have
			// changed a region's ReservedLastUsedScene.
			this.updateSceneButtonSelection();
			// Storing the global stamp means the next call only redraws, unless something changes
			// ColorUtil.lastUpdatedTime in between.
			this.lastUpdatedTime = ColorUtil.lastUpdatedTime;
			this.isNew = false;
		}

		/// <summary>
		/// Builds the multi-line hover text: gear name, region name, output, status, then either
		/// EMS readings or only a record-time line. It is called by the mouse-move handler and by
		/// the timer when the gear's update time is newer.
		/// </summary>
		private string getLumiDetailText(UICnfRegion ownerRegion, UICnfDeviceAccessParameter dev)
		{
			// Status precedence: a gear or lamp failure wins over no reply, and no reply wins over
			// a corrupted reply. With no flag set, the text is tmpST5.
			string warn = this.tmpST5;
			string val = this.tmpST6;
			if (dev.MemberGear.Status.GearFailure || dev.MemberGear.Status.LampFailure)
			{
				warn = this.tmpST7;
			}
			else if (dev.MemberGear.Status.NoReply)
			{
				warn = this.tmpST8;
			}
			else if (dev.MemberGear.Status.ReplyCorrupted)
			{
				warn = this.tmpST6;
			}

			// ArcLevel 0 shows tmpST9. A level of 255 or more shows tmpST6. Otherwise lumen is the
			// dimming fraction times UIOutputLumenAtMax, truncated. For example, a fraction of 0.5
			// with 2000 lm at max gives "1000lm " followed by the percentage text.
			if (dev.MemberGear.ArcLevel == 0)
			{
				val = this.tmpST9;
			}
			else if (dev.MemberGear.ArcLevel >= 255)
			{
				val = this.tmpST6;
			}
			else
			{
				int luv = (int)(DALI102Gear.getDimmingPercentage((int)dev.MemberGear.ArcLevel) * dev.UIOutputLumenAtMax);

				// When the lumen product truncates to 0, for example when UIOutputLumenAtMax is 0,
				// only the percentage text is shown.
				if (luv > 0)
				{
					val = luv.ToString() + "lm " + DALI102Gear.getDimmingPercentageInText((int)dev.MemberGear.ArcLevel);
				}
				else
				{
					val = DALI102Gear.getDimmingPercentageInText((int)dev.MemberGear.ArcLevel);
				}
			}

			// The colour temperature is added only when the output level is known and the device
			// has the COLOR_TEMPERATURE option.
			if (val != this.tmpST6 && dev.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.COLOR_TEMPERATURE))
			{
				int ct = dev.MemberGear.DT8Color.currentCTinKelvin();
				// Rounds to the nearest hundred kelvin, with exactly 50 rounding down: 4049 gives
				// 4000, 4050 gives 4000, and 4051 gives 4100.
				ct = ct - (ct % 100) + ((ct % 100) > 50 ? 100 : 0);
				val += " " + ct.ToString() + "k";
			}

			string Usagestr = "";
			if (dev.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
			{
				DALIData usage = dev.MemberGear.EMSData;
				// Energy readings appear only with the DALI_DATA option, EMS data present and
				// the gear on the EMS read list. Otherwise only the record time line is shown.
				if (usage != null && EMSDaemon.isGearOnEMSReadList(dev))
				{
					// DateTime.MinValue means no EMS change time is stored, so placeholder dashes
					// replace the timestamp.
					if (dev.ReservedLastEMSChangeTime == DateTime.MinValue)
					{
						Usagestr = this.tmpST16 + "-------- ------";
					}
					else
					{
						Usagestr = this.tmpST16 + dev.ReservedLastEMSChangeTime.ToString("yyyy-MM-dd HH:mm:ss ");
					}
					// All readings use index 0 of the EMS data: running time, then input voltage,
					// frequency and power, then luminaire voltage, current and output power.
					Usagestr = Usagestr + "\r\n" + this.tmpST10 + usage.getDriverRunningTimeInString("");
					Usagestr = Usagestr + "\r\n" + this.tmpST11 + usage.getDriverInputVoltage(0).ToString("0.00") + "V " + usage.getDriverInputFrequency(0).ToString("0.0") + "Hz " + usage.getInputActivePower(0).ToString("0.0") + "W";
					Usagestr = Usagestr + "\r\n" + this.tmpST12 + usage.getLuminaireVoltage(0).ToString("0.0") + "V " + usage.getLuminaireCurrent(0).ToString("0.0") + "mA " + usage.getOutputPower(0).ToString("0.00") + "W";
				}
			}

			// Runs when DALI_DATA is off, EMS data is null, or the gear is not on the EMS read
			// list. It shows dashes when no EMS change time is stored, and otherwise the gear's
			// ReservedLastUpdateTime.
			if (Usagestr == "")
			{
				if (dev.ReservedLastEMSChangeTime == DateTime.MinValue)
				{
					Usagestr = this.tmpST16 + "-------- ------";
				}
				else
				{
					Usagestr = this.tmpST16 + dev.MemberGear.ReservedLastUpdateTime.ToString("yyyy-MM-dd HH:mm:ss ");
				}
			}
			// Lines are joined with CRLF, which the multiline lumiDetails TextBox needs to break
			// lines.
			return dev.MemberGear.DisplayName + "\r\n" + this.tmpST13 + ownerRegion.Name + "\r\n" + this.tmpST14 + val + "\r\n" + this.tmpST15 + warn + "\r\n" + Usagestr;
		}

		/// <summary>
		/// While this page has focus, EMSDaemon.ActiveEMSRegion points at the selected floor.
		/// doOnLeave clears it to null.
		/// </summary>
		void PageOptionInterface.doOnFocus()
		{
			EMSDaemon.ActiveEMSRegion = this.selFloor;
		}

		void PageOptionInterface.doOnLeave()
		{
			EMSDaemon.ActiveEMSRegion = null;
		}

		/// <summary>
		/// Creates a button copying button5's size and font and places it below label14. Its top is
		/// label14's bottom plus margins, plus (button5 vertical margins + height) × orderIndex.
		/// With the designer values, index 2 gives 70 + (6 + 6 + 50) × 2 = 194. Scene buttons use
		/// the same formula, and label15 has the same height and margins. The Tag is the index,
		/// which onSelectRegion casts to int.
		/// </summary>
		private Button generateButtonObject(string btntxt, int orderIndex)
		{
			var btn = new Button();
			btn.Height = this.btnheight;
			btn.Width = this.btnwidth;
			btn.Left = this.button5.Margin.Left;
			btn.Top = this.label14.Top + this.label14.Height + this.label14.Margin.Bottom + this.label14.Margin.Top + (this.button5.Margin.Bottom + this.button5.Margin.Top + btn.Height) * orderIndex;
			btn.Font = this.button5.Font;
			btn.Tag = orderIndex;

			ColorUtil.generateButtonObject(btn, btntxt, true);
			return btn;
		}

		private void updateRegionButtonSelection()
		{
			// Before any floor is chosen there is nothing to highlight.
			if (this.selFloor == null)
			{
				return;
			}

			// Button index z matches ReservedLastUsedFloor directly, because button 0 is the whole
			// floor and button i is region i-1.
			for (int z = 0; z < this.RegionButtons.Length; z++)
			{
				if (z == this.selFloor.ReservedLastUsedFloor)
				{
					this.RegionButtons[z].BackColor = ColorUtil.ButtonFlatOnDown;
				}
				else
				{
					this.RegionButtons[z].BackColor = ColorUtil.BackColor;
				}
			}
		}
		/// <summary>
		/// Highlights the scene button of the last-used scene. A region uses its own
		/// ReservedLastUsedScene, and a floor plan uses its first region's. With neither, z2 stays
		/// -1 and no button is highlighted.
		/// </summary>
		private void updateSceneButtonSelection()
		{
			int z2 = -1;
			if (this.SceneButtons == null)
			{
				return;
			}

			if (this.SelectedArea != null)
			{
				if (this.SelectedArea is UICnfRegion)
				{
					z2 = ((UICnfRegion)this.SelectedArea).ReservedLastUsedScene;
				}
			}

			if (this.SelectedArea != null)
			{
				if (this.SelectedArea is UICnfFloorPlan)
				{
					UICnfFloorPlan fpn = (UICnfFloorPlan)this.SelectedArea;
					if (fpn.Regions != null && fpn.Regions.Count > 0)
					{
						z2 = fpn.Regions[0].ReservedLastUsedScene;
					}
				}
			}

			for (int i = 0; i < this.SceneButtons.Length; i++)
			{
				if (i == z2)
				{
					this.SceneButtons[i].BackColor = ColorUtil.ButtonFlatOnDown;
				}
				else
				{
					this.SceneButtons[i].BackColor = ColorUtil.BackColor;
				}
			}
		}

		/// <summary>
		/// Rebuilds the scene buttons in panel6. A region view lists reg.SceneName with int Tags
		/// holding the index. A floor view lists selFloor.ReservedSceneNames with string Tags
		/// holding the name. onSceneClick branches on the Tag type.
		/// </summary>
		private void updateSceneButtonsDisplay()
		{
			if (this.selFloor == null)
			{
				return;
			}

			int z = 0;
			// Only Buttons are removed, so label15 stays as the header. The loop walks backwards
			// so removals do not shift indexes still to be visited.
			for (int i = this.panel6.Controls.Count - 1; i >= 0; i--)
			{
				if (this.panel6.Controls[i] is Button)
				{
					this.panel6.Controls.Remove(this.panel6.Controls[i]);
				}
			}

			//pick scenes from sub regions
			UICnfRegion reg = null;
			if (this.SelectedArea is UICnfRegion)
			{
				//if is sub region
				reg = (UICnfRegion)this.SelectedArea;
				this.SceneButtons = new Button[reg.SceneName.Count];
			}
			else
			{
				//if not is floor plan, all is changes on all regions
				this.SceneButtons = new Button[this.selFloor.ReservedSceneNames.Count];
			}

			{
				z = 0;
			}
			if (reg != null)
			{
				for (int i = 0; i < this.SceneButtons.Length; i++)
				{
					string st = reg.SceneName[i];
					var actBtn = this.generateButtonObject(st, i);
					actBtn.Click += this.onSceneClick;
					// Overwrites the int Tag that generateButtonObject already set, with the same
					// index.
					actBtn.Tag = i;

					this.SceneButtons[i] = actBtn;
					this.panel6.Controls.Add(actBtn);
					z = actBtn.Top + actBtn.Height + actBtn.Margin.Bottom;
				}
			}
			else
			{
				for (int i = 0; i < this.selFloor.ReservedSceneNames.Count; i++)
				{
					string st = this.selFloor.ReservedSceneNames[i];
					var actBtn = this.generateButtonObject(st, i);
					actBtn.Click += this.onSceneClick;
					// A string Tag marks a floor-wide scene, so a click recalls the scene with
					// this name in every region that has it.
					actBtn.Tag = this.selFloor.ReservedSceneNames[i];

					this.SceneButtons[i] = actBtn;
					this.panel6.Controls.Add(actBtn);
					z = actBtn.Top + actBtn.Height + actBtn.Margin.Bottom;
				}
			}
			// With no scenes, z stays 0 and panel6 collapses to zero height.
			this.panel6.Height = z;
		}

		private void onSceneClick(object sender, EventArgs e)
		{
			if (sender == null || (sender is Button) == false)
			{
				return;
			}

			// In the region branch, the button index maps through reg.ScenesID to the DALI scene
			// number. An index outside ScenesID does nothing.
			if ((((Button)sender).Tag is int))
			{
				//if is sub region

				int sceneIndex = (int)((Button)sender).Tag;
				UICnfRegion reg = null;

				if (this.SelectedArea is UICnfRegion)
				{
					reg = (UICnfRegion)this.SelectedArea;
				}
				if (reg == null)
				{
					return;
				}
				if (sceneIndex < 0 || sceneIndex >= reg.ScenesID.Count)
				{
					return;
				}

				DALI102Gear GroupGear = null;
				// The command target starts as the first member's gear. When DALIGroupNo is 0 to
				// 15, it becomes that group's entry in the channel cache, so a region with a group
				// is addressed as one group.
				if (reg.MemberUIs.Count > 0)
				{
					GroupGear = reg.MemberUIs[0].MemberGear;
					if (reg.DALIGroupNo >= 0 && reg.DALIGroupNo < 16)
					{
						GroupGear = GroupGear.OwnerChannel.Cache.GearGroups[reg.DALIGroupNo];
					}
				}


				reg.ReservedLastUsedScene = sceneIndex;
				sceneIndex = reg.ScenesID[sceneIndex];
				// Both stamps are set equal, so the next setConfigurationFile call on this page
				// only redraws while other pages see a newer time.
				ColorUtil.lastUpdatedTime = DateTime.Now;
				this.lastUpdatedTime = ColorUtil.lastUpdatedTime;

				if (GroupGear != null)
				{
					this.recallScene(reg, GroupGear, sceneIndex, true);

					//update scene display?
					int floorIndex = this.selFloor.ReservedLastUsedFloor - 1;
					if (floorIndex >= 0 && floorIndex < this.selFloor.Regions.Count)
					{
						this.selectAreaImage(this.selFloor.Regions[floorIndex].FloorAreaDimensions, null, this.selFloor.Regions[floorIndex].MemberUIs);
						this.SelectedArea = this.selFloor.Regions[floorIndex];
					}
				}
				this.updateSceneButtonSelection();
			}
			else if ((((Button)sender).Tag is string))
			{
				//if is floor plan

				string sceneName = (string)((Button)sender).Tag;
				// After the first recall whose bus call returns false, callDALI stays false. Later
				// regions then only update cached levels and send nothing.
				bool callDALI = true;
				for (int i = 0; i < this.selFloor.Regions.Count; i++)
				{
					UICnfRegion reg = this.selFloor.Regions[i];
					DALI102Gear GroupGear = null;
					if (reg.MemberUIs.Count > 0)
					{
						GroupGear = reg.MemberUIs[0].MemberGear;
						if (reg.DALIGroupNo >= 0 && reg.DALIGroupNo < 16)
						{
							GroupGear = GroupGear.OwnerChannel.Cache.GearGroups[reg.DALIGroupNo];
						}
					}

					int sceneIndex = reg.SceneName.IndexOf(sceneName);

					if (sceneIndex >= 0)
					{
						reg.ReservedLastUsedScene = sceneIndex;
						sceneIndex = reg.ScenesID[sceneIndex];

						if (GroupGear != null)
						{
							callDALI &= this.recallScene(reg, GroupGear, sceneIndex, callDALI);
						}
					}
				}

				//update scene display?
				this.renewImage();
				this.updateSceneButtonSelection();
			}
		}

		/// <summary>
		/// Sends the scene recall to GroupGear's short address when callDALI is true. It then
		/// applies the scene to cached gear state through selfRecallScene, for the region members
		/// and for every cached gear the address covers. It returns the bus result, or false
		/// unchanged when no call was made. Cached state is updated even when the bus call fails.
		/// </summary>
		public bool recallScene(UICnfRegion reg, DALI102Gear GroupGear, int sceneID, bool callDALI)
		{
			if (GroupGear != null)
			{
				var chl = GroupGear.OwnerChannel;
				if (callDALI)
				{
					callDALI = chl.CtrlGear.recallScene(GroupGear.ShortAddress, sceneID);
				}

				for (int i = 0; i < reg.MemberUIs.Count; i++)
				{
					reg.MemberUIs[i].MemberGear.selfRecallScene(sceneID);
				}

				if (GroupGear.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.ALL)
				{
					for (int j = 0; j < chl.Cache.Gears.Length; j++)
					{
						chl.Cache.Gears[j].selfRecallScene(sceneID);
					}
				}
				else if (GroupGear.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.GROUP)
				{
					for (int j = 0; j < chl.Cache.Gears.Length; j++)
					{
						var tgt = chl.Cache.Gears[j];
						// Address % 16 selects the group bit, so each gear whose membership flag
						// for that group is set takes the scene.
						if (tgt.Groups[GroupGear.ShortAddress.Address % 16])
						{
							tgt.selfRecallScene(sceneID);
						}
					}
				}
				else if (GroupGear.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.INDIVIDUAL)
				{
					// The modulo keeps the individual address within the 64-entry gear cache.
					chl.Cache.Gears[GroupGear.ShortAddress.Address % 64].selfRecallScene(sceneID);
				}
			}
			return callDALI;
		}

		/// <summary>
		/// Update the UI elements depend on the current UI configuration
		/// </summary>
		private void updateDisplay()
		{
			//show regions;
			for (int i = this.panel5.Controls.Count - 1; i >= 0; i--)
			{
				// Removes the old region buttons but keeps label14. The backward walk keeps the
				// indexes valid during removal.
				if (this.panel5.Controls[i] is Button)
				{
					this.panel5.Controls.Remove(this.panel5.Controls[i]);
				}
			}

			// Covers the first call, when selFloor is still null, and floors deleted from the
			// configuration. The first floor is chosen, or null when there are none, and the EMS
			// daemon is told.
			if (!this.uiFile.Floors.Contains(this.selFloor))
			{
				//if the saved selFloor is no longer exists
				if (this.uiFile.Floors.Count == 0)
				{
					this.selFloor = null;
				}
				else
				{
					this.selFloor = this.uiFile.Floors[0];
				}
				EMSDaemon.ActiveEMSRegion = this.selFloor;
			}
			for (int i = 0; i < this.RegionButtons.Length; i++)
			{
				this.panel5.Controls.Remove(this.RegionButtons[i]);
			}

			string fpname = "";
			if (this.selFloor != null)
			{
				// One button per region plus index 0 for the whole floor. The "#0#" placeholder in
				// tmpST1 becomes the floor name.
				this.RegionButtons = new Button[this.selFloor.Regions.Count() + 1];
				this.label12.Text = this.tmpST1.Replace("#0#", this.selFloor.DisplayName);
				fpname = this.selFloor.DisplayName;
			}
			else
			{
				// Without a floor, only the single button labelled with tmpST2 is built, so the
				// region loop below never runs and never touches the null selFloor.
				this.RegionButtons = new Button[1];
				this.label12.Text = this.tmpST2;
				fpname = this.tmpST2;
			}


			int y = 0;
			var floor = this.generateButtonObject(fpname, 0);
			floor.Click += this.onSelectRegion;
			this.RegionButtons[0] = floor;
			this.panel5.Controls.Add(floor);
			y = floor.Top + floor.Height + floor.Margin.Bottom;

			for (int i = 1; i < this.RegionButtons.Length; i++)
			{
				string st = this.selFloor.Regions[i - 1].Name;
				if (st == null || st == "")
				{
					// Unnamed regions get tmpST3 with a 1-based number, so the first region
					// becomes "Region 1" in the default text.
					st = this.tmpST3.Replace("#0#", (i).ToString());
				}
				var regBtn = this.generateButtonObject(st, i);
				regBtn.Click += this.onSelectRegion;
				this.RegionButtons[i] = regBtn;
				this.panel5.Controls.Add(regBtn);
				y = regBtn.Top + regBtn.Height + regBtn.Margin.Bottom;
			}
			this.panel5.Height = y;

			//show scene;
			UICnfRegion reg2 = null;
			// Only sizes SceneButtons here. onSelectRegion then calls updateSceneButtonsDisplay,
			// which creates and fills the buttons.
			if (this.SelectedArea is UICnfRegion)
			{
				//if is sub region
				reg2 = (UICnfRegion)this.SelectedArea;
				this.SceneButtons = new Button[reg2.SceneName.Count];
			}
			else
			{
				this.SceneButtons = new Button[0];
			}
		}

		/// <summary>
		/// The colour matrix maps each RGB channel c to 1 − c and keeps alpha, so red 0.2 becomes
		/// 0.8. The bitmap is drawn onto itself and returned.
		/// </summary>
		private Bitmap reverseImageColor(Bitmap tbmp)
		{
			Graphics g = Graphics.FromImage(tbmp);
			ColorMatrix colorMatrix = new ColorMatrix(
			new[]
			{
				new float[] { -1, 0, 0, 0, 0 },
				new float[] { 0, -1, 0, 0, 0 },
				new float[] { 0, 0, -1, 0, 0 },
				new float[] { 0, 0, 0, 1, 0 },
				new float[] { 1, 1, 1, 0, 1 },
			});

			ImageAttributes attributes = new ImageAttributes();
			attributes.SetColorMatrix(colorMatrix);
			g.DrawImage(tbmp, new Rectangle(0, 0, tbmp.Width, tbmp.Height), 0, 0, tbmp.Width, tbmp.Height, GraphicsUnit.Pixel, attributes);
			g.Dispose();

			return tbmp;
		}
		/// <summary>
		/// Works on raw 32bpp ARGB bytes, stored in B, G, R, A order. Pixels with all three
		/// channels below 10 become white, and pure white pixels become ColorUtil.BackColor. Every
		/// other pixel is kept.
		/// </summary>
		private unsafe Bitmap reverseImageColor2(Bitmap tbmp)
		{
			var bitmap = tbmp.LockBits(new Rectangle(0, 0, tbmp.Width, tbmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
			int y, x;
			byte* ptr = (byte*)bitmap.Scan0;
			for (y = 0; y < bitmap.Height; y++)
			{
				for (x = 0; x < bitmap.Width; x++)
				{
					if (ptr[0] < 10 && ptr[1] < 10 && ptr[2] < 10)
					{
						ptr[0] = 255;
						ptr[1] = 255;
						ptr[2] = 255;
					}
					else if (ptr[0] > 254 && ptr[1] > 254 && ptr[2] > 254)
					{
						ptr[0] = ColorUtil.BackColor.B;
						ptr[1] = ColorUtil.BackColor.G;
						ptr[2] = ColorUtil.BackColor.R;
					}
					ptr += 4;
				}
				// Skips row padding. Stride can exceed Width × 4, and the pointer must land on the
				// next row's first pixel.
				ptr += (bitmap.Stride - (bitmap.Width * 4));
			}
			tbmp.UnlockBits(bitmap);

			return tbmp;
		}

		/// <summary>
		/// Fits the image into bounds while keeping its aspect ratio, and centres it. For example,
		/// a 1000×500 image in 700×700 bounds is drawn as 700×350 at y = 175. The returned
		/// rectangle is what lamp positions are scaled into.
		/// </summary>
		private Rectangle ZoomDrawImage(Graphics g, Image img, Rectangle bounds)
		{
			decimal imgRatio = (decimal)img.Width / (decimal)img.Height;
			decimal boundRatio = (decimal)bounds.Width / (decimal)bounds.Height;
			int newWidth = bounds.Width;
			int newHeight = bounds.Height;
			if (imgRatio > boundRatio)
			{
				newWidth = bounds.Width;
				newHeight = (int)(newWidth / imgRatio);
			}
			else if (imgRatio < boundRatio)
			{
				newHeight = bounds.Height;
				newWidth = (int)(imgRatio * newHeight);
			}
			int xDrawPoint = (bounds.Width - newWidth) / 2;
			int yDrawPoint = (bounds.Height - newHeight) / 2;
			Rectangle newBounds = new Rectangle(xDrawPoint, yDrawPoint, newWidth, newHeight);
			g.DrawImage(img, newBounds);
			return newBounds;
		}

		/// <summary>
		/// Renders the floor image for an area polygon: it crops to the bounding box, fades
		/// everything outside the polygon (or outside the highlight polygon when that has more than
		/// two points), scales into pictureBox1 and draws the lamp icons with their names. A null
		/// Lamps list means every lamp on the floor.
		/// </summary>
		private void selectAreaImage(List<UICnfPoint> area, List<UICnfPoint> highlight, List<UICnfDeviceAccessParameter> Lamps)
		{
			Bitmap tmpImg;
			List<Point> outreaPoint = new List<Point>();
			List<Point> hReaPoint = new List<Point>();
			for (int i = 0; i < area.Count; i++)
			{
				outreaPoint.Add(new Point(area[i].X, area[i].Y));
			}
			if (highlight != null)
			{
				for (int i = 0; i < highlight.Count; i++)
				{
					hReaPoint.Add(new Point(highlight[i].X, highlight[i].Y));
				}
			}

			// Any exception in here, such as unreadable image bytes, is swallowed, and pictureBox1
			// keeps its previous image.
			try
			{

				// The light image is used unless the back colour is the first dark colour. In that
				// case the dark image is used, or the light image run through reverseImageColor2
				// when no dark image is stored. With fewer than four area points, the uncropped
				// image is shown without lamps.
				if (ColorUtil.BackColor != ColorUtil.DarkColorsList[0])
				{
					tmpImg = new Bitmap(new MemoryStream(this.selFloor.LightImage));
				}
				else if (this.selFloor.DarkImage == null || this.selFloor.DarkImage.Length == 0)
				{
					tmpImg = new Bitmap(new MemoryStream(this.selFloor.LightImage));
					tmpImg = reverseImageColor2(tmpImg);
				}
				else
				{
					tmpImg = new Bitmap(new MemoryStream(this.selFloor.DarkImage));
				}

				//draw area cut here;
				if (outreaPoint.Count >= 4)
				{
					//Retain Highlight regfion
					{
						// Finds the bounding box of the area polygon. The 600000 start values only
						// need to exceed any floor coordinate.
						int mnx = 600000;
						int mny = 600000;
						int mxx = 0;
						int mxy = 0;
						foreach (Point p in outreaPoint)
						{
							if (p.X < mnx)
							{
								mnx = p.X;
							}
							if (p.Y < mny)
							{
								mny = p.Y;
							}
							if (p.X > mxx)
							{
								mxx = p.X;
							}
							if (p.Y > mxy)
							{
								mxy = p.Y;
							}
						}

						int areaWidth = mxx - mnx;
						int areaHeight = mxy - mny;
						// These offsets and sizes are shared state: the mouse handlers use them to
						// convert pointer pixels into floor coordinates.
						this.AreaXOff = mnx;
						this.AreaYOff = mny;
						this.AreaWidth = areaWidth;
						this.AreaHeight = areaHeight;

						// The larger ratio decides the letterbox side. For a 1000×500 area in the
						// 715×482 box, xrate is about 1.399, so PictureXOff is 0 and PictureYOff
						// is (482 − 357) / 2 = 62.
						float xrate = ((float)areaWidth) / ((float)this.pictureBox1.Width);
						float yrate = ((float)areaHeight) / ((float)this.pictureBox1.Height);
						if (xrate > yrate)
						{
							this.PictureXOff = 0;
							this.PictureYOff = (this.pictureBox1.Height - (int)(((float)areaHeight) / xrate)) / 2;
						}
						else
						{
							this.PictureXOff = (this.pictureBox1.Width - (int)(((float)areaWidth) / yrate)) / 2;
							this.PictureYOff = 0;
						}


						//avoid area point excess the background pic;
						if (areaWidth != tmpImg.Width || areaHeight != tmpImg.Height || this.AreaXOff != 0 || this.AreaYOff != 0)
						{
							for (int i = 0; i < outreaPoint.Count; i++)
							{
								outreaPoint[i] = new Point(outreaPoint[i].X - this.AreaXOff, outreaPoint[i].Y - this.AreaYOff);
							}
							if (hReaPoint.Count > 2)
							{
								for (int i = 0; i < hReaPoint.Count; i++)
								{
									hReaPoint[i] = new Point(hReaPoint[i].X - this.AreaXOff, hReaPoint[i].Y - this.AreaYOff);
								}
							}

							Bitmap tmpImg2 = new Bitmap(areaWidth, areaHeight, PixelFormat.Format32bppArgb);
							tmpImg2.SetResolution(tmpImg.HorizontalResolution, tmpImg.VerticalResolution);
							Graphics gtmp = Graphics.FromImage(tmpImg2);
							// Drawing at the negative box origin copies exactly the bounding-box
							// part of the source into tmpImg2.
							gtmp.DrawImageUnscaled(tmpImg, 0 - mnx, 0 - mny);
							gtmp.Dispose();

							tmpImg = tmpImg2;
						}

						// The image is copied into a fresh 32bpp ARGB bitmap b. cc stays open so
						// the fade overlay can be drawn onto b afterwards.
						Bitmap b = new Bitmap(tmpImg.Width, tmpImg.Height, PixelFormat.Format32bppArgb);
						Graphics cc = Graphics.FromImage(b);
						cc.DrawImage(tmpImg, 0, 0, b.Width, b.Height);
						tmpImg = b;





						Bitmap tmpImg2a = new Bitmap(tmpImg.Width, tmpImg.Height);
						Color oldColor = this.BackColor;
						Graphics g = Graphics.FromImage(tmpImg2a);
						using (Brush brush = new SolidBrush(Color.FromArgb(0, 0, 0, 0)))
						using (Brush lbrush = new SolidBrush(Color.FromArgb(230, oldColor.R, oldColor.G, oldColor.B)))
						using (Pen p = new Pen(ColorUtil.TextColor))
						{
							// SourceCopy writes brush colours including their alpha. The 230-alpha
							// back-colour rectangle is laid down first, and the fully transparent
							// polygon then cuts a clear window. Drawing this overlay onto b fades
							// all but the selected polygon.
							g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;

							g.FillRectangle(lbrush, new Rectangle(0, 0, tmpImg.Width, tmpImg.Height));
							if (hReaPoint.Count > 2)
							{
								g.FillPolygon(brush, hReaPoint.ToArray());
								g.DrawPolygon(p, hReaPoint.ToArray());
							}
							else
							{
								g.FillPolygon(brush, outreaPoint.ToArray());
							}
						}
						cc.DrawImage(tmpImg2a, 0, 0);
						cc.Dispose();


						//cut to pictureBox
						Bitmap pictureBoxImg = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
						g = Graphics.FromImage(pictureBoxImg);
						g.Clear(this.BackColor);

						// The picture box bitmap is cleared to the back colour so the letterbox
						// margins match the page.
						Rectangle rc = this.ZoomDrawImage(g, tmpImg, new Rectangle(0, 0, pictureBoxImg.Width, pictureBoxImg.Height));


						int range = this.DisplySize;

						if (Lamps == null)
						{
							Lamps = new List<UICnfDeviceAccessParameter>();
							foreach (var reg in this.selFloor.Regions)
							{
								Lamps.AddRange(reg.MemberUIs);
							}
						}
						bool haslumi = Lamps.Count > 0;
						var lImg = this.LuminaireIconsOff[0];
						int iconIndex = 0;
						// pressedID stays -1, so the check below lets every lamp through.
						int pressedID = -1;

						SolidBrush forecolor = new SolidBrush(ColorUtil.TextColor);
						SolidBrush backcolor = new SolidBrush(ColorUtil.BackColor);
						Pen forecolor2 = new Pen(new SolidBrush(ColorUtil.HighlightColor));
						for (int i = 0; i < Lamps.Count; i++)
						{
							if (i != pressedID)
							{
								var lamp = Lamps[i];

								if (lamp.LuminaireIconType == "LAMP")
								{
									iconIndex = 0;
								}
								else
								{
									iconIndex = 0;
								}

								// Maps floor coordinates into pixels of the zoomed rectangle,
								// multiplying before dividing to keep integer precision. For
								// example, a lamp 500 units right of AreaXOff with areaWidth 1000
								// and rc.Width 715 lands 357 pixels right of rc.X.
								int x = (lamp.FloorLocationX - this.AreaXOff) * rc.Width / areaWidth + rc.X;
								int y = (lamp.FloorLocationY - this.AreaYOff) * rc.Height / areaHeight + rc.Y;

								// Level 255 or any error flag shows the alert icon. Levels 1 to
								// 254 show the on icon, and level 0 shows the off icon.
								if (lamp.MemberGear.ArcLevel == 255 || lamp.MemberGear.Status.HasError || lamp.MemberGear.Status.LampFailure || lamp.MemberGear.Status.GearFailure || lamp.MemberGear.Status.NoReply)
								{
									lImg = this.LuminaireIconsAlert[iconIndex];
								}
								else if (lamp.MemberGear.ArcLevel >= 1 && lamp.MemberGear.ArcLevel < 255)
								{
									lImg = this.LuminaireIconsOn[iconIndex];
								}
								else
								{
									lImg = this.LuminaireIconsOff[iconIndex];
								}
								// The icon is a square of 2 × DisplySize pixels centred on the
								// lamp. The name box below it is centred horizontally and outlined
								// in the highlight colour.
								g.DrawImage(lImg, x - range, y - range, range * 2, range * 2);

								string name = lamp.MemberGear.DisplayName;
								float fsz = this.LampText.Font.Size;
								Font fn = new Font(this.LampText.Font.FontFamily, fsz);
								SizeF len = g.MeasureString(name, fn);
								g.FillRectangle(backcolor, x - len.Width / 2 - 1, y + range - 1, len.Width + 2, len.Height + 2);
								g.DrawRectangle(forecolor2, x - len.Width / 2 - 1, y + range - 1, len.Width + 2, len.Height + 2);
								g.DrawString(name, fn, forecolor, new PointF(x - len.Width / 2, y + range));
							}
						}
						g.Dispose();

						tmpImg = pictureBoxImg;
						cc.Dispose();
					}
				}

				this.pictureBox1.Image = tmpImg;
			}
			catch (Exception ex)
			{

			}
		}

		/// <summary>
		/// update display with latest condition
		/// </summary>
		private void renewImage()
		{
			// Redraws according to ReservedLastUsedFloor and sets SelectedArea to match. A stale
			// region index leaves both the image and SelectedArea unchanged.
			if (this.selFloor == null)
			{
				return;
			}

			int fndfloor = this.selFloor.ReservedLastUsedFloor;
			if (fndfloor == 0)
			{
				// The whole-floor view first lets the floor plan recompute its shared scene names,
				// then draws every lamp on the floor.
				this.selFloor.findSimilarSceneNames();
				this.selectAreaImage(this.selFloor.FloorAreaDimension, null, null);
				this.SelectedArea = this.selFloor;
			}
			else
			{
				int floorIndex = fndfloor - 1;
				if (floorIndex >= 0 && floorIndex < this.selFloor.Regions.Count)
				{
					this.selectAreaImage(this.selFloor.Regions[floorIndex].FloorAreaDimensions, null, this.selFloor.Regions[floorIndex].MemberUIs);
					this.SelectedArea = this.selFloor.Regions[floorIndex];
				}
			}
		}
		#endregion

		private void onSelectRegion(object sender, EventArgs e)
		{
			// A region button's Tag is its int index. A null sender means 0, the whole floor.
			int fndType = 0;
			if (sender != null)
			{
				fndType = (int)((Control)sender).Tag;
			}

			if (this.selFloor == null)
			{
				this.lastFnd = fndType - 1;
				this.SelDevices.Clear();
			}
			else
			{
				// lastFnd uses region indexes (-1 for the whole floor), the same scale the hover
				// code compares against.
				this.lastFnd = fndType - 1;
				this.selFloor.ReservedLastUsedFloor = fndType;

				this.SelDevices.Clear();
				for (int i = 0; i < this.selFloor.Regions.Count; i++)
				{
					if (fndType == 0 || fndType == i + 1)
					{
						this.SelDevices.AddRange(this.selFloor.Regions[i].MemberUIs);
					}
				}
			}
			// SelStatus is reset to zeros of the new length. The next tick then redraws unless
			// every current status byte is 0.
			this.SelStatus = new int[this.SelDevices.Count];

			// renewImage must run before the scene methods, because they read the SelectedArea it
			// sets.
			this.renewImage();
			this.updateRegionButtonSelection();
			this.updateSceneButtonsDisplay();
			this.updateSceneButtonSelection();
		}

		private void FloorSelected(Control sender, object selectedObject, int selectedIndex)
		{
			int ind = selectedIndex;
			// Choosing the floor that is already shown does nothing.
			if (this.selFloor == this.uiFile.Floors[ind])
			{
				return;
			}

			this.selFloor = this.uiFile.Floors[ind];
			// updateDisplay below sets label12 again from the tmpST1 template.
			this.label12.Text = this.selFloor.DisplayName;
			EMSDaemon.ActiveEMSRegion = this.selFloor;

			this.updateDisplay();

			this.onSelectRegion(null, null);
		}

		private void label12_Click(object sender, EventArgs e)
		{
			List<string> dummy = new List<string>();
			// The menu lists floors from the first gateway's UIConfig, but FloorSelected applies
			// the chosen index to uiFile.Floors, so the two lists must line up.
			for (int i = 0; i < this.cnfFile.Gateways[0].UIConfig.Floors.Count; i++)
			{
				dummy.Add(this.cnfFile.Gateways[0].UIConfig.Floors[i].DisplayName);
			}
			MenuStripPopupForm.ProcessHandler eventHandler = this.FloorSelected;
			Control ctrl = (Control)sender;
			MenuStripPopupForm.showDiaglogMessage(ctrl, dummy.ToArray(), eventHandler, this.label12.Width / 2);
		}

		private void label14_Click(object sender, EventArgs e)
		{
			// Toggles the region list between collapsed to the header height and expanded to the
			// bottom of the last region button.
			if (this.panel5.Height == this.label14.Height && this.RegionButtons.Length != 0)
			{
				var des = this.RegionButtons[this.RegionButtons.Length - 1];
				this.panel5.Height = des.Height + des.Top + des.Margin.Bottom;
			}
			else
			{
				this.panel5.Height = this.label14.Height;

				this.panel2.Refresh();
			}
		}

		private void label15_Click(object sender, EventArgs e)
		{
			// Same toggle for the scene list. An empty SceneButtons array keeps the panel
			// collapsed.
			if (this.panel6.Height == this.label15.Height && this.SceneButtons.Length != 0)
			{
				var des = this.SceneButtons[this.SceneButtons.Length - 1];
				this.panel6.Height = des.Height + des.Top + des.Margin.Bottom;
			}
			else
			{
				this.panel6.Height = this.label15.Height;

				this.panel2.Refresh();
			}
		}


		public bool checkLeave()
		{
			// Leaving the page is never refused.
			return true;
		}

		private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
		{
			// Until a floor plan is drawn its area is empty and no point maps onto it.
			if (this.AreaWidth == 0 || this.AreaHeight == 0) return;
			// Maps the pointer to floor coordinates: subtract the margin, divide by the drawn
			// size, scale to the area and add the crop offset. With PictureYOff 62 in a 482-pixel
			// box, pointer y = 241 becomes 179 / 358 × 500 ≈ 250 above AreaYOff.
			int ox = e.X - this.PictureXOff;
			int oy = e.Y - this.PictureYOff;

			int rid = -1;
			float fx = ((float)ox) / (float)(this.pictureBox1.Width - this.PictureXOff * 2) * this.AreaWidth + this.AreaXOff;
			float fy = ((float)oy) / (float)(this.pictureBox1.Height - this.PictureYOff * 2) * this.AreaHeight + this.AreaYOff;
			if (this.SelectedArea is UICnfFloorPlan)
			{
				for (int i = 0; i < this.selFloor.Regions.Count; i++)
				{
					if (this.selFloor.Regions[i].isInsideArea((int)fx, (int)fy))
					{
						rid = i;
						break;
					}
				}
				// The image is re-rendered only when the hovered region changes, highlighting that
				// region and its lamps, or showing the plain floor when the pointer is over no
				// region.
				if (this.lastFnd != rid)
				{
					if (rid >= 0)
					{
						this.selectAreaImage(this.selFloor.FloorAreaDimension, this.selFloor.Regions[rid].FloorAreaDimensions, this.selFloor.Regions[rid].MemberUIs);
					}
					else
					{
						this.selectAreaImage(this.selFloor.FloorAreaDimension, null, null);
					}
					this.lastFnd = rid;
				}
			}

			UICnfRegion ownerRegion;
			var tp = this.isNearLamp((int)fx, (int)fy, out ownerRegion);
			if (tp == null)
			{
				this.lumiDetails.Visible = false;
				return;
			}
			// Converts the lamp's floor position back to pixels through long arithmetic, so that
			// large coordinates times the box size cannot overflow int.
			long px = (long)(tp.FloorLocationX - this.AreaXOff) * (long)(this.pictureBox1.Width - this.PictureXOff * 2) / this.AreaWidth + this.PictureXOff;
			long py = (long)(tp.FloorLocationY - this.AreaYOff) * (long)(this.pictureBox1.Height - this.PictureYOff * 2) / this.AreaHeight + this.PictureYOff;

			// The details box goes right of the lamp unless it would pass panel1's right edge,
			// then to the left. Vertically it moves up when it would pass the bottom.
			if (this.lumiDetails.Width + px + this.DisplySize * 2 > this.panel1.Width)
			{
				this.lumiDetails.Left = (int)(px - this.DisplySize * 2 - this.lumiDetails.Width);
			}
			else
			{
				this.lumiDetails.Left = (int)(px + this.DisplySize * 2);
			}

			if (this.lumiDetails.Height + py + this.DisplySize * 2 > this.panel1.Height)
			{
				this.lumiDetails.Top = (int)(py - this.lumiDetails.Height);
			}
			else
			{
				this.lumiDetails.Top = (int)(py - this.DisplySize);
			}

			this.lumiDetails.Text = this.getLumiDetailText(ownerRegion, tp);
			// The Tag lets the timer refresh this text while the box stays visible.
			this.lumiDetails.Tag = tp;
			this.lumiDetails.Visible = true;
		}

		/// <summary>
		/// The hit test uses a square of ±DisplySize in floor units, not pixels, and returns the
		/// first match in region order. At (400,300), a lamp at (420,330) matches but one at
		/// (433,300) does not. Other SelectedArea types return null.
		/// </summary>
		public UICnfDeviceAccessParameter isNearLamp(int x, int y, out UICnfRegion regn)
		{
			int minX = x - this.DisplySize;
			int maxX = x + this.DisplySize;
			int minY = y - this.DisplySize;
			int maxY = y + this.DisplySize;
			if (this.SelectedArea is UICnfFloorPlan)
			{
				foreach (UICnfRegion reg in ((UICnfFloorPlan)this.SelectedArea).Regions)
				{
					foreach (UICnfDeviceAccessParameter dev in reg.MemberUIs)
					{
						if (dev.FloorLocationX >= minX && dev.FloorLocationX <= maxX && dev.FloorLocationY >= minY && dev.FloorLocationY <= maxY)
						{
							regn = reg;
							return dev;
						}
					}
				}
			}
			else if (this.SelectedArea is UICnfRegion)
			{
				UICnfRegion reg = (UICnfRegion)this.SelectedArea;
				foreach (UICnfDeviceAccessParameter dev in reg.MemberUIs)
				{
					if (dev.FloorLocationX >= minX && dev.FloorLocationX <= maxX && dev.FloorLocationY >= minY && dev.FloorLocationY <= maxY)
					{
						regn = reg;
						return dev;
					}
				}
			}

			regn = null;
			return null;
		}

		private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
		{
			int ox = e.X - this.PictureXOff;
			int oy = e.Y - this.PictureYOff;

			int rid = -1;
			float fx = ((float)ox) / (float)(this.pictureBox1.Width - this.PictureXOff * 2) * this.AreaWidth + this.AreaXOff;
			float fy = ((float)oy) / (float)(this.pictureBox1.Height - this.PictureYOff * 2) * this.AreaHeight + this.AreaYOff;
			UICnfRegion ownerRegion;

			var tp = this.isNearLamp((int)fx, (int)fy, out ownerRegion);
			// Clicks on a lamp are ignored, so only clicks on empty floor area select a region.
			if (tp != null)
			{
				return;
			}

			if (this.SelectedArea is UICnfFloorPlan)
			{
				for (int i = 0; i < this.selFloor.Regions.Count; i++)
				{
					if (this.selFloor.Regions[i].isInsideArea((int)fx, (int)fy))
					{
						rid = i;
						break;
					}
				}
				if (rid >= 0)
				{
					// Region i is reached through button i+1, whose Tag i+1 onSelectRegion turns
					// back into region index i.
					this.onSelectRegion(this.RegionButtons[rid + 1], null);
				}
			}
		}

		/// <summary>
		/// Update the Display contentt Periodically
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (this.selFloor == null)
			{
				return;
			}
			// The timer is stopped during the update and restarted at the end, so ticks do not
			// pile up while a slow redraw runs.
			this.timer1.Enabled = false;

			int[] tmpStstus = new int[this.SelDevices.Count];
			bool noChanges = true;
			// A length mismatch counts as a change, because the selection has changed since
			// SelStatus was filled.
			if (this.SelStatus == null || this.SelStatus.Length != tmpStstus.Length)
			{
				for (int i = 0; i < tmpStstus.Length; i++)
				{
					tmpStstus[i] = this.SelDevices[i].MemberGear.Status.ToAsByte();
				}

				noChanges = false;
			}
			else
			{
				for (int i = 0; i < tmpStstus.Length; i++)
				{
					tmpStstus[i] = this.SelDevices[i].MemberGear.Status.ToAsByte();
					noChanges &= (tmpStstus[i] == this.SelStatus[i]);
				}
			}


			if (!noChanges)
			{
				if (this.SelectedArea is UICnfFloorPlan)
				{
					if (this.lastFnd >= 0)
					{
						this.selectAreaImage(this.selFloor.FloorAreaDimension, this.selFloor.Regions[this.lastFnd].FloorAreaDimensions, this.selFloor.Regions[this.lastFnd].MemberUIs);
					}
					else
					{
						this.selectAreaImage(this.selFloor.FloorAreaDimension, null, null);
					}
				}
				else
				{
					this.renewImage();
				}

				if (this.lumiDetails.Visible)
				{
					if (this.lumiDetails.Tag is UICnfDeviceAccessParameter)
					{
						UICnfDeviceAccessParameter dev = (UICnfDeviceAccessParameter)this.lumiDetails.Tag;
						// The detail text is rebuilt only when the gear was updated after the last
						// shown refresh.
						if (dev.MemberGear.ReservedLastUpdateTime > this.lastDetailShownTime)
						{
							this.lumiDetails.Text = this.getLumiDetailText(dev.OwnerRegion, dev);
							this.lastDetailShownTime = dev.MemberGear.ReservedLastUpdateTime;
						}
					}
				}
				this.SelStatus = tmpStstus;
			}
			else
			{
				//Refresh once per minute
				this.RefreshCounter++;
				// With the 1000 ms interval, the counter passes 60 after 61 unchanged ticks, so
				// the page redraws about once a minute.
				if (this.RefreshCounter > 60)
				{
					this.RefreshCounter = 0;
					if (this.SelectedArea is UICnfFloorPlan)
					{
						if (this.lastFnd >= 0)
						{
							this.selectAreaImage(this.selFloor.FloorAreaDimension, this.selFloor.Regions[this.lastFnd].FloorAreaDimensions, this.selFloor.Regions[this.lastFnd].MemberUIs);
						}
						else
						{
							this.selectAreaImage(this.selFloor.FloorAreaDimension, null, null);
						}
					}
					else
					{
						this.renewImage();
					}

					if (this.lumiDetails.Visible)
					{
						if (this.lumiDetails.Tag is UICnfDeviceAccessParameter)
						{
							UICnfDeviceAccessParameter dev = (UICnfDeviceAccessParameter)this.lumiDetails.Tag;
							if (dev.MemberGear.ReservedLastUpdateTime > this.lastDetailShownTime)
							{
								this.lumiDetails.Text = this.getLumiDetailText(dev.OwnerRegion, dev);
								this.lastDetailShownTime = dev.MemberGear.ReservedLastUpdateTime;
							}
						}
					}
				}
			}
			this.timer1.Enabled = true;
		}

		private void pictureBox1_MouseLeave(object sender, EventArgs e)
		{
			// Drops any region highlight in the floor-plan view and hides the details box.
			if (this.SelectedArea is UICnfFloorPlan)
			{
				this.selectAreaImage(this.selFloor.FloorAreaDimension, null, null);
			}
			this.lumiDetails.Visible = false;
		}

		/// <summary>
		/// Clean Up any Resources Being Used
		/// </summary>
		/// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the timer and other container-owned components before the base control.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.panel2 = new Panel();
			this.panel6 = new Panel();
			this.label15 = new Label();
			this.panel5 = new Panel();
			this.label14 = new Label();
			this.button5 = new Button();
			this.panel4 = new Panel();
			this.button1 = new Button();
			this.label12 = new Label();
			this.panel1 = new Panel();
			this.lumiDetails = new TextBox();
			this.LampText = new Button();
			this.pictureBox1 = new PictureBox();
			this.timer1 = new Timer(this.components);
			this.panel2.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel1.SuspendLayout();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.AllowDrop = true;
			this.panel2.AutoScroll = true;
			this.panel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.Controls.Add(this.panel6);
			this.panel2.Controls.Add(this.panel5);
			this.panel2.Dock = DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 80);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(313, 522);
			this.panel2.TabIndex = 12;
			this.panel2.AutoScrollMargin = new Size(0, 40);
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.label15);
			this.panel6.Dock = DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(0, 103);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(313, 107);
			this.panel6.TabIndex = 18;
			// 
			// label15
			// 
			this.label15.Dock = DockStyle.Top;
			this.label15.Font = new System.Drawing.Font("Segoe UI", 18F);
			this.label15.ForeColor = System.Drawing.Color.White;
			this.label15.Location = new System.Drawing.Point(0, 0);
			this.label15.Margin = new Padding(3, 0, 16, 0);
			this.label15.Name = "label15";
			this.label15.Padding = new Padding(12, 27, 0, 0);
			this.label15.Size = new System.Drawing.Size(313, 70);
			this.label15.TabIndex = 4;
			this.label15.Tag = "P6_T4";
			this.label15.Text = "Devices";
			this.label15.Click += this.label15_Click;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.label14);
			this.panel5.Dock = DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(313, 103);
			this.panel5.TabIndex = 17;
			// 
			// label14
			// 
			this.label14.Dock = DockStyle.Top;
			this.label14.Font = new System.Drawing.Font("Segoe UI", 18F);
			this.label14.ForeColor = System.Drawing.Color.White;
			this.label14.Location = new System.Drawing.Point(0, 0);
			this.label14.Margin = new Padding(3, 0, 16, 0);
			this.label14.Name = "label14";
			this.label14.Padding = new Padding(12, 27, 0, 0);
			this.label14.Size = new System.Drawing.Size(313, 70);
			this.label14.TabIndex = 4;
			this.label14.Tag = "P6_T3";
			this.label14.Text = "Regions";
			this.label14.Click += this.label14_Click;
			// 
			// button5
			// 
			this.button5.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.button5.FlatAppearance.BorderSize = 0;
			this.button5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(103, 109, 114);
			this.button5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(85, 90, 94);
			this.button5.FlatStyle = FlatStyle.Flat;
			this.button5.Font = new System.Drawing.Font("Segoe UI", 18F);
			this.button5.ForeColor = System.Drawing.Color.White;
			this.button5.Location = new System.Drawing.Point(408, 27);
			this.button5.Margin = new Padding(20, 6, 3, 6);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(256, 50);
			this.button5.TabIndex = 17;
			this.button5.Text = "Scenes";
			this.button5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.button5.Visible = false;
			// 
			// panel4
			// 
			this.panel4.AllowDrop = true;
			this.panel4.BackColor = System.Drawing.Color.Transparent;
			this.panel4.Controls.Add(this.button1);
			this.panel4.Controls.Add(this.button5);
			this.panel4.Controls.Add(this.label12);
			this.panel4.Dock = DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(1068, 80);
			this.panel4.TabIndex = 13;
			// 
			// button1
			// 
			this.button1.BackgroundImageLayout = ImageLayout.Center;
			this.button1.Dock = DockStyle.Right;
			this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(103, 109, 114);
			this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(85, 90, 94);
			this.button1.FlatStyle = FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("Segoe UI", 26.25F);
			this.button1.ForeColor = System.Drawing.Color.White;
			this.button1.Location = new System.Drawing.Point(968, 0);
			this.button1.Margin = new Padding(3, 0, 3, 0);
			this.button1.Name = "button1";
			this.button1.Padding = new Padding(10, 16, 10, 10);
			this.button1.Size = new System.Drawing.Size(100, 80);
			this.button1.TabIndex = 91;
			this.button1.Visible = false;
			// 
			// label12
			// 
			this.label12.Dock = DockStyle.Fill;
			this.label12.Font = new System.Drawing.Font("Segoe UI", 26.25F);
			this.label12.ForeColor = System.Drawing.Color.White;
			this.label12.Location = new System.Drawing.Point(0, 0);
			this.label12.Name = "label12";
			this.label12.Padding = new Padding(10, 16, 10, 10);
			this.label12.Size = new System.Drawing.Size(1068, 80);
			this.label12.TabIndex = 2;
			this.label12.Tag = "P6_T1";
			this.label12.Text = "Floors";
			this.label12.Click += this.label12_Click;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lumiDetails);
			this.panel1.Controls.Add(this.LampText);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(313, 80);
			this.panel1.Margin = new Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new Padding(10, 10, 30, 30);
			this.panel1.Size = new System.Drawing.Size(755, 522);
			this.panel1.TabIndex = 14;
			// 
			// lumiDetails
			// 
			this.lumiDetails.BackColor = System.Drawing.Color.FromArgb(67, 71, 74);
			this.lumiDetails.BorderStyle = BorderStyle.FixedSingle;
			this.lumiDetails.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lumiDetails.ForeColor = System.Drawing.Color.White;
			this.lumiDetails.Location = new System.Drawing.Point(158, 90);
			this.lumiDetails.Multiline = true;
			this.lumiDetails.Name = "lumiDetails";
			this.lumiDetails.ReadOnly = true;
			this.lumiDetails.Size = new System.Drawing.Size(360, 280);
			this.lumiDetails.TabIndex = 19;
			this.lumiDetails.Text = "Luminaire 123\r\nat Region... Floor\r\nOutput: 0%\r\nStatus: Health\r\nUsed: 10y, 2d, 5h\r\nInput: 110V, 50Hz, 500W\r\nOutput: 24V, 1.23A, 100W";
			this.lumiDetails.Visible = false;
			// 
			// LampText
			// 
			this.LampText.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.LampText.FlatAppearance.BorderSize = 0;
			this.LampText.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(103, 109, 114);
			this.LampText.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(85, 90, 94);
			this.LampText.FlatStyle = FlatStyle.Flat;
			this.LampText.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LampText.ForeColor = System.Drawing.Color.White;
			this.LampText.Location = new System.Drawing.Point(230, 200);
			this.LampText.Margin = new Padding(20, 6, 3, 6);
			this.LampText.Name = "LampText";
			this.LampText.Size = new System.Drawing.Size(121, 52);
			this.LampText.TabIndex = 18;
			this.LampText.Text = "Scenes";
			this.LampText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.LampText.Visible = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox1.Dock = DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(10, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(715, 482);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseClick += this.pictureBox1_MouseClick;
			this.pictureBox1.MouseLeave += this.pictureBox1_MouseLeave;
			this.pictureBox1.MouseMove += this.pictureBox1_MouseMove;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += this.timer1_Tick;
			// 
			// FloorControlPage
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(67, 71, 74);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel4);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Segoe UI", 24F);
			this.ImeMode = ImeMode.On;
			this.Margin = new Padding(8, 9, 8, 9);
			this.Name = "FloorControlPage";
			this.Size = new System.Drawing.Size(1068, 602);
			this.panel2.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region fields


		private Image arrow;
		/// <summary>
		/// Icon sets indexed by icon type, each holding a single bitmap set in the constructor.
		/// </summary>
		private Bitmap[] LuminaireIconsOff;

		private Bitmap[] LuminaireIconsOn;

		private Bitmap[] LuminaireIconsAlert;

		private MivanorConfiguration cnfFile;

		private UIConfiguration uiFile;

		/// <summary>
		/// The floor currently shown. It is null when the configuration has no floors.
		/// </summary>
		private UICnfFloorPlan selFloor;

		/// <summary>
		/// Holds either the current UICnfFloorPlan or one of its UICnfRegion objects. Hit testing,
		/// scene buttons and redraws branch on its type.
		/// </summary>
		private object SelectedArea;

		/// <summary>
		/// PictureXOff and PictureYOff are the letterbox margins of the zoomed image inside
		/// pictureBox1.
		/// </summary>
		private int PictureXOff;

		private int PictureYOff;

		/// <summary>
		/// AreaXOff, AreaYOff, AreaWidth and AreaHeight are the crop box, in floor coordinates, of
		/// the last rendered area. A zero width or height makes the mouse-move handler return
		/// early.
		/// </summary>
		private int AreaXOff;

		private int AreaYOff;

		private int AreaWidth;

		private int AreaHeight;

		/// <summary>
		/// Counts consecutive unchanged timer ticks.
		/// </summary>
		private int RefreshCounter;

		/// <summary>
		/// The devices of the current selection. SelStatus holds their last status bytes in the
		/// same order.
		/// </summary>
		private List<UICnfDeviceAccessParameter> SelDevices = new List<UICnfDeviceAccessParameter>();

		private int[] SelStatus = new int[0];

		private bool isNew = true;

		/// <summary>
		/// The tmpST fields hold default texts that renewDisplayFace replaces. "#0#" is substituted
		/// with a name or number.
		/// </summary>
		private string tmpST1 = "Floor - #0#";

		private string tmpST2 = "Empty Floor";

		private string tmpST3 = "Region #0#";

		private string tmpST4 = "Scene #0#";

		private string tmpST5 = "Good";

		private string tmpST6 = "Unknown";

		private string tmpST7 = "Luminaire Fault";

		private string tmpST8 = "Unavailable";

		private string tmpST9 = "Off";

		private string tmpST10 = "Used for: ";

		private string tmpST11 = "Input: ";

		private string tmpST12 = "Output: ";

		private string tmpST13 = "Region: ";

		private string tmpST14 = "Lumen: ";

		private string tmpST15 = "Status: ";

		private string tmpST16 = "Record Time: ";

		// Required designer variable.
		private IContainer components;

		private Panel panel2;

		private Panel panel4;

		private Label label12;

		private Panel panel6;

		private Label label15;

		private Panel panel5;

		private Label label14;

		private Button button5;

		private Button button1;

		private Panel panel1;

		private PictureBox pictureBox1;

		private Button LampText;

		private Timer timer1;

		/// <summary>
		/// Half the icon size in pixels, and also the hover hit radius in floor units.
		/// </summary>
		private int DisplySize = 32;

		/// <summary>
		/// These defaults are replaced in the constructor by button5's actual size.
		/// </summary>
		private int btnheight = 50;

		private int btnwidth = 200;

		/// <summary>
		/// Index 0 is the whole-floor button, and index i is region i-1.
		/// </summary>
		private Button[] RegionButtons = new Button[0];

		private Button[] SceneButtons = new Button[0];

		/// <summary>
		/// Compared with ColorUtil.lastUpdatedTime to decide between a full rebuild and a redraw.
		/// </summary>
		private DateTime lastUpdatedTime = DateTime.Now;

		/// <summary>
		/// The region index currently highlighted or selected, or -1 for none or the whole floor.
		/// </summary>
		private int lastFnd = -1;

		private TextBox lumiDetails;

		/// <summary>
		/// Update time of the gear whose details were last refreshed by the timer.
		/// </summary>
		private DateTime lastDetailShownTime = DateTime.MinValue;
		#endregion
	}
}
