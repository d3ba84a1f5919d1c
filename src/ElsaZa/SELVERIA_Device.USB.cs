/*
 * Runs device exchanges as BackgroundWorker DoWork handlers: reading and writing numbered
 * parameter slots, the taring and piecewise tables, the device clock, and echo, signal and
 * multispectrum data. Most handlers only pick slot-number lists and pass them to
 * USB_ReadSlots_function, or to USB_Write_function, which packs current values for
 * USB_WriteSlots_function. Both send paired commands through usbExchange.ReadWait and hand each
 * answer to a parser. A successful answer resets _connection_error, and unanswered requests
 * usually increment it. Log text goes through main.Invoke because the handlers run off the UI
 * thread, and cancellation is checked between requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;


using SELVERIA;
using HART_protocol;

namespace ElsaZa
{
    public partial class SELVERIA_Device:IDisposable
    {
        /// <summary>
        /// Sends the taring table to the device over HART in 20-byte blocks with command 156, then
        /// rebuilds TaringData from the bytes the device echoes back. After a full pass the table
        /// therefore holds what the device returned rather than what was sent. The worker must have
        /// WorkerReportsProgress set, because ReportProgress throws InvalidOperationException
        /// otherwise.
        /// </summary>
        private void HART_WriteTaringTable_function(object sender,DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            String info = "Запись таблицы тарирования";
            int progress = 1;
            // Progress starts at 1 with the log text, and the same text goes with every later
            // report.
            worker.ReportProgress(progress, info);
            // The flag stays false while the transfer runs and if it stops part way; only the end
            // of this method sets it again.
            TaringData_readed = false;
            // b holds the packed outgoing table and b2 collects the echoed bytes; at 8 bytes per
            // entry, 160 bytes hold 20 entries.
            ushort safe_HoldRegs_datasize = 160;
            byte[] b = new byte[safe_HoldRegs_datasize];
            byte[] b2 = new byte[safe_HoldRegs_datasize];
            ushort bufferindex = 0;
            // Entry i takes bytes 8i to 8i+7, in_val then out_val, each four bytes in
            // BitConverter's host byte order; entry 2, for example, fills bytes 16 to 23.
            for (int i = 0; i < TARING_TABLE_SIZE; i++)
            {
                BitConverter.GetBytes(TaringData[i].in_val).CopyTo(b, bufferindex);
                bufferindex += 4;
                BitConverter.GetBytes(TaringData[i].out_val).CopyTo(b, bufferindex);
                bufferindex += 4;
            }

            // Control.Invoke runs the log call on the form's thread, since DoWork runs on a
            // thread-pool thread.
            main.Invoke(new EventHandler(delegate
            {
                main.logprint(info);
            }));
            ushort index = 0;
            // Each request carries 20 bytes with step 1, so index advances by 20 per answered
            // block and 8 answered blocks cover the 160-byte buffer.
            byte massnum_by2 = 20;
            byte step = 1;
            // Five header bytes followed by the 20 data bytes, 25 in all.
            byte[] rd = new byte[5 + massnum_by2];
            // index only moves forward on an answered request, so an unanswered block is sent
            // again with the same index on the next pass, until the link is dropped.
            while (index < safe_HoldRegs_datasize && _online)
            {
                // Header layout: a leading 2, the start offset high byte first, the step, then the
                // byte count; for index 40 the offset bytes are 0 and 40.
                rd[0] = 2;
                rd[1] = (byte)(index / 256);
                rd[2] = (byte)(index % 256);
                rd[3] = step;
                rd[4] = massnum_by2;
                ushort ti = 5;
                // Copies b[index] through b[index+19] when step is 1, filling rd from position 5
                // onward.
                for (int ik = index; ik < index + massnum_by2; ik += step) rd[ti++] = b[ik];
                _INPUT_DATA hdata = hart.ReadWait(156, rd, true);
                if (hdata.isDone)
                {
                    // The reply mirrors the request: count, two-byte offset high byte first, step,
                    // point count, then the data bytes from InData[5] on.
                    byte massnum = hdata.InData[0];
                    byte[] _index = new byte[2];
                    // The offset bytes go into _index reversed so that BitConverter.ToInt16, which
                    // reads little-endian on usual hosts, yields the big-endian value; bytes 0x00,
                    // 0x28 give 40.
                    _index[1] = hdata.InData[1]; _index[0] = hdata.InData[2];
                    Int16 hindex = BitConverter.ToInt16(_index, 0);
                    Int16 hstep = hdata.InData[3];
                    int _points = hdata.InData[4];
                    int _packet_len = hdata.InData.Length - 5;
                    // With hart.debug set, the decoded header is written to the HART log before
                    // the data is stored.
                    if (hart.debug)
                    {
                        String error_message = "decoding:\n";
                        error_message += "massnum: " + massnum.ToString() + "\n";
                        error_message += "index: " + hindex.ToString() + "\n";
                        error_message += "step: " + hstep.ToString() + "\n";
                        error_message += "packet_len: " + _packet_len.ToString() + "\n";
                        error_message += "points: " + _points.ToString() + "\n";
                        hart.LogWrite_data(error_message);
                    }
                    // Caps the copy at 20 bytes even if the reply carries more.
                    if (_packet_len > massnum_by2) _packet_len = massnum_by2;
                    // Each echoed byte is stored at the offset the device reported, advancing by
                    // the device's step, so the reply, not the request, decides where bytes land
                    // in b2.
                    for (int i = 0; i < _packet_len; i++)
                    {
                        b2[hindex] = hdata.InData[5 + i];
                        hindex += hstep;
                        // Stops storing once the offset passes 160.
                        if (hindex > safe_HoldRegs_datasize) break;
                    }
                    if (hart.debug)
                    {
                        hart.LogWrite_data("\r\n\r\n");
                    }
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint(".");
                    }));
                    // index moves only on this answered path; progress is the share of 160 bytes
                    // done, truncated to int, so an index of 60 gives 37.
                    index+=(ushort)(massnum_by2 * step);
                    progress = (int)(((float)index / (float)safe_HoldRegs_datasize) * 100);
                    worker.ReportProgress(progress, info);
                    _connection_error = 0;
                }
                else
                {
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("[Ошибка] : Нет ответа\r\n", Color.Red);
                    }));
                    // Misses accumulate in _connection_error until an answered block resets it to
                    // zero.
                    _connection_error++;
                }
                // Cancellation is checked after each block; returning here leaves TaringData
                // unchanged and TaringData_readed false.
                if (worker.CancellationPending)
                {
                    worker.CancelAsync();
                    return;
                }
                // Runs after every pass, answered or not, before the loop condition reads _online
                // again.
                check_connection(); //проверка состояния связи 
            }
            // Reaching here with index below 160 means the loop ended because _online was false;
            // the table and the flag are then left as they are.
            if (index < safe_HoldRegs_datasize)
                return;
            bufferindex = 0;
            // Decodes b2 with the same 8-byte layout used for packing.
            for (int i = 0; i < TARING_TABLE_SIZE; i++)
            {
                try
                {
                    TaringData[i].in_val = BitConverter.ToSingle(b2, bufferindex);
                    bufferindex += 4;
                    TaringData[i].out_val = BitConverter.ToSingle(b2, bufferindex);
                    bufferindex += 4;
                }
                catch (Exception)
                {
                    // An entry that fails to decode is set to zero, and the remaining entries are
                    // still read.
                    TaringData[i].in_val = 0;
                    TaringData[i].out_val = 0;
                }
            }
            // Set only after all 160 bytes were answered and decoded.
            TaringData_readed = true;
            main.Invoke(new EventHandler(delegate
            {
                main.logprint(".");
                main.logprint("OK\r\n",Color.Green);
            }));
            worker.ReportProgress(100, info);
        }

        /// <summary>
        /// Reads two-byte slots 1 to 5 and four-byte slot 102 through USB_ReadSlots_function; the
        /// arrays carry slot numbers, not values.
        /// </summary>
        void USB_ReadDeviceInfo_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Progress 1 marks the start, and USB_ReadSlots_function reports 50 and 100 as its two
            // commands finish.
            worker.ReportProgress(1);
            byte[] twoBytes = new byte[] { (byte)1, (byte)2, (byte)3, (byte)4,(byte)5 };
            List<byte> fourBytes = new List<byte>();
            fourBytes.Add(102);

            USB_ReadSlots_function(twoBytes,fourBytes.ToArray(),worker);
            worker.ReportProgress(100);
        }
        /// <summary>
        /// The two-byte list is empty, so only command 153 is sent, for four-byte slots 184, 185
        /// and 186, and progress goes from 1 straight to 100.
        /// </summary>
        void USB_ReadServiceInfo_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            List<byte> twoBytes = new List<byte>();
            List<byte> fourBytes = new List<byte>();
            fourBytes.Add(184);
            fourBytes.Add(185);
            fourBytes.Add(186);
            USB_ReadSlots_function(twoBytes.ToArray(), fourBytes.ToArray(), worker);
            worker.ReportProgress(100);
        }
        /// <summary>
        /// Sends command 165 with the program version as four bytes and parses the answer with
        /// Parce165. It then reads four-byte slot 102, as USB_ReadDeviceInfo_function does, but
        /// without that handler's two-byte slots.
        /// </summary>
        void USB_ReadDeviceInfo165_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("ReadDeviceInfo (с165) ");
            }));
            _INPUT_DATA inputData = new _INPUT_DATA { CMD = 165, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
            byte cmd = 165;

            List<byte> list = new List<byte>();

            // Each version part is cast to byte, keeping only its low 8 bits: a Build of 300 goes
            // out as 44, and a Revision of -1 goes out as 255.
            list.Add((byte)main.ProgVersion.Major);
            list.Add((byte)main.ProgVersion.Minor);
            list.Add((byte)main.ProgVersion.Build);
            list.Add((byte)main.ProgVersion.Revision);

            inputData = usbExchange.ReadWait(cmd, list.ToArray());

            if (inputData.isDone)
            {
                // Parce165 runs only when an answer came. Otherwise the miss is logged and
                // counted, and the slot read below still runs.
                Parce165(inputData);
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("ok");
                }));
                _connection_error = 0;
            }
            else
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("[Ошибка] : Нет ответа (165-2)\r\n", Color.Red);
                }));
                _connection_error++;
            }
            // A cancel requested during command 165 stops the handler before the slot read.
            if (worker.CancellationPending)
            {
                worker.CancelAsync();
                return;
            }
            worker.ReportProgress(50);

            List<byte> twoBytes = new List<byte>();
            List<byte> fourBytes = new List<byte>();
            fourBytes.Add(102);

            USB_ReadSlots_function(twoBytes.ToArray(), fourBytes.ToArray(), worker);
            worker.ReportProgress(100);
        }
        /// <summary>
        /// Чтение Основных настроек текущих
        /// </summary>
        void USB_ReadDeviceVals_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);

            // With the first external correction on, both external values are sent to the device
            // before the slot reads, each with the same random offset added.
            if (isExternalCorrection1)
            {
                Random rnd= new Random();
                // NextDouble lies in [0, 1), so er lies in [-0.5, 0.5); a draw of 0.8 adds 0.3 to
                // both values.
                float er = (float)(rnd.NextDouble()*1  - 0.5);
                float extval = main.getExternalData();
                // The first flag is true only for a positive external value; the second follows
                // isExternalCorrection2 whatever getExternalData2 returns.
                isExternalaDataSet = extval > 0;
                isExternalaData2Set = isExternalCorrection2;
                float extval2 = main.getExternalData2();
                send_extern_data_to_device(extval+er, extval2+er);
            }

            // Thirteen two-byte slots, plus slot 59 when _isHasRele is set, and fourteen four-byte
            // slots are each read in a single command.
            List<byte> twoBytes = new List<byte>();
            twoBytes.Add(5);
            twoBytes.Add(20);
            twoBytes.Add(53);
            twoBytes.Add(54);
            twoBytes.Add(41);
            twoBytes.Add(42);
            twoBytes.Add(43);
            twoBytes.Add(44);
            twoBytes.Add(45);
            twoBytes.Add(46);
            twoBytes.Add(55);
            twoBytes.Add(56);
            twoBytes.Add(57);
            if (_isHasRele) twoBytes.Add(59);

            List<byte> fourBytes = new List<byte>();
            fourBytes.Add(103);
            fourBytes.Add(105);
            fourBytes.Add(107);
            fourBytes.Add(108);
            fourBytes.Add(109);
            fourBytes.Add(246);
            fourBytes.Add(247);
            fourBytes.Add(245);
            fourBytes.Add(244);
            fourBytes.Add(130);

            fourBytes.Add(135);
            fourBytes.Add(136);
            fourBytes.Add(137);
            fourBytes.Add(138);

            USB_ReadSlots_function(twoBytes.ToArray(), fourBytes.ToArray(), worker);
            worker.ReportProgress(100);
        }
        /// <summary>
        /// Чтение Основных настроек
        /// </summary>
        void USB_ReadSettings_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Чтение основных настроек \r\n",Color.Blue);
            }));
            // Reads 21 two-byte and 10 four-byte slots. USB_WriteSettings_function writes back all
            // of these except two-byte slots 41 to 46 and four-byte slot 101.
            List<byte> twoBytes = new List<byte>();
            twoBytes.Add(7);
            twoBytes.Add(8);
            twoBytes.Add(13);
            twoBytes.Add(14);
            twoBytes.Add(15);
            twoBytes.Add(16);
            twoBytes.Add(30);   //Запись номинальных порогов
            twoBytes.Add(32);   //Запись параметров порогов Life_Echo
            twoBytes.Add(39);   //Запись - Uprog_По напряжению
            twoBytes.Add(41);   //Запись - А1 0%
            twoBytes.Add(42);   //Запись - А1 100%
            twoBytes.Add(43);   //Запись - А2 0%
            twoBytes.Add(44);   //Запись - А2 100%
            twoBytes.Add(45);   //Запись - А Авария нижняя
            twoBytes.Add(46);   //Запись - А Авария верхняя
            twoBytes.Add(47);   //Запись - Калибровка активного фильтра по амплитуде. время ожидания
            twoBytes.Add(48);   //Запись - Координата начала линейно увеличивающегося порога
            twoBytes.Add(49);   //Запись - Длина области линейно увеличивающегося порога
            twoBytes.Add(50);   //Запись - Коэффициент затухания в дБ/м
            twoBytes.Add(51);   //Запись - Интервал дискретизации долженствует быть 50
            twoBytes.Add(63);   //Запись - Порог отлипания (смещение)
            List<byte> fourBytes = new List<byte>();
            fourBytes.Add(101);
            fourBytes.Add(115);
            fourBytes.Add(116);
            fourBytes.Add(117);
            fourBytes.Add(118);
            fourBytes.Add(119);
            fourBytes.Add(120);
            fourBytes.Add(121);
            fourBytes.Add(122);
            fourBytes.Add(123);
            USB_ReadSlots_function(twoBytes.ToArray(), fourBytes.ToArray(), worker);
            worker.ReportProgress(100);
        }

        /// <summary>
        /// чтение времени. её же запись
        /// </summary>
        void USB_SetDateTime_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            // e.Argument must be a byte array, or the cast throws. It is sent unchanged as the
            // payload of command 162, so the caller's bytes decide what the device does with its
            // clock.
            byte[] args = (byte[])(e.Argument);
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Установка времени прибора ");
            }));

            _INPUT_DATA inputData = new _INPUT_DATA { CMD = 162, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
            byte cmd = 162;
            inputData = usbExchange.ReadWait(cmd, args);

            if (inputData.isDone)
            {
                // The reply needs at least 8 bytes because bytes 2 to 7 are read: day, month,
                // year, hours, minutes and seconds, each stored as a raw byte. Bytes 0 and 1 are
                // not used here.
                if (inputData.InData.Length > 7)
                {
                    DeviceData.Date.value = inputData.InData[2];
                    DeviceData.Month.value = inputData.InData[3];
                    DeviceData.Year.value = inputData.InData[4];
                    DeviceData.Hours.value = inputData.InData[5];
                    DeviceData.Minutes.value = inputData.InData[6];
                    DeviceData.Seconds.value = inputData.InData[7];
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprintln(".ok");
                    }));
                    _connection_error = 0;
                }
                else
                {
                    // A reply too short to hold the time counts as a connection error.
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprintln(".err",Color.Red);
                    }));
                    _connection_error++;
                }
            }
            else
            {
                // A missing answer is only logged here; _connection_error keeps its value on this
                // path.
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("[Ошибка] : Нет ответа (162)\r\n", Color.Red);
                }));
            }
            if (worker.CancellationPending)
            {
                worker.CancelAsync();
                return;
            }
            worker.ReportProgress(100);
        }

        /// <summary>
        /// Reads 10 two-byte and 6 four-byte slots; the write counterpart sends slot 130 where this
        /// list has 125.
        /// </summary>
        void USB_ReadExtSettings_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            List<byte> twoBytes = new List<byte>();
            twoBytes.Add(10);
            twoBytes.Add(11);
            twoBytes.Add(12);
            twoBytes.Add(17);
            twoBytes.Add(18);
            twoBytes.Add(47);
            twoBytes.Add(52);
            twoBytes.Add(60);
            twoBytes.Add(61);
            twoBytes.Add(62);
            List<byte> fourBytes = new List<byte>();
            fourBytes.Add(101);
            fourBytes.Add(112);
            fourBytes.Add(113);
            fourBytes.Add(114);
            fourBytes.Add(124);
            fourBytes.Add(125);
            USB_ReadSlots_function(twoBytes.ToArray(), fourBytes.ToArray(), worker);
            worker.ReportProgress(100);
        }
        /// <summary>
        /// Writes the slots USB_ReadSettings_function reads, except two-byte slots 41 to 46 and
        /// four-byte slot 101, taking each value from GetParamBySlot through USB_Write_function.
        /// </summary>
        void USB_WriteSettings_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            List<byte> twoBytes = new List<byte>();
            twoBytes.Add(7);
            twoBytes.Add(8);
            twoBytes.Add(13);
            twoBytes.Add(14);
            twoBytes.Add(15);
            twoBytes.Add(16);
            twoBytes.Add(30);   //Запись номинальных порогов
            twoBytes.Add(32);   //Запись параметров порогов Life_Echo
            twoBytes.Add(39);   //Запись - Uprog_По напряжению

            twoBytes.Add(47);   //Запись - Калибровка активного фильтра по амплитуде. время ожидания
            twoBytes.Add(48);   //Запись - Координата начала линейно увеличивающегося порога
            twoBytes.Add(49);   //Запись - Длина области линейно увеличивающегося порога
            twoBytes.Add(50);   //Запись - Коэффициент затухания в дБ/м
            twoBytes.Add(51);   //Запись - Интервал дискретизации долженствует быть 50
            twoBytes.Add(63);   //Запись - Порог отлипания (смещение)
            List<byte> fourBytes = new List<byte>();
            fourBytes.Add(115);
            fourBytes.Add(116);
            fourBytes.Add(117);
            fourBytes.Add(118);
            fourBytes.Add(119);
            fourBytes.Add(120);
            fourBytes.Add(121);
            fourBytes.Add(122);
            fourBytes.Add(123);

            USB_Write_function(twoBytes.ToArray(), fourBytes.ToArray(), worker);
            worker.ReportProgress(100);
        }
        /// <summary>
        /// Writes the slots read by USB_ReadExtSettings_function, with four-byte slot 130 in place
        /// of 125.
        /// </summary>
        void USB_WriteExtSettings_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            List<byte> twoBytes = new List<byte>();
            twoBytes.Add(10);
            twoBytes.Add(11);
            twoBytes.Add(12);
            twoBytes.Add(17);
            twoBytes.Add(18);
            twoBytes.Add(47);
            twoBytes.Add(52);
            twoBytes.Add(60);
            twoBytes.Add(61);
            twoBytes.Add(62);
            List<byte> fourBytes = new List<byte>();
            fourBytes.Add(101);
            fourBytes.Add(112);
            fourBytes.Add(113);
            fourBytes.Add(114);
            fourBytes.Add(124);
            fourBytes.Add(130);
            USB_Write_function(twoBytes.ToArray(), fourBytes.ToArray(), worker);
            worker.ReportProgress(100);
        }
        /// <summary>
        /// Packs PiecewiseData into an 800-byte buffer, 8 bytes per entry as in the taring table,
        /// which leaves room for 100 entries; bytes past the last entry stay zero. Command 19 is
        /// sent with usbExchange.Write, and no answer is checked or counted in _connection_error.
        /// </summary>
        void USB_WritePiecewiseTable_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);

            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Запись таблицы КЛА (19)..");
            }));
            _INPUT_DATA inputData = new _INPUT_DATA { CMD = 19, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
            byte cmd = 19;
            byte[] args = new byte[800];
            ushort index = 0;
            for (int i = 0; i < PIECEWISE_TABLE_SIZE; i++)
            {
                BitConverter.GetBytes(PiecewiseData[i].in_val).CopyTo(args, index);
                index += 4;
                BitConverter.GetBytes(PiecewiseData[i].out_val).CopyTo(args, index);
                index += 4;
            }
            usbExchange.Write(cmd, args);
            worker.ReportProgress(100);
        }
        /// <summary>
        /// Sends TaringData as command 17 in the same 800-byte layout. TaringData_readed is cleared
        /// while packing and set once Write returns. No answer is checked, and "ok" is logged
        /// whenever Write returns.
        /// </summary>
        void USB_WriteTaringTable_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            TaringData_readed = false;
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Запись таблицы тарирования (19)..");
            }));
            _INPUT_DATA inputData = new _INPUT_DATA { CMD = 17, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
            byte cmd = 17;
            byte[] args = new byte[800];
            ushort index = 0;
            for (int i = 0; i < TARING_TABLE_SIZE; i++)
            {
                BitConverter.GetBytes(TaringData[i].in_val).CopyTo(args, index);
                index += 4;
                BitConverter.GetBytes(TaringData[i].out_val).CopyTo(args, index);
                index += 4;
            }
            usbExchange.Write(cmd, args);
            main.Invoke(new EventHandler(delegate
            {
                main.logprintln("ok");
            }));
            TaringData_readed = true;
            worker.ReportProgress(100);
        }

        /// <summary>
        /// Reads seven two-byte slots; the four-byte list is empty, so only command 150 goes out.
        /// </summary>
        void USB_ReadIndicatorSettings_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            List<byte> twoBytes = new List<byte>();
            twoBytes.Add(33);
            twoBytes.Add(34);
            twoBytes.Add(35);
            twoBytes.Add(36);
            twoBytes.Add(37);
            twoBytes.Add(38);
            twoBytes.Add(58);
            List<byte> fourBytes = new List<byte>();
            USB_ReadSlots_function(twoBytes.ToArray(), fourBytes.ToArray(), worker);
            worker.ReportProgress(100);
        }
        /// <summary>
        /// Writes the same seven two-byte slots through command 151; command 152 is skipped because
        /// the four-byte list is empty.
        /// </summary>
        void USB_WriteIndicatorSettings_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            List<byte> twoBytes = new List<byte>();
            twoBytes.Add(33);
            twoBytes.Add(34);
            twoBytes.Add(35);
            twoBytes.Add(36);
            twoBytes.Add(37);
            twoBytes.Add(38);
            twoBytes.Add(58);
            List<byte> fourBytes = new List<byte>();
            USB_Write_function(twoBytes.ToArray(), fourBytes.ToArray(), worker);
            worker.ReportProgress(100);
        }

        /// <summary>
        /// Turns slot numbers into write payloads using the values GetParamBySlot returns. Each
        /// two-byte slot becomes three bytes and each four-byte slot becomes five, with the slot
        /// number first and the value high byte first. Reports 2 before packing and 99 after
        /// USB_WriteSlots_function returns.
        /// </summary>
        private void USB_Write_function(byte[] twoBytes, byte[] fourBytes, BackgroundWorker worker)
        {
            worker.ReportProgress(2);
            byte[] valueBytes = new byte[0];
            byte b;

            List<byte> list = new List<byte>();
            for (int i = 0; i < twoBytes.Length; i++)
            {
                b = twoBytes[i];//index
                list.Add(b);
                // BitConverter gives the low byte first on little-endian hosts, so index 1 is sent
                // before index 0; slot 7 holding 500 (0x01F4) becomes 7, 0x01, 0xF4.
                valueBytes = BitConverter.GetBytes((UInt16)GetParamBySlot(b));
                list.Add(valueBytes[1]);
                list.Add(valueBytes[0]);
            }
            List<byte> list2 = new List<byte>();
            for (int i = 0; i < fourBytes.Length; i++)
            {
                b = fourBytes[i];//index
                list2.Add(b);
                try
                {
                    // The value is taken as Single first, and a value that cannot be cast that way
                    // is tried as UInt32.
                    valueBytes = BitConverter.GetBytes((Single)GetParamBySlot(b));
                }
                catch (InvalidCastException)
                {
                    Console.WriteLine("Conversion failed.");
                    try
                    {
                        valueBytes = BitConverter.GetBytes((UInt32)GetParamBySlot(b));
                    }
                    catch
                    {
                    }
                }
                // Bytes go out in reverse, high byte first; slot 115 holding 1.0f (0x3F800000)
                // becomes 115, 0x3F, 0x80, 0x00, 0x00.
                list2.Add(valueBytes[3]);
                list2.Add(valueBytes[2]);
                list2.Add(valueBytes[1]);
                list2.Add(valueBytes[0]);
            }
            USB_WriteSlots_function(list.ToArray(), list2.ToArray(), worker);
            worker.ReportProgress(99);
        }

        /// <summary>
        /// Reads slot values: two-byte slot numbers go out as command 150 and four-byte ones as
        /// command 153, and each answer is handed to ParceTwoBytesVal or ParceFourBytesVal. Either
        /// part is skipped when its list is empty. A missing answer does not stop the second part;
        /// only a cancel request does.
        /// </summary>
        private void USB_ReadSlots_function(byte[] twoBytes, byte[] fourBytes, BackgroundWorker worker)
        {
            _INPUT_DATA inputData;
            if (twoBytes.Length != 0)
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("Чтение слотов (150)..");
                }));
                inputData = new _INPUT_DATA { CMD = 150, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
                // The payload is the bare list of slot numbers, one byte each.
                inputData = usbExchange.ReadWait(150, twoBytes);

                if (inputData.isDone)
                {
                    ParceTwoBytesVal(inputData);
                    // Invoke failures on this log line are swallowed, so the counter reset below
                    // still runs.
                    try
                    {
                        main.Invoke(new EventHandler(delegate
                        {
                            main.logprintln("ok");
                        }));

                    }
                    catch
                    {
                    }
                    _connection_error = 0;
                }
                else
                {
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("[Ошибка] : Нет ответа (150)\r\n", Color.Red);
                    }));
                    _connection_error++;
                }
                // Returning here skips the four-byte read; every caller in this class still
                // reports 100 afterwards.
                if (worker.CancellationPending)
                {
                    worker.CancelAsync();
                    return;
                }
                worker.ReportProgress(50);
            }

            // Runs even when command 150 went unanswered.
            if (fourBytes.Length != 0)
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("Чтение слотов (153)..");
                }));
                inputData = new _INPUT_DATA { CMD = 153, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
                inputData = usbExchange.ReadWait(153, fourBytes);

                if (inputData.isDone)
                {
                    ParceFourBytesVal(inputData);
                    try
                    {
                        main.Invoke(new EventHandler(delegate
                        {
                            main.logprintln(".ok");
                        }));

                    }
                    catch
                    {
                    }
                    _connection_error = 0;
                }
                else
                {
                    // The failure log is guarded here as well, so _connection_error is still
                    // incremented if Invoke throws.
                    try
                    {
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("[Ошибка] : Нет ответа (153)\r\n", Color.Red);
                    }));
                    }
                    catch
                    {
                    }
                    _connection_error++;
                }
                if (worker.CancellationPending)
                {
                    worker.CancelAsync();
                    return;
                }
                worker.ReportProgress(100);
            }
        }
        /// <summary>
        /// Sends the packed payloads from USB_Write_function as command 151 for two-byte values and
        /// command 152 for four-byte values. Answers go to the same parsers used for reads, so
        /// local slot values take whatever the device returns. This method has no cancellation
        /// check, so both commands go out once it starts.
        /// </summary>
        private void USB_WriteSlots_function(byte[] twoBytes, byte[] fourBytes, BackgroundWorker worker)
        {
            _INPUT_DATA inputData;
            if (twoBytes.Length != 0)
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("Запись слотов (151)..");
                }));
                inputData = new _INPUT_DATA { CMD = 151, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
                inputData = usbExchange.ReadWait(151, twoBytes);
                {
                    if (inputData.isDone)
                    {
                        ParceTwoBytesVal(inputData);
                        main.Invoke(new EventHandler(delegate
                        {
                            main.logprintln("ok");
                        }));
                        _connection_error = 0;
                    }
                    else
                    {
                        main.Invoke(new EventHandler(delegate
                        {
                            main.logprint("[Ошибка] : Нет ответа (151)\r\n", Color.Red);
                        }));
                        _connection_error++;
                    }
                }
                worker.ReportProgress(50);
            }
            if (fourBytes.Length != 0)
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("Запись слотов (152)..");
                }));
                inputData = new _INPUT_DATA { CMD = 152, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
                inputData = usbExchange.ReadWait(152, fourBytes);
                {
                    if (inputData.isDone)
                    {
                        ParceFourBytesVal(inputData);
                        main.Invoke(new EventHandler(delegate
                        {
                            main.logprintln(".ok");
                        }));
                        _connection_error = 0;
                    }
                    else
                    {
                        main.Invoke(new EventHandler(delegate
                        {
                            main.logprint("[Ошибка] : Нет ответа (152)\r\n", Color.Red);
                        }));
                        _connection_error++;
                    }
                }
                worker.ReportProgress(100);
            }
        }

        /// <summary>
        /// Reads the echogram with command 162 and selector bytes 4, 4, then the multispectrum with
        /// 14, 14, both through ReadWaitBIG. The second read is attempted even when the first got
        /// no answer; only a cancel request between them skips it.
        /// </summary>
        void USB_ReadEchoAndMulti_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Чтение эхограммы..");
            }));
            _INPUT_DATA inputData= new _INPUT_DATA { CMD = 162, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
            List<byte> args = new List<byte>();
            args.Add(4);
            args.Add(4);
            inputData = usbExchange.ReadWaitBIG(162, args.ToArray());

            if (inputData.isDone)
            {
                ParceEcho(inputData);
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("ok");
                }));
                _connection_error = 0;
            }
            else
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("[Ошибка] : Нет ответа (162-4)\r\n", Color.Red);
                }));
                _connection_error++;
            }
            if (worker.CancellationPending)
            {
                worker.CancelAsync();
                return;
            }
            worker.ReportProgress(50);

            // A fixed 300 ms pause separates the two large reads.
            Thread.Sleep(300);
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Чтение мультиспектра..");
            }));
            inputData = new _INPUT_DATA { CMD = 162, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
            args = new List<byte>();
            args.Add(14);
            args.Add(14);
            inputData = usbExchange.ReadWaitBIG(162, args.ToArray());
            if (inputData.isDone)
            {
                ParceMultiSpectrum(inputData);
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("ok");
                }));
                _connection_error = 0;
            }
            else
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("[Ошибка] : Нет ответа (162-14)\r\n", Color.Red);
                }));
                _connection_error++;
            }
            if (worker.CancellationPending)
            {
                worker.CancelAsync();
                return;
            }
            worker.ReportProgress(100);
        }
        /// <summary>
        /// Sends the same echogram request with the same ParceEcho handling as the first half of
        /// USB_ReadEchoAndMulti_function.
        /// </summary>
        void USB_ReadEcho_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Чтение эхограммы..");
            }));
            _INPUT_DATA inputData = new _INPUT_DATA { CMD = 162, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
            List<byte> args = new List<byte>();
            args.Add(4);
            args.Add(4);
            inputData = usbExchange.ReadWaitBIG(162, args.ToArray());

            if (inputData.isDone)
            {
                ParceEcho(inputData);
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("ok");
                }));
                _connection_error = 0;
            }
            else
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("[Ошибка] : Нет ответа (162-4)\r\n", Color.Red);
                }));
                _connection_error++;
            }
            if (worker.CancellationPending)
            {
                worker.CancelAsync();
                return;
            }
            worker.ReportProgress(100);
        }

        /// <summary>
        /// Requests block 8, 8 with command 162 and parses the answer with ParceSignal.
        /// </summary>
        void USB_ReadSignal_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Чтение сигнала..");
            }));
            _INPUT_DATA inputData = new _INPUT_DATA { CMD = 162, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
            List<byte> args = new List<byte>();
            args.Add(8);
            args.Add(8);
            inputData = usbExchange.ReadWaitBIG(162, args.ToArray());
            if (inputData.isDone)
            {
                ParceSignal(inputData);
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("ok");
                }));
                _connection_error = 0;
            }
            else
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("[Ошибка] : Нет ответа (162-8)\r\n", Color.Red);
                }));
                _connection_error++;
            }
            if (worker.CancellationPending)
            {
                worker.CancelAsync();
                return;
            }
            worker.ReportProgress(100);
        }

        /// <summary>
        /// Sends the same 8, 8 request and uses the same ParceSignal as USB_ReadSignal_function;
        /// only the log text differs.
        /// </summary>
        void USB_ReadMagnitudes_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Чтение магнитуд..");
            }));
            _INPUT_DATA inputData = new _INPUT_DATA { CMD = 162, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };
            List<byte> args = new List<byte>();
            args.Add(8);
            args.Add(8);
            inputData = usbExchange.ReadWaitBIG(162, args.ToArray());

            if (inputData.isDone)
            {
                ParceSignal(inputData);
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("ok");
                }));

                _connection_error = 0;
            }
            else
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("[Ошибка] : Нет ответа (162-8)\r\n", Color.Red);
                }));
                _connection_error++;
            }
            if (worker.CancellationPending)
            {
                worker.CancelAsync();
                return;
            }
            worker.ReportProgress(100);
        }
    }
}
