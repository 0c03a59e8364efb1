using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;

namespace mivanor.jalrevo.uipages.simpleui.util {
    /// <summary>
    /// NVG 的 option 必須設置此接口
    /// NVG顯示的Option 於 UI啟用時才會 UI主頁面控回
    /// </summary>
    interface PageOptionInterface {
        /// <summary>
        /// Gives the option its configuration before it is shown.
        /// </summary>
        void setConfigurationFile(
        MivanorConfiguration cfn,
        UIConfiguration uif
        );
        /// <summary>
        /// Called when the option's page gains focus.
        /// </summary>
        void doOnFocus();
        /// <summary>
        /// Called when the option's page is left.
        /// </summary>
        void doOnLeave();
    }
}
