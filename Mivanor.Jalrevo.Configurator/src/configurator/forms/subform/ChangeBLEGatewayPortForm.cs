/*
 * Lets the user move an existing gateway's BLE connection to another scanned device. The
 * constructor closes the passed gateway and starts a scanner. A one-second timer then merges scan
 * results into foundBLEs and mirrors them into the combo box. Choosing a device runs
 * checkBLEDevice under the wait form, which opens a temporary gateway, reads its device
 * information and lists it as a single tree node. Checking that node and pressing Connect runs
 * connectBLE, which points the passed gateway at the device and brings it online. Cancel or
 * closing the form stops the scanner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.implement.ble;

namespace mivanor.jalrevo.configurator.forms.subform
{

    /// <summary>
    /// Scans BLE devices, checks the chosen one by reading its device information, and moves
    /// passedGateway's BLE access onto it.
    /// </summary>
    public class ChangeBLEGatewayPortForm : Form, LanguagChangable
    {

        /// <summary>
        /// Passed with the same set name as the controls to ToolDisplayLanguage in
        /// changeLanguageTextAtPost.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>() {
            { "msgK01", "The Connection is invalid. Please, select a different port." },
            { "msgK02", "Unable to connect" }
        };

        /// <summary>
        /// Kept unique by DeviceID across timer ticks. The combo box items mirror it index for
        /// index.
        /// </summary>
        private List<BLEDevices> foundBLEs ;
        /// <summary>
        /// Null when startup threw, or after Cancel or closing stopped it. The tick and Rescan both
        /// test for null before using it.
        /// </summary>
        private WinBLEScanner bleScan;

        /// <summary>
        /// Stays null with the parameterless constructor, and then Connect does nothing.
        /// </summary>
        public MivanorGateway passedGateway = null;

        /// <summary>
        /// Holds the temporary gateways from checkBLEDevice. Each is closed before the list is
        /// replaced.
        /// </summary>
        public List<MivanorGateway> FoundGateways = new List<MivanorGateway>();

        private System.ComponentModel.IContainer components = null;
        private ComboBox opIBLE;
        private Button btnCON;
        private Label lbPSNEWSP;
        private Button btnCAN;
        private Button btnRescan;
        private Timer bleTimer;
        private GroupBox ogGLST;
        private AGTreeView opCGWT;

        /// <summary>
        /// With no gateway passed, the form can scan and check devices but cannot apply one.
        /// </summary>
        public ChangeBLEGatewayPortForm()
        {
            InitializeComponent();
            changeLanguageTextAtPost();

            try
            {
                foundBLEs = new List<BLEDevices>();
                bleScan = new WinBLEScanner();
                bleScan.startScanner();


            } catch (Exception )  {
                // With a null scanner, the first timer tick disables the timer and the device list
                // stays empty.
                bleScan = null;
            }
        }

        /// <summary>
        /// Set by Connect from checkedBLE. connectBLE reads its DeviceID and DeviceName.
        /// </summary>
        public BLEDevices SelectedBLE = null;
        /// <summary>
        /// Set only when a check succeeds, so it keeps the last device that produced a listed
        /// gateway.
        /// </summary>
        private BLEDevices checkedBLE = null;
        public ChangeBLEGatewayPortForm( MivanorGateway gwt)
        {
            InitializeComponent();
            changeLanguageTextAtPost();
            this.passedGateway = gwt;

            // The gateway's connection is closed before scanning starts. Only connectBLE calls
            // setOnline on it again.
            passedGateway.closeConnection();


            try
            {
                foundBLEs = new List<BLEDevices>();
                bleScan = new WinBLEScanner();
                bleScan.startScanner();

            }
            catch (Exception)
            {
                bleScan = null;
            }
        }

        /// <summary>
        /// Connect button handler.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SelectedBLE = null;

            // Acts only when there is a passed gateway and a checked node. The device used is
            // the one whose check produced the listed gateway.
            for (int i=0; i< opCGWT.Nodes.Count; i++)
            {
                if (passedGateway == null)
                {
                    break;
                }

                if ( opCGWT.Nodes[i].Checked)
                {
                    SelectedBLE = checkedBLE;

                    DaemonBackAccessManager.startProcessWaitForm(connectBLE, null, null, null, null );
                    break;
                }
            }
        }

        /// <summary>
        /// Runs under the wait form, so Close is marshalled with Invoke. Gateways whose access
        /// layer is not LORBETOR4BLEAccessImp are left unchanged.
        /// </summary>
        private void connectBLE(ProcessingMessage pm)
        {
            if (passedGateway.AccessLayer is LORBETOR4BLEAccessImp)
            {

                // The order is offline, retarget the access layer, store the new ID and name, then
                // online, so the gateway reconnects to the new device.
                passedGateway.setOffline();
                ((LORBETOR4BLEAccessImp)passedGateway.AccessLayer).changeBLEDeviceName( SelectedBLE.DeviceID );

                passedGateway.Configurations[APIMivanorGateway.CONFIGURATOR_CONNECTION] = SelectedBLE.DeviceID;
                passedGateway.Configurations[APIMivanorGateway.CONFIGURATOR_BLENAME     ] = SelectedBLE.DeviceName;

                passedGateway.setOnline();
            }

            // The form closes even when the access layer did not match and nothing was changed.
            this.Invoke(new Action(() => Close()));
        }

        /// <summary>
        /// Cancel stops the scanner here and also in OnFormClosed. Setting it to null makes the
        /// second stop a no-op.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (bleScan != null)
            {
                bleScan.stopScanner();
                bleScan = null;
            }

            Close();
        }

        /// <summary>
        /// Covers closing through connectBLE or the title bar, which do not go through Cancel.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (bleScan != null)
            {
                bleScan.stopScanner();
                bleScan = null;
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Both constructors call this after InitializeComponent, once the controls exist.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "GATEWAYChangeSerialPort");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "GATEWAYChangeSerialPort");
        }

        /// <summary>
        /// Rescan handler. Clearing foundBLEs lets the next tick trim the combo box. For example,
        /// with 3 listed and 1 found afterwards, item 0 is replaced and items 1 and 2 are removed.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (foundBLEs != null)
            {
                foundBLEs.Clear();
            }

            if (bleScan != null)
            {
                bleScan.startScanner();
            }
        }

        /// <summary>
        /// Runs every 1000 ms from form creation. Once disabled here it stays off, because nothing
        /// re-enables it.
        /// </summary>
        private void bleTimer_Tick(object sender, EventArgs e)
        {
            if (bleScan == null || foundBLEs == null)
            {
                bleTimer.Enabled = false;

                return;
            }

            
            // Merges by DeviceID. A device already listed keeps its first object, so the list only
            // grows until Rescan clears it.
            BLEDevices[] bles = bleScan.getFoundDevices();

            for (int i = 0; i < bles.Length; i++)
            {
                bool add = false;
                for(int j= 0; j < foundBLEs.Count; j++)
                {
                    if (bles[i].DeviceID == foundBLEs[j].DeviceID)
                    {
                        add = true;
                        break;
                    }
                }

                if (!add)
                {
                    foundBLEs.Add(bles[i]);
                }
            }

            // Combo items follow foundBLEs by position: they are replaced, then appended, then
            // trimmed. Trimming happens only after Rescan has shrunk the list.
            for(int i= 0; i < opIBLE.Items.Count; i++)
            {
                if (i >= foundBLEs.Count)
                {
                    break;
                }

                // This compares references. Since foundBLEs keeps each first object, items differ
                // only after Rescan has rebuilt the list.
                if (opIBLE.Items[i] != foundBLEs[i])
                {
                    opIBLE.Items[i] = foundBLEs[i];
                }
            }

            for (int i = opIBLE.Items.Count; i < foundBLEs.Count; i++)
            {
                opIBLE.Items.Add(foundBLEs[i]);
            }

            while (opIBLE.Items.Count > foundBLEs.Count)
            {
                opIBLE.Items.RemoveAt(opIBLE.Items.Count - 1);
            }


        }

        private void opIBLE_SelectedIndexChanged(object sender, EventArgs e)
        {

            object value = opIBLE.SelectedItem;

            // The selection is null when the combo box has been emptied or trimmed.
            if (value == null || !(value is BLEDevices))
            {
                return;
            }

            // Nodes are cleared now so a stale gateway cannot be checked while the check runs
            // under the wait form.
            opCGWT.Nodes.Clear();
            // The device is passed as Parameter1 and cast back in checkBLEDevice.
            DaemonBackAccessManager.startProcessWaitForm(checkBLEDevice, null, value, null, null);

        }

        /// <summary>
        /// UI changes are made only inside Invoke. If no connection is created, it returns early:
        /// the nodes stay cleared and FoundGateways keeps its earlier entries.
        /// </summary>
        private void checkBLEDevice (ProcessingMessage pm)
        {
            BLEDevices sel = (BLEDevices)pm.Parameter1;

            // Temporary connection with empty strings. It is closed whether or not the device
            // information reads, and a failed read leaves no entry.
            MivanorGateway gt = MivanorGatewayManager.createGatewayConnectionByBLE(sel, "", "");

            if (gt == null)
            {
                return;
            }
               
            // Brings the access layer online directly, not through the gateway's setOnline.
            gt.AccessLayer.setOnline();

            // The node label further down is taken from gt.Cache.DeviceInformation after this
            // read.
            if (!gt.SmartEngineV4.readDeviceOpenInformation(gt.Cache.DeviceInformation))
            {
                gt.closeConnection();
                gt = null;

            } else
            {
                gt.closeConnection();
            }

            this.Invoke(new Action(() => {

                // Previous gateways are closed and replaced, so FoundGateways holds at most one
                // entry and the node index matches the list index.
                if (FoundGateways != null)
                {
                    for (int i = 0; i < FoundGateways.Count; i++)
                    {
                        if (FoundGateways[i] != null)
                        {
                            FoundGateways[i].closeConnection();
                        }
                    }
                }

                opCGWT.Nodes.Clear();
                FoundGateways.Clear(); 
                if ( gt != null )
                {
                    FoundGateways.Add(gt);
                    checkedBLE = sel;
                    opCGWT.Nodes.Add( gt.Cache.DeviceInformation.DeviceName    );
                }
            }));
        }

        /// <summary>
        /// Acts only when the selected node is already checked. Merely selecting an unchecked node
        /// does nothing.
        /// </summary>
        private void opCGWT_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!e.Node.Checked)
            {
                return;
            }

            // Only a checked node within FoundGateways counts. Unchecking all the others keeps at
            // most one node checked.
            int selIndex = e.Node.Index;
            // Rejects nodes without a matching FoundGateways entry.
            if (selIndex >= FoundGateways.Count || selIndex < 0)
            {
                return;
            }


            for (int i = 0; i < opCGWT.Nodes.Count; i++)
            {
                if (i != selIndex)
                {
                    opCGWT.Nodes[i].Checked = false;
                }
            }



        }

        /// <summary>
        /// components owns bleTimer, so disposing it also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Connect, Cancel and Rescan to button1, button2 and button3, and hooks the combo
        /// and tree events. bleTimer starts enabled at a 1000 ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.opIBLE = new ComboBox();
            this.btnCON = new Button();
            this.lbPSNEWSP = new Label();
            this.btnCAN = new Button();
            this.btnRescan = new Button();
            this.bleTimer = new Timer(this.components);
            this.ogGLST = new GroupBox();
            this.opCGWT = new AGTreeView();
            this.ogGLST.SuspendLayout();
            this.SuspendLayout();
            // 
            // opIBLE
            // 
            this.opIBLE.BackColor = Color.LightCyan;
            this.opIBLE.FlatStyle = FlatStyle.Flat;
            this.opIBLE.FormattingEnabled = true;
            this.opIBLE.Location = new Point(37, 48);
            this.opIBLE.Name = "opIBLE";
            this.opIBLE.Size = new Size(337, 24);
            this.opIBLE.TabIndex = 3;
            this.opIBLE.SelectedIndexChanged += new EventHandler(this.opIBLE_SelectedIndexChanged);
            // 
            // btnCON
            // 
            this.btnCON.FlatStyle = FlatStyle.Flat;
            this.btnCON.Location = new Point(380, 206);
            this.btnCON.Name = "btnCON";
            this.btnCON.Size = new Size(120, 35);
            this.btnCON.TabIndex = 41;
            this.btnCON.Text = "Connect";
            this.btnCON.UseVisualStyleBackColor = true;
            this.btnCON.Click += new EventHandler(this.button1_Click);
            // 
            // lbPSNEWSP
            // 
            this.lbPSNEWSP.Location = new Point(22, 20);
            this.lbPSNEWSP.Name = "lbPSNEWSP";
            this.lbPSNEWSP.Size = new Size(321, 16);
            this.lbPSNEWSP.TabIndex = 5;
            this.lbPSNEWSP.Text = "Please, select a new BLE Device.";
            // 
            // btnCAN
            // 
            this.btnCAN.FlatStyle = FlatStyle.Flat;
            this.btnCAN.Location = new Point(37, 206);
            this.btnCAN.Name = "btnCAN";
            this.btnCAN.Size = new Size(120, 35);
            this.btnCAN.TabIndex = 40;
            this.btnCAN.Text = "Cancel";
            this.btnCAN.UseVisualStyleBackColor = true;
            this.btnCAN.Click += new EventHandler(this.button2_Click);
            // 
            // btnRescan
            // 
            this.btnRescan.FlatStyle = FlatStyle.Flat;
            this.btnRescan.Location = new Point(380, 45);
            this.btnRescan.Name = "btnRescan";
            this.btnRescan.Size = new Size(120, 28);
            this.btnRescan.TabIndex = 20;
            this.btnRescan.Text = "Rescan";
            this.btnRescan.UseVisualStyleBackColor = true;
            this.btnRescan.Click += new EventHandler(this.button3_Click);
            // 
            // bleTimer
            // 
            this.bleTimer.Enabled = true;
            this.bleTimer.Interval = 1000;
            this.bleTimer.Tick += new EventHandler(this.bleTimer_Tick);
            // 
            // ogGLST
            // 
            this.ogGLST.Controls.Add(this.opCGWT);
            this.ogGLST.Location = new Point(37, 78);
            this.ogGLST.Name = "ogGLST";
            this.ogGLST.Size = new Size(463, 118);
            this.ogGLST.TabIndex = 21;
            this.ogGLST.TabStop = false;
            this.ogGLST.Text = "Gateway List";
            // 
            // opCGWT
            // 
            this.opCGWT.BackColor = Color.LightCyan;
            this.opCGWT.BorderStyle = BorderStyle.FixedSingle;
            this.opCGWT.CheckBoxList = new bool[] { true };
            this.opCGWT.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.opCGWT.FullRowSelect = true;
            this.opCGWT.HideSelection = false;
            this.opCGWT.ItemHeight = 28;
            this.opCGWT.Location = new Point(9, 24);
            this.opCGWT.Name = "opCGWT";
            this.opCGWT.ReadOnly = false;
            this.opCGWT.RingColor = Color.Red;
            this.opCGWT.Size = new Size(444, 84);
            this.opCGWT.TabIndex = 16;
            this.opCGWT.AfterSelect += new TreeViewEventHandler(this.opCGWT_AfterSelect);
            // 
            // ChangeBLEGatewayPortForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(532, 255);
            this.Controls.Add(this.ogGLST);
            this.Controls.Add(this.btnRescan);
            this.Controls.Add(this.btnCAN);
            this.Controls.Add(this.lbPSNEWSP);
            this.Controls.Add(this.opIBLE);
            this.Controls.Add(this.btnCON);
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ChangeBLEGatewayPortForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change Connection";
            this.ogGLST.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
