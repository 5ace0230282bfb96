/*
 * Declares the camera, connection, alarm device, model and contact enums and the one alarm device
 * record built from them.
 */
namespace BriveVan
{
    public enum ECameraType : byte
    {
        None = 0,
        Ptz,
        Fixed,
        Thermal,
        DORREZO_FIXED_THERMAL = Thermal
    }

    public enum ECamConnectionType : byte
    {
        Network = 0,
        AnalogViaNetServer,
        LocalCard,
        eNetworkCamera = Network,
        DORREZO_CON_NETWORK = Network,
        eDedicatedCamera = AnalogViaNetServer,
        DORREZO_CON_SERIAL = AnalogViaNetServer
    }

    public enum EAlarmDevice
    {
        None = 0,
        ProvideoGpio,
        BoxDV76XX,
        Onvif,
        Advantech,
        Maxibus,
        GFence600,
        GFence600Z,
        GFence2400,
        /// <summary>
        /// Count is not a device: it sits last, so its value, 9, equals the number of members above
        /// it, None included.
        /// </summary>
        Count
    }

    public enum EBoxDVxxModel
    {
        DV7608 = 0,
        DV7609,
        DV7616,
        Count
    }
    
    public enum EAdvantechModel
    {
        /// <summary>
        /// With no explicit value, Adam6060 is 0, the default for this field.
        /// </summary>
        Adam6060,
        Adam6266,
        Adam6050,
        Count
    }

    public enum EAlarmType : byte
    {
        NormallyOpen = 0,
        NormallyClose,
        NormallyOpenPulse,
        NormallyClosePulse,
        NormallyOpenReliability,
        NormallyCloseReliability,
        HeartbeatReliability,
    }
    
    /// <summary>
    /// As a struct it is copied by value; default leaves strings null, AlarmDevice None,
    /// BoxDVxxModel DV7608 and AdvantechModel Adam6060.
    /// </summary>
    public struct stAlarmDevice
    {
        public string Name;
        public EAlarmDevice AlarmDevice;
        public EBoxDVxxModel BoxDVxxModel;
        public int ComPort;
        public int DeviceId;
        public string NetworkAddress;
        public int NetworkPort;
        public string NetworkUsername;
        public string NetworkPassword;
        public EAdvantechModel AdvantechModel;
        public string AdvantechAddress;
        public int AdvantechPort;
    }
}
