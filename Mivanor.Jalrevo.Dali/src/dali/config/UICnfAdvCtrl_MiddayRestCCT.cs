/*
 * Holds midday-rest settings: a start time with CCT level, dim-down count and fading time, an end
 * time with scene and fading time, and the regions they apply to. saveToStream writes each setting
 * as a named string token plus the regions as indices into the owner's Regions list.
 * loadFromTokenStream reads them back and rebuilds the regions from indices into the given
 * configuration's Regions.
 */
using System;
using System.Collections.Generic;

using mivanor.jalrevo.util;

using System.Linq;

namespace mivanor.jalrevo.dali.config {
    public class UICnfAdvCtrl_MiddayRestCCT : UICnfUserInputControls {
        new public bool Active = false;
        public String StartTime = "12:00";
        public String StartCCTLv = "2700K";
        public int StartDimDownCount = 10;
        public int StartFadingTime = 8;
        public String EndTime = "13:00";
        public int EndScene = 15;
        public int EndFadingTime = 8;

        public List<UICnfRegion> ControlRegions = new List<UICnfRegion>();

        public virtual void saveToStream(UIConfiguration owner, System.IO.StreamWriter otBuf) {
            SerializeSaver.saveToStream(otBuf, "Enabled", Enabled ? "TRUE" : "FALSE", true);
            SerializeSaver.saveToStream(otBuf, "RunInGateway", RunInGateway ? "TRUE" : "FALSE", true);

            // Time and CCT values are written and read as plain strings with no format check, so
            // they stay as the caller stored them.
            SerializeSaver.saveToStream(otBuf, "StartTime", StartTime.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "StartCCTLv", StartCCTLv.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "StartDimDownCount", (StartDimDownCount).ToString(), true);
            SerializeSaver.saveToStream(otBuf, "StartFadingTime", (StartFadingTime).ToString(), true);
            SerializeSaver.saveToStream(otBuf, "EndTime", EndTime.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "EndScene", (EndScene).ToString(), true);
            SerializeSaver.saveToStream(otBuf, "EndFadingTime", (EndFadingTime).ToString(), true);

            // Only regions found in owner.Regions get an index; others are left out of the saved
            // array.
            List<int> crtC = new List<int>();
            for(int i = 0; i < ControlRegions.Count; i++) {
                int idx = owner.Regions.IndexOf(ControlRegions[i]);
                if(idx != -1) {
                    crtC.Add(idx);
                }
            }
            SerializeSaver.saveToStream(otBuf, "ControlRegions", crtC.ToArray(), false);
        }

        public virtual void loadFromTokenStream(MivanorConfiguration cnfFile, UIConfiguration uiF, SerialTokens tks) {
            Enabled = tks.getSubTokenStringByName("Enabled", "FALSE") == "TRUE";
            RunInGateway = tks.getSubTokenStringByName("RunInGateway", "FALSE") == "TRUE";

            // Each setting falls back to its current value when its token is absent, so a partial
            // stream updates only the named fields; Enabled and RunInGateway fall back to false
            // instead.
            StartTime = tks.getSubTokenStringByName("StartTime", StartTime);
            StartCCTLv = tks.getSubTokenStringByName("StartCCTLv", StartCCTLv);
            StartDimDownCount = tks.getSubTokenIntByName("StartDimDownCount", StartDimDownCount);
            StartFadingTime = tks.getSubTokenIntByName("StartFadingTime", StartFadingTime);

            EndTime = tks.getSubTokenStringByName("EndTime", EndTime);
            EndScene = tks.getSubTokenIntByName("EndScene", EndScene);
            EndFadingTime = tks.getSubTokenIntByName("EndFadingTime", EndFadingTime);

            SerialTokens sht = tks.findSubTokenByName("ControlRegions");
            // Clearing first means an absent ControlRegions token leaves the list empty.
            // Unparsable or out-of-range indices are skipped, so with three regions the values
            // 2,7,x keep only the third region.
            ControlRegions.Clear();
            if(sht != null) {
                for(int i = 0; i < sht.values.Count; i++) {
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
