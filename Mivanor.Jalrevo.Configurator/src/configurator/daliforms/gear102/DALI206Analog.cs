/*
 * A DALI gear's analog settings are read into a cached model, shown in the controls, and written
 * back from that model. changeWorkingObject must run first, because it binds the gateway, the
 * device and the channel that every read and write goes through; until then loadData, saveData and
 * BackendUpdateRoutine return without doing anything. Download runs loadData, which fills
 * actDevice.DT5Analog from five queries and then redraws through updateDALIText. Each editable
 * control copies its value into the same model and queues BackendUpdateRoutine with a code for
 * that one setting. Upload, once confirmed, runs saveData, which writes all four settings from the
 * model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using mivanor.jalrevo.configurator.util;
using static mivanor.jalrevo.configurator.util.ProcessingMessage;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.gear102
{
   /// <summary>
   /// This panel shows a gear's analog status, faults and features, and writes its output range,
   /// pull-up, dimming curve and physical minimum. Each edit is written at once, and Upload writes
   /// them all together.
   /// </summary>
   public class DALI206Analog : UserControl, LanguagChangable
   {
      /// <summary>
      /// These are default texts by key. changeLanguageTextAtPost replaces them for the display
      /// language.
      /// </summary>
      private Dictionary<string,string> suplTexts = new Dictionary<string,string>()
      {
         { "msgK01", "Are you sure to upload this luminaires' attributes? Select Yes to continue." },
         { "msgK02", "Upload attributes" }
      };

      /// <summary>
      /// Stays null until changeWorkingObject is called, and the null checks on it are what keep
      /// the panel idle before a device is chosen.
      /// </summary>
      private MivanorGateway gateway;
      /// <summary>
      /// Starts as a gear built with a null argument, so actDevice is not null before the first
      /// changeWorkingObject call, which replaces it.
      /// </summary>
      DALI102Gear actDevice = new DALI102Gear(null);
      /// <summary>
      /// The channel that every query and write is sent through; loadData and saveData use it after
      /// checking only gateway, so both must be set together, as changeWorkingObject does.
      /// </summary>
      private DALIChannelControl tpChnl;

      private GroupBox[] groupBoxs;
      private GroupBoxReorder gboxReoder;

      private bool stopHandleEvents;

      /// <summary>
      /// Owns the designer components; it is also handed to GroupBoxReorder and is disposed in
      /// Dispose.
      /// </summary>
      private IContainer components = null;
      private GroupBox gbp2_2;
      private AGCheckBox anaSONLog;
      private AGCheckBox anaSPull;
      private AGCheckBox anaSOut0;
      private GroupBox gbp2_4;
      private AGCheckBox anaPSwt;
      private AGCheckBox anaPLerr;
      private AGCheckBox andNLog;
      private AGCheckBox anaOutLv;
      private AGCheckBox anaRelay;
      private AGCheckBox anaFaultDet;
      private AGCheckBox anaPullUp;
      private AGCheckBox ana01OK;
      private GroupBox gbp2_3;
      private AGCheckBox anaOutError;
      private Button btnUPL;
      private Button btnDWN;
      private Label lbOutV;
      private TextBox textBox1;
      private Label label2;
      private Label lbPhMin;
      private ComboBox anaPMinLv;
      private GroupBox gbp2_1;
      private Panel panel1;
      private Panel panel2;


      /// <summary>
      /// InitializeComponent must run first so that the controls exist before the language pass
      /// renames them and before the level list is filled.
      /// </summary>
      public DALI206Analog()
      {
         InitializeComponent();
         changeLanguageTextAtPost();
         anaPMinLv.Items.Clear();
         // Fills 253 entries for levels 1 to 253, so a level is always stored at index level - 1.
         // For example, level 1 is index 0 and level 253 is index 252.
         for (int i = 1; i < 254; i++)
         {
            anaPMinLv.Items.Add(i.ToString() + " / 254 - " + DALI102Gear.getDimmingPercentageInText(i));
         }
         // The array order sets the order in which the group boxes are passed to the reorderer.
         groupBoxs = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3, gbp2_4 };
         gboxReoder = new GroupBoxReorder(groupBoxs, this.panel1, this.components, anaPMinLv, 2);
      }

      /// <summary>
      /// Binds the panel to a gateway and gear and then redraws from the gear's cached model, so
      /// nothing is read from the bus here. Channels must hold an entry for the device's ChannelID.
      /// </summary>
      public void changeWorkingObject(MivanorGateway daligateway, DALI102Gear acdev)
      {
         this.gateway = daligateway;
         this.actDevice = acdev;
         // The channel comes from the device's ChannelID. It is taken again on every device change
         // so that commands go to that device's channel.
         this.tpChnl = daligateway.Channels[actDevice.ChannelID];
         // Gives the group boxes to the reorderer again for the newly bound device.
         gboxReoder.changeGroupBox(groupBoxs);
         updateDALIText();
      }

      /// <summary>
      /// Copies the cached model into the controls without any bus traffic. It runs after a
      /// download or upload finishes, and also from loadData through Invoke.
      /// </summary>
      public void updateDALIText() 
      {
         // Setting controls here raises CheckedChanged and SelectedIndexChanged. This flag keeps
         // those handlers from queuing writes back to the device, and the finally block clears it
         // even on the early return.
         stopHandleEvents = true;
         try
         {
            if (actDevice == null) return;
            // Converts the stored level to a list index. A level of 0 or above 253 falls outside
            // the list, and the previous selection is left as it was.
            int value = actDevice.DT5Analog.PhysicalMinLevel - 1;
            if (value >= 0 && value < anaPMinLv.Items.Count)
            {
               anaPMinLv.SelectedIndex = value;
            }
            // The output level runs 0-254 for 0-10 V; the box is followed by its "V" label.
            textBox1.Text = (actDevice.DT5Analog.OutputLevel * 10d / 254).ToString("0.0");
            // A null part means it has not been read yet, so its boxes are shown unchecked instead
            // of keeping the previous device's values.
            if (actDevice.DT5Analog.FaultState != null)
            {
               anaOutError.Checked = actDevice.DT5Analog.FaultState.OutputFailure;
            }
            else
            {
               anaOutError.Checked = false;
            }
            if (actDevice.DT5Analog.Features != null)
            {
               ana01OK.Checked = actDevice.DT5Analog.Features.ZeroTenSelectable;
               anaPullUp.Checked = actDevice.DT5Analog.Features.PullUpSelectable;
               anaFaultDet.Checked = actDevice.DT5Analog.Features.OutputFaultDetectable;
               anaRelay.Checked = actDevice.DT5Analog.Features.ContainsRelay;
               anaOutLv.Checked = actDevice.DT5Analog.Features.OutputLevelQueryable;
               andNLog.Checked = actDevice.DT5Analog.Features.NonLogarithmSupported;
               anaPLerr.Checked = actDevice.DT5Analog.Features.PhysicalSelectOnLampFault;
               anaPSwt.Checked = actDevice.DT5Analog.Features.PhysicalSelectOnSwitch;
            }
            else
            {
               ana01OK.Checked = false;
               anaPullUp.Checked = false;
               anaFaultDet.Checked = false;
               anaRelay.Checked = false;
               anaOutLv.Checked = false;
               andNLog.Checked = false;
               anaPLerr.Checked = false;
               anaPSwt.Checked = false;
            }
            if (actDevice.DT5Analog.AnalogStatus != null)
            {
               anaSOut0.Checked = actDevice.DT5Analog.AnalogStatus.ZeroTenOperating;
               anaSPull.Checked = actDevice.DT5Analog.AnalogStatus.PullUpTurnOn;
               anaSONLog.Checked = actDevice.DT5Analog.AnalogStatus.NonLogarithmOperating;
            }
            else
            {
               anaSOut0.Checked = false;
               anaSPull.Checked = false;
               anaSONLog.Checked = false;
            }
         }
         finally
         {
            stopHandleEvents = false;
         }
      }
      /// <summary>
      /// Download: startProcessWaitForm runs loadData, with updateDALIText passed as the follow-up
      /// handler and actDevice as the object being worked on.
      /// </summary>
      private void button3_Click(object sender, EventArgs e)
      {
         DaemonBackAccessManager.startProcessWaitForm(new ProcessHandler(loadData), new DaemonBackAccessManager.SimpleHandler(updateDALIText), actDevice);

      }
      /// <summary>
      /// The queries run in order: converter status, failure status, features, output level and
      /// physical minimum. Each result overwrites its part of the model, and the casts keep the low
      /// 16 bits of the returned ints. If gateway is null, nothing is read and the controls are not
      /// refreshed.
      /// </summary>
      public void loadData(ProcessingMessage pm) 
      {
         if (gateway == null) return;

         actDevice.DT5Analog.AnalogStatus = tpChnl.CtrlAnalog.getConverterStatus(actDevice.ShortAddress);
         actDevice.DT5Analog.FaultState = tpChnl.CtrlAnalog.getFailureStatus(actDevice.ShortAddress);
         actDevice.DT5Analog.Features = tpChnl.CtrlAnalog.getConverterFeatures(actDevice.ShortAddress);
         actDevice.DT5Analog.OutputLevel = (ushort)tpChnl.CtrlAnalog.getOutputLevel(actDevice.ShortAddress);
         actDevice.DT5Analog.PhysicalMinLevel = (ushort)tpChnl.CtrlGear.getDevicePhysicalMinimumLevel(actDevice.ShortAddress);

         // Invoke runs the refresh on the thread that owns the controls, because this method fills
         // the model rather than touching controls directly.
         this.Invoke(new SimpleHandler(updateDALIText));
      }

      /// <summary>
      /// Upload: after the Yes, saveData runs through the same wait-form path as a download, and
      /// updateDALIText is passed as the follow-up handler.
      /// </summary>
      private void button4_Click(object sender, EventArgs e)
      {
         // Writing changes the luminaire, so it goes ahead only after the user confirms with Yes.
         if (MessageBox.Show(suplTexts["msgK01"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;

         DaemonBackAccessManager.startProcessWaitForm(new ProcessHandler(saveData), new DaemonBackAccessManager.SimpleHandler(updateDALIText), actDevice);
      }
      /// <summary>
      /// This writes the cached model, not the controls. The checkbox handlers have already copied
      /// user changes into AnalogStatus and PhysicalMinLevel.
      /// </summary>
      public void saveData(ProcessingMessage pm)
      {
         if (gateway == null) return;

         // Sends 1 for a non-logarithmic curve and 0 for logarithmic.
         tpChnl.CtrlAnalog.setDimmingCurve(actDevice.ShortAddress, actDevice.DT5Analog.AnalogStatus.NonLogarithmOperating ? 1 : 0);
         // The checked 0-10V box means ZeroTenOperating is true and the range is set to 0-10V;
         // unchecked falls back to 1-10V.
         if (actDevice.DT5Analog.AnalogStatus.ZeroTenOperating)
         {
            tpChnl.CtrlAnalog.setOutputRange0_10V(actDevice.ShortAddress);
         }
         else
         {
            tpChnl.CtrlAnalog.setOutputRange1_10V(actDevice.ShortAddress);
         }
         // Pull-up is written on every upload, both to turn it on and to turn it off, so the
         // device always ends up matching the model.
         if (actDevice.DT5Analog.AnalogStatus.PullUpTurnOn)
         {
            tpChnl.CtrlAnalog.setTurnOnPullUp(actDevice.ShortAddress);
         }
         else
         {
            tpChnl.CtrlAnalog.setTurnOffPullUp(actDevice.ShortAddress);
         }
         // This value comes from the combo box handler or the last download; for example, list
         // index 99 sends level 100.
         tpChnl.CtrlAnalog.setPhysicalMinLevel(actDevice.ShortAddress, actDevice.DT5Analog.PhysicalMinLevel);

      }

      /// <summary>
      /// The guard against stopHandleEvents keeps programmatic selection in updateDALIText from
      /// writing the value straight back to the gear.
      /// </summary>
      private void anaPMinLv_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents) return;

         if (sender == null) return;
         // This is the inverse of the list mapping. For example, index 99 is stored as level 100.
         actDevice.DT5Analog.PhysicalMinLevel = (ushort)(anaPMinLv.SelectedIndex + 1);
         // The 1 is the code that makes BackendUpdateRoutine write the physical minimum level. The
         // codes 2, 3 and 4 in the handlers below must stay in step with its switch.
         DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 1, 0, 0);
      }

      /// <summary>
      /// Code 2 tells BackendUpdateRoutine to write the output range. The model is updated on the
      /// line before queuing because the routine reads its value from actDevice.
      /// </summary>
      private void anaSOut0_CheckedChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents) return;

         if (sender == null) return;
         actDevice.DT5Analog.AnalogStatus.ZeroTenOperating = anaSOut0.Checked;
         DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 2, 0, 0);
      }

      /// <summary>
      /// Code 3 selects the pull-up write, which turns pull-up on or off depending on the Checked
      /// value just stored.
      /// </summary>
      private void anaSPull_CheckedChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents) return;

         if (sender == null) return;
         actDevice.DT5Analog.AnalogStatus.PullUpTurnOn = anaSPull.Checked;
         DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 3, 0, 0);
      }

      /// <summary>
      /// Code 4 selects the dimming curve write: checked sends the non-logarithmic curve constant,
      /// unchecked the logarithmic one.
      /// </summary>
      private void anaSONLog_CheckedChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents) return;

         if (sender == null) return;
         actDevice.DT5Analog.AnalogStatus.NonLogarithmOperating = anaSONLog.Checked;
         DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 4, 0, 0);
      }

      /// <summary>
      /// p2 selects the single setting to write: 1 is the minimum level, 2 the output range, 3 the
      /// pull-up and 4 the dimming curve. Any other value writes nothing. Values are read from
      /// actDevice, so the handler must update the model before queuing.
      /// </summary>
      public void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
      {
         // A queued write that arrives before a device, gateway and channel are all bound is
         // dropped here instead of throwing.
         if (actDevice == null) return;
         if (gateway == null) return;
         if (tpChnl == null) return;
         int shaddr = actDevice.ShortAddress.Address;
         // Each call writes exactly one setting, so ticking one box sends only that command and
         // not the whole set that saveData sends.
         switch (p2)
         {
            case 1:
               tpChnl.CtrlAnalog.setPhysicalMinLevel(actDevice.ShortAddress, actDevice.DT5Analog.PhysicalMinLevel);
               break;
            case 2:
               if (actDevice.DT5Analog.AnalogStatus.ZeroTenOperating)
               {
                  tpChnl.CtrlAnalog.setOutputRange0_10V(actDevice.ShortAddress);
               }
               else
               {
                  tpChnl.CtrlAnalog.setOutputRange1_10V(actDevice.ShortAddress);
               }
               break;
            case 3:
               if (actDevice.DT5Analog.AnalogStatus.PullUpTurnOn)
               {
                  tpChnl.CtrlAnalog.setTurnOnPullUp(actDevice.ShortAddress);
               }
               else
               {
                  tpChnl.CtrlAnalog.setTurnOffPullUp(actDevice.ShortAddress);
               }
               break;
            case 4:
               if (actDevice.DT5Analog.AnalogStatus.NonLogarithmOperating)
               {
                  tpChnl.CtrlAnalog.setDimmingCurve(actDevice.ShortAddress, DALI206AnalogGearCtrl.DIMMING_CURVE_NONE_LOGARITHMIC);
               }
               else
               {
                  tpChnl.CtrlAnalog.setDimmingCurve(actDevice.ShortAddress, DALI206AnalogGearCtrl.DIMMING_CURVE_LOGARITHMIC);
               }
               break;
         }
      }

      /// <summary>
      /// The first pass renames this control's child texts under the key "DALI206Analog". The
      /// second pass rewrites the suplTexts values, so the Upload confirmation dialog shows
      /// translated text.
      /// </summary>
      public void changeLanguageTextAtPost()
      {
         ToolDisplayLanguage.roundDisplayTextByName(this, "DALI206Analog");
         ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI206Analog");
      }

      /// <summary>
      /// Designer components are released only on an explicit dispose, not when the finalizer runs.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Only four controls are editable: anaSOut0, anaSPull, anaSONLog and anaPMinLv. They are
      /// tinted LightCyan, and they alone have change handlers, so they are the only controls that
      /// can queue writes. The fault and feature boxes are ReadOnly and have no handlers, so they
      /// only display what loadData read. Download is wired to button3_Click and Upload to
      /// button4_Click, both in the bottom-docked panel2.
      /// </summary>
      private void InitializeComponent()
      {
         this.gbp2_2 = new GroupBox();
         this.anaSONLog = new AGCheckBox();
         this.anaSPull = new AGCheckBox();
         this.anaSOut0 = new AGCheckBox();
         this.gbp2_4 = new GroupBox();
         this.anaPSwt = new AGCheckBox();
         this.anaPLerr = new AGCheckBox();
         this.andNLog = new AGCheckBox();
         this.anaOutLv = new AGCheckBox();
         this.anaRelay = new AGCheckBox();
         this.anaFaultDet = new AGCheckBox();
         this.anaPullUp = new AGCheckBox();
         this.ana01OK = new AGCheckBox();
         this.gbp2_3 = new GroupBox();
         this.anaOutError = new AGCheckBox();
         this.btnUPL = new Button();
         this.btnDWN = new Button();
         this.lbOutV = new Label();
         this.textBox1 = new TextBox();
         this.label2 = new Label();
         this.lbPhMin = new Label();
         this.anaPMinLv = new ComboBox();
         this.gbp2_1 = new GroupBox();
         this.panel1 = new Panel();
         this.panel2 = new Panel();
         this.gbp2_2.SuspendLayout();
         this.gbp2_4.SuspendLayout();
         this.gbp2_3.SuspendLayout();
         this.gbp2_1.SuspendLayout();
         this.panel1.SuspendLayout();
         this.panel2.SuspendLayout();
         this.SuspendLayout();
         // 
         // gbp2_2
         // 
         this.gbp2_2.Controls.Add(this.anaSONLog);
         this.gbp2_2.Controls.Add(this.anaSPull);
         this.gbp2_2.Controls.Add(this.anaSOut0);
         this.gbp2_2.Location = new Point(8, 107);
         this.gbp2_2.Name = "gbp2_2";
         this.gbp2_2.Size = new Size(484, 93);
         this.gbp2_2.TabIndex = 2;
         this.gbp2_2.TabStop = false;
         this.gbp2_2.Text = "Operating Mode";
         // 
         // anaSONLog
         // 
         this.anaSONLog.EditableColor = Color.LightCyan;
         this.anaSONLog.LeftAlight = true;
         this.anaSONLog.Location = new Point(245, 58);
         this.anaSONLog.Name = "anaSONLog";
         this.anaSONLog.ReadOnly = false;
         this.anaSONLog.Size = new Size(230, 20);
         this.anaSONLog.TabIndex = 3;
         this.anaSONLog.Text = "Output Non-Logarithm Level";
         this.anaSONLog.TickColor = SystemColors.ControlText;
         this.anaSONLog.UseVisualStyleBackColor = false;
         this.anaSONLog.CheckedChanged += new EventHandler(this.anaSONLog_CheckedChanged);
         // 
         // anaSPull
         // 
         this.anaSPull.EditableColor = Color.LightCyan;
         this.anaSPull.LeftAlight = true;
         this.anaSPull.Location = new Point(10, 58);
         this.anaSPull.Name = "anaSPull";
         this.anaSPull.ReadOnly = false;
         this.anaSPull.Size = new Size(230, 20);
         this.anaSPull.TabIndex = 2;
         this.anaSPull.Text = "Pull-Up Enabled";
         this.anaSPull.TickColor = SystemColors.ControlText;
         this.anaSPull.UseVisualStyleBackColor = true;
         this.anaSPull.CheckedChanged += new EventHandler(this.anaSPull_CheckedChanged);
         // 
         // anaSOut0
         // 
         this.anaSOut0.EditableColor = Color.LightCyan;
         this.anaSOut0.LeftAlight = true;
         this.anaSOut0.Location = new Point(10, 28);
         this.anaSOut0.Name = "anaSOut0";
         this.anaSOut0.ReadOnly = false;
         this.anaSOut0.Size = new Size(465, 20);
         this.anaSOut0.TabIndex = 1;
         this.anaSOut0.Text = "Output 0-10V(checked)/1-10V(unchecked)";
         this.anaSOut0.TickColor = SystemColors.ControlText;
         this.anaSOut0.UseVisualStyleBackColor = true;
         this.anaSOut0.CheckedChanged += new EventHandler(this.anaSOut0_CheckedChanged);
         // 
         // gbp2_4
         // 
         this.gbp2_4.Controls.Add(this.anaPSwt);
         this.gbp2_4.Controls.Add(this.anaPLerr);
         this.gbp2_4.Controls.Add(this.andNLog);
         this.gbp2_4.Controls.Add(this.anaOutLv);
         this.gbp2_4.Controls.Add(this.anaRelay);
         this.gbp2_4.Controls.Add(this.anaFaultDet);
         this.gbp2_4.Controls.Add(this.anaPullUp);
         this.gbp2_4.Controls.Add(this.ana01OK);
         this.gbp2_4.Location = new Point(8, 273);
         this.gbp2_4.Name = "gbp2_4";
         this.gbp2_4.Size = new Size(484, 158);
         this.gbp2_4.TabIndex = 4;
         this.gbp2_4.TabStop = false;
         this.gbp2_4.Text = "Support Feature";
         // 
         // anaPSwt
         // 
         this.anaPSwt.EditableColor = SystemColors.Info;
         this.anaPSwt.LeftAlight = true;
         this.anaPSwt.Location = new Point(246, 118);
         this.anaPSwt.Name = "anaPSwt";
         this.anaPSwt.ReadOnly = true;
         this.anaPSwt.Size = new Size(230, 20);
         this.anaPSwt.TabIndex = 7;
         this.anaPSwt.Text = "Physical Select on Switch";
         this.anaPSwt.TickColor = SystemColors.ControlText;
         this.anaPSwt.UseVisualStyleBackColor = true;
         // 
         // anaPLerr
         // 
         this.anaPLerr.EditableColor = SystemColors.Info;
         this.anaPLerr.LeftAlight = true;
         this.anaPLerr.Location = new Point(10, 118);
         this.anaPLerr.Name = "anaPLerr";
         this.anaPLerr.ReadOnly = true;
         this.anaPLerr.Size = new Size(230, 20);
         this.anaPLerr.TabIndex = 6;
         this.anaPLerr.Text = "Physical Select On Lamp Error";
         this.anaPLerr.TickColor = SystemColors.ControlText;
         this.anaPLerr.UseVisualStyleBackColor = true;
         // 
         // andNLog
         // 
         this.andNLog.EditableColor = SystemColors.Info;
         this.andNLog.LeftAlight = true;
         this.andNLog.Location = new Point(246, 88);
         this.andNLog.Name = "andNLog";
         this.andNLog.ReadOnly = true;
         this.andNLog.Size = new Size(230, 20);
         this.andNLog.TabIndex = 5;
         this.andNLog.Text = "Non-Logarithm Supported";
         this.andNLog.TickColor = SystemColors.ControlText;
         this.andNLog.UseVisualStyleBackColor = true;
         // 
         // anaOutLv
         // 
         this.anaOutLv.EditableColor = SystemColors.Info;
         this.anaOutLv.LeftAlight = true;
         this.anaOutLv.Location = new Point(10, 88);
         this.anaOutLv.Name = "anaOutLv";
         this.anaOutLv.ReadOnly = true;
         this.anaOutLv.Size = new Size(230, 20);
         this.anaOutLv.TabIndex = 4;
         this.anaOutLv.Text = "Output Level Detectable";
         this.anaOutLv.TickColor = SystemColors.ControlText;
         this.anaOutLv.UseVisualStyleBackColor = true;
         // 
         // anaRelay
         // 
         this.anaRelay.EditableColor = SystemColors.Info;
         this.anaRelay.LeftAlight = true;
         this.anaRelay.Location = new Point(246, 58);
         this.anaRelay.Name = "anaRelay";
         this.anaRelay.ReadOnly = true;
         this.anaRelay.Size = new Size(230, 20);
         this.anaRelay.TabIndex = 3;
         this.anaRelay.Text = "Contains Relay(s)";
         this.anaRelay.TickColor = SystemColors.ControlText;
         this.anaRelay.UseVisualStyleBackColor = true;
         // 
         // anaFaultDet
         // 
         this.anaFaultDet.EditableColor = SystemColors.Info;
         this.anaFaultDet.LeftAlight = true;
         this.anaFaultDet.Location = new Point(10, 58);
         this.anaFaultDet.Name = "anaFaultDet";
         this.anaFaultDet.ReadOnly = true;
         this.anaFaultDet.Size = new Size(230, 20);
         this.anaFaultDet.TabIndex = 2;
         this.anaFaultDet.Text = "Output Fault Detectable";
         this.anaFaultDet.TickColor = SystemColors.ControlText;
         this.anaFaultDet.UseVisualStyleBackColor = true;
         // 
         // anaPullUp
         // 
         this.anaPullUp.EditableColor = SystemColors.Info;
         this.anaPullUp.LeftAlight = true;
         this.anaPullUp.Location = new Point(246, 28);
         this.anaPullUp.Name = "anaPullUp";
         this.anaPullUp.ReadOnly = true;
         this.anaPullUp.Size = new Size(230, 20);
         this.anaPullUp.TabIndex = 1;
         this.anaPullUp.Text = "Pull-Up Selectable";
         this.anaPullUp.TickColor = SystemColors.ControlText;
         this.anaPullUp.UseVisualStyleBackColor = true;
         // 
         // ana01OK
         // 
         this.ana01OK.EditableColor = SystemColors.Info;
         this.ana01OK.LeftAlight = true;
         this.ana01OK.Location = new Point(10, 28);
         this.ana01OK.Name = "ana01OK";
         this.ana01OK.ReadOnly = true;
         this.ana01OK.Size = new Size(230, 20);
         this.ana01OK.TabIndex = 0;
         this.ana01OK.Text = "0-10/1-10 Selectable";
         this.ana01OK.TickColor = SystemColors.ControlText;
         this.ana01OK.UseVisualStyleBackColor = true;
         // 
         // gbp2_3
         // 
         this.gbp2_3.Controls.Add(this.anaOutError);
         this.gbp2_3.Location = new Point(8, 206);
         this.gbp2_3.Name = "gbp2_3";
         this.gbp2_3.Size = new Size(484, 61);
         this.gbp2_3.TabIndex = 3;
         this.gbp2_3.TabStop = false;
         this.gbp2_3.Text = "Analog Error Status";
         // 
         // anaOutError
         // 
         this.anaOutError.EditableColor = SystemColors.Info;
         this.anaOutError.LeftAlight = true;
         this.anaOutError.Location = new Point(10, 28);
         this.anaOutError.Name = "anaOutError";
         this.anaOutError.ReadOnly = true;
         this.anaOutError.Size = new Size(313, 20);
         this.anaOutError.TabIndex = 0;
         this.anaOutError.Text = "Output Failure";
         this.anaOutError.TickColor = SystemColors.ControlText;
         this.anaOutError.UseVisualStyleBackColor = true;
         // 
         // btnUPL
         // 
         this.btnUPL.FlatStyle = FlatStyle.Flat;
         this.btnUPL.Location = new Point(126, 6);
         this.btnUPL.Name = "btnUPL";
         this.btnUPL.Size = new Size(110, 32);
         this.btnUPL.TabIndex = 4;
         this.btnUPL.Text = "Upload";
         this.btnUPL.UseVisualStyleBackColor = true;
         this.btnUPL.Click += new EventHandler(this.button4_Click);
         // 
         // btnDWN
         // 
         this.btnDWN.FlatStyle = FlatStyle.Flat;
         this.btnDWN.Location = new Point(10, 6);
         this.btnDWN.Name = "btnDWN";
         this.btnDWN.Size = new Size(110, 32);
         this.btnDWN.TabIndex = 3;
         this.btnDWN.Text = "Download";
         this.btnDWN.UseVisualStyleBackColor = true;
         this.btnDWN.Click += new EventHandler(this.button3_Click);
         // 
         // lbOutV
         // 
         this.lbOutV.Location = new Point(10, 58);
         this.lbOutV.Name = "lbOutV";
         this.lbOutV.Size = new Size(130, 16);
         this.lbOutV.TabIndex = 32;
         this.lbOutV.Text = "Output Voltage:";
         this.lbOutV.TextAlign = ContentAlignment.MiddleRight;
         // 
         // textBox1
         // 
         this.textBox1.BackColor = SystemColors.Window;
         this.textBox1.BorderStyle = BorderStyle.FixedSingle;
         this.textBox1.Location = new Point(146, 56);
         this.textBox1.Name = "textBox1";
         this.textBox1.ReadOnly = true;
         this.textBox1.Size = new Size(108, 23);
         this.textBox1.TabIndex = 2;
         // 
         // label2
         // 
         this.label2.Location = new Point(258, 58);
         this.label2.Name = "label2";
         this.label2.Size = new Size(35, 22);
         this.label2.TabIndex = 34;
         this.label2.Text = "V";
         this.label2.TextAlign = ContentAlignment.MiddleLeft;
         // 
         // lbPhMin
         // 
         this.lbPhMin.Location = new Point(10, 28);
         this.lbPhMin.Name = "lbPhMin";
         this.lbPhMin.Size = new Size(130, 16);
         this.lbPhMin.TabIndex = 35;
         this.lbPhMin.Text = "Physical Min:";
         this.lbPhMin.TextAlign = ContentAlignment.MiddleRight;
         // 
         // anaPMinLv
         // 
         this.anaPMinLv.BackColor = Color.LightCyan;
         this.anaPMinLv.DropDownStyle = ComboBoxStyle.DropDownList;
         this.anaPMinLv.FlatStyle = FlatStyle.Popup;
         this.anaPMinLv.FormattingEnabled = true;
         this.anaPMinLv.Location = new Point(146, 26);
         this.anaPMinLv.Name = "anaPMinLv";
         this.anaPMinLv.Size = new Size(108, 24);
         this.anaPMinLv.TabIndex = 1;
         this.anaPMinLv.SelectedIndexChanged += new EventHandler(this.anaPMinLv_SelectedIndexChanged);
         // 
         // gbp2_1
         // 
         this.gbp2_1.Controls.Add(this.lbPhMin);
         this.gbp2_1.Controls.Add(this.lbOutV);
         this.gbp2_1.Controls.Add(this.textBox1);
         this.gbp2_1.Controls.Add(this.anaPMinLv);
         this.gbp2_1.Controls.Add(this.label2);
         this.gbp2_1.Location = new Point(8, 10);
         this.gbp2_1.Name = "gbp2_1";
         this.gbp2_1.Size = new Size(484, 91);
         this.gbp2_1.TabIndex = 1;
         this.gbp2_1.TabStop = false;
         this.gbp2_1.Text = "Parameters";
         // 
         // panel1
         // 
         this.panel1.AutoScroll = true;
         this.panel1.Controls.Add(this.gbp2_1);
         this.panel1.Controls.Add(this.gbp2_2);
         this.panel1.Controls.Add(this.gbp2_3);
         this.panel1.Controls.Add(this.gbp2_4);
         this.panel1.Dock = DockStyle.Fill;
         this.panel1.Location = new Point(0, 0);
         this.panel1.Name = "panel1";
         this.panel1.Size = new Size(558, 474);
         this.panel1.TabIndex = 1;
         // 
         // panel2
         // 
         this.panel2.Controls.Add(this.btnDWN);
         this.panel2.Controls.Add(this.btnUPL);
         this.panel2.Dock = DockStyle.Bottom;
         this.panel2.Location = new Point(0, 474);
         this.panel2.Name = "panel2";
         this.panel2.Size = new Size(558, 44);
         this.panel2.TabIndex = 2;
         // 
         // DALI206Analog
         // 
         this.AutoScaleDimensions = new SizeF(96F, 96F);
         this.AutoScaleMode = AutoScaleMode.Dpi;
         this.BackColor = SystemColors.Window;
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.panel2);
         this.Font = new Font("Microsoft JhengHei", 9F);
         this.Name = "DALI206Analog";
         this.Size = new Size(558, 518);
         this.gbp2_2.ResumeLayout(false);
         this.gbp2_4.ResumeLayout(false);
         this.gbp2_3.ResumeLayout(false);
         this.gbp2_1.ResumeLayout(false);
         this.gbp2_1.PerformLayout();
         this.panel1.ResumeLayout(false);
         this.panel2.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      /// <summary>
      /// A parameterless void delegate that matches updateDALIText, so loadData can pass it to
      /// Invoke.
      /// </summary>
      public delegate void SimpleHandler();
   }//cls
}//ns
