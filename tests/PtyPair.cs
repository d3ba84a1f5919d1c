/*
 * Starts socat with two linked raw pseudo-terminals in a fresh temp directory, gives the program
 * the near end's path and keeps the far end open for the test. A background thread copies every
 * byte arriving at the far end into a locked list and pulses waiters. Read waits on that list and
 * hands over everything gathered, while Write sends straight to the far end. Dispose stops socat
 * and removes the directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace SELVERIA.Tests
{
    /// <summary>
    /// A socat pseudo-terminal pair: PortName is the program's end (opened with SerialPort); the
    /// far end is the gauge's, where a test reads requests (Read) and writes replies (Write).
    /// </summary>
    public sealed class PtyPair : IDisposable
    {
        private readonly Process socat;
        private readonly string dir;
        public readonly string PortName;
        private readonly Stream farReader, farWriter;
        private readonly List<byte> received = new List<byte>();

        public PtyPair()
        {
            dir = Path.Combine(Path.GetTempPath(), "pty" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            PortName = Path.Combine(dir, "near");
            string far = Path.Combine(dir, "far");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + PortName + " pty,raw,echo=0,link=" + far) { UseShellExecute = false });
            // The links appear only once socat has made them, so this waits up to 100 × 50 ms = 5
            // s for both.
            for (int i = 0; i < 100 && !(File.Exists(PortName) && File.Exists(far)); i++)
                Thread.Sleep(50);
            // A buffer size of 1 keeps FileStream from holding bytes back, so each read and write
            // reaches the pty at once.
            farReader = new FileStream(far, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            farWriter = new FileStream(far, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(ReadLoop) { IsBackground = true }.Start();
        }

        private void ReadLoop()
        {
            var buf = new byte[4096];
            try
            {
                int n;
                // Ends when the stream reports end of data or throws, as it does once Dispose
                // closes it.
                while ((n = farReader.Read(buf, 0, buf.Length)) > 0)
                    lock (received)
                    {
                        for (int i = 0; i < n; i++) received.Add(buf[i]);
                        Monitor.PulseAll(received);
                    }
            }
            catch { }
        }

        /// <summary>What the program sent: waits for the first byte, then until a pause of quietMs.</summary>
        public byte[] Read(int timeoutMs = 5000, int quietMs = 100)
        {
            lock (received)
            {
                // If nothing arrives in timeoutMs, the count stays 0, the quiet loop is skipped
                // and an empty array is returned.
                if (received.Count == 0) Monitor.Wait(received, timeoutMs);
                while (received.Count > 0 && Monitor.Wait(received, quietMs)) { }
                byte[] got = received.ToArray();
                received.Clear();
                return got;
            }
        }

        public void Write(params byte[] data)
        {
            farWriter.Write(data, 0, data.Length);
            farWriter.Flush();
        }

        public void Dispose()
        {
            // Each step is tried separately, so a failure in one still lets the others run.
            try { socat.Kill(); } catch { }
            try { farReader.Dispose(); farWriter.Dispose(); } catch { }
            try { Directory.Delete(dir, true); } catch { }
        }
    }
}
