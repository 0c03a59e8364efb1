namespace mivanor.jalrevo.uipages.simpleui {
    /// <summary>
    /// 頁面切換時才會呼叫
    /// 由主控台或外部UI切換呼叫
    /// 
    /// 目前使用者只有 
    /// OptionBoardController::showOptionPage
    ///  FixedOptionSpecial
    /// ConfigDebugger
    /// </summary>
    public interface UIChangable {
        /// <summary>
        /// Called when a page is shown, from the console or an outside UI switch.
        /// </summary>
        void renewDisplayFace();
        /// <summary>
        /// Lets the current page refuse a switch away from it.
        /// </summary>
        bool isAllowedToChangePage();
    }
}
