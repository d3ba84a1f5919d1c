using System.Threading.Tasks;
using USBExchange_module;
using Xunit;

namespace SELVERIA.Tests
{
    public class USBExchangeTests
    {
        [Fact]
        public void ReadWaitFramesRequestAndParsesReply()
        {
            using (var pty = new PtyPair())
            {
                var usb = new USBExchange();
                usb.OpenPort(pty.PortName, 115200);
                var exchange = Task.Run(() => usb.ReadWait(165, new byte[] { 1, 2 }));
                byte[] request = pty.Read();
                Assert.Equal(new byte[] { 0x1F, 0x77, 10, 0, 165, 0, 1, 2, 0x2F, 0x55 }, request);
                pty.Write(0x1F, 0x77, 13, 0, 0, 165, 0x11, 0x22, 7, 8, 9, 0x2F, 0x55);
                var reply = exchange.Result;
                usb.ClosePort();
                Assert.True(reply.isDone);
                Assert.Equal(165, reply.CMD);
                Assert.Equal(0x11, reply.Status1);
                Assert.Equal(0x22, reply.Status2);
                Assert.Equal(new byte[] { 7, 8, 9 }, reply.InData);
            }
        }

        [Fact]
        public void ReplyWithWrongHeaderIsNotDone()
        {
            using (var pty = new PtyPair())
            {
                var usb = new USBExchange();
                usb.OpenPort(pty.PortName, 115200);
                var exchange = Task.Run(() => usb.ReadWait(150, new byte[] { 1 }));
                pty.Read();
                pty.Write(0x1E, 0x77, 11, 0, 0, 150, 0, 0, 5, 0x2F, 0x55);
                var reply = exchange.Result;
                usb.ClosePort();
                Assert.False(reply.isDone);
            }
        }
    }
}
