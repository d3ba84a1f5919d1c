namespace ElsaZa
{
    /// <summary>
    /// The kind of data the last device job brought; MainForm.DoUpdateData switches on it.
    /// </summary>
    public enum _DATA_TYPE
    {
        SearchDevice,
        DeviceInfo,
        Service,
        DeviceVals,
        Settings,
        ExtSettings,
        Piecewise,
        TaringTable,
        IndicatorSettings,
        Echogramma,
        Signal,
        FullFFT,
        InternalProgramm,
        inServicePassword,
        WriteSerialNum,
        ReadNoiseFilters,
        ChangeNoiseFilters,
        HARTinfo
    }

    /// <summary>
    /// One parsed reply of the gauge, whatever the protocol.
    /// </summary>
    public struct _INPUT_DATA
    {
        public byte CMD;
        public byte subCMD;
        public ushort DataSize;
        public byte Status1;
        public byte Status2;
        public byte[] InData;
        public bool isDone;
    }
}
