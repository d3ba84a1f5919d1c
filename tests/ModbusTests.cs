/*
 * Drives the Modbus RTU master over a socat pseudo-terminal pair. Each test starts a request on a
 * worker task, reads the frame the master sent from the far end, compares it with one built by
 * Frame, writes back a reply and waits for the call to return. Replies are good frames, frames
 * with a broken CRC, or exception frames. The tests check IsTimeout, the register arrays and how
 * often a request is repeated.
 */
using System;
using System.Threading.Tasks;
using Modbus_module;
using Xunit;

namespace SELVERIA.Tests
{
    /// <summary>
    /// Modbus RTU master against a pseudo-terminal: the test answers as the gauge.
    /// </summary>
    public class ModbusTests
    {
        /// <summary>
        /// Must match CountResend: the failure test expects exactly this many identical requests
        /// before the call gives up.
        /// </summary>
        private const int Tries = 3;
        private const byte Addr = 7;

        /// <summary>
        /// Opens a master on the near end with a 1000 ms reply timeout, Tries resends and slave
        /// address Addr, and fails the test if the port did not open.
        /// </summary>
        private static Modbus Open(PtyPair pty)
        {
            Modbus modbus = new Modbus(5, 10, 40, 140);
            modbus.PortSettings.BaudRate = 9600;
            modbus.PortSettings.CountResend = Tries;
            modbus.PortSettings.Timeout = 1000;
            modbus.Address = Addr;
            modbus.OpenPort(pty.PortName);
            Assert.True(modbus.IsOpen);
            return modbus;
        }

        /// <summary>
        /// Standard Modbus CRC-16: start at 0xFFFF, xor each byte into the low bits, then shift
        /// right eight times, xoring in the reflected polynomial 0xA001 whenever the dropped bit
        /// was 1.
        /// </summary>
        private static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        // The body followed by its CRC, low byte first.
        private static byte[] Frame(params byte[] body)
        {
            byte[] frame = new byte[body.Length + 2];
            body.CopyTo(frame, 0);
            ushort crc = Crc(body, body.Length);
            frame[body.Length] = (byte)crc;
            frame[body.Length + 1] = (byte)(crc >> 8);
            return frame;
        }

        // Waits for a call run on a worker thread.
        private static void Done(Task call)
        {
            Assert.True(call.Wait(5000), "the call did not return");
        }

        [Fact]
        public void ReadAndWrite_SendRtuFrames_AndParseTheReplies()
        {
            // The textbook frame: read 2 input registers from 0 at address 1.
            Assert.Equal(new byte[] { 0x01, 0x04, 0x00, 0x00, 0x00, 0x02, 0x71, 0xCB }, Frame(0x01, 0x04, 0x00, 0x00, 0x00, 0x02));

            using (PtyPair pty = new PtyPair())
            {
                Modbus modbus = Open(pty);
                try
                {
                    // The call blocks until a reply or a timeout, so it runs on a task while this
                    // thread plays the gauge.
                    Task call = Task.Run(() => modbus.ReadInputRegister(0, 3));
                    Assert.Equal(Frame(Addr, 0x04, 0x00, 0x00, 0x00, 0x03), pty.Read());
                    // Byte count 6 carries three big-endian registers, so 0x01,0x02 becomes
                    // 0x0102, and so on.
                    pty.Write(Frame(Addr, 0x04, 6, 0x01, 0x02, 0x03, 0x04, 0xA0, 0xB0));
                    Done(call);
                    Assert.False(modbus.IsTimeout);
                    // Only the first three entries are compared, because the array is longer than
                    // the count read.
                    Assert.True(modbus.InputRegister.Length >= 21);
                    Assert.Equal(new ushort[] { 0x0102, 0x0304, 0xA0B0 }, new ArraySegment<ushort>(modbus.InputRegister, 0, 3));

                    call = Task.Run(() => modbus.ReadInputRegisterExt(9999, 2));
                    // The start address 9999 is sent unchanged as 0x270F, high byte first.
                    Assert.Equal(Frame(Addr, 0x04, 0x27, 0x0F, 0x00, 0x02), pty.Read());
                    pty.Write(Frame(Addr, 0x04, 4, 0x11, 0x11, 0x22, 0x22));
                    Done(call);
                    Assert.False(modbus.IsTimeout);
                    Assert.Equal(new ushort[] { 0x1111, 0x2222 }, modbus.tempRegister);

                    call = Task.Run(() => modbus.WriteMultipleHolding(9999, 2, new ushort[] { 165, 0x0102 }));
                    // Function 0x10 with byte count 4: each value goes high byte first, so 165 is
                    // 0x00,0xA5 and 0x0102 is 0x01,0x02.
                    Assert.Equal(Frame(Addr, 0x10, 0x27, 0x0F, 0x00, 0x02, 4, 0x00, 165, 0x01, 0x02), pty.Read());
                    pty.Write(Frame(Addr, 0x10, 0x27, 0x0F, 0x00, 0x02));
                    Done(call);
                    Assert.False(modbus.IsTimeout);
                }
                finally
                {
                    modbus.Dispose();
                }
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BadCrcOrExceptionReply_IsTimeoutAfterCountResendTries(bool exception)
        {
            // The exception reply sets the top bit of the function code (0x04 | 0x80). The other
            // case is a valid reply whose last CRC byte is inverted so the check fails.
            byte[] bad = exception ? Frame(Addr, 0x84, 0x02) : Frame(Addr, 0x04, 2, 0x12, 0x34);
            if (!exception) bad[bad.Length - 1] ^= 0xFF;
            using (PtyPair pty = new PtyPair())
            {
                Modbus modbus = Open(pty);
                try
                {
                    Task call = Task.Run(() => modbus.ReadInputRegisterExt(9999, 1));
                    for (int i = 0; i < Tries; i++)
                    {
                        Assert.Equal(Frame(Addr, 0x04, 0x27, 0x0F, 0x00, 0x01), pty.Read());
                        pty.Write(bad);
                    }
                    Done(call);
                    // A further read that stays quiet for 300 ms shows no request follows the last
                    // try.
                    Assert.Empty(pty.Read(300));
                    Assert.True(modbus.IsTimeout);
                    // A failed read leaves tempRegister empty rather than holding the last data.
                    Assert.Empty(modbus.tempRegister);

                    // A good answer clears IsTimeout.
                    call = Task.Run(() => modbus.ReadInputRegisterExt(5, 1));
                    Assert.Equal(Frame(Addr, 0x04, 0x00, 0x05, 0x00, 0x01), pty.Read());
                    pty.Write(Frame(Addr, 0x04, 2, 0x56, 0x78));
                    Done(call);
                    Assert.False(modbus.IsTimeout);
                    Assert.Equal(new ushort[] { 0x5678 }, modbus.tempRegister);
                }
                finally
                {
                    modbus.Dispose();
                }
            }
        }

        [Fact]
        public void GetDataSwFloat_TakesTheLowWordFirst()
        {
            Modbus modbus = new Modbus(50, 50, 120, 140);
            // 1.5f = 0x3FC00000, -10f = 0xC1200000.
            ushort[] regs = { 0x0000, 0x3FC0, 0x0000, 0xC120 };
            // regs[index] is taken as the low word and regs[index + 1] as the high word.
            Assert.Equal(1.5f, modbus.GetDataSwFloat(regs, 0));
            Assert.Equal(-10f, modbus.GetDataSwFloat(regs, 2));
            modbus.Dispose();
        }
    }
}
