/*
 * Turns either a colour temperature or a point on a circular colour picker into colour values.
 * convertKelvin2RGB returns one packed entry from a fixed lookup table. colorboardCaculator
 * derives red, green and blue from the point's angle and its distance from the centre. The two
 * methods share no state.
 */
using System;
using System.Linq;

namespace mivanor.jalrevo.util {
    public class ColorGraphicGenerator {
        /// <summary>
        /// Packed 32-bit entries, read only by convertKelvin2RGB and returned unchanged. Higher
        /// temperatures land on lower indices.
        /// </summary>
        static private UInt32[] ColorTemperaturesInRGB = {
        0xff0036ff, 0xff0037ff, 0xff0038ff, 0xff003aff, 0xff003aff, 0xff003bff, 0xff003dff, 0xff003eff,
        0xff003fff, 0xff0040ff, 0xff0041ff, 0xff0042ff, 0xff0043ff, 0xff0044ff, 0xff0046ff, 0xff0047ff,
        0xff0048ff, 0xff0049ff, 0xff004aff, 0xff004bff, 0xff004cff, 0xff004dff, 0xff004eff, 0xff0050ff,
        0xff0050ff, 0xff0052ff, 0xff0053ff, 0xff0053ff, 0xff0055ff, 0xff0056ff, 0xff0057ff, 0xff0058ff,
        0xff0059ff, 0xff005bff, 0xff005cff, 0xff005cff, 0xff005eff, 0xff005fff, 0xff0060ff, 0xff0061ff,
        0xff0062ff, 0xff0064ff, 0xff0064ff, 0xff0065ff, 0xff0067ff, 0xff0068ff, 0xff0069ff, 0xff006aff,
        0xff006bff, 0xff006cff, 0xff006dff, 0xff006eff, 0xff0070ff, 0xff0071ff, 0xff0072ff, 0xff0073ff,
        0xff0074ff, 0xff0075ff, 0xff0076ff, 0xff0077ff, 0xff0078ff, 0xff0079ff, 0xff007aff, 0xff007cff,
        0xff007dff, 0xff007dff, 0xff007fff, 0xff0080ff, 0xff0081ff, 0xff0082ff, 0xff0083ff, 0xff0085ff,
        0xff0086ff, 0xff0086ff, 0xff0088ff, 0xff0089ff, 0xff008aff, 0xff008bff, 0xff008cff, 0xff008eff,
        0xff008eff, 0xff008fff, 0xff0091ff, 0xff0092ff, 0xff0093ff, 0xff0094ff, 0xff0095ff, 0xff0096ff,
        0xff0097ff, 0xff0098ff, 0xff009aff, 0xff009aff, 0xff009cff, 0xff009dff, 0xff009eff, 0xff009fff,
        0xff00a0ff, 0xff00a1ff, 0xff00a2ff, 0xff00a3ff, 0xff00a4ff, 0xff00a6ff, 0xff00a7ff, 0xff00a8ff,
        0xff00a9ff, 0xff00aaff, 0xff00abff, 0xff00acff, 0xff00adff, 0xff00afff, 0xff00b0ff, 0xff00b0ff,
        0xff00b2ff, 0xff00b3ff, 0xff00b4ff, 0xff00b5ff, 0xff00b6ff, 0xff00b7ff, 0xff00b8ff, 0xff00b9ff,
        0xff00bbff, 0xff00bcff, 0xff00bdff, 0xff00beff, 0xff00bfff, 0xff00c0ff, 0xff00c1ff, 0xff00c2ff,
        0xff00c4ff, 0xff00c4ff, 0xff00c5ff, 0xff00c7ff, 0xff00c8ff, 0xff00c9ff, 0xff00caff, 0xff00cbff,
        0xff00ccff,
        0xff02ccff, 0xff04cdff, 0xff06cdff, 0xff07cdff, 0xff09ceff, 0xff0bceff, 0xff0cceff, 0xff0ecfff,
        0xff10cfff, 0xff12d0ff, 0xff14d0ff, 0xff16d0ff, 0xff17d1ff, 0xff19d1ff, 0xff1bd1ff, 0xff1cd2ff,
        0xff1ed2ff, 0xff20d2ff, 0xff22d3ff, 0xff23d3ff, 0xff25d3ff, 0xff27d4ff, 0xff29d4ff, 0xff2ad4ff,
        0xff2cd5ff, 0xff2ed5ff, 0xff30d6ff, 0xff32d6ff, 0xff33d6ff, 0xff35d7ff, 0xff37d7ff, 0xff39d7ff,
        0xff3ad8ff, 0xff3cd8ff, 0xff3ed8ff, 0xff3fd9ff, 0xff41d9ff, 0xff43d9ff, 0xff45daff, 0xff47daff,
        0xff49dbff, 0xff4adbff, 0xff4cdbff, 0xff4edcff, 0xff4fdcff, 0xff51dcff, 0xff53ddff, 0xff55ddff,
        0xff56ddff, 0xff58deff, 0xff5adeff, 0xff5cdeff, 0xff5ddfff, 0xff5fdfff, 0xff61dfff, 0xff63e0ff,
        0xff65e0ff, 0xff66e0ff, 0xff68e1ff, 0xff6ae1ff, 0xff6ce2ff, 0xff6de2ff, 0xff6fe2ff, 0xff71e3ff,
        0xff72e3ff, 0xff74e3ff, 0xff76e4ff, 0xff78e4ff, 0xff7ae4ff, 0xff7ce5ff, 0xff7de5ff, 0xff7fe5ff,
        0xff81e6ff, 0xff82e6ff, 0xff84e6ff, 0xff86e7ff, 0xff88e7ff, 0xff89e7ff, 0xff8be8ff, 0xff8de8ff,
        0xff8fe9ff, 0xff90e9ff, 0xff92e9ff, 0xff94eaff, 0xff96eaff, 0xff98eaff, 0xff99ebff, 0xff9bebff,
        0xff9debff, 0xff9fecff, 0xffa0ecff, 0xffa2ecff, 0xffa4edff, 0xffa5edff, 0xffa7edff, 0xffa9eeff,
        0xffabeeff, 0xffadefff, 0xffafefff, 0xffb0efff, 0xffb2f0ff, 0xffb4f0ff, 0xffb5f0ff, 0xffb7f1ff,
        0xffb9f1ff, 0xffbbf1ff, 0xffbcf2ff, 0xffbef2ff, 0xffc0f2ff, 0xffc2f3ff, 0xffc3f3ff, 0xffc5f3ff,
        0xffc7f4ff, 0xffc9f4ff, 0xffcbf5ff, 0xffccf5ff, 0xffcef5ff, 0xffd0f6ff, 0xffd2f6ff, 0xffd3f6ff,
        0xffd5f7ff, 0xffd7f7ff, 0xffd8f7ff, 0xffdaf8ff, 0xffdcf8ff, 0xffdef8ff, 0xffe0f9ff, 0xffe2f9ff,
        0xffe3f9ff, 0xffe5faff, 0xffe7faff, 0xffe8faff, 0xffeafbff, 0xffecfbff, 0xffeefcff, 0xffeffcff,
        0xfff1fcff, 0xfff3fdff, 0xfff5fdff, 0xfff6fdff, 0xfff8feff, 0xfffafeff, 0xfffcfeff, 0xfffeffff,
        0xffffffff,
        0xfffffffd, 0xfffffefb, 0xfffffef9, 0xfffffef8, 0xfffffdf5, 0xfffffdf4, 0xfffffcf2, 0xfffffcf0,
        0xfffffcef, 0xfffffbed, 0xfffffbeb, 0xfffffbe9, 0xfffffae7, 0xfffffae5, 0xfffffae4, 0xfffff9e2,
        0xfffff9e0, 0xfffff9df, 0xfffff8dc, 0xfffff8db, 0xfffff7d9, 0xfffff7d7, 0xfffff7d5, 0xfffff6d4,
        0xfffff6d1, 0xfffff6d0, 0xfffff5ce, 0xfffff5cc, 0xfffff5cb, 0xfffff4c9, 0xfffff4c7, 0xfffff3c5,
        0xfffff3c3, 0xfffff3c1, 0xfffff2c0, 0xfffff2be, 0xfffff2bc, 0xfffff1bb, 0xfffff1b8, 0xfffff1b7,
        0xfffff0b5, 0xfffff0b3, 0xffffefb1, 0xffffefb0, 0xffffefae, 0xffffeeac, 0xffffeeaa, 0xffffeea8,
        0xffffeda7, 0xffffeda5, 0xffffeda3, 0xffffeca1, 0xffffec9f, 0xffffeb9d, 0xffffeb9c, 0xffffeb9a,
        0xffffea98, 0xffffea97, 0xffffea94, 0xffffe993, 0xffffe991, 0xffffe98f, 0xffffe88d, 0xffffe88c,
        0xffffe88a, 0xffffe788, 0xffffe786, 0xffffe684, 0xffffe683, 0xffffe681, 0xffffe57f, 0xffffe57d,
        0xffffe57b, 0xffffe47a, 0xffffe478, 0xffffe476, 0xffffe374, 0xffffe373, 0xffffe270, 0xffffe26f,
        0xffffe26d, 0xffffe16b, 0xffffe169, 0xffffe168, 0xffffe066, 0xffffe064, 0xffffe062, 0xffffdf60,
        0xffffdf5f, 0xffffdf5d, 0xffffde5b, 0xffffde59, 0xffffdd57, 0xffffdd56, 0xffffdd54, 0xffffdc52,
        0xffffdc50, 0xffffdc4f, 0xffffdb4c, 0xffffdb4b, 0xffffdb49, 0xffffda47, 0xffffda46, 0xffffda44,
        0xffffd942, 0xffffd940, 0xffffd83e, 0xffffd83c, 0xffffd83b, 0xffffd739, 0xffffd737, 0xffffd735,
        0xffffd633, 0xffffd632, 0xffffd630, 0xffffd52e, 0xffffd52c, 0xffffd52b, 0xffffd428, 0xffffd427,
        0xffffd325, 0xffffd323, 0xffffd322, 0xffffd220, 0xffffd21e, 0xffffd21c, 0xffffd11a, 0xffffd118,
        0xffffd117, 0xffffd015, 0xffffd013, 0xffffd012, 0xffffcf0f, 0xffffcf0e, 0xffffce0c, 0xffffce0a,
        0xffffce08, 0xffffcd07, 0xffffcd04, 0xffffcd03, 0xffffcc01,
        0xffffcb00, 0xffffcb00, 0xffffca00, 0xffffc800, 0xffffc700, 0xffffc700, 0xffffc500, 0xffffc400,
        0xffffc300, 0xffffc200, 0xffffc100, 0xffffc000, 0xffffbf00, 0xffffbe00, 0xffffbd00, 0xffffbc00,
        0xffffbb00, 0xffffb900, 0xffffb900, 0xffffb800, 0xffffb600, 0xffffb600, 0xffffb500, 0xffffb300,
        0xffffb200, 0xffffb100, 0xffffb000, 0xffffaf00, 0xffffae00, 0xffffad00, 0xffffac00, 0xffffab00,
        0xffffaa00, 0xffffa900, 0xffffa800, 0xffffa700, 0xffffa600, 0xffffa400, 0xffffa400, 0xffffa300,
        0xffffa100, 0xffffa000, 0xffff9f00, 0xffff9e00, 0xffff9d00, 0xffff9c00, 0xffff9b00, 0xffff9a00,
        0xffff9900, 0xffff9800, 0xffff9700, 0xffff9600, 0xffff9500, 0xffff9400, 0xffff9200, 0xffff9100,
        0xffff9100, 0xffff8f00, 0xffff8e00, 0xffff8e00, 0xffff8c00, 0xffff8b00, 0xffff8a00, 0xffff8900,
        0xffff8800, 0xffff8700, 0xffff8600, 0xffff8500, 0xffff8400, 0xffff8300, 0xffff8200, 0xffff8000,
        0xffff8000, 0xffff7f00, 0xffff7d00, 0xffff7c00, 0xffff7c00, 0xffff7a00, 0xffff7900, 0xffff7900,
        0xffff7700, 0xffff7600, 0xffff7500, 0xffff7400, 0xffff7300, 0xffff7200, 0xffff7100, 0xffff7000,
        0xffff6f00, 0xffff6e00, 0xffff6d00, 0xffff6b00, 0xffff6b00, 0xffff6a00, 0xffff6800, 0xffff6700,
        0xffff6600, 0xffff6500, 0xffff6400, 0xffff6300, 0xffff6200, 0xffff6100, 0xffff6000, 0xffff5f00,
        0xffff5e00, 0xffff5d00, 0xffff5c00, 0xffff5b00, 0xffff5a00, 0xffff5900, 0xffff5800, 0xffff5600,
        0xffff5500, 0xffff5400, 0xffff5300, 0xffff5200, 0xffff5100, 0xffff5000, 0xffff4f00, 0xffff4e00,
        0xffff4d00, 0xffff4c00, 0xffff4b00, 0xffff4a00, 0xffff4900, 0xffff4700, 0xffff4700, 0xffff4600,
        0xffff4400, 0xffff4300, 0xffff4300, 0xffff4100, 0xffff4000, 0xffff3f00, 0xffff3e00, 0xffff3d00,
        0xffff3c00, 0xffff3b00, 0xffff3a00, 0xffff3900, 0xffff3800, 0xffff3700, 0xffff3500, 0xffff3500,
        0xffff3400, 0xffff3300, 0xffff3300, 0xffff3300, 0xffff3300, 0xffff3300
  };

