using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using mivanor.jalrevo.configurator;
using mivanor.jalrevo.configurator.forms.subform;
using mivanor.jalrevo.configurator.gateways;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using Xunit;

namespace mivanor.jalrevo.tests
{
    /// <summary>
    /// The configurator's jobs (main window, gateway selection and pages, engines) through its own
    /// forms, against the stand-in gateway. Dialogs the forms open are answered by Dialogs.
    /// </summary>
    public class ConfiguratorTests
    {
        public ConfiguratorTests()
        {
            TestHome.Ensure();
        }

        /// <summary>
        /// Answers every message box the code under test opens with Yes (or OK) and keeps its
        /// text; closes a finished report window. Runs on the test thread's message loop.
        /// </summary>
        private sealed class Dialogs : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

            public Dialogs()
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType().FullName.Contains("MessageBox"))
                        {
                            FieldInfo t = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            Texts.Add(t == null ? f.Text : (string)t.GetValue(f));
                            f.DialogResult = f.Controls.OfType<Button>().Any(b => b.DialogResult == DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
                        }
                        else if (f is ProcessingStatusReport && ((ProcessingStatusReport)f).Finished)
                        {
                            f.Close();
                        }
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        private static void pumpUntil(Func<bool> done, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static object call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        private static T field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>A V4 simple-IP gateway on the stand-in, online and signed in.</summary>
        private static MivanorGateway connectIP(StandInGatewayHost host, string password = "pass")
        {
            MivanorGateway gw = MivanorGatewayManager.createGatewayConnectionByV4SimpleIP("127.0.0.1", host.Gateway.TcpPort, "", password, 0);
            gw.setOnline();
            gw.testConnection(3000);
            gw.signIn("", password);
            gw.SmartEngineV4.readDeviceInformation(gw.Cache.DeviceInformation);
            return gw;
        }

        [Fact]
        public void ProjectFileReopensItsGatewayAndReconnectsOnlyWithTheSavedPassword()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                string file = Path.Combine(TestHome.Ensure(), "site.AGJS");
                foreach (string password in new[] { "pass", "wrong" })
                {
                    MivanorConfiguration cfg = new MivanorConfiguration();
                    MivanorGateway gw = connectIP(host);
                    gw.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD] = password;
                    cfg.addOneGateway(gw);
                    // As File > Save writes it.
                    using (StreamWriter bw = new StreamWriter(new FileStream(file, FileMode.Create)))
                    {
                        cfg.saveToStream(bw);
                    }
                    gw.closeConnection();

                    MivanorConfiguration opened = ConfigFileOpener.OpenConfigurationFile(file, false);

                    Assert.Single(opened.Gateways);
                    Assert.Equal(host.Gateway.Name, opened.Gateways[0].Cache.DeviceInformation.DeviceName);
                    Assert.Equal(password == "pass", !opened.Gateways[0].isOffline());
                    opened.Gateways[0].closeConnection();
                }
                Assert.Null(ConfigFileOpener.OpenConfigurationFile(Path.Combine(TestHome.Ensure(), "missing.AGJS"), false));
            }
        }

        [Fact]
        public void SelectGatewayFindsTheIPGatewayAndConnectsOnlyWithTheRightPassword()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            using (Dialogs dialogs = new Dialogs())
            {
                Environment.SetEnvironmentVariable("MIVANOR_DISCOVERY_TARGET", "127.0.0.1:" + host.Gateway.UdpPort);
                try
                {
                    SelectGatewayForm f = new SelectGatewayForm();
                    // The serial type probes the first serial port at start; no serial port here.
                    field<System.Windows.Forms.Timer>(f, "srTimer").Enabled = false;
                    f.Show();
                    ComboBox types = field<ComboBox>(f, "gwTYPES");
                    types.SelectedIndex = types.Items.Cast<GatewayTypeCatalog>().ToList().FindIndex(t => t.GWType == GatewayTypeCatalog.GWTYPE.LORBETOR4SimpleIP);
                    TreeView found = field<TreeView>(f, "opCGWT");
                    pumpUntil(() => found.Nodes.Count > 0);
                    Assert.Equal(host.Gateway.Name, found.Nodes[0].Text);
                    found.SelectedNode = found.Nodes[0];

                    field<TextBox>(f, "usrPass").Text = "wrong";
                    call(f, "button1_Click", null, EventArgs.Empty);
                    Assert.Contains("The username or password is not correct.", dialogs.Texts);
                    Assert.Empty(f.selectedGateway);

                    field<TextBox>(f, "usrPass").Text = "pass";
                    call(f, "button1_Click", null, EventArgs.Empty);
                    Assert.Single(f.selectedGateway);
                    Assert.True(f.selectedGateway[0].isConnected());
                    Assert.Equal(TestConnectionResult.LOGIN_PASSED, f.selectedGateway[0].testConnection(1000));
                    f.selectedGateway[0].closeConnection();
                    f.Dispose();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("MIVANOR_DISCOVERY_TARGET", null);
                }
            }
        }
    }
}
