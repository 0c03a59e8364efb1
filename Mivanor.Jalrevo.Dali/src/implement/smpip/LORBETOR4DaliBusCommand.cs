namespace mivanor.jalrevo.implement.smpip
{
    /// <summary>
    /// First payload byte of a V4 gateway frame for the device-level commands MivanorSmartEngine
    /// sends; the second byte is a block ID from one of the enums below. 0xC0 is the value
    /// MivanorExternalFlash hard-codes; the others are distinct from every first byte the access
    /// layers send (0x00, 0x01, 0x20, 0x30, 0x40, 0x41, 0xF0).
    /// </summary>
    public enum LORBETOR4DaliBusCommand : byte
    {
        Control_Device = 0xA0,
        Smart_Engine_ControlCMD = 0xB0,
        Access_Data_Flash_and_Memory = 0xC0,
    }

    /// <summary>
    /// Block IDs sent after Control_Device. The byte after them selects the target (0 bus power,
    /// 1 BLE module, 2 USB, 3 BLE baud check, 4 USB lock, 5 application controller, 6 engine info).
    /// </summary>
    public enum LORBETOR4BlckID_ControlDevice : byte
    {
        Enable_Bus_Power = 0x01,
        Disable_Bus_Power = 0x02,
        Monitor_DALI_Bus_Signals = 0x03,
    }

    /// <summary>
    /// Block IDs of the device information, settings and storage commands: 0x10-0x1E go after
    /// Control_Device, 0x28 and up after Access_Data_Flash_and_Memory. 0x28-0x2B are the bytes
    /// MivanorExternalFlash sends; it sends them in the long frame form (channel | 0x8000) with
    /// page addresses and sub-commands, while MivanorSmartEngine uses the short form.
    /// </summary>
    public enum LORBETOR4BlckID_DataAccess : byte
    {
        Read_Device_Information = 0x10,
        Read_Device_Open_Information = 0x11,
        Read_Extended_Information = 0x12,
        Read_Channel_State = 0x13,
        Change_Device_Name = 0x14,
        Change_BLE_Module_Name = 0x15,
        Change_Password = 0x16,
        Read_Ethernet_Parameters = 0x17,
        Write_Ethernet_Parameters = 0x18,
        Read_Cloud_and_Grid_Parameters = 0x19,
        Write_Cloud_and_Grid_Parameters = 0x1A,
        Update_Device_Parameters = 0x1B,
        Enable_Firmware_Update = 0x1C,
        Complete_Firmware_Update = 0x1D,
        Reboot = 0x1E,
        Read_Storage_Information = 0x28,
        Read_Flash_Storage = 0x29,
        Write_Flash_Storage = 0x2A,
        Erase_Flash_Storage = 0x2B,
        ToISP_Read_Flash_Storage = 0x2C,
        Read_RAM_Variables = 0x30,
        Change_RAM_Variable = 0x31,
        Read_NVM_Variables = 0x32,
        Change_NVM_Variable = 0x33,
    }

    /// <summary>
    /// Block IDs sent after Smart_Engine_ControlCMD.
    /// </summary>
    public enum LORBETOR4BlckID_SmartEngine : byte
    {
        Read_Smart_Engine_Information = 0x50,
        Suspend_Smart_Engine = 0x51,
        Resume_Smart_Engine = 0x52,
        Restart_Smart_Engine = 0x53,
        Read_Thread_Config = 0x54,
        Save_Thread_Config = 0x55,
        Start_Smart_Thread = 0x56,
        Stop_Smart_Thread = 0x57,
        Read_Smart_Thread_State = 0x58,
        Change_Smart_Thread_State = 0x59,
        Read_Device_Clock = 0x5A,
        Write_Device_Clock = 0x5B,
    }
}
