using System.Windows.Forms;
using mivanor.jalrevo.dali;

namespace mivanor.jalrevo.configurator.forms.testlabs
{
    /// <summary>
    /// ModBus test window of the test menu, which the main window removes at start. It only names
    /// the gateway it is given.
    /// </summary>
    public class LORBETOR4IPModBusTestTool : Form
    {
        public LORBETOR4IPModBusTestTool()
        {
            Text = "ModBus Test Tool";
        }

        public void setAccessDevice(MivanorGateway gw)
        {
            Text = "ModBus Test Tool - " + gw.Cache.DeviceInformation.DeviceName;
        }
    }
}
