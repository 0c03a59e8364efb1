/*
 * Reads, edits and writes back a gateway's parameter and smart grid settings, using the gateway's
 * cached device information (gateway.Cache.DeviceInformation.LORBETOR3Extend) as the working copy.
 * Button handlers start the background readers and writers through
 * DaemonBackAccessManager.startProcessWaitForm, often with updateViews as the completion step that
 * refreshes the controls. The readers and writers, apart from the configuration-file load, first
 * call sendTest(300) and act only on PASSED or LOGIN_PASSED. Control change handlers copy typed
 * values into the cache and return early while stopHandleEvents is set. Uploads send whatever the
 * cache holds, so the matching load or the user's edits must have filled it first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.config.codegen;
using mivanor.jalrevo.dali.util;
using mivanor.jalrevo.implement.v3old;
using mivanor.jalrevo.implement.v3old.cmdobj;

namespace mivanor.jalrevo.configurator.gateways
{
    public partial class LORBETOR3GatewayOptions : UserControl, LanguagChangable
    {
        /// <summary>
        /// Fills the cached extended device information with values read from the device one getter
        /// at a time. Each result replaces the cached value outright. The ProcessingMessage
        /// argument is not used here.
        /// </summary>
        private void loadDeviceParameterInformation(ProcessingMessage pm)
        {
            // Without a gateway there is no cache to fill, so nothing is read.
            if (gateway == null) return;

            // Every read is skipped unless the connection test succeeds. A passed sign-in counts as a
            // success.
            TestConnectionResult ret = lorbetor3Imp.sendTest(300);
            switch (ret)
            {
                case TestConnectionResult.PASSED:
                case TestConnectionResult.LOGIN_PASSED:
                    {
                        // The order of these reads does not matter to the code below, which only
                        // parses the Ethernet text and fills the remaining fields.
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer =
                            lorbetor3Imp.lorbetor3Imp.Configurator.getCloudServer();
                        //get time sync server
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.TimeServer =
                            lorbetor3Imp.lorbetor3Imp.Configurator.getTimeSyncServer();
                        //check service ID
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.CloudServiceKeys =
                            lorbetor3Imp.lorbetor3Imp.Configurator.getCloudServiceID();
                        //check security boolean
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.SecurityFlag =
                            lorbetor3Imp.lorbetor3Imp.Configurator.getSecurityControl();
                        //check thermal boundary
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIThermalPoints =
                            lorbetor3Imp.lorbetor3Imp.Configurator.getChannleThermalBoundary();
                        //check modbus delay
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.ModBusDelay =
                            (int)lorbetor3Imp.lorbetor3Imp.Configurator.getModBusTCPDelay();
                        //check smart DALI direct
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartDALITracer =
                            lorbetor3Imp.lorbetor3Imp.DALITracer.getDALITracerConfig();


                        //check Ethernet Configuration
                        string local = null;
                        string gate = null;
                        string mask = null;
                        // These hold parsed addresses only in the branch where all three strings
                        // were found.
                        IPAddress ipp;
                        IPAddress ipb;
                        IPAddress ipm;


                        // The SD-card copy is text made of KEY=value lines separated by CRLF. Text
                        // shorter than 16 characters is not parsed, and the EEPROM fallback below
                        // is tried instead.
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig =
                            lorbetor3Imp.lorbetor3Imp.Configurator.getEthernetIPSinSDCard();
                        if (gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig != null
                            && gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.Length >= 16)
                        {
                            // LOCALIP=192.168.1.21

                            int s = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.IndexOf("LOCALIP=");
                            // e is the CRLF that ends the key's line, or -1 when the key is absent
                            // or its line is the last one.
                            int e = s >= 0 ? this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.IndexOf("\r\n", s) : -1;
                            if (s >= 0)
                            {
                                if (e >= 0)
                                {
                                    local = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.Substring(s + 8, e - 8 - s);
                                }
                                else
                                {
                                    // With no CRLF after the key, the value runs to the end of the
                                    // text.
                                    local = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.Substring(s + 8, this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.Length - 8 - s);
                                }
                            }
                            /////////////

                            s = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.IndexOf("GATEWAY=");
                            // Same search for the gateway address, reusing s and e.
                            e = s >= 0 ? this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.IndexOf("\r\n", s) : -1;
                            if (s >= 0)
                            {
                                if (e >= 0)
                                {
                                    gate = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.Substring(s + 8, e - 8 - s);
                                }
                                else
                                {
                                    gate = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.Substring(s + 8, this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.Length - 8 - s);
                                }
                            }
                            ////////////

                            s = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.IndexOf("NETMASK=");
                            // Same search for the netmask.
                            e = s >= 0 ? this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.IndexOf("\r\n", s) : -1;
                            if (s >= 0)
                            {
                                if (e >= 0)
                                {
                                    mask = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.Substring(s + 8, e - 8 - s);
                                }
                                else
                                {
                                    mask = this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.Substring(s + 8, this.gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetIPConfig.Length - 8 - s);
                                }
                            }
                        }
                        //////////////
                        if (local == null || gate == null || mask == null)
                        {
                            // The EEPROM copy is read only when the SD-card text lacked at least
                            // one of the three values.
                            uint val1;
                            uint val2;
                            uint val3;
                            // The words are accepted only when the call reports success and
                            // neither the address word nor the gateway word is all ones or zero.
                            // The mask word is not checked.
                            if (lorbetor3Imp.lorbetor3Imp.Configurator.getEthernetIPSinEEPROM(out val1, out val2, out val3)
                                && val1 != UInt32.MaxValue && val2 != UInt32.MaxValue
                                && val1 != UInt32.MinValue && val2 != UInt32.MinValue)
                            {
                                local = ((val1 >> 24) & 255)
                                    + "." + ((val1 >> 16) & 255)
                                    + "." + ((val1 >> 8) & 255)
                                    + "." + ((val1) & 255);
                                gate = ((val2 >> 24) & 255)
                                    + "." + ((val2 >> 16) & 255)
                                    + "." + ((val2 >> 8) & 255)
                                    + "." + ((val2) & 255);
                                mask = ((val3 >> 24) & 255)
                                    + "." + ((val3 >> 16) & 255)
                                    + "." + ((val3 >> 8) & 255)
                                    + "." + ((val3) & 255);
                            }
                        }
                        // When any value is still missing, the addresses are cleared and static
                        // addressing is marked off. Otherwise the three are stored and static
                        // addressing is marked on.
                        if (local == null || gate == null || mask == null)
                        {
                            gateway.Cache.DeviceInformation.LORBETOR3Extend.setEthernetIPv4s(null, null, null);
                            gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetUseStatic = false;
                        }
                        else
                        {
                            // The TryParse results are not checked. A string that does not parse
                            // leaves its out value null, and that null is what gets stored.
                            IPAddress.TryParse(local, out ipp);
                            IPAddress.TryParse(gate, out ipb);
                            IPAddress.TryParse(mask, out ipm);
                            gateway.Cache.DeviceInformation.LORBETOR3Extend.setEthernetIPv4s(ipp, ipb, ipm);
                            gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetUseStatic = true;
                        }
                        //check the TCP thermal sensors
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelTemperature =
                            lorbetor3Imp.lorbetor3Imp.Configurator.getChannleTemperatures();
                        //check the overheat state
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelOverheat =
                            lorbetor3Imp.lorbetor3Imp.Configurator.getDALIChannelOverheatState();
                        //check disk size
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.DiskSpace =
                            lorbetor3Imp.lorbetor3Imp.FileStorage.getDiskSize();
                        // The disk and file-slot figures come from the file storage side of the
                        // connection, not the configurator.
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.DiskFreeSpace =
                            lorbetor3Imp.lorbetor3Imp.FileStorage.getDiskFreeSize();
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.MaxFile =
                            lorbetor3Imp.lorbetor3Imp.FileStorage.getGenericFileCount();
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.MaxFileSize =
                            lorbetor3Imp.lorbetor3Imp.FileStorage.getGenericFileMaxSize();
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIChannelPowerFlag =
                           lorbetor3Imp.lorbetor3Imp.Configurator.getChannelPowerSaving();
                        ///////////////////////////////////////////////////////////////////////////////
                        ///////////////////////////////////////////////////////////////////////////////
                        ///////////////////////////////////////////////////////////////////////////////



                        if (!lorbetor3Imp.lorbetor3Imp.Configurator.isProgramProtected())
                        {
                            // After a successful read, program protection is switched on whenever
                            // the device reports it off.
                            this.lorbetor3Imp.lorbetor3Imp.Configurator.turnonProgramProtection();
                        }

                        break;
                    }
                // Any other test result leaves the cache exactly as it was.
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads the smart grid settings in the background, then updateViews shows them.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(loadDeviceGRIDInformation, this.updateViews);
        }

        /// <summary>
        /// Loads the smart grid enable flags, the multicast group and port, and the list of grid
        /// servers into the cache.
        /// </summary>
        private void loadDeviceGRIDInformation(ProcessingMessage pm)
        {
            if (gateway == null) return;

            TestConnectionResult ret = lorbetor3Imp.sendTest(300);
            switch (ret)
            {
                case TestConnectionResult.PASSED:
                case TestConnectionResult.LOGIN_PASSED:
                    {
                        LORBETOR3SmartGridServerConfig[] cgs;

                        gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.CopyEnableFrom(
                            lorbetor3Imp.lorbetor3Imp.SmartGrid.getSmartGridEnableness());
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.GRIDMulticastIP =
                            lorbetor3Imp.lorbetor3Imp.SmartGrid.getSmartGridIPGroup();
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.GRIDMulticastPort =
                            lorbetor3Imp.lorbetor3Imp.SmartGrid.getSmartGridPort();
                        // The array is sized from the count the device reports, and each slot is
                        // read by its index. A count of 0 gives an empty list.
                        cgs = new LORBETOR3SmartGridServerConfig[lorbetor3Imp.lorbetor3Imp.SmartGrid.getGridServerCount()];
                        for (int i = 0; i < cgs.Length; i++)
                        {
                            cgs[i] = lorbetor3Imp.lorbetor3Imp.SmartGrid.getGridServer(i);
                        }
                        // The whole cached server list is replaced, not merged.
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.GRIDServers = cgs;


                        ///////////////////////////////////////////////////////////////////////////////
                        ///////////////////////////////////////////////////////////////////////////////
                        ///////////////////////////////////////////////////////////////////////////////

                        if (!lorbetor3Imp.lorbetor3Imp.Configurator.isProgramProtected())
                        {
                            // Like the parameter read, this ends by switching program protection
                            // on if it is off.
                            this.lorbetor3Imp.lorbetor3Imp.Configurator.turnonProgramProtection();
                        }

                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the restart request at once on the UI thread, with no connection test or
        /// confirmation.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            //prepare to restart
            this.lorbetor3Imp.lorbetor3Imp.Configurator.restartServer();
        }

        /// <summary>
        /// Asks the device to renew its configuration number, then reads the number back so the
        /// cache and the box show the device's value.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            //update configurator number
            this.lorbetor3Imp.lorbetor3Imp.Configurator.renewConfigurationNo();
            gateway.Cache.DeviceInformation.LORBETOR3Extend.ConfiguratorNo =
                this.lorbetor3Imp.lorbetor3Imp.Configurator.getConfigurationNo();
            svrCNO.Text = gateway.Cache.DeviceInformation.LORBETOR3Extend.ConfiguratorNo.ToString();
        }

        /// <summary>
        /// Raises the status number by read-modify-write. For example, a device at 7 is set to 8,
        /// and the cache and svrSNO show the 8 read back afterwards.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            //update state number and broadcast
            this.lorbetor3Imp.lorbetor3Imp.Configurator.setStatusNo(lorbetor3Imp.lorbetor3Imp.Configurator.getStatusNo() + 1);
            gateway.Cache.DeviceInformation.LORBETOR3Extend.StateNo =
                lorbetor3Imp.lorbetor3Imp.Configurator.getStatusNo();
            svrSNO.Text = gateway.Cache.DeviceInformation.LORBETOR3Extend.StateNo.ToString();
        }

        /// <summary>
        /// Sets the device clock to this computer's local time, then reads it back to show it.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            //server time
            LORBETOR3ServerTime advs = new LORBETOR3ServerTime();
            advs.CopyFromDateTime(DateTime.Now);
            // The setter's return value is cached as the device's answer to the time it was sent.
            gateway.Cache.DeviceInformation.LORBETOR3Extend.ServerTime =
                this.lorbetor3Imp.lorbetor3Imp.Configurator.setServerTime(advs);
            System.Threading.Thread.Sleep(100); //give it a breath

            // Triggers are reloaded only when the answered time is later than the sent one. For
            // example, sending 10:00:00 and getting 10:00:01 back reloads them, while an equal or
            // earlier answer does not.
            if (gateway.Cache.DeviceInformation.LORBETOR3Extend.ServerTime.asDateTime().CompareTo(advs.asDateTime()) > 0)
            {
                //well, the time is updated
                lorbetor3Imp.lorbetor3Imp.SmartTrigger.reloadTriggers();
            }

            //through and read it again!
            gateway.Cache.DeviceInformation.LORBETOR3Extend.ServerTime =
                this.lorbetor3Imp.lorbetor3Imp.Configurator.getServerTime();
            // The cache keeps the fresh read, and the box shows it as year-month-day and 24-hour
            // time.
            svrTime.Text = gateway.Cache.DeviceInformation.LORBETOR3Extend.ServerTime.asDateTime().ToString(
                "yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Filter shared by the open and save dialogs, limited to .dapp files.
        /// </summary>
        private static string FileOptions = "DaliApp(*.dapp)|*.dapp";

        /// <summary>
        /// Sends a chosen local .dapp file to the device as its whole configuration file.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            ofd.Filter = FileOptions;
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                // The file is opened read-only and closed once the stream has been written to the
                // device.
                FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                lorbetor3Imp.lorbetor3Imp.FileStorage.writeConfigurationWholeFile(fs);
                fs.Close();
            }
        }

        /// <summary>
        /// Saves the device's whole configuration file into a chosen local file.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            SaveFileDialog ofd = new SaveFileDialog();
            ofd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            ofd.Filter = FileOptions;
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                // FileMode.Create replaces an existing file of the same name.
                FileStream fs = new FileStream(ofd.FileName, FileMode.Create, FileAccess.Write);
                lorbetor3Imp.lorbetor3Imp.FileStorage.readConfigurationWholeFile(fs);
                fs.Close();
            }
        }

        /// <summary>
        /// Asks for confirmation first. Only Yes starts the background load, and
        /// LoadConfigFromGatewayDone then reports the result.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK12"],
                suplTexts["msgK13"], MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }


            DaemonBackAccessManager.startProcessWaitForm(LoadConfigFromGateway, LoadConfigFromGatewayDone);
        }
        /// <summary>
        /// Reads the device's configuration file and generic file 0 into memory and rebuilds
        /// configFile from them.
        /// </summary>
        private void LoadConfigFromGateway(ProcessingMessage pm)
        {
            bool loaded = false;
            try
            {
                MemoryStream uims = new MemoryStream();
                MemoryStream ms = new MemoryStream();
                // The configuration file holds the UI description and generic file slot 0 the
                // whole configuration. Any failure while reading or parsing counts as a failed
                // load.
                lorbetor3Imp.lorbetor3Imp.FileStorage.readConfigurationWholeFile(uims);
                lorbetor3Imp.lorbetor3Imp.FileStorage.readGenericWholeFile(0u, ms);
                loaded = LORBETOR3UIScriptGeneratorV3.loadStreamFile(uims, ms, configFile);
            }
            catch (Exception) { loaded = false; }
            // The outcome is kept in LoadingConfigFile, which LoadConfigFromGatewayDone reads to
            // choose its message.
            this.LoadingConfigFile = loaded;
            // Invoke runs the change notification on the control's UI thread and waits for it. The
            // notification is sent even when the load failed.
            this.Invoke((Action)(() =>
            {
                NotifierManager.notifyAttributeChanges(this, configFile,
                            NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES,
                            NotifierManager.EVENT_P2_GATEWAY_ALL_CHANGED, 0);
            }));
        }
        /// <summary>
        /// Shows msgK14 after a successful load and msgK15 after a failed one.
        /// </summary>
        private void LoadConfigFromGatewayDone()
        {
            if (this.LoadingConfigFile)
            {
                MessageBox.Show(suplTexts["msgK14"]);
            }
            else
            {
                MessageBox.Show(suplTexts["msgK15"]);
            }
        }

        /// <summary>
        /// Changes the device login through a dialog that starts from the stored credentials.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (gateway == null) return;
            mivanor.jalrevo.configurator.gateways.subforms.LORBETOR3ChangeUsernamePassword fppx =
                new mivanor.jalrevo.configurator.gateways.subforms.LORBETOR3ChangeUsernamePassword(
                    this.gateway.Configurations[APIMivanorGateway.CONFIGURATOR_USERNAME],
                    this.gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD]);
            fppx.ShowDialog();

            // A null nepass from the dialog means nothing is changed on the device or in the
            // stored settings.
            if (fppx.nepass == null) return;

            {
                byte[] oldUsername;
                byte[] oldPassword;
                byte[] newUsername;
                byte[] newPassword;

                // The old values must be read before the stored settings are overwritten below,
                // because the device needs them to accept the change.
                oldUsername = Encoding.UTF8.GetBytes(
                        this.gateway.Configurations[APIMivanorGateway.CONFIGURATOR_USERNAME]);
                newUsername = Encoding.UTF8.GetBytes(
                        fppx.user.Text);

                // The username is changed before the password. The new values come from the
                // dialog's text boxes.
                this.lorbetor3Imp.lorbetor3Imp.Security.changeCurrentUsername(oldUsername, newUsername);

                oldPassword = Encoding.UTF8.GetBytes(
                    this.gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD]);
                newPassword = Encoding.UTF8.GetBytes(
                        fppx.pass.Text);

                this.lorbetor3Imp.lorbetor3Imp.Security.changeCurrentUserPassword(oldPassword, newPassword);

                // The new pair is stored only after both device calls have been made.
                this.gateway.Configurations[APIMivanorGateway.CONFIGURATOR_USERNAME] = fppx.user.Text;
                this.gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD] = fppx.pass.Text;

                // The session then signs in again with the new pair.
                this.lorbetor3Imp.lorbetor3Imp.signIn(fppx.user.Text, fppx.pass.Text);
            }
        }

        private void button26_Click(object sender, EventArgs e)
        {
            // Hands the gateway and its connection to the firmware updater's confirmation step.
            mivanor.jalrevo.configurator.daliforms.others.LORBETOR3FirmwareUpdater.confirmFirmwareupdate(
                this.gateway, this.lorbetor3Imp, false);
        }

        private void button17_Click(object sender, EventArgs e)
        {
            // Runs the enabling step in the background, then refreshes the controls from the
            // cache.
            DaemonBackAccessManager.startProcessWaitForm(enableDALIBusEvents, this.updateViews);
        }
        /// <summary>
        /// Turns on the grid sender, DALI bus sending and unsafe commands on the device.
        /// </summary>
        private void enableDALIBusEvents(ProcessingMessage pm)
        {
            if (gateway == null) return;

            TestConnectionResult ret = lorbetor3Imp.sendTest(300);
            switch (ret)
            {
                case TestConnectionResult.PASSED:
                case TestConnectionResult.LOGIN_PASSED:
                    {
                        // The current flags are read first, so flags not set below are written
                        // back as the device had them.
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.CopyEnableFrom(
                            lorbetor3Imp.lorbetor3Imp.SmartGrid.getSmartGridEnableness());

                        gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.SenderEnabled = true;
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.SenderDALIBusEnabled = true;
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.UnsafeCommandAllowed = true;

                        // The cache and the device end up with the same flags.
                        lorbetor3Imp.lorbetor3Imp.SmartGrid.setSmartGridEnableness(
                            gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.CopyEnableTo());

                        break;
                    }
                default:
                    break;
            }
        }
        private void button7_Click(object sender, EventArgs e)
        {
            // Asks for confirmation before writing grid settings. There is no completion step
            // after the upload.
            if (MessageBox.Show(suplTexts["msgK3"],
                suplTexts["msgK4"], MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }



            DaemonBackAccessManager.startProcessWaitForm(uploadDeviceGRIDInformation, null);
        }
        /// <summary>
        /// Writes the cached smart grid settings to the device.
        /// </summary>
        private void uploadDeviceGRIDInformation(ProcessingMessage pm)
        {
            if (stopHandleEvents) return;
            if (configFile == null) return;
            if (gateway == null) return;

            TestConnectionResult ret = lorbetor3Imp.sendTest(300);
            switch (ret)
            {
                case TestConnectionResult.PASSED:
                case TestConnectionResult.LOGIN_PASSED:
                    {
                        // A configuration with no gateways skips the upload.
                        if (configFile.Gateways.Count <= 0) return;
                        LORBETOR3ExtendDeviceInformation ardc =
                            gateway.Cache.DeviceInformation.LORBETOR3Extend;
                        // ardc and currcr refer to the same cached object.
                        LORBETOR3ExtendDeviceInformation currcr =
                            gateway.Cache.DeviceInformation.LORBETOR3Extend;
                        // Only firmware versions starting with "30.1." receive the upload.
                        if (!(currcr).FirmwareVersion.StartsWith("30.1."))
                        {
                            return;
                        }
                        if (!(gateway.AccessLayer is MivanorV3AccessImp))
                        {
                            return;
                        }

                        // The upload goes through the connection held by the gateway's access
                        // layer, which must be a MivanorV3AccessImp.
                        LORBETOR3ServerTCP current = ((MivanorV3AccessImp)gateway.AccessLayer).lorbetor3Imp;
                        {
                            current.SmartGrid.setSmartGridEnableness(
                                ardc.SmartGrid.CopyEnableTo());
                            current.SmartGrid.setSmartGridIPGroup(
                                ardc.SmartGrid.GRIDMulticastIP);
                            current.SmartGrid.setSmartGridPort(
                                ardc.SmartGrid.GRIDMulticastPort);
                            // The device list is cleared before writing. The loop is bounded both
                            // by the count the device reports after the clear and by the cached
                            // list length, so the shorter of the two wins.
                            current.SmartGrid.clearAllGridServers();
                            uint cis = current.SmartGrid.getGridServerCount();
                            for (int i = 0; i < cis && i < ardc.SmartGrid.GRIDServers.Length; i++)
                            {
                                current.SmartGrid.setGridServer(i, ardc.SmartGrid.GRIDServers[i]);

                                // The entry whose ID matches this gateway's own grid ID is also
                                // set as the device's own grid entry.
                                if (ardc.SmartGrid.GRIDServers[i].GRIDID == currcr.SmartGrid.myGRIDID)
                                {
                                    current.SmartGrid.setMySmartGrid(ardc.SmartGrid.GRIDServers[i]);
                                }
                            }
                        }


                        ///////////////////////////////////////////////////////////////////////////////
                        ///////////////////////////////////////////////////////////////////////////////
                        ///////////////////////////////////////////////////////////////////////////////

                        break;
                    }
                default:
                    break;
            }
        }


        #region TOP SMALL CHANGE LISTEN EVENT
        /// <summary>
        /// Text edits go straight into the cache. While stopHandleEvents is set, as when code fills
        /// the boxes, they are ignored.
        /// </summary>
        private void svrInstance_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            gateway.Cache.DeviceInformation.LORBETOR3Extend.ServiceInstanceName = svrInstance.Text;
        }

        private void svrHost_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            gateway.Cache.DeviceInformation.LORBETOR3Extend.ServiceHostName = svrHost.Text;
        }
        #endregion


        /// <summary>
        /// Switches program protection on directly, provided a connection object exists.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (lorbetor3Imp == null) return;
            if (lorbetor3Imp.lorbetor3Imp == null) return;
            this.lorbetor3Imp.lorbetor3Imp.Configurator.turnonProgramProtection();
        }


        /// <summary>
        /// Each grid checkbox mirrors one flag of the cached grid settings, and only the cache
        /// changes here.
        /// </summary>
        private void grUnsafeOkay_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.UnsafeCommandAllowed
                = this.grUnsafeOkay.Checked;
        }

        private void grEnSend_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.SenderEnabled =
                        this.grEnSend.Checked;
        }

        private void grEnDALI_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.SenderDALIBusEnabled =
                        this.grEnDALI.Checked;
        }

        private void grEnSTC_CheckedChanged(object sender, EventArgs e)
        {

            if (stopHandleEvents) return;
            gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.SenderStatusChangeEnabled =
                        this.grEnSTC.Checked;
        }

        private void grEnRec_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.ReceiverEnabled =
                        this.grEnRec.Checked;
        }

        /// <summary>
        /// Text that is not an integer leaves the cached port unchanged.
        /// </summary>
        private void grPort_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            int port;
            if (!Int32.TryParse(grPort.Text, out port)) return;
            gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.GRIDMulticastPort =
                (uint)port;
        }

        #region PARAMETER AND GRID EDITS
        private void button12_Click(object sender, EventArgs e)
        {
            if (gateway == null) return;
            // The names typed on the first page are written to the gateway, and the cache keeps
            // what the gateway answers.
            gateway.Cache.DeviceInformation.LORBETOR3Extend.ServiceHostName =
                lorbetor3Imp.lorbetor3Imp.Configurator.setServiceHostName(svrHost.Text);
            // The instance name is sent after the host name, each in its own call.
            gateway.Cache.DeviceInformation.LORBETOR3Extend.ServiceInstanceName =
                lorbetor3Imp.lorbetor3Imp.Configurator.setServiceInstanceName(svrInstance.Text);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Uses the same confirmation texts as the grid upload before writing the parameters.
            if (MessageBox.Show(suplTexts["msgK3"], suplTexts["msgK4"], MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(uploadDeviceParameterInformation, null);
        }

        /// <summary>
        /// Writes the parameters page back: the counterpart of loadDeviceParameterInformation.
        /// </summary>
        private void uploadDeviceParameterInformation(ProcessingMessage pm)
        {
            if (gateway == null) return;
            TestConnectionResult ret = lorbetor3Imp.sendTest(300);
            // On any other test result nothing is written.
            if (ret != TestConnectionResult.PASSED && ret != TestConnectionResult.LOGIN_PASSED) return;
            LORBETOR3ExtendDeviceInformation inf = gateway.Cache.DeviceInformation.LORBETOR3Extend;
            // Only the editable settings are sent. Temperatures, overheat state, disk figures and
            // the tracer setting are read by the load but not written here.
            lorbetor3Imp.lorbetor3Imp.Configurator.setTimeSyncServer(inf.TimeServer);
            lorbetor3Imp.lorbetor3Imp.Configurator.setCloudServer(inf.AGCloudServer);
            lorbetor3Imp.lorbetor3Imp.Configurator.setCloudServiceID(inf.CloudServiceKeys);
            lorbetor3Imp.lorbetor3Imp.Configurator.setSecurityControl(inf.SecurityFlag);
            lorbetor3Imp.lorbetor3Imp.Configurator.setChannleThermalBoundary(inf.DALIThermalPoints);
            lorbetor3Imp.lorbetor3Imp.Configurator.setModBusTCPDelay((uint)inf.ModBusDelay);
            // The cached Ethernet settings go out as text through the SD-card setter, the same
            // copy the load parses first.
            lorbetor3Imp.lorbetor3Imp.Configurator.setEthernetIPSinSDCard(inf.getEthernetIPConfig());
            lorbetor3Imp.lorbetor3Imp.Configurator.setChannelPowerSaving(inf.DALIChannelPowerFlag);
        }

        private void dhcpUSE_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            // A checked box marks static addressing in the cache.
            gateway.Cache.DeviceInformation.LORBETOR3Extend.EthernetUseStatic = dhcpUSE.Checked;
        }

        private void dhcpIP_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            // Shared by the address, gateway and mask boxes.
            IPAddress ip, gp, mk;
            // The three addresses are stored together, once all of them parse.
            if (!IPAddress.TryParse(dhcpIP.Text, out ip) || !IPAddress.TryParse(dhcpGP.Text, out gp)
                || !IPAddress.TryParse(dhcpMK.Text, out mk)) return;
            gateway.Cache.DeviceInformation.LORBETOR3Extend.setEthernetIPv4s(ip, gp, mk);
        }

        private void tmrIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new list choice is handled exactly like a text edit, so the whole time server
            // entry is refreshed.
            tmrIP_TextChanged(sender, e);
        }

        /// <summary>
        /// Shared by the time server boxes. The zone is stored as in updateViews: Parameter1 is
        /// the sign and Parameter2 the magnitude, so "-8" gives 1 and 8.
        /// </summary>
        private void tmrIP_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            LORBETOR3RemoteServerInfo ts = gateway.Cache.DeviceInformation.LORBETOR3Extend.TimeServer;
            IPAddress ip;
            int v;
            // Each part is updated on its own. A box that does not parse keeps the cached value,
            // and a parsed address is stored in its normal text form.
            if (IPAddress.TryParse(tmrIP.Text, out ip)) ts.ServerIP = ip.ToString();
            if (int.TryParse(tmrPort.Text, out v)) ts.ServerPort = v;
            if (int.TryParse(tmrZone.Text, out v))
            {
                ts.Parameter1 = v < 0 ? 1 : 0;
                ts.Parameter2 = Math.Abs(v);
            }
            // With no list item chosen (index -1), Parameter3 keeps its value.
            if (comboBox1.SelectedIndex >= 0) ts.Parameter3 = comboBox1.SelectedIndex;
        }

        /// <summary>
        /// Shared by the cloud server boxes. A server picked from the list also takes the port at
        /// the same position of cloudPrtlist. The service ID boxes hold two 16-digit hex keys
        /// joined by a dot, as updateViews shows them.
        /// </summary>
        private void cloudIP_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            LORBETOR3ExtendDeviceInformation inf = gateway.Cache.DeviceInformation.LORBETOR3Extend;
            if (sender == cloudIP)
            {
                IPAddress ip;
                if (!IPAddress.TryParse(cloudIP.Text, out ip)) return;
                inf.AGCloudServer.ServerIP = ip.ToString();
                // The port list is matched by the raw text typed. For example, text equal to
                // cloudIPlist[2] puts cloudPrtlist[2] into the port box.
                int idx = Array.IndexOf(cloudIPlist, cloudIP.Text);
                if (idx >= 0 && idx < cloudPrtlist.Length) cloudPort.Text = cloudPrtlist[idx];
                return;
            }
            // cloudSID fills keys 0 and 1, and any other sender fills keys 2 and 3. For example,
            // "00000000000000AB.0000000000000001" stores 171 and 1.
            int first = sender == cloudSID ? 0 : 2;
            string[] keys = ((TextBox)sender).Text.Split('.');
            ulong k1, k2;
            if (keys.Length != 2 || !ulong.TryParse(keys[0], System.Globalization.NumberStyles.HexNumber, null, out k1)
                || !ulong.TryParse(keys[1], System.Globalization.NumberStyles.HexNumber, null, out k2)) return;
            inf.CloudServiceKeys[first] = k1;
            inf.CloudServiceKeys[first + 1] = k2;
        }

        /// <summary>
        /// Shared by the four thermal boxes. The degrees typed are turned back into the 12-bit
        /// reading that updateViews converts with table 10.
        /// </summary>
        private void textBox9_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            double t;
            if (!double.TryParse(((TextBox)sender).Text, out t)) return;
            // The cast drops the fraction. For example, a getADCPoint result of 1.65 becomes 2048.
            uint point = (uint)(LORBETOR3GatewayThermalTable.getADCPoint(3.3, t, 10) * 4096 / 3.3);
            LORBETOR3DALIChannelThermalBoundary tp = gateway.Cache.DeviceInformation.LORBETOR3Extend.DALIThermalPoints;
            // The sender decides which boundary receives the value.
            if (sender == textBox7) tp.RecoverPoint = point;
            if (sender == textBox8) tp.OverheatPoint = point;
            if (sender == textBox9) tp.FanTurnOffPoint = point;
            if (sender == textBox10) tp.FanTurnOnPoint = point;
        }

        private void sSecDis_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            // All eight flags are copied from the checkboxes together, so the result is the same
            // whichever box fired.
            LORBETOR3SecurityControlStatus sf = gateway.Cache.DeviceInformation.LORBETOR3Extend.SecurityFlag;
            sf.DisableSecurity = sSecDis.Checked;
            sf.AllowUnencryptedCommands = sSecPlain.Checked;
            sf.AllowModbusTCPClient = sSecModbus.Checked;
            sf.AllowSimpleTCPConnection = sSecSplTCP.Checked;
            sf.AllowInternetUser = sSecInternet.Checked;
            sf.AllowInternetRootUser = sSecRoot.Checked;
            sf.AllowInternetUpdate = sSecUpdate.Checked;
            sf.AllowInternetSensitiveData = sSecSensitive.Checked;
        }

        private void modbusdelay_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            int v;
            // Shown in ms, stored in units of ten as updateViews reads it.
            if (int.TryParse(modbusdelay.Text, out v)) gateway.Cache.DeviceInformation.LORBETOR3Extend.ModBusDelay = v / 10;
        }

        private void grIP_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            IPAddress ip;
            // An address that does not parse leaves the multicast group unchanged.
            if (IPAddress.TryParse(grIP.Text, out ip))
                gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.GRIDMulticastIP = ip.ToString();
        }

        /// <summary>
        /// Shows the keys of the selected grid entry: the two ID keys in decimal and the AES key in
        /// hex.
        /// </summary>
        private void gridSvrs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            LORBETOR3SmartGridServerConfig c = e.Node == null ? null : e.Node.Tag as LORBETOR3SmartGridServerConfig;
            if (c == null) return;
            // Suppression is kept on while the boxes are filled, so their change handlers do not
            // write the shown values back. The old flag is restored rather than cleared, so an
            // outer suppression survives.
            bool old = stopHandleEvents;
            stopHandleEvents = true;
            grSvrID.Text = c.GRIDID.ToString();
            grSvrKey1.Text = c.IDKey1.ToString();
            grSvrKey2.Text = c.IDKey2.ToString();
            grSvrKeyAES.Text = BitConverter.ToString(c.AESKey).Replace("-", "");
            stopHandleEvents = old;
        }

        /// <summary>
        /// Returns null while suppression is on or no node is selected, so the key edit handlers
        /// then do nothing. Edits go to the object held in the node's Tag.
        /// </summary>
        private LORBETOR3SmartGridServerConfig selectedGridServer()
        {
            if (stopHandleEvents || gridSvrs.SelectedNode == null) return null;
            return gridSvrs.SelectedNode.Tag as LORBETOR3SmartGridServerConfig;
        }

        private void grSvrID_TextChanged(object sender, EventArgs e)
        {
            LORBETOR3SmartGridServerConfig c = selectedGridServer();
            uint v;
            // Text that does not fit the field's type leaves the entry unchanged.
            if (c != null && uint.TryParse(grSvrID.Text, out v)) c.GRIDID = v;
        }

        private void grSvrKey1_TextChanged(object sender, EventArgs e)
        {
            LORBETOR3SmartGridServerConfig c = selectedGridServer();
            ushort v;
            if (c != null && ushort.TryParse(grSvrKey1.Text, out v)) c.IDKey1 = v;
        }

        private void grSvrKey2_TextChanged(object sender, EventArgs e)
        {
            LORBETOR3SmartGridServerConfig c = selectedGridServer();
            ushort v;
            if (c != null && ushort.TryParse(grSvrKey2.Text, out v)) c.IDKey2 = v;
        }

        /// <summary>
        /// Takes the key only when all 64 hex digits are there.
        /// </summary>
        private void grSvrKeyAES_TextChanged(object sender, EventArgs e)
        {
            LORBETOR3SmartGridServerConfig c = selectedGridServer();
            string tx = grSvrKeyAES.Text.Trim();
            if (c == null || tx.Length != c.AESKey.Length * 2) return;
            // A new array is filled and assigned only after every digit pair parses, so one bad
            // pair keeps the old key. For example, the pair "0A" becomes 10.
            byte[] key = new byte[c.AESKey.Length];
            for (int i = 0; i < key.Length; i++)
            {
                if (!byte.TryParse(tx.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out key[i])) return;
            }
            c.AESKey = key;
        }

        /// <summary>
        /// A tick marks an entry that belongs to a gateway of this file. The user may only untick:
        /// the first entry (to all) and entries without a gateway cannot be ticked.
        /// </summary>
        private void gridSvrs_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Checks made by code (action Unknown) are never cancelled.
            if (stopHandleEvents || e.Action == TreeViewAction.Unknown) return;
            // Cancelled for the first node, and for any node that is currently unticked. Unticking
            // a ticked node other than the first is allowed.
            e.Cancel = e.Node.Index == 0 || !e.Node.Checked;
        }

        /// <summary>
        /// Unticking an entry removes it from this gateway's grid list.
        /// </summary>
        private void gridSvrs_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Runs only when the user unticks a node. The entry is removed from a copied list by
            // reference, and the copy replaces the cached array.
            if (stopHandleEvents || e.Action == TreeViewAction.Unknown || e.Node.Checked) return;
            LORBETOR3SmartGridParameter grid = gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid;
            List<LORBETOR3SmartGridServerConfig> svrs = new List<LORBETOR3SmartGridServerConfig>(grid.GRIDServers);
            svrs.Remove((LORBETOR3SmartGridServerConfig)e.Node.Tag);
            grid.GRIDServers = svrs.ToArray();
            // BeginInvoke rebuilds the view after the check event has finished, not inside it.
            BeginInvoke(new Action(() => updateGRIData(gateway.Cache.DeviceInformation.LORBETOR3Extend)));
        }

        /// <summary>
        /// Sync All: every gateway listed on the right gets a grid ID, when it has none, and an
        /// entry with new keys in this gateway's grid list, after the first entry (to all).
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            if (stopHandleEvents || gateway == null || configFile == null) return;
            LORBETOR3SmartGridParameter grid = gateway.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid;
            List<LORBETOR3SmartGridServerConfig> svrs = new List<LORBETOR3SmartGridServerConfig>(grid.GRIDServers);
            // An empty list first gets the "to all" entry at index 0 with fresh keys.
            if (svrs.Count == 0)
            {
                svrs.Add(new LORBETOR3SmartGridServerConfig());
                svrs[0].regenerateKeys();
            }
            // The next free ID is one more than the highest grid ID among all gateways of the
            // file, and never below 1. For example, IDs 0, 3 and 5 give 6.
            uint nextID = 1;
            foreach (MivanorGateway gw in configFile.Gateways)
            {
                nextID = Math.Max(nextID, gw.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.myGRIDID + 1);
            }
            foreach (TreeNode n in svrlist.Nodes)
            {
                LORBETOR3SmartGridParameter g = ((MivanorGateway)n.Tag).Cache.DeviceInformation.LORBETOR3Extend.SmartGrid;
                // A gateway without a grid ID (0) takes the next free ID, and the counter moves
                // on.
                if (g.myGRIDID == 0) g.myGRIDID = nextID++;
                // The search starts at index 1, so the "to all" entry is never matched. A gateway
                // that already has an entry keeps it and its keys.
                if (svrs.FindIndex(1, s => s.GRIDID == g.myGRIDID) >= 0) continue;
                LORBETOR3SmartGridServerConfig c = new LORBETOR3SmartGridServerConfig();
                c.GRIDID = g.myGRIDID;
                c.regenerateKeys();
                svrs.Add(c);
            }
            grid.GRIDServers = svrs.ToArray();
            // The cache now holds the new list, and the grid view is rebuilt from it.
            updateGRIData(gateway.Cache.DeviceInformation.LORBETOR3Extend);
        }
        #endregion

    }
}
