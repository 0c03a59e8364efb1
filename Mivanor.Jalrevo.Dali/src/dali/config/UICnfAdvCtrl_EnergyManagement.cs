/*
 * Holds energy-management settings: Enabled, read period and speed, and the controlled regions.
 * saveToStream writes regions as positions in the owner's Regions list, and loadFromTokenStream
 * maps positions back through the given configuration's Regions, so a round trip restores the same
 * regions only when both lists share an order.
 */
using System;
using System.Collections.Generic;

using mivanor.jalrevo.util;

using System.Linq;

namespace mivanor.jalrevo.dali.config {
    public class UICnfAdvCtrl_EnergyManagement : UICnfUserInputControls {
        new public bool Active = false;

        public int ReadPeriod = 10;
        public int ReadSpeed = 8;
        public String CO2eKW = "0.58";
        

        public List<UICnfRegion> ControlRegions = new List<UICnfRegion>();

        public virtual void saveToStream(UIConfiguration owner, System.IO.StreamWriter otBuf) {
            SerializeSaver.saveToStream(otBuf, "Enabled", Enabled ? "TRUE" : "FALSE", true);

            SerializeSaver.saveToStream(otBuf, "ReadPeriod", (ReadPeriod).ToString(), true);
            SerializeSaver.saveToStream(otBuf, "ReadSpeed", (ReadSpeed).ToString(), true);

            // Regions absent from owner.Regions are dropped; with owner.Regions [A,B,C] and
            // ControlRegions [C,A] the saved array is 2,0.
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

            // A missing token leaves ReadPeriod or ReadSpeed at its current value.
            ReadPeriod = tks.getSubTokenIntByName("ReadPeriod", ReadPeriod);
            ReadSpeed = tks.getSubTokenIntByName("ReadSpeed", ReadSpeed);

            SerialTokens sht = tks.findSubTokenByName("ControlRegions");
            // Cleared first, so an absent token leaves no regions; non-integer or out-of-range
            // indices are skipped.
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
