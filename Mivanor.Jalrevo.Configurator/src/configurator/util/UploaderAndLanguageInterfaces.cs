namespace mivanor.jalrevo.configurator.util {
    /// <summary>
    /// 有步序號的必須設置此接口
    /// 目前僅有F1-
    /// </summary>
    public interface DALIUnitUploader {
        /// <summary>
        /// Units whose upload runs in numbered steps implement this; the result reports whether the
        /// upload succeeded.
        /// </summary>
        bool uploadUnitData(ProcessingMessage pm);
    }
    /// <summary>
    /// 類別控制 當主要頁面文字或UI回饋要求刷新語言包
    /// 目前控制於 UILibraryCultures::loadLanguageAndChange
    /// 在頁面切換完成後才配置有：  language key 取得程式碼
    /// </summary>
    public interface LanguagChangable {
        /// <summary>
        /// Called only after a page switch has finished, so the language keys it looks up are
        /// already set.
        /// </summary>
        void changeLanguageTextAtPost();
    }
}
