using System.Windows.Forms;
using mivanor.jalrevo.dali;

namespace mivanor.jalrevo.configurator.forms.testlabs
{
    /// <summary>
    /// ModBus test window of the test menu, which the main window removes at start. It only holds
    /// the gateway it is given.
    /// </summary>
    public class LORBETOR4IPModBusTestTool : Form
    {
        private MivanorGateway gateway;

        public LORBETOR4IPModBusTestTool()
        {
            Text = "ModBus Test Tool";
        }

        public void setAccessDevice(MivanorGateway gw)
        {
            gateway = gw;
            Text = "ModBus Test Tool - " + gw.Cache.DeviceInformation.DeviceName;
        }
    }
}
