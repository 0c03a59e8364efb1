namespace mivanor.jalrevo.protocol.busobj
{
    /// <summary>
    /// First payload byte of a DALI access frame; the values are the ones the serial access layer
    /// writes as literals.
    /// </summary>
    public enum AccessType : byte
    {
        DALIStopAllRunning = 0x00,
        DALI102SendCommand = 0x01,
        DALI102SendWithAttributes = 0x20,
        DALI103SendWithAttributes = 0x30,
    }

    /// <summary>
    /// Second payload byte: the kind of instruction and its flags.
    /// </summary>
    public enum ControlInstruction : byte
    {
        MemoryRead_Cmd_ReadWholeBank = 0x00,
        PhysicalSelectorInstruction_SendTwice = 0x01,
        PrimaryInstruction_BroadcastLevel = 0x10,
        PrimaryInstruction_ApplicationControl = 0x18,
        PrimaryInstruction_SpecialCommand = 0x20,
        PrimaryInstruction_MemoryReadRequest = 0x80,
    }

    /// <summary>
    /// Flags of the fourth payload byte of a frame with DTRs: which DTRs are set before the
    /// command and which are read back after it.
    /// </summary>
    public enum ControlExtension : byte
    {
        ExtensionInstruction_INTERPRETED_TRANSMISSION_SETDTR0 = 0x01,
        ExtensionInstruction_INTERPRETED_TRANSMISSION_SETDTR1 = 0x02,
        ExtensionInstruction_INTERPRETED_TRANSMISSION_SETDTR2 = 0x04,
        ExtensionInstruction_INTERPRETED_TRANSMISSION_QUERYDTR0 = 0x10,
        ExtensionInstruction_INTERPRETED_TRANSMISSION_QUERYDTR1 = 0x20,
        ExtensionInstruction_INTERPRETED_TRANSMISSION_QUERYDTR2 = 0x40,
    }

    /// <summary>
    /// Retry count byte of the addressing frames.
    /// </summary>
    public enum AccessInterpretedTransmissionReserveRepeatTimes : byte
    {
        default_retry_repeat_time = 0x01,
    }
}
