/*
 * Holds MQTT service settings, of which only the Enabled flag is saved and loaded; MQTTServer,
 * MQTTPPort and PrefixString keep the values the object already has.
 */
using mivanor.jalrevo.util;

namespace mivanor.jalrevo.dali.config {
    public class UICnfAdvCtrl_MQTTService : UICnfUserInputControls {
        new public bool Active = false;
        public string MQTTServer = "localhost";
        public int MQTTPPort = 1883;
        public string PrefixString = "mivanor";
        public virtual void saveToStream(UIConfiguration owner, System.IO.StreamWriter otBuf) {
            SerializeSaver.saveToStream(otBuf, "Enabled", Enabled ? "TRUE" : "FALSE", true);
       }

        public virtual void loadFromTokenStream(MivanorConfiguration cnfFile, UIConfiguration uiF, SerialTokens tks) {
            // Only an exact "TRUE" enables it.
            Enabled = tks.getSubTokenStringByName("Enabled", "FALSE") == "TRUE";
        }
    }
}
