/*
 * Two EventArgs types that each carry a received byte array and a length. The length need not
 * equal the array's size, so readers should rely on it rather than InBuf.Length.
 */
using System;

namespace USBExchange_module
{
    public class USBExchange_EventArgs : EventArgs
    { 
        public int length;
        public byte[] InBuf;

        public USBExchange_EventArgs(byte[] buf, int len)
        {
            length = len;
            InBuf = buf;
        }
    }
    public class USBExchange_BigUSBdataEventArgs : EventArgs
    {
        public int length;
        public byte[] InBuf;

        public USBExchange_BigUSBdataEventArgs(byte[] buf, int len)
        {
            length = len;
            InBuf = buf;
        }
    }
}
