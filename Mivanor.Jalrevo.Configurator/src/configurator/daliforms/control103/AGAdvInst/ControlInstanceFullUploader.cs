namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst {
    /// <summary>
    /// F1 &amp; PIRQUICK 的狀況一樣是單 log
    /// 控制方式也大致類似
    /// </summary>
    public interface ControlInstanceFullUploader {
        /// <summary>
        /// inst selects which instance of the device is uploaded; pm receives progress messages.
        /// </summary>
        void doUploadInstanceAdvance(
            mivanor.jalrevo.dali.objs.DALI103Inputs dev,
            int inst,
            bool alsoDALI2,
            mivanor.jalrevo.configurator.util.ProcessingMessage pm);
    }
}
