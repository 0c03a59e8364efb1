/*
 * Describes a floor plan: a name, the regions on the floor, a closed outline of points, and
 * optional light and dark images. findSimilarSceneNames collects the scene names every region
 * shares, and isInsideArea tests a point against the outline by ray casting. saveToStream and
 * loadFromTokenStream persist the plan, with regions as indices into the configuration's Regions
 * and images as Base64 text.
 */
using System;
using System.Collections.Generic;

using mivanor.jalrevo.util;

using System.Linq;

namespace mivanor.jalrevo.dali.config {
    public class UICnfPoint {
        public int X;
        public int Y;
        public UICnfPoint(int x, int y) {
            X = x; Y = y;
        }
    }
    public class UICnfFloorPlan {
        public string DisplayName = "";
        public List<UICnfRegion> Regions=new List<UICnfRegion>();
        public List<UICnfPoint> FloorAreaDimension=new List<UICnfPoint>();

        public byte[] LightImage = null;
        public byte[] DarkImage = null;
        public List<String> ReservedSceneNames = new List<String>(); //枚举所有的分区共用的场景名
        public int ReservedLastUsedFloor = 0; //上次处理过的楼层
        /// <summary>
        /// Keeps the first region's scene names that also appear in every other region, in the
        /// first region's order; A[s1,s2] and B[s2,s3] give [s2]. No regions leave the list empty,
        /// and a name repeated in the first region is added once per repeat.
        /// </summary>
        public void findSimilarSceneNames() {
            ReservedSceneNames.Clear();
            if(Regions.Count == 0) return;
            UICnfRegion frgn = Regions[0];
            for(int i = 0; i < frgn.SceneName.Count; i++) {
                Boolean insall = true;
                String sn = frgn.SceneName[i];
                for(int j = 1; j < Regions.Count; j++) {
                    if(!Regions[j].SceneName.Contains(sn)) {
                        insall = false;
                        break;
                    }
                }
                if(insall == true)
                    ReservedSceneNames.Add(sn);
            }
        }
        //几何算法，测试点nx,ny是否在FloorAreaDimension所描述的闭合区域内。
        public Boolean isInsideArea(int nx, int ny) {
            if(FloorAreaDimension.Count <= 0) return false; //区域起始点未定义，返回区域外
            Boolean res = false; //最终的逻辑运算结果
            UICnfPoint prevP = FloorAreaDimension[FloorAreaDimension.Count - 1]; //上一个取值点，开始时为最后一个点
            //枚举所有的区域坐标，闭合区域曲线是分段直线(两点之间)
            foreach(UICnfPoint crtP in FloorAreaDimension) {
                if(crtP.X == nx && crtP.Y == ny) { //这世界巧了！
                    return true;
                }
                // A point on a horizontal edge counts as inside; such edges never pass the
                // crossing test below because their ends share a Y.
                if(crtP.Y == prevP.Y && ny == prevP.Y) {//两条横边同一条线上，看是否在该线段的端点之间
                    if(prevP.X <= nx && nx <= crtP.X) { return true; }
                    if(crtP.X <= nx && nx <= prevP.X) { return true; }
                }
                // One end strictly below ny and the other at or above it counts a vertex on the
                // ray once, not twice, and ensures prevP.Y differs from crtP.Y, so the division is
                // never by zero.
                if(((crtP.Y < ny) && (prevP.Y >= ny)) || ((prevP.Y < ny) && (crtP.Y >= ny))) { //标准射线法，线穿越区间Y轴范围
                    // Each edge crossing height ny at or left of nx flips res, the even-odd rule.
                    // For the square (0,0),(10,0),(10,10),(0,10) and point (5,5), only the left
                    // edge, crossing at X=0, flips, giving true.
                    if(crtP.X + (double)(ny - crtP.Y) / (prevP.Y - crtP.Y) * (prevP.X - crtP.X) <= nx) {
                        res = !res;
                    }
                    ;
                }
                prevP = crtP;
            }
            return res;
        }

