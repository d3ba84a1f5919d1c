// STAND-IN for the radar level gauge on the serial line (not the device itself).
// No gauge is attached to these machines. This console program opens the far end of a
// pseudo-terminal pair made by socat and answers the configurator's USB, HART and Modbus RTU
// requests as the configurator's own code frames and parses them (USBExchange, _HART_class,
// Modbus_module.Modbus, SELVERIA_Device). It holds a slot table with the slot numbers of
// DeviceDataInit and computes the measured values from it. Service password: 1234.
// Run: mono stubs/Gauge/bin/Debug/net48/Gauge.exe <far-end-pty-path>

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Gauge
{
    class Program
    {
        static void Main(string[] args)
        {
            FileStream input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            FileStream output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            BlockingCollection<byte[]> chunks = new BlockingCollection<byte[]>();
            Thread reader = new Thread(delegate ()
            {
                byte[] b = new byte[4096];
                int n;
                try
                {
                    while ((n = input.Read(b, 0, b.Length)) > 0)
                        chunks.Add(b.Take(n).ToArray());
                }
                catch (IOException)
                {
                }
                chunks.CompleteAdding();
            });
            reader.IsBackground = true;
            reader.Start();

            Gauge gauge = new Gauge();
            Console.WriteLine("Gauge stand-in on " + args[0]);
            List<byte> buf = new List<byte>();
            while (!chunks.IsCompleted)
            {
                byte[] chunk;
                // A request still incomplete after 300 ms of silence is dropped.
                if (!chunks.TryTake(out chunk, 300))
                {
                    buf.Clear();
                    continue;
                }
                buf.AddRange(chunk);
                int len;
                while ((len = FrameLength(buf)) != 0 && len <= buf.Count)
                {
                    if (len < 0)
                    {
                        buf.RemoveAt(0);
                        continue;
                    }
                    byte[] request = buf.GetRange(0, len).ToArray();
                    buf.RemoveRange(0, len);
                    byte[] reply = null;
                    try
                    {
                        reply = gauge.Answer(request);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("error: " + ex.Message);
                    }
                    if (reply != null)
                    {
                        output.Write(reply, 0, reply.Length);
                        output.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// Length of the request at the start of b: 0 while more bytes are needed, -1 when b[0]
        /// starts none. 0x1F 0x77 starts a USB frame (length in bytes 2..3), 0xFF a HART
        /// preamble, anything else is a Modbus RTU address (functions 0x04 and 0x10).
        /// </summary>
        static int FrameLength(List<byte> b)
        {
            if (b.Count < 2)
                return 0;
            if (b[0] == 0x1F && b[1] == 0x77)
            {
                if (b.Count < 4)
                    return 0;
                int n = b[2] | b[3] << 8;
                return n < 8 ? -1 : n;
            }
            if (b[0] == 0xFF)
            {
                int p = b.FindIndex(x => x != 0xFF);
                if (p < 0)
                    return 0;
                int a = (b[p] & 0x80) != 0 ? 5 : 1;
                return p + a + 2 < b.Count ? p + a + 4 + b[p + a + 2] : 0;
            }
            if (b[1] == 0x04)
                return 8;
            if (b[1] == 0x10)
                return b.Count < 7 ? 0 : 9 + b[6];
            return -1;
        }
    }

    class Gauge
    {
        const ushort Password = 1234;                   // service password
        ushort[] two = new ushort[256];                 // two-byte slots 1..63
        uint[] four = new uint[256];                    // four-byte slots: 101, 102 integers, the others floats
        ushort[] twoDefault, twoFactory;
        uint[] fourDefault, fourFactory;
        byte[] taring = new byte[160];                  // 20 points in_val, out_val, floats in BitConverter order
        byte[] piecewise = new byte[160];
        byte[] message, tagDescDate, longTag;           // HART 12/17, 13/18, 20/22 as the commands carry them
        float surface = 2000;                           // distance to the surface, mm
        float sim1, sim2, fixed1, fixed2;               // simulated PV and SV, fixed loop currents (0: not fixed)
        TimeSpan clockOffset;
        byte[] modbusReply = new byte[0];               // reply of the last command written to holding 9999

        public Gauge()
        {
            int[] twoInit = { 1, 64263, 2, 1, 3, 1, 4, 3, 7, 6000, 8, 5000, 9, 100, 10, 1, 11, 10000, 12, 50000,
                              15, 0, 16, 1, 17, 10000, 18, 50000, 19, 5, 20, 1000, 33, 0, 34, 1, 35, 1, 36, 1,
                              37, 1, 38, 1, 39, 300, 48, 100, 49, 10, 50, 0x31, 51, 0x31, 52, 800,
                              60, 100, 61, 3000, 62, 10, 63, 10 };
            for (int i = 0; i < twoInit.Length; i += 2)
                two[twoInit[i]] = (ushort)twoInit[i + 1];
            four[102] = 240001;
            float[] fourInit = { 105, 21.5f, 107, 60, 110, 100, 111, 1, 112, 1, 113, 1, 114, 1, 115, 1, 116, 1,
                                 117, 0, 118, 5000, 119, 0, 120, 6000, 121, 10, 122, 5, 123, 100, 124, 50, 125, 4,
                                 130, 1, 135, 30, 136, 28, 137, 0.5f, 138, 0.7f, 139, 60,
                                 180, 20, 181, 1, 182, 100000, 184, 24, 185, 3, 186, 35 };
            for (int i = 0; i < fourInit.Length; i += 2)
                F((int)fourInit[i], fourInit[i + 1]);
            float[] points = { 0, 0, 1000, 800, 2000, 1700, 3000, 2700, 4000, 3800, 5000, 5000 };
            for (int i = 0; i < points.Length; i++)
                BitConverter.GetBytes(points[i]).CopyTo(taring, i * 4);
            BitConverter.GetBytes(6000f).CopyTo(piecewise, 8);
            BitConverter.GetBytes(6000f).CopyTo(piecewise, 12);
            message = Pack("LEVEL GAUGE STAND-IN", 32);
            tagDescDate = Pack("LT-01", 8).Concat(Pack("LEVEL GAUGE", 16)).Concat(new byte[] { 1, 1, 124 }).ToArray();
            longTag = Encoding.ASCII.GetBytes("LEVEL GAUGE STAND-IN".PadRight(32));
            twoDefault = (ushort[])two.Clone();
            twoFactory = (ushort[])two.Clone();
            fourDefault = (uint[])four.Clone();
            fourFactory = (uint[])four.Clone();
        }

        public byte[] Answer(byte[] q)
        {
            Compute();
            if (q[0] == 0x1F && q[1] == 0x77)
                return Usb(q);
            if (q[0] == 0xFF)
                return Hart(q);
            return Modbus(q);
        }

        /// <summary>
        /// Request 1F 77 lenLo lenHi CMD flags data 2F 55; reply 1F 77 lenLo lenHi subCMD CMD st1
        /// st2 data 2F 55. 17 and 19 (taring and piecewise tables) and 0x14 get no reply.
        /// </summary>
        byte[] Usb(byte[] q)
        {
            if (q[q.Length - 2] != 0x2F || q[q.Length - 1] != 0x55)
                return null;
            byte cmd = q[4];
            byte[] d = q.Skip(6).Take(q.Length - 8).ToArray();
            Log("USB", cmd, d);
            if (cmd == 17 || cmd == 19)
            {
                Array.Copy(d, cmd == 17 ? taring : piecewise, 160);
                return null;
            }
            byte sub = 0;
            byte[] r = cmd == 162 && d.Length == 2 && d[0] == d[1] ? Big(d[0]) : null;
            if (r != null)
                sub = (byte)(d[0] == 11 ? 5 : 0);
            else
                r = Command(cmd, d);
            if (r == null)
                return null;
            List<byte> f = new List<byte> { 0x1F, 0x77, 0, 0, sub, cmd, (byte)Status(), (byte)(Status() >> 8) };
            f.AddRange(r);
            f.Add(0x2F);
            f.Add(0x55);
            f[2] = (byte)f.Count;
            f[3] = (byte)(f.Count >> 8);
            return f.ToArray();
        }

        /// <summary>
        /// Request: preamble, delimiter 02 (short address) or 82 (five address bytes), command,
        /// byte count, data, XOR. Reply: preamble (slot 19), 06 or 86, the address, command, byte
        /// count = data + 2, response code, device status, data, XOR.
        /// </summary>
        byte[] Hart(byte[] q)
        {
            int p = Array.FindIndex(q, x => x != 0xFF);
            int a = (q[p] & 0x80) != 0 ? 5 : 1;
            if (q.Skip(p).Aggregate((byte)0, (c, x) => (byte)(c ^ x)) != 0)
                return null;
            byte cmd = q[p + a + 1];
            byte[] d = q.Skip(p + a + 3).Take(q[p + a + 2]).ToArray();
            Log("HART", cmd, d);
            byte[] r;
            switch (cmd)
            {
                case 0:
                    r = new byte[] { 254, 251, 7, 5, 5, 1, (byte)two[3], (byte)(two[2] << 3), 0,
                                     (byte)(four[102] >> 16), (byte)(four[102] >> 8), (byte)four[102] };
                    break;
                case 12: r = message; break;
                case 13: r = tagDescDate; break;
                case 20: r = longTag; break;
                case 17: r = message = d; break;
                case 18: r = tagDescDate = d; break;
                case 22: r = longTag = d; break;
                case 40:                                // fixed current of loop 1, 0 ends it
                    fixed1 = Float(d, 0);
                    r = d;
                    break;
                case 45:                                // trim loop 1 at 4 mA / 20 mA with the measured current
                    Trim(17, 18, Float(d, 0), 4);
                    r = d;
                    break;
                case 46:
                    Trim(17, 18, Float(d, 0), 20);
                    r = d;
                    break;
                default: r = Command(cmd, d); break;
            }
            byte code = 0;
            if (r == null)
            {
                code = 64;                              // command not implemented
                r = new byte[0];
            }
            List<byte> f = new List<byte>();
            for (int i = 0; i < two[19]; i++)
                f.Add(0xFF);
            int start = f.Count;
            f.Add((byte)(q[p] | 0x04));
            f.AddRange(q.Skip(p + 1).Take(a));
            f.AddRange(new byte[] { cmd, (byte)(r.Length + 2), code, (byte)(Status() >> 8) });
            f.AddRange(r);
            f.Add(f.Skip(start).Aggregate((byte)0, (c, x) => (byte)(c ^ x)));
            return f.ToArray();
        }

        /// <summary>
        /// Function 0x10 to holding 9999: command word, then its arguments two bytes a register.
        /// Function 0x04 from input 9999: the reply of the last command, two bytes a register high
        /// first; from input 0: the measured floats, low word first, and the status at 20.
        /// </summary>
        byte[] Modbus(byte[] q)
        {
            if (Crc(q, q.Length) != 0)
                return null;
            int start = q[2] << 8 | q[3], count = q[4] << 8 | q[5];
            List<byte> f = new List<byte> { q[0], q[1] };
            if (q[1] == 0x10)
            {
                if (start == 9999)
                {
                    int cmd = q[7] << 8 | q[8];
                    byte[] d = q.Skip(9).Take(q[6] - 2).ToArray();
                    Log("Modbus", cmd, d);
                    modbusReply = Command(cmd, d) ?? Program(new byte[] { (byte)cmd }.Concat(d).ToArray());
                }
                f.AddRange(q.Skip(2).Take(4));
            }
            else
            {
                byte[] regs = start == 9999 ? modbusReply : Measured().Skip(start * 2).ToArray();
                f.Add((byte)(count * 2));
                for (int i = 0; i < count * 2; i++)
                    f.Add(i < regs.Length ? regs[i] : (byte)0);
            }
            ushort crc = Crc(f.ToArray(), f.Count);
            f.Add((byte)crc);
            f.Add((byte)(crc >> 8));
            return f.ToArray();
        }

        /// <summary>
        /// The commands the three protocols share; null for one it does not know.
        /// </summary>
        byte[] Command(int cmd, byte[] d)
        {
            switch (cmd)
            {
                case 150: return Slots(d, 2, false);
                case 151: return Slots(d, 2, true);
                case 152: return Slots(d, 4, true);
                case 153: return Slots(d, 4, false);
                case 156:                               // table block write: header as 159, then the bytes
                    int offset = d[1] << 8 | d[2];
                    for (int i = 0; i < d[4] && 5 + i < d.Length; i++)
                        if (d[0] == 2 && offset + i * d[3] < 160)
                            taring[offset + i * d[3]] = d[5 + i];
                    return Block(d);
                case 159: return Block(d);
                case 162: return Program(d);
                case 165: return Identity();
            }
            return null;
        }

        /// <summary>
        /// 150/153: a list of slot numbers; 151/152: records of slot and value (most significant
        /// byte first) to store. The reply is a record for each slot with its value.
        /// </summary>
        byte[] Slots(byte[] d, int size, bool write)
        {
            List<byte> r = new List<byte>();
            int step = write ? size + 1 : 1;
            for (int i = 0; i + step <= d.Length; i += step)
            {
                byte s = d[i];
                uint v = 0;
                for (int k = 1; write && k <= size; k++)
                    v = v << 8 | d[i + k];
                if (write && size == 2)
                    two[s] = (ushort)v;
                if (write && size == 4)
                    four[s] = v;
                v = size == 2 ? two[s] : four[s];
                r.Add(s);
                for (int k = size - 1; k >= 0; k--)
                    r.Add((byte)(v >> 8 * k));
            }
            return r.ToArray();
        }

        /// <summary>
        /// DeviceID, HardRev, SoftVerHi, SoftVerLo high byte first, then the minimum program
        /// version 1.0.0.20.
        /// </summary>
        byte[] Identity()
        {
            List<byte> r = new List<byte>();
            for (int s = 1; s <= 4; s++)
            {
                r.Add((byte)(two[s] >> 8));
                r.Add((byte)two[s]);
            }
            r.AddRange(new byte[] { 1, 0, 0, 20 });
            return r.ToArray();
        }

        /// <summary>
        /// 159: [type, offset hi, offset lo, step, count]; the reply repeats the header, then for
        /// type 0 echogram frames as floats most significant byte first, for type 2 bytes of the
        /// taring table.
        /// </summary>
        byte[] Block(byte[] d)
        {
            List<byte> r = d.Take(5).ToList();
            int offset = d[1] << 8 | d[2];
            for (int i = 0; i < d[4]; i++)
            {
                int k = offset + i * d[3];
                if (d[0] == 0 && k < Points())
                    r.AddRange(BE(Echo(k)));
                if (d[0] == 2 && k < 160)
                    r.Add(taring[k]);
            }
            return r.ToArray();
        }

        /// <summary>
        /// Internal program d[0] with its arguments (USB and HART 162, Modbus any other command
        /// word). The reply echoes the request.
        /// </summary>
        byte[] Program(byte[] d)
        {
            byte[] r = (byte[])d.Clone();
            switch (d[0])
            {
                case 9:                                 // [9, type, password hi, lo, new hi, lo, 0]
                    r[6] = (byte)((d[2] << 8 | d[3]) == Password ? 0x0F : 0);
                    break;
                case 0x1C:                              // [0x1C, 0x1C, day, month, year % 100, hour, minute, second]
                    clockOffset = new DateTime(2000 + d[4], d[3], d[2], d[5], d[6], d[7]) - DateTime.Now;
                    break;
                case 128:                               // load defaults, the serial number stays
                    uint serial = four[102];
                    two = (ushort[])twoDefault.Clone();
                    four = (uint[])fourDefault.Clone();
                    four[102] = serial;
                    break;
                case 129:                               // load the factory copy
                    two = (ushort[])twoFactory.Clone();
                    four = (uint[])fourFactory.Clone();
                    break;
                case 130:                               // save as the factory copy
                    twoFactory = (ushort[])two.Clone();
                    fourFactory = (uint[])four.Clone();
                    break;
                case 7:                                 // reset: no simulation, no fixed current
                    two[53] = two[54] = 0;
                    fixed1 = fixed2 = 0;
                    break;
                case 15:                                // simulate PV: mode (0 ends), value
                    two[53] = d[1];
                    sim1 = Float(d, 2);
                    break;
                case 16:                                // simulate SV
                    two[54] = d[1];
                    sim2 = Float(d, 2);
                    break;
                case 3:                                 // fixed current of loop 1, 0 ends it
                    fixed1 = Float(d, 1);
                    break;
                case 11:                                // fixed current of loop 2
                    fixed2 = Float(d, 1);
                    F(125, fixed2);
                    break;
                case 12:                                // trim loop 2 at 4 mA / 20 mA with the measured current
                    Trim(11, 12, Float(d, 1), 4);
                    break;
                case 13:
                    Trim(11, 12, Float(d, 1), 20);
                    break;
            }
            return r;
        }

        /// <summary>
        /// USB 162 [n, n]: echogram 4, signal 8, multi-spectrum 14, full spectrum 11 and 12, taring
        /// 17, piecewise 18, little-endian as ParceEcho, ParceSignal, ParceMultiSpectrum,
        /// ParceFullFFT, ParceRecievedCmd_17/18 read them; null for another n.
        /// </summary>
        byte[] Big(byte n)
        {
            int points = Points();
            List<byte> r = new List<byte>();
            switch (n)
            {
                case 4:
                    Add(r, F(180), F(181), F(183));
                    r.AddRange(BitConverter.GetBytes(two[31]));
                    Add(r, F(103), F(184), F(112), F(113), F(114));
                    r.AddRange(BitConverter.GetBytes((ushort)points));
                    Add(r, F(246));
                    for (int i = 0; i < points; i++)
                        Add(r, Echo(i));
                    break;
                case 8:
                    r.AddRange(BitConverter.GetBytes((ushort)1024));
                    for (int i = 0; i < 1024; i++)
                        r.AddRange(BitConverter.GetBytes((ushort)(2048 + 1500 * Math.Sin(2 * Math.PI * Peak() * i / 1024))));
                    break;
                case 14:
                    r.AddRange(BitConverter.GetBytes((ushort)Math.Max(two[31] - 10, 0)));
                    r.AddRange(BitConverter.GetBytes((ushort)(two[31] + 10)));
                    Add(r, F(107));
                    r.AddRange(BitConverter.GetBytes(two[31]));
                    Add(r, Peak(), 0);
                    r.AddRange(BitConverter.GetBytes((ushort)points));
                    for (int i = 0; i < points; i++)
                        Add(r, Echo(i) - 3);
                    break;
                case 11:
                case 12:
                    Add(r, F(180), F(181), F(183));
                    r.AddRange(BitConverter.GetBytes(two[31]));
                    Add(r, F(103), F(184));
                    r.AddRange(BitConverter.GetBytes((ushort)points));
                    for (int i = 0; i < points; i++)
                        Add(r, Echo(i + (n - 11) * points));
                    break;
                case 17: return (byte[])taring.Clone();
                case 18: return (byte[])piecewise.Clone();
                default: return null;
            }
            return r.ToArray();
        }

        /// <summary>
        /// The measured and derived values, put into their slots before each answer: clock,
        /// distance, level = base height - distance, taring, value1/value2 by indexPV/indexSV,
        /// loop percent and current from the PV/SV ranges.
        /// </summary>
        void Compute()
        {
            DateTime c = DateTime.Now + clockOffset;
            new ushort[] { (ushort)c.Hour, (ushort)c.Minute, (ushort)c.Second, (ushort)c.Day, (ushort)c.Month,
                           (ushort)(c.Year % 100) }.CopyTo(two, 41);
            two[31] = (ushort)Peak();
            two[40] = (ushort)(fixed2 > 0 ? 1 : 0);
            F(103, surface);
            F(104, two[8] - surface);
            F(183, surface / F(181));
            F(106, Taring(F(104)));
            float[] vals = { F(104), F(103), F(105), F(107), F(106) };
            float[] pv = Loop(two[53], sim1, fixed1, two[15] < 5 ? vals[two[15]] : 0, F(117), F(118));
            float[] sv = Loop(two[54], sim2, fixed2, two[16] < 5 ? vals[two[16]] : 0, F(119), F(120));
            F(246, pv[0]);
            F(244, pv[1]);
            F(245, pv[2]);
            F(247, sv[0]);
            F(109, sv[1]);
            F(108, sv[2]);
        }

        /// <summary>
        /// Value, percent and current of a loop. Simulation mode 1 gives the current, 2 the
        /// percent, 3 the value; a fixed current replaces the current.
        /// </summary>
        static float[] Loop(int mode, float sim, float fix, float val, float min, float max)
        {
            if (mode == 3)
                val = sim;
            float pct = mode == 1 ? (sim - 4) / 0.16f : mode == 2 ? sim : (val - min) / (max - min) * 100;
            if (mode == 1 || mode == 2)
                val = min + pct * (max - min) / 100;
            float mA = fix > 0 ? fix : mode == 1 ? sim : Math.Min(Math.Max(4 + pct * 0.16f, 3.8f), 20.5f);
            return new float[] { val, pct, mA };
        }

        /// <summary>
        /// Linear between the leading taring points whose in_val rise; the level itself when
        /// fewer than two.
        /// </summary>
        float Taring(float x)
        {
            int n = 1;
            while (n < 20 && T(n, 0) > T(n - 1, 0))
                n++;
            if (n < 2)
                return x;
            int i = 1;
            while (i < n - 1 && x > T(i, 0))
                i++;
            return T(i - 1, 1) + (x - T(i - 1, 0)) * (T(i, 1) - T(i - 1, 1)) / (T(i, 0) - T(i - 1, 0));
        }

        float T(int point, int k)
        {
            return BitConverter.ToSingle(taring, point * 8 + k * 4);
        }

        /// <summary>
        /// Trims the DAC code of a loop at 4 or 20 mA by the error of the current measured there.
        /// </summary>
        void Trim(int slot4, int slot20, float measured, float nominal)
        {
            float perMA = (two[slot20] - two[slot4]) / 16f;
            int s = nominal == 4 ? slot4 : slot20;
            two[s] = (ushort)Math.Round(two[s] - (measured - nominal) * perMA);
        }

        /// <summary>
        /// Echogram points: work distance / (mm_per_freq * freq_resolution), at most 900 so that a
        /// reply stays below the 4 KB a pseudo-terminal holds.
        /// </summary>
        int Points()
        {
            return (int)Math.Min(two[7] / (F(181) * F(180)), 900);
        }

        float Peak()
        {
            return surface / (F(181) * F(180));
        }

        float Echo(int i)
        {
            return 10 + 2 * (float)Math.Sin(i * 0.7) + (F(107) - 10) * (float)Math.Exp(-(i - Peak()) * (i - Peak()) / 8);
        }

        /// <summary>
        /// Status word: 0x0800 while a loop current is fixed (USB st1 low, st2 high; HART device
        /// status byte).
        /// </summary>
        int Status()
        {
            return fixed1 > 0 || fixed2 > 0 ? 0x0800 : 0;
        }

        byte[] Measured()
        {
            List<byte> r = new List<byte>();
            foreach (int s in new int[] { 246, 244, 247, 109, 108, 103, 104, 105, 107, 106 })
                r.AddRange(new byte[] { (byte)(four[s] >> 8), (byte)four[s], (byte)(four[s] >> 24), (byte)(four[s] >> 16) });
            r.Add((byte)(Status() >> 8));
            r.Add((byte)Status());
            return r.ToArray();
        }

        float F(int slot)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(four[slot]), 0);
        }

        void F(int slot, float v)
        {
            four[slot] = BitConverter.ToUInt32(BitConverter.GetBytes(v), 0);
        }

        static float Float(byte[] d, int i)
        {
            return BitConverter.ToSingle(new byte[] { d[i + 3], d[i + 2], d[i + 1], d[i] }, 0);
        }

        static byte[] BE(float v)
        {
            byte[] b = BitConverter.GetBytes(v);
            Array.Reverse(b);
            return b;
        }

        static void Add(List<byte> r, params float[] v)
        {
            foreach (float x in v)
                r.AddRange(BitConverter.GetBytes(x));
        }

        /// <summary>
        /// HART packed ASCII: the low six bits of four characters in three bytes.
        /// </summary>
        static byte[] Pack(string s, int len)
        {
            s = s.PadRight(len);
            byte[] r = new byte[len * 3 / 4];
            for (int i = 0; i < len; i += 4)
            {
                int v = (s[i] & 0x3F) << 18 | (s[i + 1] & 0x3F) << 12 | (s[i + 2] & 0x3F) << 6 | (s[i + 3] & 0x3F);
                r[i / 4 * 3] = (byte)(v >> 16);
                r[i / 4 * 3 + 1] = (byte)(v >> 8);
                r[i / 4 * 3 + 2] = (byte)v;
            }
            return r;
        }

        static ushort Crc(byte[] d, int n)
        {
            ushort c = 0xFFFF;
            for (int i = 0; i < n; i++)
            {
                c ^= d[i];
                for (int j = 0; j < 8; j++)
                    c = (ushort)((c & 1) != 0 ? c >> 1 ^ 0xA001 : c >> 1);
            }
            return c;
        }

        static void Log(string protocol, int cmd, byte[] d)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + protocol + " " + cmd + " [" +
                              BitConverter.ToString(d.Take(16).ToArray()) + "]");
        }
    }
}
