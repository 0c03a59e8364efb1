/*
 * Holds office turn-off settings: turn-off time, speed and CCT level, RepeatOffMinute, a last
 * turn-off time and the affected regions. saveToStream writes them as named tokens, with regions
 * as indices into the owner's Regions list. loadFromTokenStream restores them and maps the indices
 * back through the given configuration's Regions.
 */
using System;
using System.Collections.Generic;

using mivanor.jalrevo.util;

using System.Linq;

namespace mivanor.jalrevo.dali.config {
    public class UICnfAdvCtrl_OfficeOffControl : UICnfUserInputControls {
        new public bool Active = false;

        public String TurnOffTime = "17:00";
        public int TurnOffSpeed = 8;
        public String TurnOffCCTLv = "2700K";
        public int RepeatOffMinute = 60;
        public String LastTurnOffTime = "03:00";

        public List<UICnfRegion> ControlRegions=new List<UICnfRegion>();

        public virtual void saveToStream(UIConfiguration owner, System.IO.StreamWriter otBuf) {
            SerializeSaver.saveToStream(otBuf, "Enabled", Enabled ? "TRUE" : "FALSE", true);
            SerializeSaver.saveToStream(otBuf, "RunInGateway", RunInGateway ? "TRUE" : "FALSE", true);

            SerializeSaver.saveToStream(otBuf, "TurnOffTime", TurnOffTime.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "TurnOffSpeed", (TurnOffSpeed).ToString(), true);
            SerializeSaver.saveToStream(otBuf, "RepeatOffMinute", (RepeatOffMinute).ToString(), true);
            SerializeSaver.saveToStream(otBuf, "LastTurnOffTime", LastTurnOffTime.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "TurnOffCCTLv", TurnOffCCTLv.ToString(), true);

            // A region not found in owner.Regions has no index and is left out; the rest keep
            // ControlRegions order.
            List<int> crtC = new List<int>();
            for(int i = 0;i<ControlRegions.Count;i++) {
                int idx = owner.Regions.IndexOf(ControlRegions[i]);
                if(idx!=-1) {
                    crtC.Add(idx);
                }
            }
            SerializeSaver.saveToStream(otBuf, "ControlRegions", crtC.ToArray(), false);
        }

        public virtual void loadFromTokenStream(MivanorConfiguration cnfFile, UIConfiguration uiF, SerialTokens tks) {
            Enabled = tks.getSubTokenStringByName("Enabled", "FALSE") == "TRUE";
            RunInGateway = tks.getSubTokenStringByName("RunInGateway", "FALSE") == "TRUE";

            // Tokens are fetched by name, so this order need not match the write order; an absent
            // token leaves the field at its current value.
            TurnOffSpeed = tks.getSubTokenIntByName("TurnOffSpeed", TurnOffSpeed);
            RepeatOffMinute = tks.getSubTokenIntByName("RepeatOffMinute", RepeatOffMinute);
            TurnOffTime = tks.getSubTokenStringByName("TurnOffTime", TurnOffTime);
            LastTurnOffTime = tks.getSubTokenStringByName("LastTurnOffTime", LastTurnOffTime);
            TurnOffCCTLv = tks.getSubTokenStringByName("TurnOffCCTLv", TurnOffCCTLv);

            SerialTokens sht = tks.findSubTokenByName("ControlRegions");
            // The region list is rebuilt from scratch: no token gives an empty list, and indices
            // that fail to parse or lie outside uiF.Regions are dropped. With two regions the
            // values 1,2 keep only the second.
            ControlRegions.Clear();
            if(sht != null) {
                for(int i = 0;i<sht.values.Count;i++) {
                    int ridx = 0;
                    if(int.TryParse(sht.values[i], out ridx)) {
                        if(ridx >= 0 && ridx < uiF.Regions.Count) {
                            ControlRegions.Add(uiF.Regions[ridx]);
                        }
                    }

                }
            }
        }
    }
}