        public void saveToStream(System.IO.StreamWriter otBuf, UIConfiguration uiCNF) {
            SerializeSaver.saveToStream(otBuf, "Name", DisplayName, true);

            List<string> idxL = new List<string>();
            idxL.Clear();
            for(int i = 0;i<Regions.Count;i++) {
                int idx = uiCNF.Regions.IndexOf(Regions[i]);
                if(idx>=0) {
                    idxL.Add(idx.ToString());
                }
            }
            SerializeSaver.saveToStream(otBuf, "Regions", idxL.ToArray(), true);

            idxL.Clear();
            // Points are flattened into one array X1,Y1,X2,Y2, which loading reads back two at a
            // time.
            for(int i = 0;i<FloorAreaDimension.Count;i++) {
                idxL.Add(FloorAreaDimension[i].X.ToString());
                idxL.Add(FloorAreaDimension[i].Y.ToString());
            }
            SerializeSaver.saveToStream(otBuf, "FloorArea", idxL.ToArray(), true);
            var imguri = "";

            // A missing image is written as an empty string, which loading turns back into null.
            if(LightImage != null)
                imguri = Convert.ToBase64String(LightImage);
            else imguri = "";
            SerializeSaver.saveToStream(otBuf, "FloorImageLight", imguri, true);

            if(DarkImage != null)
                imguri = Convert.ToBase64String(DarkImage);
            else
                imguri = "";
            SerializeSaver.saveToStream(otBuf, "FloorImageDark", imguri, true);
            otBuf.WriteLine("\"END\":\"END\""); //dummy value to prevent errors
        }
        public void loadFromTokenStream(MivanorConfiguration cnfFile,UIConfiguration uicnf,SerialTokens tks) {
            DisplayName = tks.getSubTokenStringByName("Name", "");
            Regions.Clear();
            SerialTokens sht = tks.findSubTokenByName("Regions");
            // Regions load only from an array token; non-integer or out-of-range indices are
            // skipped.
            if(sht != null && sht.isArray) {
                foreach(string s in sht.values) {
                    int rindex;
                    if(int.TryParse(s,out rindex)) {
                        if(rindex>=0 && rindex < uicnf.Regions.Count) {
                            Regions.Add(uicnf.Regions[rindex]);
                        }
                    }
                }
            }
            FloorAreaDimension.Clear();
            sht = tks.findSubTokenByName("FloorArea");
            if(sht != null && sht.isArray) {
                for(int i = 0;i<sht.values.Count;i+=2) {
                    int rx, ry;
                    if(sht.values.Count < (i+1))
                        break;
                    // Parsing stops at the first pair holding a non-integer and keeps earlier
                    // points: 0,0,10,x,5,5 yields only (0,0).
                    if(!int.TryParse(sht.values[i], out rx) ||
                        !int.TryParse(sht.values[i + 1], out ry))
                        break;
                    UICnfPoint p = new UICnfPoint(rx, ry);
                    FloorAreaDimension.Add(p);
                }
            }
            var imguri = tks.getSubTokenStringByName("FloorImageLight", "");
            if(imguri != null) {
                // Text that is not valid Base64 leaves the image null rather than throwing, and an
                // empty decode result is stored as null too.
                try {
                    this.LightImage = Convert.FromBase64String(imguri);
                } catch(Exception) {
                    this.LightImage = null;
                }
                if(this.LightImage != null && this.LightImage.Length == 0)
                    this.LightImage = null;
            }
            imguri = tks.getSubTokenStringByName("FloorImageDark", "");
            if(imguri != null) {
                try {
                    this.DarkImage = Convert.FromBase64String(imguri);
                } catch(Exception) {
                    this.DarkImage = null;
                }
                if(this.DarkImage != null && this.DarkImage.Length == 0)
                    this.DarkImage = null;
            }
        }
    }
}
