/*
 * Edits one occupancy input instance of a DALI input device through its cached memory bank and its
 * cached timer values. changeEngagedDevice binds the panel to an instance, grows the cache and
 * rebuilds the lists, and updateInstData then fills every field from that cache. Each field
 * handler writes its bytes into the cache and queues BackendUpdateRoutine through
 * DaemonBackAccessManager, which sends one byte or one timer to the device when it runs. The
 * stopHandleEvents flag mutes the handlers whenever code rather than the user sets a field. The
 * unlocked flag decides whether a queued bank write first sends 0x55 to byte 2. Download reloads
 * the bank and timers, Upload writes all cached ranges in one pass, and the motion log view
 * decodes bank 3 against a threshold derived from the sensitivity.
 */
#pragma warning disable CS0168, CS0219

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.api;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst {

    /// <summary>
    /// Holds the state of one bound instance. Until changeEngagedDevice has run, actDevice is null
    /// and the handlers that check it return without doing anything.
    /// </summary>
    public class AG2CtrlInst_Occupancy_MD1 : UserControl, ControlInstanceFullUploader, LanguagChangable {

	/// <summary>
	/// Set by changeEngagedDevice. It supplies the channel list used for the lookup and the bank
	/// loader used by loadData.
	/// </summary>
	private MivanorGateway gateway;
        /// <summary>
        /// Device that owns the engaged instance. All cached banks and instance values are read and
        /// written through it.
        /// </summary>
        private DALI103Inputs actDevice = null;
        /// <summary>
        /// Channel looked up from actDevice.ChannelID. Its CtrlInstance and CtrlInput carry the
        /// direct reads and writes in loadData, the upload, checkLumens and the log reader.
        /// BackendUpdateRoutine uses the device's OwnerChannel instead.
        /// </summary>
        private DALIChannelControl tpChnl = null;
	/// <summary>
	/// Index into actDevice.Instances and offset of the instance's bank from INP_CTRL_BANK.
	/// Handlers check it against Instances.Count before they index anything.
	/// </summary>
	private int InstNo;
        /// <summary>
        /// Byte offset in bank 3 of the motion log: four bytes of trigger mask, then a two-byte
        /// reading. The bank therefore needs more than 10 bytes.
        /// </summary>
        private static int STATIC_LOGS_OFFSET=4;
        /// <summary>
        /// Instance N lives in bank N + INP_CTRL_BANK, so instance 0 uses bank 4. Bank 3 holds the
        /// motion logs read below.
        /// </summary>
        public static int INP_CTRL_BANK = 4;
        /// <summary>
        /// Every handler refuses to touch a bank shorter than this. changeEngagedDevice pads with
        /// zeros up to it, so offsets up to 59 stay in range.
        /// </summary>
        public static int ExpectBankSize = 80;

	/// <summary>
	/// Arranges the group boxes inside panel1. changeEngagedDevice swaps its box list to show or
	/// hide the motion box.
	/// </summary>
	private GroupBoxReorder reorder;
	/// <summary>
	/// Box list given to reorder when the motion sensing box is shown.
	/// </summary>
	private GroupBox[] ydetList;
	/// <summary>
	/// Box list given to reorder when the motion sensing box is hidden.
	/// </summary>
	private GroupBox[] ndetList;

        /// <summary>
        /// suplTexts is passed to the language call before any list reads it, so the item texts
        /// built below use whatever that call left in the dictionary.
        /// </summary>
        public AG2CtrlInst_Occupancy_MD1()
	{
	    InitializeComponent();
            changeLanguageTextAtPost();

            // Muted while the lists are filled, so building the control writes nothing to the
            // device.
            stopHandleEvents = true;
	    // Used when displaySPara is true; it includes gbp2_2, the motion sensing box.
	    ydetList = new GroupBox[] {
			        this.gbp2_1
				, this.gbp2_3
				, this.gbp2_4
				, this.gbp2_5
				, this.gbp2_2
			        };
	    // Same as ydetList without gbp2_2.
	    ndetList = new GroupBox[] {
			        this.gbp2_1
				, this.gbp2_3
				, this.gbp2_4
				, this.gbp2_5
			        };

	    // Starts with an empty box list; changeEngagedDevice passes the real one on each bind.
	    reorder = new GroupBoxReorder(new GroupBox[]{}, this.panel1, this.components, this.InstAG3Byte, 0);

	    // The items set in InitializeComponent do not follow the index encoding of bytes 28 and
	    // 29, so they are dropped before the lists are refilled.
	    IUDeviceNo.Items.Clear();
	    IUInst.Items.Clear();

	    // Item order is part of the memory encoding. IUInst gets instances 0-31 here and groups at
	    // 32-63; IUDeviceNo gets devices 0-63 and then groups at 64-95.
	    for(int i=0; i<32; i++)
            {
		IUInst.Items.Add(suplTexts["msgK02"] + i.ToString());
	    }
	    for(int i=0; i<64; i++)
	    {
		IUDeviceNo.Items.Add(suplTexts["msgK03"] + i.ToString());
	    }
	    // Group entries are added to both lists in one pass. IUDeviceNo item 64+g and IUInst item
	    // 32+g both stand for group g, so IUDeviceNo item 70 is group 6.
	    for(int i=0; i<32; i++)
	    {
		IUDeviceNo.Items.Add(suplTexts["msgK01"] + i.ToString());
		IUInst.Items.Add(suplTexts["msgK01"] + i.ToString());
	    }

	    // Must run before any field is set from the cache, because parseCMDIndex and the raw level
	    // values index into the 281 items this builds.
	    set2ByteCMDList();

            {
		// updateInstData rebuilds the same three arrays in the same order, so index i names the
		// same slot in both places.
		ComboBox[] cmds = new ComboBox[] {	InstAG2byte1
						, InstAG2byte2 };
		CheckBox[] vacantEnable = new CheckBox[] {
						  doEnable1
						, doEnable2
						};
		CheckBox[] occupyDisable = new CheckBox[] {
						  doDisable1
						, doDisable2
						};

		// Handlers use the Tag as the bit and byte index of the slot, with 0 the vacant row and 1
		// the occupy row. The CheckBox handlers unbox it as int, so it must stay an int.
		for(int i=0; i<2; i++) {
		    vacantEnable[i].Tag = i;
		    occupyDisable[i].Tag = i;
		    cmds[i].Tag = i; 
		}
	    }

            // From here on, code that sets fields must raise stopHandleEvents again, or each
            // change is queued as a device write.
            stopHandleEvents = false; 
	}

	/// <summary>
	/// Removes the data-change listener when the object is collected. This covers a panel that
	/// never received a null parent.
	/// </summary>
	~AG2CtrlInst_Occupancy_MD1() {
	    NotifierManager.removeListener(DataChangeEventHandler, 0);
	}

	/// <summary>
	/// While true, each change handler returns at once, so fields set by code queue nothing.
	/// </summary>
	private bool stopHandleEvents;
	/// <summary>
	/// Set when a timer edit is queued. Leave checks it together with unlocked to decide whether to
	/// notify other listeners.
	/// </summary>
	private bool dataupdated;
	/// <summary>
	/// False until the first bank write of a session is queued. Handlers pass it as p3 and then set
	/// it, so only that first queued write carries the 0x55 to byte 2.
	/// </summary>
	private bool unlocked;

	/// <summary>
	/// Binds the panel to one instance and reloads it. InstNo is capped at 200, and the bank list
	/// and bank are grown so later offsets exist. Field changes are muted until the lists are
	/// rebuilt.
	/// </summary>
	public void changeEngagedDevice(MivanorGateway cnf, DALI103InputInstance acdev, bool displaySPara = false)
	{
	    stopHandleEvents = true;
	    gateway = cnf;
	    // The instance object carries its owner device and its sequence number, and the sequence
	    // number becomes InstNo.
	    actDevice = acdev.OwnerDevice;
	    InstNo = acdev.InstanceSequence;
	    tpChnl = gateway.Channels[actDevice.ChannelID];
	    // A new binding starts a fresh session: the next bank write sends 0x55 again, and Leave
	    // has nothing to report yet.
	    unlocked = false;
	    dataupdated = false;

	    // A sequence of 250 is bound as 200, which uses bank 204.
	    if( InstNo > 200 ) InstNo = 200;

	    // Bank 4+InstNo must exist before any indexing, so empty banks are appended as needed.
	    while( actDevice.Banks.Count <= ( InstNo + INP_CTRL_BANK ) ){
		// Appended banks start empty. Only bank 4+InstNo is padded below; the banks before it are
		// left as created.
		actDevice.Banks.Add(new DALI10xMemoryBank() );
	    }

            // Zero padding keeps bytes up to 79 addressable in the cache.
            while( actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count<ExpectBankSize )
                actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Add((byte)0);

	    // displaySPara picks whether the motion sensing box is laid out.
	    if(displaySPara) reorder.changeGroupBox(ydetList);
	    else reorder.changeGroupBox(ndetList);

	    // Items 0-2 are the broadcast targets, 3-18 groups 0-15 and 19-82 devices 0-63. The byte
	    // 48 encoding relies on this order.
	    if( actDevice.ChannelID < gateway.Channels.Length )
	    {
		// Rebuilt on each bind because the device entries carry names from the current channel's
		// gear cache.
		InstAG2ByteTarget.Items.Clear();
		InstAG2ByteTarget.Items.Add(suplTexts["msgK05"]);
		InstAG2ByteTarget.Items.Add(suplTexts["msgK06"]);
		InstAG2ByteTarget.Items.Add(suplTexts["msgK07"]);
		for(int i=0; i<16; i++)
                {
		    InstAG2ByteTarget.Items.Add(suplTexts["msgK01"] + i.ToString());
		}
		for(int i=0; i<64; i++){
		    // With a channel present, each device item shows its gear name. The cast requires
		    // tpChnl to be an APIDALIChannelControl.
		    if( tpChnl != null )
		    InstAG2ByteTarget.Items.Add(suplTexts["msgK03"] + i.ToString()+" - "+((APIDALIChannelControl)tpChnl).Cache.Gears[i].DisplayName);
		    else 
		    InstAG2ByteTarget.Items.Add(suplTexts["msgK03"] + i.ToString());
		}
	    }

            // The log boxes are cleared; displayTriggerLogs then refills them or writes ERROR.
            ignoretbx01.Text = "";
            tbx02.Text = "";
	    
	    stopHandleEvents = false;

	    // Handlers are unmuted before this call, and updateInstData mutes them again itself while
	    // it sets the fields.
	    updateInstData();

            // Shows whatever bank 3 already holds in the cache. Nothing is read from the device
            // here.
            displayTriggerLogs();

        }

	/// <summary>
	/// Refreshes every field from the cached bank and instance values. Events are muted so that
	/// setting the fields does not queue writes back.
	/// </summary>
	public void updateInstData()
	{
	    // When unbound, or when the bank is shorter than ExpectBankSize, it returns and the fields
	    // keep their previous values.
	    if( actDevice == null ) return;
	    if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	    {
		return;
	    }

	    if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

            stopHandleEvents = true;
	    // Bits 1 and 2 of byte 3 drive the two checkboxes, so a value of 0x06 checks both.
	    InstAG2Byte.Checked = (actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[3] & 0x02) != 0 ? true 
		:false;
	    InstAG3Byte.Checked = (actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[3] & 0x04) != 0 ? true 
		:false;

	    //--1--> timers <//
	    deadTimer.Text = (actDevice.Instances[InstNo].OccupancyDeadTimer*50).ToString();
	    // The dead timer is stored in 50 ms steps and shown in ms, so 3 shows as 150. The report
	    // timer is shown unscaled, and the hold timer is stored in 10 s steps with 0 shown as 1.
	    reportTimer.Text = actDevice.Instances[InstNo].OccupancyReportTimer.ToString();
	    if( actDevice.Instances[InstNo].OccupancyHoldTimer <= 0 ) holdtimer.Text = "1";
	    else holdtimer.Text = (actDevice.Instances[InstNo].OccupancyHoldTimer*10).ToString();

	    //--2--> lumen info <//
	    int lm = actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[41];
            // Bytes 41-42 hold the lux threshold high byte first, so 0x01, 0x2C gives 300.
            lm = lm << 8;
            lm |= (actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[42] & 0xff);
            lmPower.Text = (lm).ToString();

            //--3--> target input unit <//
	    if( (actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[28] & 0x80) != 0 )
	    {
		// When bit 7 of byte 28 is set, bits 1-5 hold a group listed from index 64; otherwise bits
		// 1-6 hold a device number. 0x86 gives group 3 at index 67, and 0x14 gives device 10.
		IUDeviceNo.SelectedIndex = ((actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[28] >> 1 & 0x1f) + 64);
	    } else
            {
		IUDeviceNo.SelectedIndex = (actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[28] >> 1 & 0x3f);
	    }
	    // The top three bits of byte 29 pick the kind. 000 is an instance number, 100 an instance
	    // group shown from index 32, and 110 an index from 64. Any other pattern clears the
	    // selection.
	    if( (actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[29] & 0xE0) == 0x00 )
	    {
		IUInst.SelectedIndex = (actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[29] & 0x1f);
	    } else if( (actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[29] & 0xE0) == 0x80 )
	    {
		IUInst.SelectedIndex = (actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[29] & 0x1f) + 32;
	    } else if( (actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[29] & 0xE0) == 0xC0 )
	    {
		int idx = (actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[29] & 0x1f) + 32+32;
		IUInst.SelectedIndex = idx < IUInst.Items.Count ? idx : -1;
	    } else {
		IUInst.SelectedIndex = -1;
	    }

            //--4--> set target unit <//
	    if(actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[48] == 0xff ) {
		    InstAG2ByteTarget.SelectedIndex = 2;
	    } else if(actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[48] == 0xfe ) {
		    InstAG2ByteTarget.SelectedIndex = 0;
	    } else if(actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[48] == 0xfc ) {
		    InstAG2ByteTarget.SelectedIndex = 1;
	    } else if((actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[48] & 0xe0) == 0x80 )
	    {
			    InstAG2ByteTarget.SelectedIndex = 3+((actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[48] >> 1) & 0x0f);
	    } else if((actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[48] & 0x80) == 0 )
	    {
			    InstAG2ByteTarget.SelectedIndex = 3+16+((actDevice.Banks[ INP_CTRL_BANK + InstNo].Memory[48] >> 1) & 0x3f);
	    } else {
		    InstAG2ByteTarget.SelectedIndex = -1;
	    }

            //--5--> controlling values <//
	    {
		ComboBox[] cmds = new ComboBox[] {	InstAG2byte1
						, InstAG2byte2 };
		CheckBox[] vacantEnable = new CheckBox[] {
						  doEnable1
						, doEnable2
						};
		CheckBox[] occupyDisable = new CheckBox[] {
						  doDisable1
						, doDisable2
						};
		for(int i=0; i<2; i++) {
		    // Bit i of byte 49 says how byte 50+i is read. A clear bit means a raw level used
		    // directly as item 0-255; a set bit means a command code translated by parseCMDIndex.
		    if( (actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[49] & ( 1 << i ) ) == 0 )
			cmds[i].SelectedIndex = (int)actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[50+i];
		    else cmds[i].SelectedIndex = parseCMDIndex(actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[50+i]);
		    // Bytes 58 and 59 hold one flag bit per slot: bit 0 for the vacant row and bit 1 for
		    // the occupy row.
		    vacantEnable[i].Checked = ( actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[58] & ( 1 << i ) ) != 0;
		    occupyDisable[i].Checked = ( actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[59] & ( 1 << i ) ) != 0;
	        }
	    }

            {
                // The trackbar throws on values outside 0-100, so those are shown as 0.
                if (actDevice.Instances[0].OccupancySensitivity <= 100 && actDevice.Instances[0].OccupancySensitivity >= 0)
                {
                    // Sensitivity is read from instance 0, not from InstNo, which matches
                    // ssnPIRSen_Scroll and getPIRTriggerThreshold.
                    this.ssnPIRSen.Value = (int)actDevice.Instances[0].OccupancySensitivity;
                } else this.ssnPIRSen.Value = 0;
                this.label5.Text = ssnPIRSen.Value.ToString() + "%";
            }

	    stopHandleEvents = false;
	}

	/// <summary>
	/// Maps a command code from byte 50+i to its item in the command list. Items 256-263 are the
	/// named commands, 264-279 are scenes 0-15 (code 0x13 gives item 267) and 280 is NONE (code
	/// 0xFE). Unknown codes give -1, which clears the selection.
	/// </summary>
	public int parseCMDIndex(int cinx) {
		if(cinx==0x05) return 256;
		if(cinx==0x00) return 257;
		if(cinx==0x01) return 258;
		if(cinx==0x02) return 259;
		if(cinx==0x03) return 260;
		if(cinx==0x04) return 261;
		if(cinx==0x08) return 262;
		if(cinx==0x07) return 263;
		if(cinx==0xfe) return 280;
		// Only the low nibble is kept as the scene number, so 0x1F gives 15 + 8 + 256 = 279.
		if(cinx>=0x10 && cinx<=0x1f)
		    return (cinx & 0x0F) + 8 + 256;
	    // Codes outside the table, such as 0x06 or 0xFF, fall through to here.
	    return -1;
	}

	/// <summary>
	/// Builds the 281 items both command lists share, replacing the designer items. These are 0-254
	/// direct levels, 255 the 0xFF level, 256-263 the named commands, 264-279 scenes and 280 NONE.
	/// parseCMDIndex and the selection handler depend on this order.
	/// </summary>
	private void set2ByteCMDList() {
            ComboBox[] cmds = new ComboBox[] {	InstAG2byte1
		                      , InstAG2byte2 };

	    string msg;
	    // The templates are read once, before the loops. In tpl1, %0% becomes the percentage text
	    // and %1% the level, so level 127 shows its percentage followed by 127/254.
	    string tpl1 = suplTexts["msgK08"];
	    string tpl2 = suplTexts["msgK18"];
	    for(int j=0; j<cmds.Length; j++) { 
		cmds[j].Items.Clear();
		// Levels 0-254 fill items 0-254, and the 0xFF entry becomes item 255. Each level item's
		// index therefore equals the raw byte written to byte 50+i.
		for(int i=0; i<255; i++)
		{
		    string name = DALI102Gear.getDimmingPercentageInText(i);
		    msg = tpl1.Replace("%0%",name).Replace("%1%",i.ToString());
		    cmds[j].Items.Add(msg);
		}
		cmds[j].Items.Add(suplTexts["msgK09"]);
		cmds[j].Items.Add(suplTexts["msgK10"]);
		cmds[j].Items.Add(suplTexts["msgK11"]);
		cmds[j].Items.Add(suplTexts["msgK12"]);
		cmds[j].Items.Add(suplTexts["msgK13"]);
		cmds[j].Items.Add(suplTexts["msgK14"]);
		cmds[j].Items.Add(suplTexts["msgK15"]);
		cmds[j].Items.Add(suplTexts["msgK16"]);
		cmds[j].Items.Add(suplTexts["msgK17"]);
		// The scene items follow the nine fixed entries at items 255-263, so scene s is item 264+s
		// and NONE ends the list at 280.
		for(int i=0; i<16; i++)
		{
		    msg = tpl2 + i.ToString();
		    cmds[j].Items.Add(msg);
		}
		msg = suplTexts["msgK27"];
		cmds[j].Items.Add(msg);
            }
	}

	/// <summary>
	/// Default English texts keyed by message id. changeLanguageTextAtPost hands the dictionary to
	/// the language tool under the ADVOccupancy set, and the lists, dialogs and upload prompt read
	/// their texts from it.
	/// </summary>
	private Dictionary<String, String> suplTexts = new Dictionary<string, string>() { { "msgK01", "Group #" } 
													   , { "msgK02", "Instance #" }
													   , { "msgK03", "Device #" }
													   , { "msgK04", "Luminaire #" }
													   , { "msgK05", "To All" }
													   , { "msgK06", "To Unaddressed" }
													   , { "msgK07", "To Event" }
													   , { "msgK08", "Level: %0% (%1%/254)" }
													   , { "msgK09", "0xff, immediately apply" }
													   , { "msgK10", "Turn On" }
													   , { "msgK11", "Turn Off" }
													   , { "msgK12", "Dim Up" }
													   , { "msgK13", "Dim Down" }
													   , { "msgK14", "Step Up" }
													   , { "msgK15", "Step Down" }
													   , { "msgK16", "Power Step Up" }
													   , { "msgK17", "Power Step Down" }
													   , { "msgK18", "Goto Scene #" }
													   , { "msgK27", "NONE" } 
													   , { "msgK28", "Are you sure to upload this controller's all advance parameters? Select Yes to continue." } 
													   , { "msgK29", "Upload advance parameters" } 
													   };

	/// <summary>
	/// Sets bit 1 of byte 3 in the cache from the checkbox and queues a single-byte write of byte
	/// 3.
	/// </summary>
	private void InstAG2Byte_CheckedChanged(object sender, EventArgs e)
        {
             if(stopHandleEvents) return;
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	     // Clearing bit 1 first keeps the other flags in byte 3 intact; 0x3003 then writes byte 3.
	     actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[3] &= 0xFd;
	     actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[3] |= 
		(byte)(InstAG2Byte.Checked ? 0x02 : 0x00);
	     // The arguments are the routine, the device and p2 to p4. Here p2 is 0x3003 for byte 3,
	     // p3 reports whether 0x55 was already sent this session, and p4 is the instance.
	     DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3003, unlocked ? 1 : 0, InstNo);
	     unlocked = true;
	}

	/// <summary>
	/// Sets bit 2 of byte 3 from the checkbox and queues byte 3, the same item 0x3003 the bit 1
	/// handler uses, because both flags share that byte.
	/// </summary>
	private void InstAG3Byte_CheckedChanged(object sender, EventArgs e)
        {
             if(stopHandleEvents) return;
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	     // Clearing bit 2 first keeps the other flags in byte 3 intact.
	     actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[3] &= 0xFB;
	     actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[3] |= 
		(byte)(InstAG3Byte.Checked ? 0x04 : 0x00);
	     DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3003, unlocked ? 1 : 0, InstNo);
             unlocked = true;
	}

	private void InstAG2ByteTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
             if(stopHandleEvents) return;
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	     // When this runs as the list's handler, the sender is the list itself and its index is
	     // used.
	     int sel = InstAG2ByteTarget.SelectedIndex; 
	     if( sender is ComboBox) {
		sel = ((ComboBox)sender).SelectedIndex;
	     }

	     // Inverse of the decoding in updateInstData. Item 8 (group 5) writes 0x8A and item 29
	     // (device 10) writes 0x14, and any item past the device entries falls back to 0xFE.
	     if( sel == 0 ) {
		    actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[48] = 0xfe;
	     } else if( sel == 1 ) {
		    actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[48] = 0xfc;
	     } else if( sel == 2 ) {
		    actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[48] = 0xff;
	     } else if( sel < 19 ) {
		    actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[48] = 
			    (byte)(0x80 + ((sel-3) * 2));
	     } else if( sel < (19+64) ) {
		    actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[48] = 
			    (byte)(((sel-3-16) * 2));
	     } else {
		    actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[48] = 0xfe;
	     }

	     // Only byte 48 is queued, as item 0x3030.
	     DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3030, unlocked ? 1 : 0, InstNo);
             unlocked = true;
	}

	/// <summary>
	/// Shared by both command lists. The Tag set in the constructor, 0 or 1, picks bit tagnu of
	/// byte 49 and the byte at 50+tagnu.
	/// </summary>
	private void InstAG2byte1_SelectedIndexChanged(object sender, EventArgs e)
        {
             if(stopHandleEvents) return;
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

		int sel = ((ComboBox)sender).SelectedIndex; 
		object tagid = ((ComboBox)sender).Tag;
		int tagnu = 0;
		// The Tag is a boxed int, so ToString and TryParse recover it. A null Tag leaves tagnu at
		// 0, the vacant slot.
		if(tagid!=null) int.TryParse(tagid.ToString(),out tagnu);

		// Items below 256 are levels, stored as they are with the slot's bit in byte 49 cleared.
		// Higher items become command codes with the bit set, and an item outside the known ranges
		// stores 0xFF.
		if(sel < 256) {
			// For example, item 200 on slot 1 clears bit 1 of byte 49 and stores 200 in byte 51.
			actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[49] &= (byte)(~(1 << tagnu));
		} else {
			// Inverse of parseCMDIndex: item 267 becomes 0x10 + 3 = 0x13, and item 280 becomes
			// 0xFE.
			if(sel==256) sel = 0x05;
			else if(sel==257) sel = 0x00;
			else if(sel==258) sel = 0x01;
			else if(sel==259) sel = 0x02;
			else if(sel==260) sel = 0x03;
			else if(sel==261) sel = 0x04;
			else if(sel==262) sel = 0x08;
			else if(sel==263) sel = 0x07;
			else if(sel==280) sel = 0xfe;
			else if(sel>=264 && sel<=279)
			    sel = 0x10 + (sel - 8 - 256);
			else sel = 0xff;
			actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[49] |= (byte)((1 << tagnu));
		}
		// Both byte 49 and the slot's own byte are queued: 0x3031, then 0x3032 or 0x3033.
		actDevice.Banks[INP_CTRL_BANK+ InstNo].Memory[50+tagnu] = (byte)sel;
	     // Byte 49 is queued before the slot byte. unlocked is already true for the second call,
	     // so only the first call can carry the 0x55.
	     DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3031, unlocked ? 1 : 0, InstNo);
             unlocked = true;
	     DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000|(50+tagnu), unlocked ? 1 : 0, InstNo);
             unlocked = true;
	}

	/// <summary>
	/// Clears unlocked so the next bank write sends 0x55 again. It then reloads the bank and timers
	/// in a wait form and refreshes the fields afterwards.
	/// </summary>
	private void button8_Click(object sender, EventArgs e)
        {
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	    unlocked = false;
	    // The cache is reloaded in the wait form before updateInstData runs, so the fields show
	    // the values just read.
	    DaemonBackAccessManager.startProcessWaitForm(loadData, updateInstData, actDevice
							       , null, null);
	}

	/// <summary>
	/// DataIsValid stays false if the bank read fails or is cancelled, and in that case the timer
	/// values are not read either.
	/// </summary>
	public void loadData(ProcessingMessage pm)
        {
	     // Unlike the handlers, this only needs the bank to exist in the list, not to reach
	     // ExpectBankSize.
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) )
		return;

	    actDevice.Banks[INP_CTRL_BANK+InstNo].DataIsValid = false;
	    DALIAddress taddr = actDevice.ShortAddress;
	    // The cancel flag is passed by ref, so the loader works on the wait form's own flag.
	    if(! gateway.DALIQuicks.loadDALI103Banks(tpChnl, actDevice, INP_CTRL_BANK+InstNo, ref pm.Cancel.Value))
		return;
	    actDevice.Banks[INP_CTRL_BANK+InstNo].DataIsValid = true;

	    // Each timer is read from the device and narrowed to ushort in the cache; updateInstData
	    // scales the values for display.
	    actDevice.Instances[InstNo].OccupancyDeadTimer = (ushort)tpChnl.CtrlInstance.getOccupancyDeadTimer(taddr, InstNo);
	    actDevice.Instances[InstNo].OccupancyReportTimer = (ushort)tpChnl.CtrlInstance.getOccupancyReportTimer(taddr, InstNo);
	    actDevice.Instances[InstNo].OccupancyHoldTimer = (ushort)tpChnl.CtrlInstance.getOccupancyHoldTimer(taddr, InstNo);
	    // Sensitivity is stored on InstNo here, while the slider and the threshold read instance
	    // 0.
	    actDevice.Instances[InstNo].OccupancySensitivity = (ushort)tpChnl.CtrlInstance.getOccupancySensitive(taddr, InstNo);
	}

	/// <summary>
	/// Asks for confirmation, then writes all cached parameters through saveData in a progress
	/// dialog.
	/// </summary>
	private void button5_Click(object sender, EventArgs e)
        {
	    if( MessageBox.Show(suplTexts["msgK28"]
		    , suplTexts["msgK29"]
		    , MessageBoxButtons.YesNo) != DialogResult.Yes )
		return;

	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) )
		return;

	    // Upload marks the bank valid even if no Download filled it, so whatever the cache holds
	    // is sent.
	    if( !actDevice.Banks[INP_CTRL_BANK+InstNo].DataIsValid ) {
		actDevice.Banks[INP_CTRL_BANK+InstNo].DataIsValid = true;
	    }

	    // saveData runs inside the dialog and passes alsoDALI2 as true, so the timers are written
	    // along with the bank bytes.
	    ProcessingMessage pm = new ProcessingMessage(saveData);
	    pm.ShowDialog();
	}

	/// <summary>
	/// Uploads the bound instance, including its timers, and returns early if no device is bound.
	/// </summary>
	public void saveData(ProcessingMessage pm)
        {
            if( actDevice == null ) return;
            doUploadInstanceAdvance(actDevice, InstNo, true, pm);
	}

        /// <summary>
        /// Writes the instance's timers and sensitivity, then the bank byte ranges 3, 5, 11-14,
        /// 19-29, 41-42, 48-51 and 58-59 from the cached bank. Cancel is checked between steps, so
        /// a cancelled upload can leave the device partly written.
        /// </summary>
        public void doUploadInstanceAdvance( DALI103Inputs dev, int inst, bool alsoDALI2, ProcessingMessage pm)
        {
	     // The guards test actDevice and InstNo while the data comes from dev and inst; saveData
	     // passes the same pair for both.
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	    if(pm.Cancel.Value) return;
	    DALIAddress taddr = actDevice.ShortAddress;
	    // ToArray copies, so edits made during the upload do not change what this upload sends.
	    byte[] bank = dev.Banks[INP_CTRL_BANK+inst].Memory.ToArray();

	    // When alsoDALI2 is false the four instance values are skipped and only bank bytes are
	    // written.
	    if(alsoDALI2) {
		tpChnl.CtrlInstance.setOccupanyDeadTimer(taddr, inst, dev.Instances[inst].OccupancyDeadTimer);
		if(pm.Cancel.Value) return;
		tpChnl.CtrlInstance.setOccupanyHoldTimer(taddr, inst, dev.Instances[inst].OccupancyHoldTimer);
		if(pm.Cancel.Value) return;
		tpChnl.CtrlInstance.setOccupanyReportTimer(taddr, inst, dev.Instances[inst].OccupancyReportTimer);
		if(pm.Cancel.Value) return;
		tpChnl.CtrlInstance.setOccupanySensitive(taddr, inst, dev.Instances[inst].OccupancySensitivity);
		if(pm.Cancel.Value) return;
	    }

	    if(pm.Cancel.Value) return;
        // As with queued writes, 0x55 goes to byte 2 before any other bank byte.
        tpChnl.CtrlInput.writeBankMemory(taddr, ((byte)(INP_CTRL_BANK+inst)), 2, 0x55);
	    // Bytes 3 and 5 are written one at a time, with no cancel check between them.
	    tpChnl.CtrlInput.writeBankMemory(taddr, ((byte)(INP_CTRL_BANK+inst)), 3, (int)(bank[3]));

	    tpChnl.CtrlInput.writeBankMemory(taddr, ((byte)(INP_CTRL_BANK+inst)), 5, (int)(bank[5]));

	    {
		// Bytes 11-14 go in one four-byte write.
		byte[] tmp = new byte[4];
		Array.Copy(bank, 11, tmp, 0, tmp.Length);
		if(pm.Cancel.Value) return;
		tpChnl.CtrlInput.writeBankMemory(taddr, ((byte)(INP_CTRL_BANK+inst)), 11, tmp);
	    }

	    {
		// Eleven bytes from offset 19 cover 19-29, which include the lux reading at 26-27 and the
		// input unit bytes 28 and 29.
		byte[] tmp = new byte[11];
		Array.Copy(bank, 19, tmp, 0, tmp.Length);
		if(pm.Cancel.Value) return;
		tpChnl.CtrlInput.writeBankMemory(taddr, ((byte)(INP_CTRL_BANK+inst)), 19, tmp);
	    }

	    {
		// Threshold bytes 41-42, high byte first.
		byte[] tmp = new byte[2];
		Array.Copy(bank, 41, tmp, 0, tmp.Length);
		if(pm.Cancel.Value) return;
		tpChnl.CtrlInput.writeBankMemory(taddr, ((byte)(INP_CTRL_BANK+inst)), 41, tmp);
	    }

	    {
		// Bytes 48-51: the dimming target, the command-kind flags and both command bytes.
		byte[] tmp = new byte[4];
		Array.Copy(bank, 48, tmp, 0, tmp.Length);
		if(pm.Cancel.Value) return;
		tpChnl.CtrlInput.writeBankMemory(taddr, ((byte)(INP_CTRL_BANK+inst)), 48, tmp);
	    }
	    {
		// Bytes 58-59: the enable flag byte and the disable flag byte.
		byte[] tmp = new byte[2];
		Array.Copy(bank, 58, tmp, 0, tmp.Length);
		if(pm.Cancel.Value) return;
		tpChnl.CtrlInput.writeBankMemory(taddr, ((byte)(INP_CTRL_BANK+inst)), 58, tmp);
	    }
        }

	private void deadTimer_TextChanged(object sender, EventArgs e)
        {
             if(stopHandleEvents) return;
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	    int val = 0;
            // Text that is not an integer, such as an empty field while typing, leaves the cache
            // unchanged.
            if(!int.TryParse(deadTimer.Text, out val)) return;

	    // Stored in 50 ms steps with truncation: 130 becomes 2 and shows as 100 on Leave. The
	    // ushort cast keeps only the low 16 bits.
	    val = val/50;
	    actDevice.Instances[InstNo].OccupancyDeadTimer = (ushort)(val);
	    // Timer items pass 0 as p3 because BackendUpdateRoutine uses unlocked only for 0x30NN
	    // items. This handler leaves unlocked as it is and sets dataupdated instead.
	    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 20001, 0,InstNo);
	    dataupdated = true;
	}

	private void reportTimer_TextChanged(object sender, EventArgs e)
        {
             if(stopHandleEvents) return;
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	    int val = 0;
            if(!int.TryParse(reportTimer.Text, out val)) return;

	    // Seconds, unscaled. The ushort cast keeps the low 16 bits, so -1 becomes 65535.
	    actDevice.Instances[InstNo].OccupancyReportTimer = (ushort)val;
	    // Queued as item 20002, the report timer.
	    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 20002, 0,InstNo);
	    dataupdated = true;
	}

	private void IUDeviceNo_SelectedIndexChanged(object sender, EventArgs e)
        {
             if(stopHandleEvents) return;
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	    if( ((ComboBox)sender).SelectedIndex < 64 ) {
		// Device d is stored as d << 1, and group g (item 64+g) as g << 1 | 0x80, so item 67 gives
		// 0x86.
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[28] = (byte)(((ComboBox)sender).SelectedIndex << 1);
	    } else {
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[28] = 
		    (byte)((((ComboBox)sender).SelectedIndex - 64) << 1 | 0x80); 
	    }
	    // Queues byte 28 as item 0x301C.
	    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x301C, unlocked ? 1 : 0, InstNo);
            unlocked = true;
	}

	private void IUInst_SelectedIndexChanged(object sender, EventArgs e)
        {
             if(stopHandleEvents) return;
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	    // Items from 32 are instance groups stored with 0x80; the 0xC0 branch matches indices from
	    // 64.
	    if( ((ComboBox)sender).SelectedIndex >= 64 ) {
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[29] = (byte)((((ComboBox)sender).SelectedIndex - 64) | 0xC0);
	    } else if( ((ComboBox)sender).SelectedIndex >= 32 ) {
		// Item 40 stores (40-32) | 0x80 = 0x88, instance group 8; item 5 stores 5.
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[29] = (byte)((((ComboBox)sender).SelectedIndex - 32) | 0x80);
	    } else {
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[29] = (byte)(((ComboBox)sender).SelectedIndex);
	    }
	    // Queues byte 29 as item 0x301D.
	    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x301D, unlocked ? 1 : 0, InstNo);
            unlocked = true;
	}
	/// <summary>
	/// Shared by both enable boxes; the box's Tag picks the bit in byte 58.
	/// </summary>
	private void doEnable1_CheckedChanged(object sender, EventArgs e)
        {
             if(stopHandleEvents) return;
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	    CheckBox cb = (CheckBox)sender;
	    if(cb.Tag == null) return;
	    int tag = (int)(cb.Tag);
	    if(cb.Checked) {
		// Checking slot 1 while slot 0 is already set takes byte 58 from 0x01 to 0x03.
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[58] |= (byte)(1<<tag);
	    } else {
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[58] &= (byte)(~(1<<tag));
	    }

	    // Item 0x303A is byte 58.
	    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x303A, unlocked ? 1 : 0, InstNo);
            unlocked = true;
	}

	/// <summary>
	/// Shared by both disable boxes; the box's Tag picks the bit in byte 59.
	/// </summary>
	private void doDisable1_CheckedChanged(object sender, EventArgs e)
        {
             if(stopHandleEvents) return;
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	    CheckBox cb = (CheckBox)sender;
	    if(cb.Tag == null) return;
	    int tag = (int)(cb.Tag);
	    if(cb.Checked) {
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[59] |= (byte)(1<<tag);
	    } else {
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[59] &= (byte)(~(1<<tag));
	    }

	    // Item 0x303B is byte 59.
	    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x303B, unlocked ? 1 : 0, InstNo);
            unlocked = true;
	}

	private void holdtimer_TextChanged(object sender, EventArgs e)
        {
             if(stopHandleEvents) return;
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	    int val = 0;
            if(!int.TryParse(holdtimer.Text, out val)) return;

	    // Stored in 10 s steps with truncation: 25 becomes 2 and shows as 20. Entries 1 through 9
	    // store 0, which shows as 1.
	    val = val/10;
	    actDevice.Instances[InstNo].OccupancyHoldTimer = (ushort)(val);
	    // Queued as item 20003, the hold timer, with p3 at 0 as for the other timers.
	    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 20003, 0,InstNo);
	    dataupdated = true;
	}

	private void button4_Click(object sender, EventArgs e)
        {
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	    // The dialog runs checkLumens, which refreshes bytes 26-27 with the sensor's current
	    // reading. That reading is then copied into the threshold bytes 41-42 and queued.
	    ProcessingMessage pm = new ProcessingMessage(checkLumens);
	    // ShowDialog blocks until checkLumens finishes, so bytes 26-27 are read only after the
	    // device values are in the cache.
	    pm.ShowDialog();
	    // A reading of 0x01, 0xF4 gives 500, which is shown and stored back as 0x01, 0xF4 in bytes
	    // 41-42.
	    int lm = actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[26];
            lm = lm << 8;
            lm |= (actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[27] & 0xff);
            // Setting the text here is not muted, so lmPower_TextChanged also writes bytes 41-42
            // and queues the same two items.
            lmPower.Text = (lm).ToString();
	    actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[41] = (byte)(lm >> 8);
	    actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[42] = (byte)(lm);
	    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3029, unlocked ? 1 : 0, InstNo);
            unlocked = true;
	    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x302A, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

	public void checkLumens(ProcessingMessage pm)
        {
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	    DALIAddress taddr = actDevice.ShortAddress;
	    // Each byte is read separately from the device into the cache.
	    actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[26] =
		    (byte)(tpChnl.CtrlInput.readBankMemoryByte(taddr, ((byte)(INP_CTRL_BANK+InstNo)), 26));
	    actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[27] =
		    (byte)(tpChnl.CtrlInput.readBankMemoryByte(taddr, ((byte)(INP_CTRL_BANK+InstNo)), 27));
	    // Queues bytes 26 and 27 back to the device with the values just read.
	    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x301A, unlocked ? 1 : 0, InstNo);
            unlocked = true;
	    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x301B, unlocked ? 1 : 0, InstNo);
            unlocked = true;
	}

	private void lmPower_TextChanged(object sender, EventArgs e)
        {
             if(stopHandleEvents) return;
	     if( actDevice == null ) return;
	     if( InstNo < 0 || InstNo >= actDevice.Instances.Count )
	     {
		return;
	     }

	     if( actDevice.Banks == null || actDevice.Banks.Count <= (INP_CTRL_BANK+InstNo) ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory == null ||
		actDevice.Banks[INP_CTRL_BANK+InstNo].Memory.Count < ExpectBankSize )
		return;

	    int v;
	    // Runs on every keystroke. The value is split high byte first into bytes 41-42, so values
	    // above 65535 keep only the low 16 bits.
	    if(!int.TryParse(((TextBox)sender).Text, out v)) return;
	    // Only the low 16 bits survive: 70000 is 0x11170, which stores 0x11 and 0x70 and reads
	    // back as 4464.
	    actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[41] = (byte)(v >> 8);
	    actDevice.Banks[INP_CTRL_BANK+InstNo].Memory[42] = (byte)(v);
	    // Both bytes are queued, 0x3029 and then 0x302A.
	    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3029, unlocked ? 1 : 0, InstNo);
            unlocked = true;
	    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x302A, unlocked ? 1 : 0, InstNo);
            unlocked = true;
	}

	/// <summary>
	/// Runs one queued write for a device. p2 picks the value: 20001, 20002 and 20003 write the
	/// dead, report and hold timers, and 1002 writes the sensitivity. 0x30NN writes byte NN of bank
	/// 4+p4 from the cached memory, so 0x3030 writes byte 48. p3 &gt; 0 means this session has
	/// already sent the 0x55 to byte 2.
	/// </summary>
	public static void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
	    if(p1 == null ) return;
	    if(!(p1 is DALI103Inputs) ) return;

	    DALI103Inputs dev = (DALI103Inputs)p1;
	    // The channel comes from the device rather than from a panel, so this static routine needs
	    // no panel instance.
	    DALIChannelControl chnl = dev.OwnerChannel;
	    if(chnl == null ) return;

	    DALIAddress taddr = dev.ShortAddress;
	    bool unlocked = (p3 > 0);
	    int InstNo = p4;

	    // The timer and sensitivity codes cannot match the 0x30NN mask: 20001 is 0x4E21 and 1002
	    // is 0x03EA, so their high bytes are 0x4E and 0x03.
	    if( p2 == 20001 ) {
		chnl.CtrlInstance.setOccupanyDeadTimer(taddr, InstNo, dev.Instances[InstNo].OccupancyDeadTimer);
	    } else if( p2 == 20002 ) {
		chnl.CtrlInstance.setOccupanyReportTimer(taddr, InstNo, dev.Instances[InstNo].OccupancyReportTimer);
	    } else if( p2 == 20003 ) {
		chnl.CtrlInstance.setOccupanyHoldTimer(taddr, InstNo, dev.Instances[InstNo].OccupancyHoldTimer);
	    } else if( p2 == 1002 ) {
		chnl.CtrlInstance.setOccupanySensitive(taddr, InstNo, dev.Instances[InstNo].OccupancySensitivity);
	    } else if( (p2 & 0xff00) == 0x3000 ) {
		// This is a byte offset inside the instance's bank, not a bank number.
		int bank = p2 & 0xff;
		// Before the first bank write after a device change, a Download or Leave, 0x55 goes to
		// byte 2 ahead of the data byte. Later writes skip it, which is why each handler passes
		// unlocked and then sets it.
		if(!unlocked) chnl.CtrlInput.writeBankMemory(taddr, ((byte)(INP_CTRL_BANK+InstNo)), 2, 0x55);
                // The byte is taken from the cache when the item runs, not when it was queued, so
                // a later edit to the same byte is the value that gets sent.
                chnl.CtrlInput.writeBankMemory(taddr, ((byte)(INP_CTRL_BANK+InstNo)), bank, (int)(dev.Banks[INP_CTRL_BANK+ InstNo].Memory[bank]));
            }
	}

	/// <summary>
	/// Returns false only when the upload was cancelled. It also returns true when saveData returns
	/// early on its guards.
	/// </summary>
	public bool uploadUnitData(ProcessingMessage pm)
        {
 	    this.saveData(pm);
	    return !pm.Cancel.Value;
	}

	/// <summary>
	/// Applies the ADVOccupancy texts to the controls and to suplTexts. Items already built from
	/// suplTexts keep their text until their list is filled again.
	/// </summary>
	public void changeLanguageTextAtPost() {
            ToolDisplayLanguage.roundDisplayTextByName(this, "ADVOccupancy");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "ADVOccupancy");
	}

	private void DataChangeEventHandler(object source, object p1, int p2, int p3, int p4)
	{
	    // Skips notifications this panel sent itself, and any that are not about this instance's
	    // attributes.
	    if(source == this ) return;
	    if( p2 != NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED) return;
	    if( p3 != InstNo ) return;

	    if( actDevice == null || actDevice.Instances == null || actDevice.Instances.Count <= InstNo ) return;
	    // A reference comparison: only a notification about the same instance object reloads the
	    // fields.
	    if( actDevice.Instances[InstNo] != p1 ) return;
	    updateInstData();
	}

	private void AG2CtrlInst_Occupancy_MD1_ParentChanged(object sender, EventArgs e)
	{
	    // The listener lives only while the panel has a parent; the finalizer removes it as well.
	    if(this.Parent == null) {
		NotifierManager.removeListener(DataChangeEventHandler, 0);
	    } else {
		NotifierManager.addListener(DataChangeEventHandler, 0);
	    }
	}

	private void AG2CtrlInst_Occupancy_MD1_Leave(object sender, EventArgs e)
	{
	    // Others are told to reload only if this panel queued a write. Resetting unlocked makes
	    // the next session send 0x55 again.
	    if( unlocked ||
		dataupdated ) {
		// Either flag is set only after a bind, so actDevice and InstNo are set by the time this
		// runs.
		NotifierManager.notifyAttributeChanges(this, actDevice.Instances[InstNo],
		NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED,
		NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, InstNo);
	    }
	    unlocked = false;
	    dataupdated = false;
	}

        /// <summary>
        /// The slider works on instance 0's sensitivity whatever InstNo is. The log view is redrawn
        /// because the threshold follows the sensitivity.
        /// </summary>
        private void ssnPIRSen_Scroll(object sender, EventArgs e)
        {
	    if(stopHandleEvents) return;
	     if( actDevice == null ) return;
            {
                int v = this.ssnPIRSen.Value;
                this.label5.Text = ssnPIRSen.Value.ToString() + "%";
                actDevice.Instances[0].OccupancySensitivity = (ushort)v;
                // Queued as item 1002 with p4 of 0, so BackendUpdateRoutine writes instance 0's
                // sensitivity.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 1002, 0, 0);
                displayTriggerLogs();
		return;
            }
        }

        public delegate void SimpleHandler();
        /// <summary>
        /// Maps sensitivity to the level a reading must exceed. Below 5 gives 70000; otherwise the
        /// tens digit is clamped to 1-9. So 5-19 give 25000, 55 gives 9300 and 90-100 give 4800.
        /// </summary>
        private uint getPIRTriggerThreshold()
        {
            int v = this.actDevice.Instances[0].OccupancySensitivity;
            if(v < 5)
            {
                v = 0;
            } else
            {
                v = v / 10;
                if (v >= 10) v = 9;
                else if (v <= 0) v = 1;
            }

		if( v == 9 ) return 4800;
		if( v == 8 ) return 5200;
		if( v == 7 ) return 5600;
		if( v == 6 ) return 7100;
		if( v == 5 ) return 9300;
		if( v == 4 ) return 13000;
		if( v == 3 ) return 15000;
		if( v == 2 ) return 20000;
		if( v == 1 ) return 25000;

		return 70000;
        }
        private void btnGTLGS_Click(object sender, EventArgs e)
        {
            if (this.actDevice == null) return;
            if (this.gateway == null) return;

            // Bank 3 must already be in the list; this handler does not append banks.
            if (this.actDevice.Banks == null || this.actDevice.Banks.Count <= 3) return;
            bool ok = false;
            // A bank 3 cache too short for the log is replaced by a full read. Otherwise only the
            // six log bytes at offset 4 are read again.
            if( this.actDevice.Banks[3].Memory == null || this.actDevice.Banks[3].Memory.Count <= ( STATIC_LOGS_OFFSET + 6) )
            {
                byte[] newBank = this.tpChnl.CtrlInput.readWholeBank(actDevice.ShortAddress, ((byte)3), 255);
                // A read of 10 bytes or fewer counts as a failure, and the cache is left as it
                // was.
                if(newBank != null && newBank.Length > (STATIC_LOGS_OFFSET + 6) )
                {
                    this.actDevice.Banks[3].Memory.Clear();
                    this.actDevice.Banks[3].Memory.AddRange(newBank);
                    ok = true;
                }
            } else
            {
                byte[] newBank = this.tpChnl.CtrlInput.readBankMemoryRange(actDevice.ShortAddress, ((byte)3), STATIC_LOGS_OFFSET, 6, 255);
                if(newBank != null && newBank.Length >= 6 )
                {
                    for(int i=0; i<6; i++)
                    {
                        // Offsets past the cache length are skipped. The check above already
                        // ensures at least 11 bytes.
                        if( (STATIC_LOGS_OFFSET+i) < actDevice.Banks[3].Memory.Count) actDevice.Banks[3].Memory[STATIC_LOGS_OFFSET+i] = newBank[i];
                    }
                    ok = true;
                }
            }

            if(!ok)
            {
                // ERROR in both boxes marks a failed read and replaces the earlier log view.
                this.ignoretbx01.Text = "ERROR";
                this.tbx02.Text = "ERROR";
                return;
            }

            displayTriggerLogs();
        }

        private void displayTriggerLogs()
        {
            // Bank 3 needs at least 11 bytes in the cache to reach offsets 4 to 9.
            if(this.actDevice.Banks == null || this.actDevice.Banks.Count <= 3 || 
                this.actDevice.Banks[3] == null || this.actDevice.Banks[3].Memory.Count <= (STATIC_LOGS_OFFSET+6) )
            {
                this.ignoretbx01.Text = "ERROR";
                this.tbx02.Text = "ERROR";
                return;
            }

            List<byte> bank = this.actDevice.Banks[3].Memory;
            StringBuilder sb = new StringBuilder();
            // Bytes 4-7 form a 32-bit mask with byte 4 as the most significant byte.
            ulong v = (ulong)(bank[STATIC_LOGS_OFFSET] & 0xFFL);
            v = (v << 8) | (bank[STATIC_LOGS_OFFSET+1] & 0xFFUL);
            v = (v << 8) | (bank[STATIC_LOGS_OFFSET+2] & 0xFFUL);
            v = (v << 8) | (bank[STATIC_LOGS_OFFSET+3] & 0xFFUL);

            // Bit 31 is printed first. Bytes 0x80 0x00 0x00 0x01 therefore give an I, thirty
            // underscores and a closing I.
            for(int i=0; i<32; i++)
            {
                int p = 31 - i;
                bool active = ((long)v & (1L << p)) != 0;
                sb.Append(active ? "I" : "_");
            }

            // Bytes 8-9 form the reading, high byte first. 0x27 0x10 is 10000, which against a
            // threshold of 9300 shows "10000 > 9300 = Yes".
            uint prev = (uint)(bank[STATIC_LOGS_OFFSET+4]);
            prev = prev << 8 | bank[STATIC_LOGS_OFFSET+5];
            uint threshold = getPIRTriggerThreshold();
            this.ignoretbx01.Text = sb.ToString();
            this.tbx02.Text = prev.ToString()+" > "+ threshold.ToString() + ((prev > threshold) ? " = Yes" : " = No");
        }

        private void txtBox_Leave(object sender, EventArgs e)
        {
            // Skipped while muted, so a focus change during a programmatic update changes nothing.
            if (stopHandleEvents) return;

            if (this.actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
            {
                return;
            }

            // Redraws the field from the stored value so rounding is visible. Muting keeps
            // TextChanged from writing it back.
            stopHandleEvents = true;
            if (sender == this.deadTimer)
            {
                deadTimer.Text = (actDevice.Instances[InstNo].OccupancyDeadTimer * 50).ToString();
            }

            if (sender == this.reportTimer)
            {
                this.reportTimer.Text = actDevice.Instances[InstNo].OccupancyReportTimer.ToString();
            }

            if (sender == this.holdtimer)
            {
                if (actDevice.Instances[InstNo].OccupancyHoldTimer <= 0) holdtimer.Text = "1";
                else holdtimer.Text = (actDevice.Instances[InstNo].OccupancyHoldTimer * 10).ToString();
            }


            if (sender == this.lmPower)
            {
                int lm = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[41];
                lm = lm << 8;
                lm |= (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[42] & 0xff);
                lmPower.Text = (lm).ToString();
            }

            stopHandleEvents = false;
        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the same redraw as leaving the field.
            if (e.KeyCode == Keys.Return)
            {
                // The key is marked handled before the field is redrawn.
                e.Handled = true;
                this.txtBox_Leave(sender, e);
            }
        }

        /// <summary>
        /// Container passed to reorder and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbp2_5;
        private System.Windows.Forms.ComboBox InstAG2ByteTarget;
        private System.Windows.Forms.ComboBox InstAG2byte1;
        private System.Windows.Forms.ComboBox InstAG2byte2;
        private System.Windows.Forms.Label lbOCCPY;
        private System.Windows.Forms.Label lbVACANT;
        private System.Windows.Forms.Label lbDMTG;
        private AGCheckBox InstAG2Byte;
        private AGCheckBox InstAG3Byte;
        private System.Windows.Forms.Button btnUPL;
        private System.Windows.Forms.Button btnDWN;
        private System.Windows.Forms.GroupBox gbp2_3;
        private System.Windows.Forms.Label lbDMCMDS;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.GroupBox gbp2_4;
        private System.Windows.Forms.Label lbINIDS;
        private System.Windows.Forms.ComboBox IUDeviceNo;
        private System.Windows.Forms.ComboBox IUInst;
        private AGCheckBox doDisable2;
        private AGCheckBox doEnable2;
        private AGCheckBox doDisable1;
        private AGCheckBox doEnable1;
        private System.Windows.Forms.Label lbIUNIT;
        private System.Windows.Forms.Label lbDDTMER;
        private System.Windows.Forms.TextBox deadTimer;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lbRPTMER;
        private System.Windows.Forms.TextBox reportTimer;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lbHDTMER;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox holdtimer;
        private System.Windows.Forms.Label lbACBLUX;
        private System.Windows.Forms.TextBox lmPower;
        private System.Windows.Forms.Button btnGCRLX;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnCLN;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbp2_2;
        private System.Windows.Forms.Label lbIRTGLGS;
        private System.Windows.Forms.TextBox tbx02;
        private System.Windows.Forms.Button btnGTLGS;
        private System.Windows.Forms.TextBox ignoretbx01;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar ssnPIRSen;
        private System.Windows.Forms.Label lbIRSSN;

        /// <summary>
        /// Disposes the component container when disposing. The data-change listener is removed by
        /// ParentChanged or by the finalizer, not here.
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
        /// Creates the controls, sets their layout and wires their events. Both command lists share
        /// one SelectedIndexChanged handler, each pair of enable or disable boxes shares one
        /// CheckedChanged handler, and the four text boxes share the Leave and KeyDown handlers.
        /// The list items set here are cleared and refilled by the constructor, or for the target
        /// list by changeEngagedDevice when the channel index is in range.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbp2_5 = new System.Windows.Forms.GroupBox();
            this.doDisable2 = new AGCheckBox();
            this.doEnable2 = new AGCheckBox();
            this.doDisable1 = new AGCheckBox();
            this.doEnable1 = new AGCheckBox();
            this.lbIUNIT = new System.Windows.Forms.Label();
            this.InstAG2byte1 = new System.Windows.Forms.ComboBox();
            this.InstAG2byte2 = new System.Windows.Forms.ComboBox();
            this.lbOCCPY = new System.Windows.Forms.Label();
            this.lbVACANT = new System.Windows.Forms.Label();
            this.lbDMCMDS = new System.Windows.Forms.Label();
            this.InstAG2ByteTarget = new System.Windows.Forms.ComboBox();
            this.lbDMTG = new System.Windows.Forms.Label();
            this.btnUPL = new System.Windows.Forms.Button();
            this.btnDWN = new System.Windows.Forms.Button();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.btnGCRLX = new System.Windows.Forms.Button();
            this.lbACBLUX = new System.Windows.Forms.Label();
            this.lmPower = new System.Windows.Forms.TextBox();
            this.lbHDTMER = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.holdtimer = new System.Windows.Forms.TextBox();
            this.lbDDTMER = new System.Windows.Forms.Label();
            this.deadTimer = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lbRPTMER = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.reportTimer = new System.Windows.Forms.TextBox();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.InstAG3Byte = new AGCheckBox();
            this.InstAG2Byte = new AGCheckBox();
            this.gbp2_4 = new System.Windows.Forms.GroupBox();
            this.lbINIDS = new System.Windows.Forms.Label();
            this.IUDeviceNo = new System.Windows.Forms.ComboBox();
            this.IUInst = new System.Windows.Forms.ComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnCLN = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ssnPIRSen = new System.Windows.Forms.TrackBar();
            this.lbIRSSN = new System.Windows.Forms.Label();
            this.lbIRTGLGS = new System.Windows.Forms.Label();
            this.tbx02 = new System.Windows.Forms.TextBox();
            this.btnGTLGS = new System.Windows.Forms.Button();
            this.ignoretbx01 = new System.Windows.Forms.TextBox();
            this.gbp2_5.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssnPIRSen)).BeginInit();
            this.SuspendLayout();
            // 
            // gbp2_5
            // 
            this.gbp2_5.Controls.Add(this.doDisable2);
            this.gbp2_5.Controls.Add(this.doEnable2);
            this.gbp2_5.Controls.Add(this.doDisable1);
            this.gbp2_5.Controls.Add(this.doEnable1);
            this.gbp2_5.Controls.Add(this.lbIUNIT);
            this.gbp2_5.Controls.Add(this.InstAG2byte1);
            this.gbp2_5.Controls.Add(this.InstAG2byte2);
            this.gbp2_5.Controls.Add(this.lbOCCPY);
            this.gbp2_5.Controls.Add(this.lbVACANT);
            this.gbp2_5.Controls.Add(this.lbDMCMDS);
            this.gbp2_5.Location = new System.Drawing.Point(8, 529);
            this.gbp2_5.Name = "gbp2_5";
            this.gbp2_5.Size = new System.Drawing.Size(484, 175);
            this.gbp2_5.TabIndex = 400;
            this.gbp2_5.TabStop = false;
            this.gbp2_5.Text = "Smart Dimmer Action";
            // 
            // doDisable2
            // 
            this.doDisable2.EditableColor = System.Drawing.Color.LightCyan;
            this.doDisable2.FocusedColor = System.Drawing.Color.Transparent;
            this.doDisable2.LeftAlight = true;
            this.doDisable2.Location = new System.Drawing.Point(378, 133);
            this.doDisable2.Name = "doDisable2";
            this.doDisable2.ReadOnly = false;
            this.doDisable2.Size = new System.Drawing.Size(97, 20);
            this.doDisable2.TabIndex = 406;
            this.doDisable2.Text = "Do Disable";
            this.doDisable2.TickColor = System.Drawing.SystemColors.ControlText;
            this.doDisable2.UseVisualStyleBackColor = true;
            this.doDisable2.CheckedChanged += new System.EventHandler(this.doDisable1_CheckedChanged);
            // 
            // doEnable2
            // 
            this.doEnable2.EditableColor = System.Drawing.Color.LightCyan;
            this.doEnable2.FocusedColor = System.Drawing.Color.Transparent;
            this.doEnable2.LeftAlight = true;
            this.doEnable2.Location = new System.Drawing.Point(378, 107);
            this.doEnable2.Name = "doEnable2";
            this.doEnable2.ReadOnly = false;
            this.doEnable2.Size = new System.Drawing.Size(97, 20);
            this.doEnable2.TabIndex = 405;
            this.doEnable2.Text = "Do Enable";
            this.doEnable2.TickColor = System.Drawing.SystemColors.ControlText;
            this.doEnable2.UseVisualStyleBackColor = true;
            this.doEnable2.CheckedChanged += new System.EventHandler(this.doEnable1_CheckedChanged);
            // 
            // doDisable1
            // 
            this.doDisable1.EditableColor = System.Drawing.Color.LightCyan;
            this.doDisable1.FocusedColor = System.Drawing.Color.Transparent;
            this.doDisable1.LeftAlight = true;
            this.doDisable1.Location = new System.Drawing.Point(378, 81);
            this.doDisable1.Name = "doDisable1";
            this.doDisable1.ReadOnly = false;
            this.doDisable1.Size = new System.Drawing.Size(97, 20);
            this.doDisable1.TabIndex = 403;
            this.doDisable1.Text = "Do Disable";
            this.doDisable1.TickColor = System.Drawing.SystemColors.ControlText;
            this.doDisable1.UseVisualStyleBackColor = true;
            this.doDisable1.CheckedChanged += new System.EventHandler(this.doDisable1_CheckedChanged);
            // 
            // doEnable1
            // 
            this.doEnable1.EditableColor = System.Drawing.Color.LightCyan;
            this.doEnable1.FocusedColor = System.Drawing.Color.Transparent;
            this.doEnable1.LeftAlight = true;
            this.doEnable1.Location = new System.Drawing.Point(378, 55);
            this.doEnable1.Name = "doEnable1";
            this.doEnable1.ReadOnly = false;
            this.doEnable1.Size = new System.Drawing.Size(97, 20);
            this.doEnable1.TabIndex = 402;
            this.doEnable1.Text = "Do Enable";
            this.doEnable1.TickColor = System.Drawing.SystemColors.ControlText;
            this.doEnable1.UseVisualStyleBackColor = true;
            this.doEnable1.CheckedChanged += new System.EventHandler(this.doEnable1_CheckedChanged);
            // 
            // lbIUNIT
            // 
            this.lbIUNIT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbIUNIT.Location = new System.Drawing.Point(368, 28);
            this.lbIUNIT.Name = "lbIUNIT";
            this.lbIUNIT.Size = new System.Drawing.Size(113, 135);
            this.lbIUNIT.TabIndex = 98;
            this.lbIUNIT.Text = "Input Unit";
            this.lbIUNIT.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // InstAG2byte1
            // 
            this.InstAG2byte1.BackColor = System.Drawing.Color.LightCyan;
            this.InstAG2byte1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InstAG2byte1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.InstAG2byte1.FormattingEnabled = true;
            this.InstAG2byte1.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
            this.InstAG2byte1.Location = new System.Drawing.Point(82, 53);
            this.InstAG2byte1.Name = "InstAG2byte1";
            this.InstAG2byte1.Size = new System.Drawing.Size(272, 24);
            this.InstAG2byte1.TabIndex = 401;
            this.InstAG2byte1.SelectedIndexChanged += new System.EventHandler(this.InstAG2byte1_SelectedIndexChanged);
            // 
            // InstAG2byte2
            // 
            this.InstAG2byte2.BackColor = System.Drawing.Color.LightCyan;
            this.InstAG2byte2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InstAG2byte2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.InstAG2byte2.FormattingEnabled = true;
            this.InstAG2byte2.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
            this.InstAG2byte2.Location = new System.Drawing.Point(82, 105);
            this.InstAG2byte2.Name = "InstAG2byte2";
            this.InstAG2byte2.Size = new System.Drawing.Size(272, 24);
            this.InstAG2byte2.TabIndex = 404;
            this.InstAG2byte2.SelectedIndexChanged += new System.EventHandler(this.InstAG2byte1_SelectedIndexChanged);
            // 
            // lbOCCPY
            // 
            this.lbOCCPY.Location = new System.Drawing.Point(5, 107);
            this.lbOCCPY.Name = "lbOCCPY";
            this.lbOCCPY.Size = new System.Drawing.Size(70, 16);
            this.lbOCCPY.TabIndex = 12;
            this.lbOCCPY.Text = "Occupy:";
            this.lbOCCPY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbVACANT
            // 
            this.lbVACANT.Location = new System.Drawing.Point(5, 55);
            this.lbVACANT.Name = "lbVACANT";
            this.lbVACANT.Size = new System.Drawing.Size(70, 16);
            this.lbVACANT.TabIndex = 11;
            this.lbVACANT.Text = "Vacant:";
            this.lbVACANT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDMCMDS
            // 
            this.lbDMCMDS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDMCMDS.Location = new System.Drawing.Point(78, 28);
            this.lbDMCMDS.Name = "lbDMCMDS";
            this.lbDMCMDS.Size = new System.Drawing.Size(284, 135);
            this.lbDMCMDS.TabIndex = 55;
            this.lbDMCMDS.Text = "Dimming Command";
            this.lbDMCMDS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // InstAG2ByteTarget
            // 
            this.InstAG2ByteTarget.BackColor = System.Drawing.Color.LightCyan;
            this.InstAG2ByteTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InstAG2ByteTarget.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.InstAG2ByteTarget.FormattingEnabled = true;
            this.InstAG2ByteTarget.Items.AddRange(new object[] {
            "All",
            "Unaddressed",
            "Group 0",
            "Group 1",
            "...",
            "Device 0",
            "Device 1",
            "..."});
            this.InstAG2ByteTarget.Location = new System.Drawing.Point(126, 25);
            this.InstAG2ByteTarget.Name = "InstAG2ByteTarget";
            this.InstAG2ByteTarget.Size = new System.Drawing.Size(302, 24);
            this.InstAG2ByteTarget.TabIndex = 301;
            this.InstAG2ByteTarget.SelectedIndexChanged += new System.EventHandler(this.InstAG2ByteTarget_SelectedIndexChanged);
            // 
            // lbDMTG
            // 
            this.lbDMTG.Location = new System.Drawing.Point(5, 28);
            this.lbDMTG.Name = "lbDMTG";
            this.lbDMTG.Size = new System.Drawing.Size(117, 16);
            this.lbDMTG.TabIndex = 9;
            this.lbDMTG.Text = "Dimming target:";
            this.lbDMTG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnUPL
            // 
            this.btnUPL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL.Location = new System.Drawing.Point(126, 6);
            this.btnUPL.Name = "btnUPL";
            this.btnUPL.Size = new System.Drawing.Size(110, 32);
            this.btnUPL.TabIndex = 2002;
            this.btnUPL.Text = "Upload";
            this.btnUPL.UseVisualStyleBackColor = true;
            this.btnUPL.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnDWN
            // 
            this.btnDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWN.Location = new System.Drawing.Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new System.Drawing.Size(110, 32);
            this.btnDWN.TabIndex = 2001;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new System.EventHandler(this.button8_Click);
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.btnGCRLX);
            this.gbp2_3.Controls.Add(this.lbACBLUX);
            this.gbp2_3.Controls.Add(this.lmPower);
            this.gbp2_3.Controls.Add(this.lbHDTMER);
            this.gbp2_3.Controls.Add(this.label2);
            this.gbp2_3.Controls.Add(this.holdtimer);
            this.gbp2_3.Controls.Add(this.lbDDTMER);
            this.gbp2_3.Controls.Add(this.deadTimer);
            this.gbp2_3.Controls.Add(this.label15);
            this.gbp2_3.Controls.Add(this.lbRPTMER);
            this.gbp2_3.Controls.Add(this.label33);
            this.gbp2_3.Controls.Add(this.reportTimer);
            this.gbp2_3.Location = new System.Drawing.Point(8, 265);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 131);
            this.gbp2_3.TabIndex = 200;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Sensor Controls";
            // 
            // btnGCRLX
            // 
            this.btnGCRLX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGCRLX.Location = new System.Drawing.Point(227, 87);
            this.btnGCRLX.Name = "btnGCRLX";
            this.btnGCRLX.Size = new System.Drawing.Size(212, 33);
            this.btnGCRLX.TabIndex = 205;
            this.btnGCRLX.Text = "Get Current Lux";
            this.btnGCRLX.UseVisualStyleBackColor = true;
            this.btnGCRLX.Click += new System.EventHandler(this.button4_Click);
            // 
            // lbACBLUX
            // 
            this.lbACBLUX.Location = new System.Drawing.Point(4, 98);
            this.lbACBLUX.Name = "lbACBLUX";
            this.lbACBLUX.Size = new System.Drawing.Size(117, 16);
            this.lbACBLUX.TabIndex = 99;
            this.lbACBLUX.Text = "Active below Lux:";
            this.lbACBLUX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lmPower
            // 
            this.lmPower.BackColor = System.Drawing.Color.LightCyan;
            this.lmPower.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lmPower.Location = new System.Drawing.Point(126, 94);
            this.lmPower.Name = "lmPower";
            this.lmPower.Size = new System.Drawing.Size(63, 23);
            this.lmPower.TabIndex = 204;
            this.lmPower.TextChanged += new System.EventHandler(this.lmPower_TextChanged);
            this.lmPower.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.lmPower.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbHDTMER
            // 
            this.lbHDTMER.Location = new System.Drawing.Point(4, 58);
            this.lbHDTMER.Name = "lbHDTMER";
            this.lbHDTMER.Size = new System.Drawing.Size(117, 16);
            this.lbHDTMER.TabIndex = 88;
            this.lbHDTMER.Text = "Hold Timer:";
            this.lbHDTMER.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(192, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 16);
            this.label2.TabIndex = 90;
            this.label2.Text = "S";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // holdtimer
            // 
            this.holdtimer.BackColor = System.Drawing.Color.LightCyan;
            this.holdtimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.holdtimer.Location = new System.Drawing.Point(126, 54);
            this.holdtimer.Name = "holdtimer";
            this.holdtimer.Size = new System.Drawing.Size(63, 23);
            this.holdtimer.TabIndex = 203;
            this.holdtimer.TextChanged += new System.EventHandler(this.holdtimer_TextChanged);
            this.holdtimer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.holdtimer.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbDDTMER
            // 
            this.lbDDTMER.Location = new System.Drawing.Point(4, 28);
            this.lbDDTMER.Name = "lbDDTMER";
            this.lbDDTMER.Size = new System.Drawing.Size(117, 16);
            this.lbDDTMER.TabIndex = 82;
            this.lbDDTMER.Text = "Dead Timer:";
            this.lbDDTMER.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // deadTimer
            // 
            this.deadTimer.BackColor = System.Drawing.Color.LightCyan;
            this.deadTimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.deadTimer.Location = new System.Drawing.Point(126, 24);
            this.deadTimer.Name = "deadTimer";
            this.deadTimer.Size = new System.Drawing.Size(63, 23);
            this.deadTimer.TabIndex = 201;
            this.deadTimer.TextChanged += new System.EventHandler(this.deadTimer_TextChanged);
            this.deadTimer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.deadTimer.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(192, 28);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(28, 16);
            this.label15.TabIndex = 84;
            this.label15.Text = "mS";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRPTMER
            // 
            this.lbRPTMER.Location = new System.Drawing.Point(223, 28);
            this.lbRPTMER.Name = "lbRPTMER";
            this.lbRPTMER.Size = new System.Drawing.Size(117, 16);
            this.lbRPTMER.TabIndex = 85;
            this.lbRPTMER.Text = "Report Timer:";
            this.lbRPTMER.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(411, 28);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(28, 16);
            this.label33.TabIndex = 87;
            this.label33.Text = "S";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reportTimer
            // 
            this.reportTimer.BackColor = System.Drawing.Color.LightCyan;
            this.reportTimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reportTimer.Location = new System.Drawing.Point(344, 24);
            this.reportTimer.Name = "reportTimer";
            this.reportTimer.Size = new System.Drawing.Size(63, 23);
            this.reportTimer.TabIndex = 202;
            this.reportTimer.TextChanged += new System.EventHandler(this.reportTimer_TextChanged);
            this.reportTimer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.reportTimer.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.InstAG3Byte);
            this.gbp2_1.Controls.Add(this.InstAG2Byte);
            this.gbp2_1.Location = new System.Drawing.Point(8, 10);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 88);
            this.gbp2_1.TabIndex = 1;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Application Controller (Smart Engine)";
            // 
            // InstAG3Byte
            // 
            this.InstAG3Byte.EditableColor = System.Drawing.Color.LightCyan;
            this.InstAG3Byte.FocusedColor = System.Drawing.Color.Transparent;
            this.InstAG3Byte.LeftAlight = true;
            this.InstAG3Byte.Location = new System.Drawing.Point(8, 58);
            this.InstAG3Byte.Name = "InstAG3Byte";
            this.InstAG3Byte.ReadOnly = false;
            this.InstAG3Byte.Size = new System.Drawing.Size(437, 20);
            this.InstAG3Byte.TabIndex = 3;
            this.InstAG3Byte.Text = "Send DALI Dimming actions on Activation";
            this.InstAG3Byte.TickColor = System.Drawing.SystemColors.ControlText;
            this.InstAG3Byte.UseVisualStyleBackColor = true;
            this.InstAG3Byte.CheckedChanged += new System.EventHandler(this.InstAG3Byte_CheckedChanged);
            // 
            // InstAG2Byte
            // 
            this.InstAG2Byte.EditableColor = System.Drawing.Color.LightCyan;
            this.InstAG2Byte.FocusedColor = System.Drawing.Color.Transparent;
            this.InstAG2Byte.LeftAlight = true;
            this.InstAG2Byte.Location = new System.Drawing.Point(8, 28);
            this.InstAG2Byte.Name = "InstAG2Byte";
            this.InstAG2Byte.ReadOnly = false;
            this.InstAG2Byte.Size = new System.Drawing.Size(437, 20);
            this.InstAG2Byte.TabIndex = 2;
            this.InstAG2Byte.Text = "Stop 3-byte events on Activation";
            this.InstAG2Byte.TickColor = System.Drawing.SystemColors.ControlText;
            this.InstAG2Byte.UseVisualStyleBackColor = true;
            this.InstAG2Byte.CheckedChanged += new System.EventHandler(this.InstAG2Byte_CheckedChanged);
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.lbINIDS);
            this.gbp2_4.Controls.Add(this.IUDeviceNo);
            this.gbp2_4.Controls.Add(this.IUInst);
            this.gbp2_4.Controls.Add(this.InstAG2ByteTarget);
            this.gbp2_4.Controls.Add(this.lbDMTG);
            this.gbp2_4.Location = new System.Drawing.Point(8, 402);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Size = new System.Drawing.Size(484, 121);
            this.gbp2_4.TabIndex = 300;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Smart Engine - Controlling Target";
            // 
            // lbINIDS
            // 
            this.lbINIDS.Location = new System.Drawing.Point(5, 57);
            this.lbINIDS.Name = "lbINIDS";
            this.lbINIDS.Size = new System.Drawing.Size(465, 16);
            this.lbINIDS.TabIndex = 96;
            this.lbINIDS.Text = "Input Unit (The target to send Instance Enable/Disable)";
            this.lbINIDS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IUDeviceNo
            // 
            this.IUDeviceNo.BackColor = System.Drawing.Color.LightCyan;
            this.IUDeviceNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IUDeviceNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.IUDeviceNo.FormattingEnabled = true;
            this.IUDeviceNo.Items.AddRange(new object[] {
            "Do Nothing",
            "All",
            "Group 0",
            "...",
            "Group 31",
            "Device 0",
            "... ",
            "Device 63"});
            this.IUDeviceNo.Location = new System.Drawing.Point(33, 80);
            this.IUDeviceNo.Name = "IUDeviceNo";
            this.IUDeviceNo.Size = new System.Drawing.Size(196, 24);
            this.IUDeviceNo.TabIndex = 302;
            this.IUDeviceNo.Tag = "1";
            this.IUDeviceNo.SelectedIndexChanged += new System.EventHandler(this.IUDeviceNo_SelectedIndexChanged);
            // 
            // IUInst
            // 
            this.IUInst.BackColor = System.Drawing.Color.LightCyan;
            this.IUInst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IUInst.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.IUInst.FormattingEnabled = true;
            this.IUInst.Items.AddRange(new object[] {
            "Instance Group 0",
            "...",
            "Instance Group 31",
            "Instance 0",
            "...",
            "Instance 31"});
            this.IUInst.Location = new System.Drawing.Point(232, 80);
            this.IUInst.Name = "IUInst";
            this.IUInst.Size = new System.Drawing.Size(196, 24);
            this.IUInst.TabIndex = 303;
            this.IUInst.Tag = "2";
            this.IUInst.SelectedIndexChanged += new System.EventHandler(this.IUInst_SelectedIndexChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnCLN);
            this.panel7.Controls.Add(this.btnDWN);
            this.panel7.Controls.Add(this.btnUPL);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 587);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(677, 42);
            this.panel7.TabIndex = 2000;
            // 
            // btnCLN
            // 
            this.btnCLN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCLN.Location = new System.Drawing.Point(242, 6);
            this.btnCLN.Name = "btnCLN";
            this.btnCLN.Size = new System.Drawing.Size(110, 32);
            this.btnCLN.TabIndex = 2003;
            this.btnCLN.Text = "Clone";
            this.btnCLN.UseVisualStyleBackColor = true;
            this.btnCLN.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.gbp2_5);
            this.panel1.Controls.Add(this.gbp2_4);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(677, 587);
            this.panel1.TabIndex = 1000;
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.label5);
            this.gbp2_2.Controls.Add(this.ssnPIRSen);
            this.gbp2_2.Controls.Add(this.lbIRSSN);
            this.gbp2_2.Controls.Add(this.lbIRTGLGS);
            this.gbp2_2.Controls.Add(this.tbx02);
            this.gbp2_2.Controls.Add(this.btnGTLGS);
            this.gbp2_2.Controls.Add(this.ignoretbx01);
            this.gbp2_2.Location = new System.Drawing.Point(8, 104);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbp2_2.Size = new System.Drawing.Size(484, 155);
            this.gbp2_2.TabIndex = 401;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Motion Sensor Sensing Information";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(406, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 16);
            this.label5.TabIndex = 409;
            this.label5.Text = "%";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ssnPIRSen
            // 
            this.ssnPIRSen.AutoSize = false;
            this.ssnPIRSen.LargeChange = 10;
            this.ssnPIRSen.Location = new System.Drawing.Point(141, 26);
            this.ssnPIRSen.Maximum = 100;
            this.ssnPIRSen.Name = "ssnPIRSen";
            this.ssnPIRSen.Size = new System.Drawing.Size(259, 24);
            this.ssnPIRSen.TabIndex = 408;
            this.ssnPIRSen.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ssnPIRSen.Scroll += new System.EventHandler(this.ssnPIRSen_Scroll);
            // 
            // lbIRSSN
            // 
            this.lbIRSSN.Location = new System.Drawing.Point(5, 28);
            this.lbIRSSN.Name = "lbIRSSN";
            this.lbIRSSN.Size = new System.Drawing.Size(130, 16);
            this.lbIRSSN.TabIndex = 407;
            this.lbIRSSN.Text = "PIR Sensitivity:";
            this.lbIRSSN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIRTGLGS
            // 
            this.lbIRTGLGS.Location = new System.Drawing.Point(11, 58);
            this.lbIRTGLGS.Name = "lbIRTGLGS";
            this.lbIRTGLGS.Size = new System.Drawing.Size(379, 16);
            this.lbIRTGLGS.TabIndex = 325;
            this.lbIRTGLGS.Text = "PIR Tracing Logs";
            this.lbIRTGLGS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbx02
            // 
            this.tbx02.BackColor = System.Drawing.SystemColors.Window;
            this.tbx02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbx02.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx02.Location = new System.Drawing.Point(5, 116);
            this.tbx02.Name = "tbx02";
            this.tbx02.ReadOnly = true;
            this.tbx02.Size = new System.Drawing.Size(260, 26);
            this.tbx02.TabIndex = 405;
            this.tbx02.TabStop = false;
            this.tbx02.Text = "???? > ????  = ??";
            this.tbx02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnGTLGS
            // 
            this.btnGTLGS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGTLGS.Location = new System.Drawing.Point(273, 113);
            this.btnGTLGS.Name = "btnGTLGS";
            this.btnGTLGS.Size = new System.Drawing.Size(206, 32);
            this.btnGTLGS.TabIndex = 406;
            this.btnGTLGS.Text = "Get Motion Logs";
            this.btnGTLGS.UseVisualStyleBackColor = true;
            this.btnGTLGS.Click += new System.EventHandler(this.btnGTLGS_Click);
            // 
            // ignoretbx01
            // 
            this.ignoretbx01.BackColor = System.Drawing.SystemColors.Window;
            this.ignoretbx01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ignoretbx01.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ignoretbx01.Location = new System.Drawing.Point(5, 81);
            this.ignoretbx01.Name = "ignoretbx01";
            this.ignoretbx01.ReadOnly = true;
            this.ignoretbx01.Size = new System.Drawing.Size(474, 26);
            this.ignoretbx01.TabIndex = 404;
            this.ignoretbx01.TabStop = false;
            this.ignoretbx01.Text = "________________________________";
            this.ignoretbx01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // AG2CtrlInst_Occupancy_MD1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel7);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "AG2CtrlInst_Occupancy_MD1";
            this.Size = new System.Drawing.Size(677, 629);
            this.Leave += new System.EventHandler(this.AG2CtrlInst_Occupancy_MD1_Leave);
            this.ParentChanged += new System.EventHandler(this.AG2CtrlInst_Occupancy_MD1_ParentChanged);
            this.gbp2_5.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_3.PerformLayout();
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssnPIRSen)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
