/*
 * Talks to a device over a serial port using framed packets: each request is wrapped as header
 * 0x1F 0x77, a two-byte total length, a command byte, a flags byte, the payload and trailer 0x2F
 * 0x55. OpenPort must succeed before Write, ReadWait or ReadWaitBIG send anything. ReadWait and
 * ReadWaitBIG block the calling thread, sleeping until the input count stops growing, then read
 * everything queued and pass it to a parser that fills an _INPUT_DATA. The isBusy, isOpen and
 * _flags fields are shared by these calls with no locking. Two receive handlers instead push
 * incoming bytes to subscribers through DetectBigUSBdataReceive, and debug mode appends hex dumps
 * to debug_logs.txt beside the assembly.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using ElsaZa;

namespace USBExchange_module
{
    public class USBExchange
    {
        /// <summary>
        /// When true, OpenPort starts a fresh log file, and sends and parses append hex dumps of
        /// the frames to debug_logs.txt.
        /// </summary>
        public bool debug;
        protected string portName;
        protected int baudeRate;

        /// <summary>
        /// Raised synchronously by ReceiveData and ReceiveData1 on whatever thread runs them,
        /// carrying the received bytes.
        /// </summary>
        public event USBExchange_BigUSBdataEventHandler DetectBigUSBdataReceive;

        protected bool _isReceivedBigUSBPacket = false;
        /// <summary>
        /// Set from serial.IsOpen by OpenPort and cleared by ClosePort and by a failed Write; while
        /// false, sends are skipped or refused.
        /// </summary>
        protected bool isOpen = false;
        /// <summary>
        /// True for the duration of Write, ReadWait and ReadWaitBIG; callers can read it through
        /// IsBusy.
        /// </summary>
        protected bool isBusy = false;
        protected bool isTimeout = false;
        protected bool isDone = false;
        /// <summary>
        /// One SerialPort instance is reused for the object's lifetime; its name, speed, timeouts
        /// and buffer sizes are applied in OpenPort.
        /// </summary>
        protected SerialPort serial = new SerialPort();
        /// <summary>
        /// Accumulates bytes from ReceiveData1 across calls; nothing in this class empties it.
        /// </summary>
        private List<byte> InputBuf = new List<byte>();
        /// <summary>
        /// Sizes both the driver read buffer set in OpenPort and serial_receiver_buffer, so one
        /// ReceiveData capture holds at most 38000 bytes.
        /// </summary>
        private const int BIG_BUFFER_SIZE = 38000;

        private static CancellationTokenSource _cancelTokenSource;
        /// <summary>
        /// Checked by ReceiveData's read loop so that a capture can be stopped before a timeout or
        /// a full buffer.
        /// </summary>
        private CancellationToken _comtoken;

        /// <summary>
        /// Rebuilt at the start of every send: bit 0 comes from isAutoVals and bit 1 from
        /// isAutoEchorgam, so both set gives 0x03. The value goes into byte 5 of the frame.
        /// </summary>
        private byte _flags = 0;
        public bool isAutoVals = false; 
        public bool isAutoEchorgam = false;
        private byte isAutoValsPos = 0; 
        private byte isAutoEchorgamPos = 1;

        /// <summary>
        /// Read timeout in milliseconds that ReceiveData uses after the first byte; a 500 ms gap
        /// with no bytes ends a capture.
        /// </summary>
        private int waitForEnd = 500;
        private int waitingForStart = 1000;     
        private int COMTimeoutError = 0;
        private int byteRecived = 0;

        /// <summary>
        /// Capture buffer for ReceiveData. The same array is passed in every event and overwritten
        /// by the next capture, so subscribers that keep data must copy the first length bytes.
        /// </summary>
        byte[] serial_receiver_buffer = new byte[BIG_BUFFER_SIZE];

        public USBExchange()
        {
            debug = false;        
        }
   
        public bool IsReceivedBigUSBPacket
        {
            get { return _isReceivedBigUSBPacket; }
        }

        public bool IsOpen
        {
            get { return isOpen; }
        }

        public bool IsBusy
        {
            get { return isBusy; }
        }
        public bool Debug
        {
            get { return debug; }
            set { debug = value; }
        }
        public int BaudeRate
        {
            get { return baudeRate; }
            set { baudeRate = value; }
        }

        /// <summary>
        /// Writes one line to the debug log, stamped with the time of day to the millisecond, with
        /// Type and Text separated by a colon. The file is created when it is absent.
        /// </summary>
        private void LogWrite_Answer(string Type, string Text)
        {
            if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\debug_logs.txt"))
            {
                StreamWriter log = File.AppendText(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\debug_logs.txt");
                log.WriteLine(DateTime.Now.ToString("HH:mm:ss:fff") + "  " + Type + ":  " + Text);
                log.Close();
            }
            else
            {
                StreamWriter log = new StreamWriter(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\debug_logs.txt");
                log.WriteLine(DateTime.Now.ToString("HH:mm:ss:fff") + "  " + Type + ":  " + Text);
                log.Close();
            }
        }
        /// <summary>
        /// Appends Text exactly as given, with no timestamp and no newline of its own; callers add
        /// their own line breaks. File.AppendText creates the file when needed.
        /// </summary>
        public void LogWrite_data(string Text)
        {
            StreamWriter log = File.AppendText(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\debug_logs.txt");
            log.Write(Text);
            log.Close();
        }

        /// <summary>
        /// Sets 10 s read and write timeouts and driver buffers of 38000 bytes in and 2048 out,
        /// then retries Open until it succeeds or fails for a reason other than a rejected baud
        /// rate. A refused baud rate is replaced by 64 and Open is tried again. Any other failure
        /// shows an error box and returns with isOpen still false.
        /// </summary>
        public void OpenPort(string PortName, int PortBaudRate)
        {

            portName = PortName;
            baudeRate = PortBaudRate;
            serial.PortName = portName;
            serial.BaudRate = baudeRate;
            serial.ReadTimeout = 10000;
            serial.WriteTimeout = 10000;
            serial.ReadBufferSize = BIG_BUFFER_SIZE;
            serial.WriteBufferSize = 2048;
            // The finally block copies serial.IsOpen into isOpen on every pass, and that is what
            // ends this loop.
            while (!isOpen)
            {
                try
                {
                    serial.Open(); 
                    // In debug mode the log from the previous session is deleted, so each opened
                    // port starts a new file.
                    if (debug)
                    {
                        if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\debug_logs.txt"))
                        {
                            File.Delete(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\debug_logs.txt");
                        }
                        LogWrite_Answer("[  PORT_OPEN ]", "\r\n");
                    }
                }
                catch (ArgumentOutOfRangeException e)
                {
                    if (e.ParamName == "baudRate")
                    {
                        serial.BaudRate = 64;
                    }
                    else
                    {
                        string str = e.Message;
                        MessageBox.Show("Параметры выходят за границы разрешенных.\r\n" + str, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (Exception e)
                {
                    string str = e.Message;
                    MessageBox.Show("Ошибка открытия порта.\r\n" + str, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    isOpen = serial.IsOpen;
                }
            }
        }

        /// <summary>
        /// Closes the port, clears isOpen and drops DTR. Any exception is shown in a warning box
        /// instead of propagating; if Close itself throws, isOpen keeps its previous value.
        /// </summary>
        public void ClosePort()
        {
            try
            {
                serial.Close();
                isOpen = false;
                serial.DtrEnable = false;
                if (debug)
                {
                    LogWrite_Answer("[  PORT_CLOSE ]", "\r\n");
                }
            }
            catch
            {
                MessageBox.Show("Unknown or busy port", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Data-received handler that drains everything currently queued and appends it to
        /// InputBuf. It then raises DetectBigUSBdataReceive with an array of every byte gathered so
        /// far. Read errors are swallowed, and the event is raised anyway.
        /// </summary>
        private void ReceiveData1(object sender, SerialDataReceivedEventArgs e)
        {
            byte[] buff;

            try
            {
                int available;
                available = serial.BytesToRead;
                buff = new byte[available];

                serial.Read(buff, 0, available);
                for (int i = 0; i < buff.Length; i++)
                {
                    InputBuf.Add(buff[i]);
                } 
            }
            catch
            {

            }
            USBExchange_BigUSBdataEventArgs evt = new USBExchange_BigUSBdataEventArgs(InputBuf.ToArray(), InputBuf.Count);
            
            onDetectBigUSBdataReceive(evt);
        }

        /// <summary>
        /// Data-received handler that captures one burst into serial_receiver_buffer. It waits for
        /// a first byte under the current read timeout, then reads 1024-byte chunks under the
        /// shorter waitForEnd timeout until a gap times out, cancellation is requested or the
        /// buffer fills. Afterwards it restores the 10 s timeout, raises DetectBigUSBdataReceive
        /// with the buffer and byteRecived, and discards what is left in both driver buffers.
        /// </summary>
        private void ReceiveData(object sender, SerialDataReceivedEventArgs e)
        { 
            // Uses the port that raised the event, which hides the serial field inside this
            // method.
            SerialPort serial = (SerialPort)sender;

            if (serial.IsOpen)
            {
                // Clear Buffers
                serial.DiscardOutBuffer();

                int count = 0;
                byteRecived = 0;
                try
                {
                    // The first byte is read under the timeout still in force, 10 s after
                    // OpenPort. A TimeoutException here means no reply, and byteRecived stays 0.
                    serial_receiver_buffer[count++] = Convert.ToByte(serial.ReadByte());

                    // Shortened so that once data flows, 500 ms of silence ends the capture with a
                    // TimeoutException, which is the normal way out of the loop below.
                    serial.ReadTimeout = waitForEnd;

                    try
                    {
                        byte[] tmpRead = new byte[1024];
                        int cnt;
                        do
                        {
                            cnt = serial.Read(tmpRead, 0, 1024);
                            for (int i = 0; i < cnt; i++)
                            {
                                // Bytes past capacity are dropped for the rest of this chunk.
                                // count then equals BIG_BUFFER_SIZE, so the outer loop stops too.
                                if (count < BIG_BUFFER_SIZE)
                                    serial_receiver_buffer[count++] = tmpRead[i];
                                else
                                {
                                    COMTimeoutError = -5;
                                    break;
                                }
                            }
                        } while (!_comtoken.IsCancellationRequested && count < BIG_BUFFER_SIZE);
                    }
                    catch (TimeoutException)
                    {
                        COMTimeoutError = -4;
                        byteRecived = count;
                    }
                    catch (System.IO.IOException)
                    {
                        COMTimeoutError = -3;
                        byteRecived = 0;
                    }
                    finally
                    {
                        byteRecived = count;
                        COMTimeoutError = count;
                    }
                }
                catch (System.IO.IOException)
                {
                    COMTimeoutError = -3;
                }
                catch (TimeoutException)
                {   // нет ответа     
                    COMTimeoutError = -2;
                }
                // Restored to the value OpenPort set, so the first-byte wait of the next capture
                // uses it again.
                serial.ReadTimeout = 10000;
                // Only the first byteRecived bytes of the shared array belong to this capture.
                USBExchange_BigUSBdataEventArgs evt = new USBExchange_BigUSBdataEventArgs(serial_receiver_buffer, byteRecived);
                onDetectBigUSBdataReceive(evt);

                // Clear Buffers
                serial.DiscardInBuffer();
                serial.DiscardOutBuffer();
            }         
        }

        /// <summary>
        /// Calls the subscribers on the current thread and does nothing when there are none.
        /// </summary>
        protected virtual void onDetectBigUSBdataReceive(USBExchange_BigUSBdataEventArgs e)
        {
            if (DetectBigUSBdataReceive != null)
            {
                DetectBigUSBdataReceive(this, e);
            }

        }

        /// <summary>
        /// Sends one framed command without waiting for a reply. The frame is Buff.Length + 8 bytes
        /// long; for example, a 3-byte payload gives an 11-byte frame whose bytes 2 and 3 hold 11.
        /// A write exception marks the port closed, and a port already marked closed gets an error
        /// box and nothing is sent.
        /// </summary>
        public void Write(byte CMD, byte[] Buff)
        {
            isBusy = true;

            _flags = 0;
            if (isAutoVals) _flags |= (byte)(1 << isAutoValsPos);
            if (isAutoEchorgam) _flags |= (byte)(1 << isAutoEchorgamPos);

            int Length = Buff.Length;
            byte[] BufferToSend = new byte[Length + 8];
            ushort i = 0;

            BufferToSend[i++] = 0x1F; //0
            BufferToSend[i++] = 0x77; //1
            // Bytes 2 and 3 are zero placeholders, overwritten below with the finished frame
            // length.
            BufferToSend[i++] = 0x00; //2
            BufferToSend[i++] = 0x00; //3
            BufferToSend[i++] = CMD;    //4
            BufferToSend[i++] = _flags;  //5          

            for (ushort j = 0; j < Length; j++)
            {
                BufferToSend[i++] = Buff[j];
            }
            BufferToSend[i++] = 0x2F;
            BufferToSend[i++] = 0x55;

            // At this point i equals the whole frame length, and the ushort becomes the two length
            // bytes at offset 2. BitConverter uses the machine's byte order, which is
            // little-endian on Windows x86/x64.
            BitConverter.GetBytes(i).CopyTo(BufferToSend, 2);

            if (debug)
            {
                string str = "Output_data :[ ";
                for (int j = 0; j < BufferToSend.Length; j++)
                {
                    str += BufferToSend[j].ToString("X2") + " ";
                }
                str += "]\n\r\n\r";
                LogWrite_data(str);
            }

            if (isOpen)
            {
                try
                {
                    serial.Write(BufferToSend, 0, i);
                }
                catch
                {
                    // With isOpen cleared, later Write calls show the closed-port error until
                    // OpenPort sets it again.
                    isOpen = false;
                }
                isBusy = false;
                isDone = false;
            }
            else
            {
                isBusy = false;
                MessageBox.Show("Порт закрыт", "Ошибка 1", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sends one framed command, built as in Write, and collects the reply synchronously. The
        /// caller is blocked for at least 630 ms: a 450 ms sleep plus one 180 ms settle check. If
        /// nothing arrives, the port is marked closed or polling throws, the result keeps isDone
        /// false and the request's CMD. A reply that fails to parse returns the parser's default
        /// instead.
        /// </summary>
        public _INPUT_DATA ReadWait(byte CMD, byte[] Buff)
        {
            isBusy = true;

            _flags = 0;
            if (isAutoVals) _flags |= (byte)(1 << isAutoValsPos);
            if (isAutoEchorgam) _flags |= (byte)(1 << isAutoEchorgamPos);

            // Result returned when no reply is read: empty data and isDone false.
            _INPUT_DATA Inp_data = new _INPUT_DATA() { CMD = CMD, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
            int Length = Buff.Length;
            byte[] BufferToSend = new byte[Length + 8];
            ushort i = 0;

            BufferToSend[i++] = 0x1F; //0
            BufferToSend[i++] = 0x77; //1
            BufferToSend[i++] = 0x00; //2
            BufferToSend[i++] = 0x00; //3
            BufferToSend[i++] = CMD;    //4
            BufferToSend[i++] = _flags; //5                         

            for (ushort j = 0; j < Length; j++)
            {
                BufferToSend[i++] = Buff[j];
            }
            BufferToSend[i++] = 0x2F;
            BufferToSend[i++] = 0x55;

            BitConverter.GetBytes(i).CopyTo(BufferToSend, 2);

            // Bytes of a late earlier reply are dropped before the send. The reply is detected as
            // a change from this count.
            int tmp = 0;
            try
            {
                serial.DiscardInBuffer();
                tmp = serial.BytesToRead;
            }
            catch (Exception e)
            {
                if (debug) LogWrite_data("\n\rОшибка порта" + e.Message + tmp.ToString() + "\n\r");
            }
            if (debug) LogWrite_data("CMD = " + CMD.ToString()+"\n\r"+"old_buf = "+tmp.ToString()+"\n\r");

            // With the port marked closed, nothing is sent, but the method still sleeps and polls
            // before it reports failure.
            if (isOpen)
            {
                if (debug)
                {
                    string str = "Output_data :[ ";
                    for (int j = 0; j < BufferToSend.Length; j++)
                    {
                        str += BufferToSend[j].ToString("X2") + " ";
                    }
                    str += "]\n\r";
                    LogWrite_data(str);
                }
                try
                {
                    if (serial.IsOpen) serial.Write(BufferToSend, 0, i);
                }
                catch (Exception e)
                {
                    if (debug) LogWrite_data("\n\rОшибка порта" + e.Message + tmp.ToString() + "\n\r");
                }
                isDone = false;
            }
            else
            {
                Inp_data.isDone = false;
            }
            // Gives the device time to start answering before the settle loop samples the input
            // count.
            Thread.Sleep(450);
            try
            {
                // Exits once the count is unchanged across one 180 ms pause, so a reply still
                // arriving is waited for until it ends.
                int last;
                do
                {
                    last = serial.BytesToRead;
                    Thread.Sleep(180);
                } while (last != serial.BytesToRead);
            }
            catch
            {
                isDone = false;
                isBusy = false;
                return Inp_data;
            }
            

            // Any change from the count taken after the discard is treated as a reply, and all
            // queued bytes are read in one call.
            if (tmp != serial.BytesToRead)
            {
                int available;

                available = serial.BytesToRead;
                byte[] buff;
                buff = new byte[available];
                try
                {
                    // Trims the array to the number of bytes Read returned. If Read throws, the
                    // untouched zero-filled array is passed on and rejected by the parser.
                    Array.Resize(ref buff, serial.Read(buff, 0, available));
                }
                catch
                {

                }
                Inp_data = USBExchange_Analize_data(buff);
            }
            else
            {
                Inp_data.isDone = false;
                if (debug) LogWrite_data("isDone = false\n\r");
            }

            // Drops anything still queued or unsent so it cannot be taken as the reply to the next
            // command.
            serial.DiscardInBuffer();
            serial.DiscardOutBuffer();

            isBusy = false;
            return Inp_data;
        }
        /// <summary>
        /// Parses a reply laid out as header 0x1F 0x77, a length at bytes 2–3, CMD at 5, Status1 at
        /// 6, Status2 at 7, then len − 10 payload bytes from offset 8. Example: len 14 with at
        /// least 14 bytes received gives DataSize 4 and InData copied from data[8..11]. A wrong
        /// header, fewer received bytes than len, too few bytes for the fixed fields or a len under
        /// 10 all end with the default result and isDone false.
        /// </summary>
        private _INPUT_DATA USBExchange_Analize_data(byte[] data)
        {
            _INPUT_DATA Inp_data = new _INPUT_DATA() { CMD = 0xA2, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
            try
            {
                if ((data[0] == 0x1F) && (data[1] == 0x77))
                {
                    ushort len = BitConverter.ToUInt16(data, 2);

                    if (data.Length >= len)
                    {
                        Inp_data.CMD = data[5];
                        Inp_data.Status1 = data[6];
                        Inp_data.Status2 = data[7];
                        Inp_data.DataSize = (ushort)(len - 10);
                        Inp_data.InData = new byte[len - 10];
                        for (int j = 0; j < (len - 10); j++)
                        {
                            Inp_data.InData[j] = data[j + 8];
                        }
                        Inp_data.isDone = true;
                    }
                    else
                    {
                        if (debug)
                        {
                            LogWrite_data("Len Error!\r\n\r\n");
                        }
                        Inp_data.isDone = false;
                        return Inp_data;
                    }
                    if (debug)
                    {
                        string str = "Input_data :[ ";
                        for (int j = 0; j < data.Length; j++)
                        {
                            str += data[j].ToString("X2") + " ";
                        }
                        str += "]\n";
                        LogWrite_data(str);
                        LogWrite_data("Done\r\n");
                        str = "#\n";
                        str += "CMD = ";
                        str += Inp_data.CMD.ToString() + " \n";
                        str += "DataSize = ";
                        str += Inp_data.DataSize.ToString() + " \n";
                        str += "Status1 = ";
                        str += Inp_data.Status1.ToString() + " \n";
                        str += "Status2 = ";
                        str += Inp_data.Status2.ToString() + " \n";
                        str += "data :[ ";
                        for (int j = 0; j < Inp_data.InData.Length; j++)
                        {
                            str += Inp_data.InData[j].ToString("X2") + " ";
                        }
                        str += "]\n#\r\n";
                        LogWrite_data(str);
                    }
                    return Inp_data;
                }
                else
                {
                    if(debug)
                    {
                        LogWrite_data("Packet Error\r\n\r\n");
                    }
                    isDone = false;
                    return Inp_data;
                }
            }
            catch
            {
                isDone = false;
                return Inp_data;
            }
        }
        /// <summary>
        /// Runs the same send, settle and read sequence as ReadWait, but sleeps 500 ms first,
        /// settles over 100 ms and parses with Analize_BIGdata. It does not hex-dump the sent
        /// frame. Its default result carries CMD 0xA2 rather than the request's command.
        /// </summary>
        public _INPUT_DATA ReadWaitBIG(byte CMD, byte[] Buff)
        {
            isBusy = true;

            _flags = 0;
            if (isAutoVals) _flags |= (byte)(1 << isAutoValsPos);
            if (isAutoEchorgam) _flags |= (byte)(1 << isAutoEchorgamPos);

            _INPUT_DATA Inp_data = new _INPUT_DATA() { CMD = 0xA2, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
            int Length = Buff.Length;
            byte[] BufferToSend = new byte[Length + 8];
            ushort j = 0;

            BufferToSend[j++] = 0x1F; //0
            BufferToSend[j++] = 0x77; //1
            BufferToSend[j++] = 0x00; //2
            BufferToSend[j++] = 0x00; //3
            BufferToSend[j++] = CMD;    //4
            BufferToSend[j++] = _flags;  //5          

            for (ushort i = 0; i < Length; i++)
            {
                BufferToSend[j++] = Buff[i];
            }
            BufferToSend[j++] = 0x2F;
            BufferToSend[j++] = 0x55;

            BitConverter.GetBytes(j).CopyTo(BufferToSend, 2);

            int tmp = 0;
            try
            {
                serial.DiscardInBuffer();
                tmp = serial.BytesToRead;
            }
            catch (Exception e)
            {
                if (debug) LogWrite_data("\n\rОшибка порта" + e.Message + tmp.ToString() + "\n\r");
            }
            if (debug) LogWrite_data("\n\rold_buf= " + tmp.ToString() + "\n\r");

            if (isOpen)
            {
                if (serial.IsOpen)
                {
                    try
                    {
                        serial.Write(BufferToSend, 0, j);
                    }
                    catch
                    {
                    }
                }
                isDone = false;
            }
            else
            {
                Inp_data.isDone = false;
            }
            Thread.Sleep(500);


            try
            {
                int last;
                do
                {
                    last = serial.BytesToRead;
                    // With this shorter interval, the loop ends as soon as no new byte arrives
                    // within 100 ms.
                    Thread.Sleep(100);
                } while (last != serial.BytesToRead);
            }
            catch
            {
                isDone = false;
                isBusy = false;
                return Inp_data;
            }

            // Same reply test as in ReadWait: any change from the count taken after the discard is
            // read and parsed.
            if (tmp != serial.BytesToRead)
            {
                int temp = serial.BytesToRead;
                byte[] buff = new byte[temp];
                try
                {
                    Array.Resize(ref buff, serial.Read(buff, 0, temp));
                }
                catch
                {

                }
                Inp_data = Analize_BIGdata(buff);
            }
            else
            {
                Inp_data.isDone = false;
            }

            serial.DiscardInBuffer();
            serial.DiscardOutBuffer();

            isBusy = false;
            return Inp_data;
        }
        /// <summary>
        /// Applies the same layout checks as USBExchange_Analize_data, but also keeps byte 4 as
        /// subCMD and reports DataSize as the full len rather than the payload size. For example,
        /// len 14 gives DataSize 14 and a 4-byte InData. Status2 is parsed but left out of the
        /// debug dump.
        /// </summary>
        private _INPUT_DATA Analize_BIGdata(byte[] data)
        {
            _INPUT_DATA Inp_data = new _INPUT_DATA() { CMD = 0xA2, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
            try
            {
                if ((data[0] == 0x1F) && (data[1] == 0x77))
                {
                    ushort len = BitConverter.ToUInt16(data, 2);

                    if (data.Length >= len)
                    {
                        Inp_data.subCMD = data[4];
                        Inp_data.CMD = data[5];
                        Inp_data.Status1 = data[6];
                        Inp_data.Status2 = data[7];
                        Inp_data.DataSize = len;
                        Inp_data.InData = new byte[len - 10];
                        for (int j = 0; j < (len - 10); j++)
                        {
                            Inp_data.InData[j] = data[j + 8];
                        }
                        Inp_data.isDone = true;
                    }
                    else
                    {
                        if (debug)
                        {
                            LogWrite_data("Len Error\r\n\r\n");
                        }
                        Inp_data.isDone = false;
                        return Inp_data;
                    }
                    if (debug)
                    {
                        string str = "Input_data :[ ";
                        for (int j = 0; j < data.Length; j++)
                        {
                            str += data[j].ToString("X2") + " ";
                        }
                        str += "]\n";
                        LogWrite_data(str);
                        LogWrite_data("Done\r\n");
                        str = "#\n";
                        str += "CMD = ";
                        str += Inp_data.CMD.ToString() + " \n";
                        str += "DataSize = ";
                        str += Inp_data.DataSize.ToString() + " \n";
                        str += "Status1 = ";
                        str += Inp_data.Status1.ToString() + " \n";
                        str += "data :[ ";
                        for (int j = 0; j < Inp_data.InData.Length; j++)
                        {
                            str += Inp_data.InData[j].ToString("X2") + " ";
                        }
                        str += "]\n#\r\n";
                        LogWrite_data(str);
                    }
                    return Inp_data;
                }
                else
                {
                    if (debug)
                    {
                        LogWrite_data("Packet Error\r\n\r\n");
                    }
                    isDone = false;
                    return Inp_data;
                }
            }
            catch
            {
                isDone = false;
                return Inp_data;
            }
        }
       
    }
}
