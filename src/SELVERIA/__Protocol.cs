namespace SELVERIA
{
    /// <summary>
    /// Exchange protocol chosen in the connection dialog; its index in the combo box is the value.
    /// </summary>
    public enum __Protocol
    {
        USB = 0,
        HART = 1,
        MODBUS = 2
    }
}
