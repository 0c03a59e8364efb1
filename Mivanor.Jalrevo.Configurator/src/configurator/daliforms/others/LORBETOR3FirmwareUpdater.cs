/*
 * Downloads a firmware image for a gateway from a firmware server over TCP and uploads it to the
 * gateway, asking the user to confirm along the way. confirmFirmwareupdate loads server and model
 * settings and checks the model and connection. It then fetches the image through
 * getRemoteFirmware on a new instance, compares versions, and hands the upload to doFirmwareUpload
 * through a wait form. One TcpClient per instance carries both the version query and the image
 * download, so those steps must run on one instance in that order. The static firmwarePassed and
 * tmp fields carry the upload result and the progress target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

using mivanor.jalrevo.dali;
using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.others
{
    public class LORBETOR3FirmwareUpdater
    {
        /// <summary>
        /// isOlderFirmware compares the numeric part after the 30.1. prefix against this value.
        /// </summary>
        public static uint A3_MinimumFirmwareVersion = 20240425;

        private static Dictionary<string, string> suplTexts = new Dictionary<string, string>{
            { "msgK5" , "This gateway is not supported with this tool." },
            { "msgK6" , "Unsupported" },
            { "msgK7" , "Unable to connect to the gateway, please check and try it again later." },
            { "msgK8" , "Connection Failed" },
            { "msgK9" , "This tool is not able to check firmware at this meantime." },
            { "msgK10", "Error" },
            { "msgK11", "Your gateway is already using the latest firmware: %1%\r\nAre you sure to continue?" },
            { "msgK12", "Already Latest" },
            { "msgK15", "Your gateway's firmware is newer than our version.\r\nYour version: %1%\r\nOur version: %2%\r\nAre you sure to continue?" },
            { "msgK16", "Your gateway is newer" },
            { "msgK17", "Your new firmware version is : %1%\r\nPlease click on Yes to continue?" },
            { "msgK18", "Firmware Update" },
            { "msgK19", "The new firmware is uploaded to the gateway. It may take few minutes to reboot." },
            { "msgK20", "Completed" },
            { "msgK21", "The firmware update is failed, please check again." },
            { "msgK22", "Failed!" },
        };

        /// <summary>
        /// fwserver and fwport are overwritten by confirmFirmwareupdate before its query, and
        /// fwport is parsed to an int when a query starts.
        /// </summary>
        public static string fwserver = "fwcloud.example";
        public static string fwport = "8048";
        public static string[] HWModelCodeAdv1 = new string[] { "Mivanor SmartLink DAlI Server3" };
        private static object locker = new object();

        /// <summary>
        /// getRemoteFirmware requires exactly 8 bytes here and matches them against the server
        /// reply. This default is 7 bytes, so a query fails until an 8-byte value is assigned, as
        /// confirmFirmwareupdate does from CommonAttributes.VarServerCode.
        /// </summary>
        public static byte[] ModelCode = Encoding.UTF8.GetBytes("MIVANOR");

        /// <summary>
        /// Connection state shared by the version query and the image download; svrStream stays
        /// open between them.
        /// </summary>
        private TcpClient svrTcp;
        private NetworkStream svrStream;
        private string svrIP; 
        private int svrPort;

        /// <summary>
        /// Reuses a client that is already connected. Otherwise it connects to svrIP:svrPort with a
        /// 4 second limit and 3 second send and receive timeouts, returning false on timeout or on
        /// any exception.
        /// </summary>
        private bool setupConnection()
        {
            if (svrTcp != null && svrTcp.Connected)
            {
                return true;
            }

            TcpClient useClient = new TcpClient();
            try
            {
                useClient.SendTimeout = 3000;
                useClient.ReceiveTimeout = 3000;
                IAsyncResult async = useClient.BeginConnect(svrIP, svrPort, null, null);
                System.Threading.WaitHandle wait = async.AsyncWaitHandle;
                try
                {
                    // BeginConnect with a timed wait gives a connect timeout that the synchronous
                    // TcpClient.Connect does not take. EndConnect then rethrows any connect error
                    // into the catch below.
                    if (!async.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(4), false))
                    {
                        useClient.Close();
                        return false;
                    }
                    useClient.EndConnect(async);
                }
                finally
                {
                    wait.Close();
                }

                svrTcp = useClient;
                svrStream = svrTcp.GetStream();
                return true;
            }
            catch (Exception ex)
            {
                Console.Write(ex);
                svrTcp = null;
                svrStream = null;
                return false;
            }
        }

        /// <summary>
        /// Asks the firmware server which image it holds for a gateway whose firmware string is
        /// fmver, and returns the three version parts through the out values. In the 16-byte reply,
        /// bytes 0 to 3 hold fmv1 and fmv2 as little-endian 16-bit values and bytes 4 to 7 a packed
        /// number. Bytes 8 to 15 hold a model code that must equal ModelCode. The connection stays
        /// open for the download overload.
        /// </summary>
        public bool getRemoteFirmware(string fmver, out uint fmv1, out uint fmv2, out uint fmv3)
        {
            fmv1 = 0;
            fmv2 = 0;
            fmv3 = 0;
            if (ModelCode == null || ModelCode.Length != 8)
            {
                return false;
            }
            if (fmver == null || !fmver.StartsWith("30.1."))
            {
                return false;
            }

            svrIP = fwserver;
            // If fwport is not a number, svrPort becomes 0.
            Int32.TryParse(fwport, out svrPort);


            if (!setupConnection())
            {
                return false;
            }

            svrTcp.ReceiveTimeout = 3000;
            svrTcp.SendTimeout = 3000;

            byte[] strt = new byte[512];
            if (fmver.StartsWith("30.1."))
            {
                strt[0] = 0x30;
                strt[1] = 0x00;
                strt[2] = 0x01;
                strt[3] = 0x00;
            }

            // Only the first four bytes are sent; the same buffer then receives the reply.
            svrStream.Write(strt, 0, 4);

            try
            {
                // A single Read must return all 16 bytes; a shorter read counts as failure.
                if (svrStream.Read(strt, 0, 16) != 16)
                {
                    svrTcp.Close();
                    return false;
                }
            }
            catch (Exception)
            {
                svrTcp.Close();
                return false;
            }
            for (int i = 0; i < ModelCode.Length; i++)
            {
                if (strt[8 + i] != ModelCode[i])
                {
                    return false;
                }
            }

            uint rfmv1 = ((UInt32)strt[1] << 8) + strt[0];
            uint rfmv2 = ((UInt32)strt[3] << 8) + strt[2];
            // Bytes 4 to 7 are two little-endian 16-bit halves, and the first pair is the high
            // half.
            Int32 rs = ((((strt[5] << 8) + strt[4]) << 16) + (strt[7] << 8) + strt[6]);

            // Splits rs using 12*32 and 32 as bases, and a zero middle field borrows 12 from the
            // top field. rs 1000 gives ys 2, xs 7 and zs 8, so fmv3 is 20708. rs 777 gives ys 2
            // and xs 0, which becomes xs 12 and ys 1, then zs 9 and fmv3 11209.
            uint ys = ((uint)rs / (12 * 32));
            uint xs = ((uint)rs - (ys * 12 * 32)) / 32;
            if (xs == 0)
            {
                xs = 12;
                ys--;
            }

            uint zs = ((uint)rs - ys * (12 * 32) - (xs * 32));

            fmv1 = rfmv1;
            fmv2 = rfmv2;
            fmv3 = zs + xs * 100 + ys * 10000;
            return true;
        }

        public string getRemoteFirmwareVersion(string mlcode)
        {
            uint fmv1, fmv2, fmv3;
            if (!getRemoteFirmware(mlcode, out fmv1, out fmv2, out fmv3))
            {
                return "";
            }
            // fmv1 and fmv2 are printed in hexadecimal and fmv3 in decimal, e.g. 0x30, 1 and 20708
            // give 30.1.20708; an empty string means the query failed.
            return fmv1.ToString("X") + "." + fmv2.ToString("X") + "." + fmv3.ToString();
        }

        /// <summary>
        /// Fetches the image over the connection opened by the version query and returns null, with
        /// nver null, on any failure. The gateway's firmware and hardware versions are read from it
        /// and cached when the cache has no firmware version.
        /// </summary>
        public byte[] getRemoteFirmware(MivanorGateway svr, mivanor.jalrevo.implement.v3old.MivanorV3AccessImp inst, out string nver)
        {
            if (svr.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion == null)
            {
                svr.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion = inst.lorbetor3Imp.Configurator.getFirmwareVersion();
                svr.Cache.DeviceInformation.LORBETOR3Extend.HardwareVersion = inst.lorbetor3Imp.Configurator.getHardwareVersion();
            }

            uint fmv1, fmv2, fmv3;
            if (!getRemoteFirmware(svr.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion, out fmv1, out fmv2, out fmv3))
            {
                nver = null;
                return null;
            }

            string ss = fmv1.ToString("X") + "." + fmv2.ToString("X") + "." + fmv3.ToString();



            // The gateway's three update keys are written to the server in order, and the server
            // answers with the image.
            mivanor.jalrevo.implement.v3old.LORBETOR3UpdateKey uk = inst.lorbetor3Imp.Configurator.obtainUpdateKeys();
            if (uk == null)
            {
                nver = null;
                return null;
            }
            svrStream.Write(uk.Key1, 0, uk.Key1.Count());
            svrStream.Write(uk.Key2, 0, uk.Key2.Count());
            svrStream.Write(uk.Key3, 0, uk.Key3.Count());

            byte[] tmp;
            // The image length is fixed by fmv1: 0x06FC00 bytes when it is 16, otherwise 0x0F3E00.
            if (fmv1 == 16)
            {
                tmp = new byte[0x06FC00];
            }
            else
            {
                tmp = new byte[0x0F3E00];
            }

            // Each read of the download may wait up to 60 seconds, far longer than the 3 seconds
            // allowed for the query.
            svrTcp.ReceiveTimeout = 60000;
            int cpos = svrStream.Read(tmp, 0, tmp.Length);

            // Read can return fewer bytes than asked, so reading repeats until the buffer is full.
            // A return of 0 means the server closed early, and the whole download fails.
            while (cpos != tmp.Length)
            {
                int readCount = svrStream.Read(tmp, cpos, tmp.Length - cpos);
                if (readCount <= 0)
                {
                    svrTcp.Close();

                    nver = null;
                    return null;
                }
                cpos += readCount;
            }

            nver = ss;

            return tmp;
        }

        /// <summary>
        /// Writes the image to the gateway's flash and reports progress through infm; the gateway
        /// is restarted only when the write succeeds.
        /// </summary>
        public bool doUploadFirmware(mivanor.jalrevo.implement.v3old.LORBETOR3Server svr, byte[] tmp, 
                                     mivanor.jalrevo.implement.v3old.LORBETOR3ConfiguratorCtrl.informPercentageDone infm = null)
        {
            if (!svr.Configurator.uploadFlash(tmp, infm))
            {
                return false;
            }
            svr.Configurator.restartServer();
            return true;
        }

        public static bool isSupportedModels(MivanorGateway config)
        {
            // The model name is uppercased and stripped of spaces, tabs and line breaks, then
            // compared with each uppercased HWModelCodeAdv1 entry; the entries themselves are not
            // trimmed.
            string modelName = config.Cache.DeviceInformation.LORBETOR3Extend.ModelName.ToUpper().Trim(new char[] { ' ', '\t', '\r', '\n' });
            foreach (string s in HWModelCodeAdv1)
            {
                string ss = s.ToUpper();
                if (modelName.Equals(ss))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool isOlderFirmware(MivanorGateway svr2)
        {
            if (svr2.Cache.DeviceInformation.LORBETOR3Extend != null &&
                svr2.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion != null)
            {
                // Takes everything after the first five characters, the length of a 30.1. prefix,
                // as the number to compare.
                string subver = svr2.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion.Substring(5);
                int ver = 0;

                // A remainder that does not parse leaves ver at 0, which counts as older when the
                // prefix matches. For example, 30.1.100 gives 100, below
                // A3_MinimumFirmwareVersion, so an update is needed.
                Int32.TryParse(subver, out ver);

                bool needwork = false;

                // Firmware strings with any other prefix never count as older.
                if (svr2.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion.StartsWith("30.1."))
                {
                    if (ver < A3_MinimumFirmwareVersion)
                    {
                        needwork = true;
                    }
                }
                return needwork;
            }

            return false;
        }

        public enum confirmResult
        {
            Cancelled,
            Failed,
            Completed,
            Incompatible
        }

        /// <summary>
        /// Runs the whole interactive update for one gateway and reports how it ended. forceUpdate
        /// skips only the model check. An exception inside the main block ends as Cancelled.
        /// </summary>
        public static confirmResult confirmFirmwareupdate(MivanorGateway config, mivanor.jalrevo.implement.v3old.MivanorV3AccessImp inst, bool forceUpdate)
        {
            bool passed = true;
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "GATEWAYV3FMUPDATE");


            fwserver = CommonAttributes.VarCloudServer;
            fwport = CommonAttributes.VarCloudPort;
            // The setting MIVANOR_FIRMWARE_SERVER ("host:port", an environment variable) asks that
            // firmware server instead.
            string setting = Environment.GetEnvironmentVariable("MIVANOR_FIRMWARE_SERVER");
            if (!String.IsNullOrEmpty(setting))
            {
                // The setting splits at its last colon, so host:8048 gives host and 8048.
                fwserver = setting.Substring(0, setting.LastIndexOf(':'));
                fwport = setting.Substring(setting.LastIndexOf(':') + 1);
            }
            // Supported model names come semicolon-separated from CommonAttributes.VarServerModel
            // and replace HWModelCodeAdv1 on every call.
            HWModelCodeAdv1 = CommonAttributes.VarServerModel.Split(new char[] { ';' });
            ModelCode = Encoding.UTF8.GetBytes(CommonAttributes.VarServerCode);

            if (!forceUpdate && !isSupportedModels(config))
            {
                MessageBox.Show(suplTexts["msgK5"], suplTexts["msgK6"]);
                return confirmResult.Incompatible;
            }

            if (!inst.isConnected())
            {
                MessageBox.Show(suplTexts["msgK7"], suplTexts["msgK8"]);
                return confirmResult.Failed;
            }

            try
            {
                LORBETOR3FirmwareUpdater fu = new LORBETOR3FirmwareUpdater();

                string nver = null;
                byte[] tmp = null;

                if (tmp == null || nver == null)
                {
                    tmp = fu.getRemoteFirmware(config, inst, out nver);
                    if (tmp == null || nver == null)
                    {
                        MessageBox.Show(suplTexts["msgK9"], suplTexts["msgK10"]);
                        return confirmResult.Cancelled;
                    }
                }

                // The installed version is read from the gateway again and compared as a string
                // with nver, which has the same form as getRemoteFirmwareVersion's result.
                string oldver = inst.lorbetor3Imp.Configurator.getFirmwareVersion();
                if (oldver.Equals(nver))
                {
                    if (MessageBox.Show(suplTexts["msgK11"].Replace("%1%", oldver), suplTexts["msgK12"], MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return confirmResult.Cancelled;
                    }
                }
                else
                { 
                    // Different versions are ordered by the number after the last dot only. For
                    // example, gateway 30.1.20708 against server 30.1.11209 compares 20708 with
                    // 11209 and shows the newer-gateway warning. A part that is not a number ends
                    // as Cancelled.
                    string[] oldvec = oldver.Split(new char[] { '.' });
                    string[] newvec = nver.Split(new char[] { '.' });
                    long cver1 = 0;
                    long cver2 = 0;
                    if (!passed || !(long.TryParse(oldvec[oldvec.Length - 1], out cver1) && long.TryParse(newvec[newvec.Length - 1], out cver2)))
                    {
                        MessageBox.Show(suplTexts["msgK5"], suplTexts["msgK6"]);
                        return confirmResult.Cancelled;
                    }
                    else
                    {
                        DialogResult dr;
                        if (cver1 > cver2)
                        {
                            dr = MessageBox.Show(suplTexts["msgK15"].Replace("%1%", oldver).Replace("%2%", nver), suplTexts["msgK16"],
                                                 MessageBoxButtons.YesNo);
                        }
                        else
                        {
                            dr = MessageBox.Show(suplTexts["msgK17"].Replace("%1%", nver), suplTexts["msgK18"], MessageBoxButtons.YesNo);
                        }
                        if (dr != DialogResult.Yes)
                        {
                            return confirmResult.Cancelled;
                        }
                    }
                }

                // doFirmwareUpload gets fu, inst and the image as its three parameters, and
                // firmwarePassed is read as soon as this call returns.
                DaemonBackAccessManager.startProcessWaitForm(doFirmwareUpload, fu, inst, tmp);

                if (firmwarePassed)
                {
                    MessageBox.Show(suplTexts["msgK19"], suplTexts["msgK20"]);
                    return confirmResult.Completed;
                }
                else
                {
                    MessageBox.Show(suplTexts["msgK21"], suplTexts["msgK22"]);
                    return confirmResult.Failed;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            return confirmResult.Cancelled;
        }

        /// <summary>
        /// Holds the wait form's ProcessingMessage only while doFirmwareUpload runs, so
        /// AddPercentage drops progress reported outside that window.
        /// </summary>
        private static ProcessingMessage tmp = null;
        /// <summary>
        /// Set by doFirmwareUpload and read by confirmFirmwareupdate; being static, it is shared by
        /// all runs.
        /// </summary>
        private static bool firmwarePassed = false;
        private static void doFirmwareUpload(ProcessingMessage pm)
        {
            tmp = pm;
            LORBETOR3FirmwareUpdater fu = (LORBETOR3FirmwareUpdater) pm.Parameter1;
            mivanor.jalrevo.implement.v3old.MivanorV3AccessImp inst = (mivanor.jalrevo.implement.v3old.MivanorV3AccessImp)pm.Parameter2;
            byte[] fwData = (byte[])pm.Parameter3;
            firmwarePassed = fu.doUploadFirmware(inst.lorbetor3Imp, fwData, AddPercentage);
            tmp = null;
        }

        private static void AddPercentage(double percent)
        {
            if (tmp == null)
            {
                return;
            }
            tmp.setPercentage(percent);
        }
    }
}
