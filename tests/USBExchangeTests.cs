/*
 * Each test opens USBExchange on pty.PortName and runs ReadWait or ReadWaitBIG on a task. It then
 * reads the request from pty, writes a reply and takes the task's result. Frames here start with
 * 0x1F 0x77, hold the total frame length in byte 2 and end with 0x2F 0x55.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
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
                // ReadWait blocks until a reply comes, so it runs on a task to let this thread
                // answer.
                var exchange = Task.Run(() => usb.ReadWait(165, new byte[] { 1, 2 }));
                byte[] request = pty.Read();
                Assert.Equal(new byte[] { 0x1F, 0x77, 10, 0, 165, 0, 1, 2, 0x2F, 0x55 }, request);
                // Command sits at byte 5 and Status1/Status2 at bytes 6 and 7. InData is the bytes
                // between those and the trailer, here 7, 8, 9.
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

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ReplyStillArrivingIsReadWholeAndALateOldReplyIsDropped(bool big)
        {
            using (var pty = new PtyPair())
            {
                var usb = new USBExchange();
                usb.OpenPort(pty.PortName, 115200);
                byte[] data = Enumerable.Range(0, 40).Select(i => (byte)i).ToArray();
                var reply = new List<byte> { 0x1F, 0x77, 50, 0, 4, 162, 0, 0 };
                reply.AddRange(data);
                reply.AddRange(new byte[] { 0x2F, 0x55 });
                // A stale reply carrying 99 arrives before any request and must not be returned.
                pty.Write(0x1F, 0x77, 11, 0, 4, 162, 0, 0, 99, 0x2F, 0x55);
                Thread.Sleep(300);
                var exchange = Task.Run(() => big ? usb.ReadWaitBIG(162, new byte[] { 4, 4 }) : usb.ReadWait(162, new byte[] { 4, 4 }));
                pty.Read();
                Thread.Sleep(250);
                // The 50-byte reply (8 leading bytes, 40 data, 2 trailer) goes out as ten 5-byte
                // pieces 25 ms apart, so reading must continue until the whole frame is in.
                for (int i = 0; i < reply.Count; i += 5)
                {
                    pty.Write(reply.Skip(i).Take(5).ToArray());
                    Thread.Sleep(25);
                }
                var got = exchange.Result;
                usb.ClosePort();
                Assert.True(got.isDone);
                Assert.Equal(data, got.InData);
                Assert.False(usb.IsBusy);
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
                // Only the first byte differs from a valid frame, so the header check alone makes
                // isDone false.
                pty.Write(0x1E, 0x77, 11, 0, 0, 150, 0, 0, 5, 0x2F, 0x55);
                var reply = exchange.Result;
                usb.ClosePort();
                Assert.False(reply.isDone);
            }
        }
    }
}
