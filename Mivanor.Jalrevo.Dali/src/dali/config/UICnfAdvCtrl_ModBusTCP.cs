/*
 * Holds Modbus TCP settings and persists the Enabled flag, port and cache flag as named tokens.
 */
using mivanor.jalrevo.util;

namespace mivanor.jalrevo.dali.config {
    public class UICnfAdvCtrl_ModBusTCP : UICnfUserInputControls {
        new public bool Active = false;
        public int TCPPort = 502;
        public bool UseCache = true;
        public virtual void saveToStream(UIConfiguration owner, System.IO.StreamWriter otBuf) {
            SerializeSaver.saveToStream(otBuf, "Enabled", Enabled ? "TRUE" : "FALSE", true);
            SerializeSaver.saveToStream(otBuf, "TCPPort", TCPPort.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "UseCache", UseCache ? "TRUE" : "FALSE", true);
        }

        public virtual void loadFromTokenStream(MivanorConfiguration cnfFile, UIConfiguration uiF, SerialTokens tks) {
            Enabled = tks.getSubTokenStringByName("Enabled", "FALSE") == "TRUE";
            // A missing UseCache token turns caching off even though the field starts true, while
            // a missing TCPPort keeps the current port, 502 by default.
            UseCache = tks.getSubTokenStringByName("UseCache", "FALSE") == "TRUE";
            TCPPort = tks.getSubTokenIntByName("TCPPort", TCPPort);
        }
    }
}
