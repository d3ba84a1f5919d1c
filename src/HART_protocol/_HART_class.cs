/*
 * Builds request frames, sends them over one shared SerialPort and parses the device replies.
 * OpenPort configures the port with odd parity and the chosen baud rate, and sets isOpen, which
 * Write and ReadWait check before they transmit; ClosePort clears it. Write and ReadWait build the
 * same frame from HartSettings: preamble, delimiter, short or long address, command, byte count,
 * data and an XOR checksum. They raise RTS around the transmission when RTSena is set. ReadWait
 * then waits for bytes and hands them to Analize_data2, which finds the reply delimiter, checks
 * the checksum and fills the reply, the Status_byte fields and, for command 158, the index
 * ReadWait compares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;

namespace HART_protocol
{
    /// <summary>
    /// One instance owns one SerialPort and the flags below, so its open, close, send and receive
    /// calls all act on the same port state.
    /// </summary>
    public class _HART_class
    {
        protected string portName;                                                          // Имя выбранного порта
        protected int baudeRate;                                                            // Текущая скорость обмена
        protected Boolean RTSena;                                                           // Управление передачей через RTS порта
        protected Boolean DTRena;                                                           // Управление порта через DTR порта
        protected Boolean isOpen = false;                                                   // Признак открытия порта
        /// <summary>
        /// Set at the start of Write and ReadWait and cleared before they return normally, so
        /// IsBusy reports an exchange in progress.
        /// </summary>
        protected Boolean isBusy = false;                                                   // Признак занятости для exe
        protected Boolean isDone = false;                                                   // Признак законченной операции связи
        public Boolean debug = false;                                                       // Включение функции отладки
        public HART_SETTINGS HartSettings;                                                  // Структура с необходимыми данными для HART модуля
        /// <summary>
        /// The same SerialPort object is reused across every OpenPort and ClosePort call; its
        /// settings are rewritten on each open.
        /// </summary>
        protected SerialPort serial = new SerialPort();                                        
        /// <summary>
        /// Both status bytes are overwritten only by Analize_data2 after a reply passes its
        /// checksum, so they keep the last good values when a reply fails.
        /// </summary>
        private byte _status_byte_1;
        private byte _status_byte_2;
        public _HART_class()
        {
            // PreambuleCnt also marks where the checksum starts in Write and ReadWait, since their
            // XOR loops begin at that index.
            HartSettings.PreambuleCnt = 5;                                                  // Минимальное колличество = 5
            HartSettings.ShortAddres = 0;
            // Copied into the port only by OpenPort, so a change through BaudeRate takes effect at
            // the next open.
            baudeRate = 1200;
            // RTSena selects Handshake.None in OpenPort and makes Write and ReadWait drive RTS
            // around each transmission.
            RTSena = true;                                                                  // Управление включено всегда
            DTRena = true;                                                                  // Управление включено всегда
            debug = false;
        }
   
        /// <summary>
        /// Reflects the outcome of the last OpenPort or ClosePort, not a live query of the port.
        /// </summary>
        public Boolean IsOpen
        {
            get
            {
                return isOpen;
            }
        }

        public Boolean IsBusy
        {
            get
            {
                return isBusy;
            }
        }
        public Boolean Debug
        {
            get
            {
                return debug;
            }
            set
            {
                debug = value;
            }
        }
        public Boolean RTS_ena
        {
            get
            {
                return RTSena;
            }
            set
            {
                RTSena = value;
            }
        }
        public Boolean DTR_ena
        {
            get
            {
                return DTRena;
            }
            set
            {
                DTRena = value;
            }
        }
        /// <summary>
        /// Setting this does not reconfigure an open port; OpenPort reads the value when it opens.
        /// </summary>
        public int BaudeRate
        {
            get
            {
                return baudeRate;
            }
            set
            {
                baudeRate = value;
            }
        }
        /// <summary>
        /// Value from the last reply that passed the checksum in Analize_data2.
        /// </summary>
        public byte Status_byte_1
        {
            get
            {
                return _status_byte_1;
            }
        }
        public byte Status_byte_2
        {
            get
            {
                return _status_byte_2;
            }
        }

        /// <summary>
        /// Writes one line with an hour:minute:second:millisecond stamp, creating the file when it
        /// is absent. Exceptions here are not caught, so callers reach it only with debug on.
        /// </summary>
        private void LogWrite_Answer(string Type, string Text)
        {
            // exeName is the directory of the running assembly, so the log lands beside it.
            string exeName = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (File.Exists(exeName + "\\debug_logs.txt"))
            {
                StreamWriter w = File.AppendText(exeName + "\\debug_logs.txt");
                w.WriteLine(DateTime.Now.ToString("HH:mm:ss:fff") + "  " + Type + ":  " + Text);
                w.Close();
            }
            else
            {
                StreamWriter w = new StreamWriter(exeName + "\\debug_logs.txt");
                w.WriteLine(DateTime.Now.ToString("HH:mm:ss:fff") + "  " + Type + ":  " + Text);
                w.Close();
            }
        }

        /// <summary>
        /// Appends text as given, without stamp or line break, so callers embed their own "\n\r".
        /// Any I/O error is swallowed so logging cannot stop an exchange.
        /// </summary>
        public void LogWrite_data(string Text)
        {
            try
            {
                String exeName = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                StreamWriter w = File.AppendText(exeName + "\\debug_logs.txt");
                w.Write(Text + "");
                w.Close();
            }
            catch
            { }

        }

        /// <summary>
        /// Applies all port settings and then tries to open. SerialPort does not allow PortName to
        /// change while the port is open, so this is meant to run on a closed port.
        /// </summary>
        public void OpenPort(string PortName)
        {
            portName = PortName;
            serial.PortName = portName;
            serial.BaudRate = baudeRate;
            serial.Parity = Parity.Odd;
            // -1 is SerialPort.InfiniteTimeout, so reads and writes block; ReadWait only reads the
            // number of bytes already reported by BytesToRead.
            serial.ReadTimeout = -1;
            serial.WriteTimeout = -1;
            // With RTS control, RTS is held low at open so the transmitter stays off until Write
            // or ReadWait raises it. Without it, Handshake and RTS keep their defaults.
            if (RTSena)
            {
                serial.Handshake = Handshake.None;
                serial.RtsEnable = false;
            }
            serial.DtrEnable = DTRena;
            serial.ReadBufferSize = 256;
            // The loop repeats only after the baud-rate out-of-range case. Any other failure
            // returns, and a success ends the loop through the finally block.
            while (!isOpen)
            {
                try
                {
                    // In debug mode each open deletes the old log, so a log covers one open port
                    // session.
                    if (debug)
                    {
                        String exeName = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                        if (File.Exists(exeName + "\\debug_logs.txt"))
                        {
                            File.Delete(exeName + "\\debug_logs.txt");
                        }
                        LogWrite_Answer("[  PORT_OPEN ]", "\r\n");
                    }
                    serial.Open();
                }
                catch (ArgumentOutOfRangeException er)
                {
                    if (er.ParamName == "baudRate")
                    {
                        // Retries the open at 64 baud; the while loop calls Open again because
                        // isOpen is still false.
                        serial.BaudRate = 64;                                                                   // Попытка открытия порта с минимальной скоростью
                    }
                    else
                    {
                        string ErrorMsg1 = er.Message;
                        MessageBox.Show("Параметры выходят за границы разрешенных.\r\n" + ErrorMsg1, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (Exception er)
                {
                    string ErrorMsg = er.Message;

                    MessageBox.Show("Ошибка открытия порта.\r\n" + ErrorMsg, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    // finally also runs on the return paths above, so isOpen matches serial.IsOpen
                    // after every attempt.
                    isOpen = serial.IsOpen;
                }
            }
        }
        public void ClosePort()
        {
            try
            {
                serial.Close();
                isOpen = false;
                // DTR is dropped after the close, so the next OpenPort sets it again from DTRena.
                serial.DtrEnable = false;
                if (debug)
                {
                    LogWrite_Answer("[  PORT_CLOSE ]", "\r\n");
                }
            }
            catch
            {
                // Any exception from Close lands here; isOpen is then left as it was.
                MessageBox.Show("Unknown or busy port", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Unpacks six-bit codes, four from every three bytes; fewer than three bytes give "", and
        /// one or two trailing bytes past a multiple of three are ignored. Example: 04 2F FF gives
        /// codes 1, 2, 0x3F, 0x3F, that is "AB??".
        /// </summary>
        public string DecodeString(byte[] data)
        {
            List<char> outlist = new List<char>();
            Byte littlebit = 0x00;
            if (data.Length < 3)
            {
                return "";
            }
            // Length rounded down to a multiple of three: 7 bytes give loop = 6, so i takes 0 and
            // 3 and the last byte is skipped.
            int loop = data.Length - data.Length % 3;
            for (int i = 0; i < (loop - 2); i += 3)
            {
                // Codes 0 to 31 are moved up by 0x40 to '@' through '_', while 32 to 63 stay as
                // space through '?'.
                littlebit = (byte)((data[i] >> 2) & 0x3f);
                if (littlebit < 32)
                {
                    littlebit += 0x40;
                    outlist.Add((char)littlebit);
                }
                else
                    outlist.Add((char)littlebit);

                // The second code is the low two bits of the first byte and the high four bits of
                // the second byte; the shift by four and the mask keep just bits 5 and 4 of the
                // first part.
                littlebit = (byte)(((data[i] << 4) & 0x3f) | ((data[i + 1] >> 4) & 0x3f));
                if (littlebit < 32)
                {
                    littlebit += 0x40;
                    outlist.Add((char)littlebit);
                }
                else
                    outlist.Add((char)littlebit);
                // Third code: low four bits of the second byte and the top two bits of the third
                // byte.
                littlebit = (byte)(((data[i + 1] << 2) & 0x3f) | ((data[i + 2] >> 6) & 0x3f));
                if (littlebit < 32)
                {
                    littlebit += 0x40;
                    outlist.Add((char)littlebit);
                }
                else
                    outlist.Add((char)littlebit);
                littlebit = (byte)(data[i + 2] & 0x3f);
                if (littlebit < 32)
                {
                    littlebit += 0x40;
                    outlist.Add((char)littlebit);
                }
                else
                    outlist.Add((char)littlebit);
            }
            return new string(outlist.ToArray());
        }
        /// <summary>
        /// Packs the low six bits of each character, four characters into three bytes. A missing
        /// character in the last group counts as 0xFF, so it packs as 0x3F and decodes as '?'.
        /// Example: "AB" gives 04 2F FF.
        /// </summary>
        public Byte[] CodingString(string Msg)
        {
            char[] arrMsg = Msg.ToCharArray();
            // Four characters pack into three bytes. For 8 chars: loop = 6, extra = 0, so 6 bytes.
            int loop = (arrMsg.Length * 3) / 4;
            int extra = (arrMsg.Length * 3) % 4;
            // Checked by count: 5 characters give loop = 3 and extra = 3, so 6 bytes for two
            // groups; 1 character gives 0 + 3, so one group of 3 bytes.
            Byte[] tstr = new Byte[loop + extra];
            int len = arrMsg.Length;
            Byte littlebit = 0x00;
            for (int i = 0, j = 0; j < arrMsg.Length; j += 4)
            {
                // The cast keeps the low eight bits of the char, and only its low six bits are
                // packed.
                littlebit = (byte)arrMsg[j];
                tstr[i + 0] = (byte)((littlebit & 0x3f) << 2);
                if ((j + 1) >= arrMsg.Length)
                    littlebit = 0xff;
                else
                    littlebit = (byte)arrMsg[j + 1];
                tstr[i + 0] |= (byte)((littlebit & 0x30) >> 4);
                // The new array starts zeroed, so the |= steps assemble each byte from its parts.
                tstr[i + 1] |= (byte)((littlebit & 0x0f) << 4);
                if ((j + 2) >= arrMsg.Length)
                    littlebit = 0xff;
                else
                    littlebit = (byte)arrMsg[j + 2];
                tstr[i + 1] |= (byte)((littlebit & 0x3c) >> 2);
                tstr[i + 2] |= (byte)((littlebit << 6) & 0xff);
                if ((j + 3) >= arrMsg.Length)
                    littlebit = 0xff;
                else
                    littlebit = (byte)arrMsg[j + 3];
                tstr[i + 2] |= (byte)(littlebit & 0x3f);
                i += 3;
            }
            return tstr;
        }
        /// <summary>
        /// Fire-and-forget send: builds one frame and transmits it without reading a reply.
        /// </summary>
        public void Write(byte CMD, byte[] Buff, Boolean Uniq_addr)
        {
            isBusy = true;
            List<byte> temp = new List<byte>();
            // Preamble of 0xFF bytes; its length comes from HartSettings.PreambuleCnt.
            for (int i = 0; i < HartSettings.PreambuleCnt; i++)
            {
                temp.Add(255);
            }
            if (!Uniq_addr)
            {
                // Short frame: delimiter 2, then one address byte, the polling address with bit 7
                // set.
                temp.Add(2);
                temp.Add((byte)(HartSettings.ShortAddres | 0x80));
            }
            else
            {
                // Long frame: delimiter 130 and five address bytes, namely the low six bits of the
                // manufacturer code with bit 7 set, the device type and three ID bytes.
                temp.Add(130);                                                        // 10000010
                temp.Add((byte)(0x80 | (HartSettings.Manufacturer_code & 0x3F)));
                temp.Add(HartSettings.Device_type);
                temp.Add(HartSettings.Device_ID0);
                temp.Add(HartSettings.Device_ID1);
                temp.Add(HartSettings.Device_ID2);
            }
            temp.Add(CMD);
            temp.Add((byte)Buff.Length);
            for (int i = 0; i < Buff.Length; i++)
            {
                temp.Add(Buff[i]);
            }
            byte CheckSum = 0;
            // XOR of every byte from the delimiter to the last data byte, preamble excluded.
            // Example, short frame, address 0, command 0, no data: 02 ^ 80 ^ 00 ^ 00 = 82.
            for (int i = HartSettings.PreambuleCnt; i < temp.Count; i++)
            {
                CheckSum ^= temp[i];
            }
            temp.Add(CheckSum);
            if (debug)
            {
                String data = "Output_data :[ ";
                for (int i = 0; i < temp.Count; i++)
                {
                    data = data + temp[i].ToString("X2") + " ";
                }
                data += "]\n\r" + "\n\r";
                LogWrite_data(data);
            }
            if (isOpen)
            {
                if (RTSena)
                {
                    // RTS goes high 10 ms before the first byte so the line driver is on when
                    // sending starts.
                    serial.RtsEnable = true;
                    Thread.Sleep(10);
                }
                serial.Write(temp.ToArray(), 0, temp.Count);

                if (RTSena)
                {
                    // At 1200 baud an 11-bit character (start, eight data, odd parity, stop) takes
                    // about 9.2 ms, so 12 ms per byte covers the frame. A 10-byte frame keeps RTS
                    // high for another 120 ms before it drops.
                    Thread.Sleep(temp.Count * 12);
                    serial.RtsEnable = false;
                }
                isBusy = false;
                isDone = false;
            }
            else
            {
                isBusy = false;
                // On a closed port nothing is sent and only the message box reports it.
                MessageBox.Show("Порт закрыт", "Ошибка 1", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sends a request and waits for a reply, with up to three attempts. Returns Status1 = 0x80
        /// and isDone = false if no reply arrives at all. Setting i = 4 ends the loop.
        /// </summary>
        public ElsaZa._INPUT_DATA ReadWait(byte CMD, byte[] Buff, Boolean Uniq_addr)
        {
            // tmp stays 0 for the whole call; for command 158 it is the index value that ends the
            // retry loop.
            short tmp = 0;
            isBusy = true;
            ElsaZa._INPUT_DATA _data;
            _data.CMD = 0;
            _data.subCMD = 0;
            _data.DataSize = 0;
            _data.Status1 = 0x80;
            _data.Status2 = 0x00;
            _data.InData = new byte[0];
            _data.isDone = false;
            isBusy = true;
            List<byte> temp = new List<byte>();
            // The frame is built exactly as in Write; a change to the frame layout has to be made
            // in both methods.
            for (int i = 0; i < HartSettings.PreambuleCnt; i++)
            {
                temp.Add(255);
            }
            if (!Uniq_addr)
            {
                temp.Add(2);
                temp.Add((byte)(HartSettings.ShortAddres | 0x80));
            }
            else
            {
                temp.Add(130);                                                // 10000010
                temp.Add((byte)(0x80 | (HartSettings.Manufacturer_code & 0x3F)));
                temp.Add(HartSettings.Device_type);
                temp.Add(HartSettings.Device_ID0);
                temp.Add(HartSettings.Device_ID1);
                temp.Add(HartSettings.Device_ID2);
            }
            temp.Add(CMD);
            temp.Add((byte)Buff.Length);
            for (int i = 0; i < Buff.Length; i++)
            {
                temp.Add(Buff[i]);
            }
            byte CheckSum = 0;
            for (int i = HartSettings.PreambuleCnt; i < temp.Count; i++)
            {
                CheckSum ^= temp[i];
            }
            temp.Add(CheckSum);
            // Bytes of a late earlier reply are dropped before the request, so only growth past
            // this count is taken as a reply.
            int old_buf = 0;
            try
            {
                // After the discard old_buf is normally 0. If the port is not usable the catch
                // only logs, and old_buf stays 0.
                serial.DiscardInBuffer();
                old_buf = serial.BytesToRead;
            }
            catch (Exception EX) { if (debug) LogWrite_data("\n\rОшибка порта" + EX.Message + old_buf.ToString()+ "\n\r"); }
            if (debug) LogWrite_data("\n\rold_buf= " + old_buf.ToString() + "\n\r");
            // n_request counts repeated 158 requests in this call and is only written to the debug
            // log.
            n_request = 1;
            // Up to three sends of the same frame; each send gets its own wait and read below.
            for (int i = 0; i < 3; i++)
            {
                if (isOpen)
                {
                    if (RTSena)
                    {
                        serial.RtsEnable = true;
                        Thread.Sleep(10);
                    }
                    if (debug)
                    {
                        String data = "Output_data :[ ";
                        for (int y = 0; y < temp.Count; y++)
                        {
                            data = data + temp[y].ToString("X2") + " ";
                        }
                        data += "]\n\r";
                        LogWrite_data(data);
                    }
                    // serial.IsOpen is checked again, since isOpen is only a flag kept by OpenPort
                    // and ClosePort.
                    if (serial.IsOpen) serial.Write(temp.ToArray(), 0, temp.Count);

                    if (RTSena)
                    {
                        Thread.Sleep(temp.Count * 12);
                        serial.RtsEnable = false;
                    }
                    isDone = false;
                }
                else
                {
                    // Even after this the wait and BytesToRead below still run; BytesToRead throws
                    // on a port that is not open, so the catch returns the default reply.
                    i = 4;
                    _data.isDone = false;
                }
                // A fixed 800 ms after each send before the buffer is first checked.
                Thread.Sleep(800);
                try
                {
                    // If bytes arrived within 800 ms the loop body never runs; otherwise it waits
                    // 400 ms more and leaves either way, so each attempt waits at most about 1.2
                    // s.
                    while (old_buf == serial.BytesToRead)                       // необходимо что бы пройшел хотябы интервал времени необходимый 
                    {                                                           // устройству на расчет времени + 40 мс
                        Thread.Sleep(400);
                        if (old_buf == serial.BytesToRead)
                        {
                            break;
                        }
                    }
                }
                catch
                {
                    isDone = false;
                    isBusy = false;
                    return _data;
                }
                // All bytes present so far are read at once. A reply still arriving is cut short,
                // fails the length check in Analize_data2 (CMD 0) and so leads to another attempt.
                if (old_buf != serial.BytesToRead)
                {
                    int NewSize = serial.BytesToRead;
                    byte[] data = new byte[NewSize];
                    serial.Read(data, 0, NewSize);
                    _data = Analize_data2(data);
                    // Only a reply to the sent command can end the loop; a reply to another
                    // command leaves i unchanged, so the frame is sent again.
                    if (_data.CMD == CMD)
                    {                                                       // Если ответ на то что запрашивается. 
                        if (_data.CMD == 158)                               // Серия 158
                        {
                            // For command 158 the loop ends only when the index parsed from the
                            // reply equals tmp, which is 0. Any other index counts a re-request
                            // and resends while attempts remain.
                            if (tmp != rcv_index)
                            {
                                n_request++;
                                if (debug)
                                {
                                    String data1 = "re-request: ";
                                    data1 += n_request.ToString() + "\n\r";
                                    LogWrite_data(data1);
                                }
                            }
                            else { i = 4; }
                        }
                        else { i = 4; }
                    }                                                //Если нет, то остаётся в цикле
                }
                else
                {
                    // No new bytes in time; _data keeps whatever the previous attempt parsed,
                    // apart from isDone.
                    _data.isDone = false;
                }
            }
            // A reply for another command after the last attempt is no answer.
            if (_data.CMD != CMD) _data.isDone = false;
            isBusy = false;
            return _data;
        }
        /// <summary>
        /// Incremented by ReadWait and only logged.
        /// </summary>
        private short n_request;
        /// <summary>
        /// Set by Analize_data2 from the first two data bytes of a command 158 reply and compared
        /// with tmp in ReadWait.
        /// </summary>
        private short rcv_index;
        /// <summary>
        /// Finds the first reply delimiter in the raw bytes, checks the XOR over the frame and
        /// splits out command, byte count, status bytes and data. Any failure returns CMD 0 with
        /// isDone false.
        /// </summary>
        private ElsaZa._INPUT_DATA Analize_data2(byte[] data)
        {
            ElsaZa._INPUT_DATA _data;
            _data.CMD = 0;
            _data.subCMD = 0;
            _data.DataSize = 0;
            _data.InData = new byte[0];
            _data.Status1 = 0;
            _data.Status2 = 0;
            _data.isDone = false;
            int id1 = 0;
            int count1 = 0;
            List<byte> temp = new List<byte>();
            List<byte> temp2 = new List<byte>();
            // The delimiter has bits 6 to 3 clear and bits 2 to 0 equal to 110, so 0x06 for a
            // short frame and 0x86 for a long one; preamble 0xFF bytes fail the test. If none
            // matches, id1 stays 0 and byte 0 is used, which normally fails the checksum.
            for (int i = 0; i < data.Length; i++)
            {
                if ((data[i] & 0x78) == 0x00)   //  if d7 d6 d5 d4 d3 == 00000 сообщение от ведомого. 
                {
                    if ((data[i] & 7) == 0x06) // d2 d1 d0 == 110 first responding slave (include burst sender)
                    {
                        id1 = i;
                        count1 = i;
                        break;
                    }
                }
            }
            byte CheckSum = 0;
            try
            {
                // Bit 7 of the delimiter marks the long frame with five address bytes.
                byte MS = (byte)(data[id1] & 0x80);
                byte LenBytes = data[id1 + 3];
                // Short frame: delimiter, address, command and count at id1..id1+3, then count
                // bytes, then the checksum, so the frame ends before id1+5+count. The long frame
                // has four more address bytes, so its count sits at id1+7 and it ends before
                // id1+9+count.
                int EndCount = id1 + 5 + LenBytes;
                if (MS == 0x80)
                {
                    LenBytes = data[id1 + 7];
                    EndCount = id1 + 9 + LenBytes;
                }
                if (EndCount <= data.Length)
                {
                    // The XOR includes the received checksum, so an intact frame gives 0. Example:
                    // 06 80 00 02 00 00 84 has count 2, ends at 7, and its XOR is 0.
                    for (int i = id1; i < EndCount; i++)
                    {
                        CheckSum ^= data[i];
                    }
                }
                else
                {
                    // A frame longer than the bytes received is forced to fail with a nonzero
                    // checksum.
                    CheckSum = 0xFF;
                }
                if (debug)
                {
                    String data2 = "Input_data :[ ";
                    for (int y = 0; y < data.Length; y++)
                    {
                        data2 = data2 + data[y].ToString("X2") + " ";
                    }
                    data2 += "]\n";
                    data2 += "PreambleCnt = " ;
                    // id1 is logged as the preamble count because every byte before the delimiter
                    // is skipped.
                    data2 = data2 + id1.ToString() + " \n";
                    data2 += "CheckSum = " ;
                    data2 = data2 + CheckSum.ToString("X2") + " \n";
                    LogWrite_data(data2);
                }
                if (CheckSum == 0)
                {
                    if (debug)
                    {
                        LogWrite_data("Done\r\n");
                    }
                    for (int i = id1; i < data.Length - 1; i++)
                    {
                        temp.Add(data[i]);
                    }
                    _POLLING mp = _POLLING.Polling_addres;
                    // Same bit 7 test as MS above; it picks which field offsets are read below.
                    if ((data[id1] & 0x80) == 0x80)
                    {
                        mp = _POLLING.Unique_addres;
                    }
                    _DIRECTION sc = _DIRECTION.MASTER;
                    switch (data[id1] & 0x07)
                    {
                        case 0x01:
                            sc = _DIRECTION.BURST;
                            break;
                        case 0x02:
                            sc = _DIRECTION.MASTER;
                            break;
                        case 0x06:
                            sc = _DIRECTION.SLAVE;
                            break;
                    }
                    if (mp == _POLLING.Polling_addres)
                    {
                        // Short-frame offsets: command at +2, count at +3, status bytes at +4 and
                        // +5. In the example frame, InData runs from index 6 to before 6, so it is
                        // empty.
                        _data.CMD = data[id1 + 2];
                        _data.DataSize = data[id1 + 3];
                        _status_byte_1 = data[id1 + 4];
                        _status_byte_2 = data[id1 + 5];
                        _data.Status1 = _status_byte_1;
                        _data.Status2 = _status_byte_2;
                        // InData runs to the byte before the checksum; the two status bytes are
                        // counted in DataSize but not in InData.
                        for (int i = id1 + 6; i < EndCount - 1; i++)
                        {
                            temp2.Add(data[i]);
                        }
                        _data.InData = temp2.ToArray();
                        _data.isDone = true;
                    }
                    else
                    {
                        // Long-frame offsets are four higher than the short ones because of the
                        // extra address bytes.
                        _data.CMD = data[id1 + 6];
                        _data.DataSize = data[id1 + 7];
                        _status_byte_1 = data[id1 + 8];
                        _status_byte_2 = data[id1 + 9];
                        _data.Status1 = _status_byte_1;
                        _data.Status2 = _status_byte_2;
                        for (int i = id1 + 10; i < EndCount - 1; i++)
                        {
                            temp2.Add(data[i]);
                        }
                        _data.InData = temp2.ToArray();
                        _data.InData = temp2.ToArray();
                        _data.isDone = true;
                    }
                    if (debug)
                    {
                        String data2 = "#\n";
                        data2 += "CMD = " ;
                        data2 = data2 + _data.CMD.ToString() + " \n";
                        data2 += "DataSize = " ;
                        data2 = data2 + _data.DataSize.ToString() + " \n";
                        data2 += "Status1 = " ;
                        data2 = data2 + _data.Status1.ToString() + " \n";
                        data2 += "Status2 = " ;
                        data2 = data2 + _data.Status2.ToString() + " \n";
                        data2 += "data :[ ";
                        for (int y = 0; y < _data.InData.Length; y++)
                        {
                            data2 = data2 + _data.InData[y].ToString("X2") + " ";
                        }
                        data2+= "]\n#\r\n";
                        LogWrite_data(data2);
                    }
                    // The index is read high byte first: nonBlank holds InData[1] then InData[0],
                    // and BitConverter on a little-endian machine gives InData[0] * 256 +
                    // InData[1], so 00 05 gives 5. With fewer than two data bytes the indexing
                    // throws and the catch returns the reply as filled so far, leaving rcv_index
                    // unchanged.
                    if (_data.CMD == 158)                               // Серия 158
                    {
                        byte[] nonBlank = new byte[2];
                        nonBlank[1] = _data.InData[0];
                        nonBlank[0] = _data.InData[1];
                        rcv_index = BitConverter.ToInt16(nonBlank, 0);
                    }
                    return _data;
                }
                else
                {
                    if (debug)
                    {
                        LogWrite_data("CRC Error\r\n\r\n");
                    }
                    // A checksum failure returns the preset reply: CMD 0, no data, isDone false.
                    isDone = false;
                    return _data;
                }
            }
            catch
            {
                // Reached when a frame is shorter than the offsets read above. The reply returned
                // then holds whatever fields were set before the exception.
                isDone = false;
                return _data;
            }
        }
    }
}
