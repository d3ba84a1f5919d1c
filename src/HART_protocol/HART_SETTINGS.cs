namespace HART_protocol
{
    /// <summary>
    /// What the HART master needs to address the slave: preambles, polling address and the
    /// unique (long) address parts.
    /// </summary>
    public struct HART_SETTINGS
    {
        public byte PreambuleCnt;
        public byte ShortAddres;
        public byte Manufacturer_code;
        public byte Device_type;
        public byte Device_ID0;
        public byte Device_ID1;
        public byte Device_ID2;
        public int HART_Device_Revision_Level;
    }

    public enum _POLLING
    {
        Polling_addres,
        Unique_addres
    }

    public enum _DIRECTION
    {
        MASTER,
        BURST,
        SLAVE
    }
}
