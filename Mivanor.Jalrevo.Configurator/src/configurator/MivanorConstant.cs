namespace mivanor.jalrevo.configurator
{
    /// <summary>
    /// Values of LORBETOR3RemoteServerInfo.ServerType. The V3 script writes the type as
    /// "CloudServer.Active", so 0 leaves the cloud off and 1 uses the cloud set by the user.
    /// </summary>
    public class MivanorConstant
    {
        public const int DALIPACK_REMOTE_TYPE_UNDEFINED = 0;
        public const int DALIPACK_REMOTE_TYPE_USETTING_CLOUD = 1;
    }
}
