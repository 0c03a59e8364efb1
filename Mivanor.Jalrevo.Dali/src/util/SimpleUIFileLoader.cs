/*
 * Reads a length-prefixed UTF-8 blob of serialized tokens and rebuilds the gateway's UI regions
 * from it. It also writes display names and energy data into the gateway's cached gears. Each
 * top-level token whose name starts with R becomes one region. A region's sub-tokens are read in a
 * fixed order: group, fade, members, scenes, then per-UI settings, so the member indices used by
 * the settings already exist. Regions are cleared only after the header passes the length check,
 * so a rejected header leaves the old regions in place.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.util;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace mivanor.jalrevo.util {
    public class SimpleUIFileLoader {
        //Loading SimpleUI configuration files.
        static public bool loadSimpleUIFromData(MivanorGateway gw, byte[] data) {
            // Bytes 1 to 3 hold the payload length, big-endian; byte 0 is not read. For example,
            // 00 01 2C gives 300, which needs at least 304 bytes in total.
            int len = data[1];
            len = (len << 8) + data[2];
            len = (len << 8) + data[3];
            // A length under 2 or one that runs past the end returns false before anything
            // changes.
            if (len > data.Length - 4 || len < 2) return false;
            MemoryStream ms = new MemoryStream(data, 4, len);
            StreamReader sr = new StreamReader(ms, Encoding.UTF8);
            SerialTokens topTks = new SerialTokens();
            SerializeDecoder.parseStreamToTokens(sr, topTks);
            gw.UIConfig.Regions.Clear();
            for (int i = 0; i < topTks.SubTokens.Count; i++) {
                // Any sub-token whose name starts with R counts, such as "R1".
                if (topTks.SubTokens[i].Name.StartsWith("R")) {
                    UICnfRegion cnfg = new UICnfRegion();
                    SerialTokens tks = topTks.SubTokens[i].findSubTokenByName("N");
                    // A region without an N token is skipped entirely and never added.
                    if (tks != null) {
                        cnfg.Name = tks.value;
                        tks = topTks.SubTokens[i].findSubTokenByName("G");
                        if (tks != null) {
                            // UseDALIGroup records whether the G value parsed. A failed parse sets
                            // DALIGroupNo to 0.
                            cnfg.UseDALIGroup = int.TryParse(tks.value, out cnfg.DALIGroupNo);
                        }

                        tks = topTks.SubTokens[i].findSubTokenByName("F");
                        if (tks != null) {
                            int.TryParse(tks.value, out cnfg.FadingSpeed);
                        }

                        tks = topTks.SubTokens[i].findSubTokenByName("M");
                        if (tks != null) {
                            foreach (string mb in tks.values) {
                                // Each member entry is a channel letter, a short address, a dot
                                // and a name. "B12.Hall" means channel 1 (A = 0), gear 12, shown
                                // as "Hall".
                                int chno = mb[0] - 'A';
                                int gino = mb.IndexOf('.');
                                if (gino > 0) {
                                    string gis = mb.Substring(1, gino - 1);
                                    string gii = mb.Substring(gino + 1);
                                    // Entries outside the gateway's channels or outside addresses
                                    // 0 to 63 are skipped.
                                    if (int.TryParse(gis, out gino) && chno >= 0 &&
                                         chno < gw.Channels.Length &&
                                         gino >= 0 && gino < 64
                                        ) {
                                        DALI102Gear gr = gw.Channels[chno].Cache.Gears[gino];
                                        UICnfDeviceAccessParameter accP = cnfg.getSimpleUIByGear(gr);
                                        // A gear listed twice is added once and keeps its first
                                        // name, because the name is written only when the member
                                        // is new.
                                        if (accP == null) {
                                            accP = new UICnfDeviceAccessParameter(cnfg, gr);
                                            accP.MemberGear = gr;
                                            cnfg.MemberUIs.Add(accP);
                                            gw.Channels[chno].Cache.Gears[gino].DisplayName = gii;
                                        }

                                    }
                                }
                            }
                        }

                        tks = topTks.SubTokens[i].findSubTokenByName("S");
                        if (tks != null) {
                            // Scenes are "id:name" pairs with id 0 to 15, such as "3:Evening".
                            // Both lists are rebuilt together so that index k of ScenesID matches
                            // index k of SceneName.
                            cnfg.SceneName.Clear();
                            cnfg.ScenesID.Clear();
                            foreach (string mb in tks.values) {
                                int sn = mb.IndexOf(':');
                                if (sn > 0) {
                                    string sns = mb.Substring(0, sn);
                                    string tns = mb.Substring(sn + 1);
                                    if (int.TryParse(sns, out sn) && sn >= 0 && sn < 16) {
                                        cnfg.ScenesID.Add(sn);
                                        cnfg.SceneName.Add(tns);
                                    }
                                }
                            }
                        }

                        tks = topTks.SubTokens[i].findSubTokenByName("C");
                        if (tks != null) {
                            foreach (string cfgs in tks.values) {
                                string[] cfgss = cfgs.Split(';');
                                // Each C value is split on ';' into: target, control letters, dim
                                // min, dim max, cooler mirek, warmer mirek, colour mask, and
                                // optionally four energy figures. Values with fewer than 7 fields
                                // are ignored.
                                if (cfgss.Length >= 7) {
                                    int tmpid = 0;
                                    UICnfDeviceAccessParameter tg = cnfg.SimpleUI;
                                    // A numeric first field picks a member by its position in
                                    // MemberUIs, which is why M is read first. A non-numeric first
                                    // field targets the region-wide SimpleUI. An out-of-range
                                    // index skips the entry.
                                    if (int.TryParse(cfgss[0], out tmpid)) {
                                        if (tmpid < 0 || tmpid >= cnfg.MemberUIs.Count) continue;
                                        tg = cnfg.MemberUIs[tmpid];
                                    }

                                    //The configurations;
                                    int.TryParse(cfgss[2], out tg.UIDimLevelMin);
                                    // Fields that fail to parse become 0, which the range checks
                                    // below then catch.
                                    int.TryParse(cfgss[3], out tg.UIDimLevelMax);
                                    int.TryParse(cfgss[4], out tg.UICTLevelCoolerMirek);
                                    int.TryParse(cfgss[5], out tg.UICTLevelWarmerMirek);
                                    // An invalid dim range falls back to 0 to 254. For example,
                                    // min 10 with max 300 becomes 0 to 254.
                                    if (tg.UIDimLevelMin > tg.UIDimLevelMax
                                        || tg.UIDimLevelMin < 0
                                        || tg.UIDimLevelMax > 254) {
                                        tg.UIDimLevelMin = 0;
                                        tg.UIDimLevelMax = 254;
                                    }
                                    // The cooler value must be positive and no greater than the
                                    // warmer one; otherwise the range falls back to 200 to 500
                                    // mirek.
                                    if (tg.UICTLevelCoolerMirek > tg.UICTLevelWarmerMirek
                                        || tg.UICTLevelCoolerMirek <= 0
                                        || tg.UICTLevelWarmerMirek > 1000000) {
                                        tg.UICTLevelCoolerMirek = 200;
                                        tg.UICTLevelWarmerMirek = 500;
                                    }

                                    if (int.TryParse(cfgss[6], out tmpid)) {
                                        // A bit mask of colour channels: 5 enables red and blue,
                                        // and 40 enables white and free.
                                        tg.UIFullColorRed = (tmpid & 1) != 0;
                                        tg.UIFullColorGreen = (tmpid & 2) != 0;
                                        tg.UIFullColorBlue = (tmpid & 4) != 0;
                                        tg.UIFullColorWhite = (tmpid & 8) != 0;
                                        tg.UIFullColorAmber = (tmpid & 16) != 0;
                                        tg.UIFullColorFree = (tmpid & 32) != 0;
                                    }

                                    tg.UIControlOptions.Clear();
                                    string csoptions = cfgss[1];
                                    // Each character is one control option. Unrecognised
                                    // characters (Error) are dropped, and repeated characters are
                                    // kept as repeats.
                                    for (int t = 0; t < csoptions.Length; t++) {
                                        char ct = csoptions[t];
                                        UICnfDeviceAccessParameter.UIControlOption cOption = UICnfDeviceAccessParameter.parseControlMethod(ct.ToString());
                                        if (cOption != UICnfDeviceAccessParameter.UIControlOption.Error) {
                                            tg.UIControlOptions.Add(cOption);
                                        }
                                    }
                                    tg.UserVisilbe = true;

                                    int imaxInputPower;
                                    int iInputPower;
                                    int outputPower;
                                    int outputLunmen;
                                    // Energy figures apply only when there are at least 11 fields
                                    // and a member gear is set. Any figure that fails to parse is
                                    // stored as 0.
                                    if (cfgss.Length >= 11 && tg.MemberGear != null) {
                                        int.TryParse(cfgss[7], out imaxInputPower);
                                        int.TryParse(cfgss[8], out iInputPower);
                                        int.TryParse(cfgss[9], out outputPower);
                                        int.TryParse(cfgss[10], out outputLunmen);
                                        tg.MemberGear.EMSData.DriverMaxInputPower = imaxInputPower;
                                        tg.MemberGear.EMSData.InputPowerAtMax = iInputPower;
                                        tg.MemberGear.EMSData.OutputPowerAtMax = outputPower;
                                        tg.MemberGear.EMSData.OutputLumenAtMax = outputLunmen;
                                    }
                                }
                            }
                        }

                        // A group number from 0 to 15 binds the region-wide SimpleUI to that
                        // group's object. The object comes from the first member's channel, or
                        // from channel 0 when the region has no members.
                        if (cnfg.DALIGroupNo >= 0 && cnfg.DALIGroupNo < 16) {
                            if (cnfg.MemberUIs.Count > 0) {
                                cnfg.SimpleUI.MemberGear = cnfg.MemberUIs[0].MemberGear.OwnerChannel.Cache.GearGroups[cnfg.DALIGroupNo];
                            } else {
                                cnfg.SimpleUI.MemberGear = gw.Channels[0].Cache.GearGroups[cnfg.DALIGroupNo];
                            }
                        }
                        // Regions are appended in file order.
                        gw.UIConfig.Regions.Add(cnfg);
                    }
                }
            }
            // Returns true once the header is accepted, even if no region was loaded.
            return true;
        }
    }
}
