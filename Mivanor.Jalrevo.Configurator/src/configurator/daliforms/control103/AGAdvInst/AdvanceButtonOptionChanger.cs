/*
 * Declares one call that binds a page to a gateway, a DALI input instance and a feedback type.
 */
namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst {
    public interface AdvanceButtonOptionChanger {
        void changeEngagedDevice(
           mivanor.jalrevo.dali.MivanorGateway cnf,
           mivanor.jalrevo.dali.objs.DALI103InputInstance acdev,
           AdvanceButtonOptions.FeedbackTypes FDTYPE
           );

    }
}
