/*
 * Packs nine boolean update options into a string of '1'/'0' characters, one per flag in a fixed
 * order, and unpacks such a string back into the flags.
 */
using mivanor.jalrevo.util;
using System.Linq;
using System.Text;


namespace mivanor.jalrevo.dali.config {
    public class UIConfigOptions {
        public bool UIUpdateRegionName = true;
        public bool UIUpdateSceneName = true;
        public bool UIUpdateLampName = true;
        // general
        public bool ResetAllAttributes = true;
        public bool AddToRegions = true;
        public bool RemoveNoneRegionpGroup = true;
        public bool RenewScenes = true;
        public bool UpdateFadingTime = true;
        public bool ActivateCloud = false;

        /// <summary>
        /// The append order fixes each flag's position, and fromString must read in the same order;
        /// the defaults give "111111110".
        /// </summary>
        public string toString() {
            StringBuilder sb = new StringBuilder();
            // parameters
            sb.Append(UIUpdateRegionName ? "1" : "0");
            sb.Append(UIUpdateSceneName ? "1" : "0");
            sb.Append(UIUpdateLampName ? "1" : "0");
            // general
            sb.Append(ResetAllAttributes ? "1" : "0");
            sb.Append(AddToRegions ? "1" : "0");
            sb.Append(RemoveNoneRegionpGroup ? "1" : "0");
            sb.Append(RenewScenes ? "1" : "0");
            sb.Append(UpdateFadingTime ? "1" : "0");
            sb.Append(ActivateCloud ? "1" : "0");
            return sb.ToString();
        }
        public void fromString(string s) {
            char[] cc = s.ToCharArray();
            // Strings shorter than eight characters change nothing, and an eight-character string
            // leaves ActivateCloud as it was. Any character other than '1' reads as false.
            if(cc.Length < 8) return;
            UIUpdateRegionName = cc[0] == '1';
            UIUpdateSceneName = cc[1] == '1';
            UIUpdateLampName = cc[2] == '1';
            ResetAllAttributes = cc[3] == '1';
            AddToRegions = cc[4] == '1';
            RemoveNoneRegionpGroup = cc[5] == '1';
            RenewScenes = cc[6] == '1';
            UpdateFadingTime = cc[7] == '1';
            if(cc.Length < 9) return;
            ActivateCloud = cc[8] == '1';
        }
    }
}