        /// <summary>
        /// Maps 900 K to 9500 K linearly onto the table in reverse order. With L entries, 900 K
        /// gives L, which is clamped to the last entry. 9500 K gives 0, the first entry, and 5200 K
        /// gives L - L / 2. Inputs outside 900 K to 9500 K clamp to the ends. The int cast
        /// truncates toward zero.
        /// </summary>
        static public uint convertKelvin2RGB(double tmpKelvin) {
            //temp from 900-90000k
            //90000-900=89100, 8600
            int pos = (int)((ColorTemperaturesInRGB.Length) * (tmpKelvin - 900) / 8600);
            // This step reverses the index. The two checks below keep pos within 0 to L - 1,
            // including the case pos = L.
            pos = ColorTemperaturesInRGB.Length - pos;
            if (pos <= 0) pos = 0;
            if (pos >= ColorTemperaturesInRGB.Length) pos = ColorTemperaturesInRGB.Length - 1;
            return ColorTemperaturesInRGB[pos];
        }
        /// <summary>
        /// tx and ty are the offset from the wheel centre. radians serves as the wheel radius: the
        /// distance is clamped to it and the blends are scaled by it. The method always returns
        /// true, with each channel in 0 to 254.
        /// </summary>
        static public bool colorboardCaculator(int tx, int ty, int radians, out int red, out int green, out int blue) {
            int cntr;
            // Red is centred on angle 0. The plus and minus 120 degree shifts make green peak near
            // -120 degrees and blue near +120 degrees.
            int colorwdith = 120;
            int ccl = 115;
            // A channel is full within 60 degrees of its centre. From 60 to 115 degrees it falls
            // linearly to 0 at the rim, and beyond 115 degrees it is 0 at the rim.
            int dxlvl = 60;
            // The distance is truncated to an int, and points outside the wheel are treated as rim
            // points.
            cntr = (int)Math.Sqrt((double)((tx * tx) + (ty * ty)));
            if (cntr > radians) cntr = radians;

            // Atan2 gives -180 to 180 degrees, and the centre (0, 0) gives 0.
            double tmpangle = Math.Atan2((double)ty, tx) * 180 / Math.PI;
            double cvalue = 255;
            double gvalue = 0;
            double bvalue = 0;
            //Red
            cvalue = tmpangle;
            if (cvalue > 180) cvalue = 360 - cvalue;
            cvalue = Math.Abs(cvalue);
            if (cvalue < dxlvl) cvalue = 255; else {
                if (cvalue > ccl) cvalue = ccl;
                cvalue = ccl - cvalue;
                // The scale is (115 - a) * 255 / 55. At a = 90 this gives 25 * 255 / 55 ≈ 115.9,
                // and at a = 115 it gives 0.
                cvalue = cvalue * 255 / (ccl - dxlvl);
                // Blends toward 255 by the fraction of the radius not covered. At the centre every
                // channel becomes 255, and at the rim the angular value stands. At half radius a
                // value of 0 becomes 0 + 255 * 0.5 = 127.5.
                cvalue = cvalue + (255 - cvalue) * (radians - cntr) / radians;
            }

            //Green
            gvalue = tmpangle + colorwdith;
            while (gvalue > 180) gvalue = 360 - gvalue;
            while (gvalue < -180) gvalue = 360 + gvalue;
            // The loops above bring the shifted angle back to a distance within 180 before abs is
            // taken. For example, 90 + 120 = 210 becomes 150, which is past 115, so green is 0 at
            // the rim.
            gvalue = Math.Abs(gvalue);
            if (gvalue < dxlvl) gvalue = 255; else {
                if (gvalue > ccl) gvalue = ccl;
                gvalue = ccl - gvalue;
                gvalue = gvalue * 255 / (ccl - dxlvl);
                gvalue = gvalue + (255 - gvalue) * (radians - cntr) / radians;
            }

            // Blue uses the opposite shift. At angle 90, 90 - 120 = -30, which is within 60
            // degrees, so blue is full.
            bvalue = tmpangle - colorwdith;
            while (bvalue > 180) bvalue = 360 - bvalue;
            while (bvalue < -180) bvalue = 360 + bvalue;
            bvalue = Math.Abs(bvalue);
            if (bvalue < dxlvl) bvalue = 255; else {
                if (bvalue > ccl) bvalue = ccl;
                bvalue = ccl - bvalue;
                bvalue = bvalue * 255 / (ccl - dxlvl);
                bvalue = bvalue + (255 - bvalue) * (radians - cntr) / radians;
            }

            // Trace for tx = 0 and ty = radius: red 90 gives 116, green gives 0 and blue gives
            // 255, stored as 254 after the clamp below.
            red = (int)Math.Round(cvalue, 0);
            green = (int)Math.Round(gvalue, 0);
            blue = (int)Math.Round(bvalue, 0);
            // Clamps to 0 to 254, so a full channel of 255 is stored as 254 and the centre gives
            // 254, 254, 254.
            if (red > 254) red = 254; else if (red < 0) red = 0;
            if (green > 254) green = 254; else if (green < 0) green = 0;
            if (blue > 254) blue = 254; else if (blue < 0) blue = 0;

            return true;
        }
    }
}
