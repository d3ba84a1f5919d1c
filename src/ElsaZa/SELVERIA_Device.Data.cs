/*
 * Holds the device parameter records, the event-argument carriers and the background-worker bodies
 * that exchange data with the device over usbExchange. Most workers follow one path: they report
 * progress 1 and log a start message through main.Invoke. They then send a request under command
 * 0xA2 and pass a completed reply to a parser, logging ok or an error in red. Shared state is the
 * _connection_error counter, which each exchange resets or increments, plus the password flags and
 * TaringData_readed. At the end they report 100 unless cancellation is pending, while the
 * serial-number and noise-filter workers delegate the exchange to USB_Write_function or
 * USB_ReadSlots_function.
 */
using System.Management;
using System.Text;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.ComponentModel;
using SELVERIA;

// This module creates communication to device writes/read to device memory slots

namespace ElsaZa
{
    // Event Args class for SELVERIA_Device to return result 
    public class Device_DataUpdatedEventArgs : EventArgs
    {
        public _DATA_TYPE typeData;
        /// <summary>
        /// Carries no parameter values, only the _DATA_TYPE tag given here, so a handler must read
        /// the values from elsewhere.
        /// </summary>
        public Device_DataUpdatedEventArgs(_DATA_TYPE type)
        {
            // Store received value in the property
            this.typeData = type;

        }
    }

    // Event Args class for SELVERIA_Device to return regular data 
    public class Device_RegularDataUpdatedEventArgs : EventArgs
    {
        public int length;
        public Byte[] InBuf;

        /// <summary>
        /// The array reference is stored as given rather than copied, so later changes to buf by
        /// its owner show through InBuf. Nothing checks that len matches buf.Length.
        /// </summary>
        public Device_RegularDataUpdatedEventArgs(Byte[] buf, int len)
        {
            // Store received value in the property
            this.length = len;
            this.InBuf = buf;
        }
    }

    // this is a class to create specical SLOT to write/read of SELVERIA device.
    public partial class SELVERIA_Device : IDisposable
    {
        //Структура данных полученных с устройства.
        public struct __DEVICE_DATA
        {
            /// <summary>
            /// Each field pairs a slot byte with a typed value. The wrapper struct picks the value
            /// type, uint16 here, uint32 for flags and SerialNumber, and float for most of the
            /// later block.
            /// </summary>
            public _device_uint16_parameter DeviceID;
            public _device_uint16_parameter HardRev;
            public _device_uint16_parameter SoftVerHi;
            public _device_uint16_parameter SoftVerLo;
            public _device_uint16_parameter status;
            public _device_uint16_parameter in_service_password;
            public _device_uint16_parameter in_user_password;
            public _device_uint16_parameter work_distance;
            public _device_uint16_parameter base_height;
            public _device_uint16_parameter antenna_len;
            public _device_uint16_parameter window_type;
            public _device_uint16_parameter DAC1_4mA;
            public _device_uint16_parameter DAC1_20mA;
            public _device_uint16_parameter DAC2_4mA;
            public _device_uint16_parameter DAC2_20mA;
            public _device_uint16_parameter index_alarm1;
            public _device_uint16_parameter index_alarm2;
            public _device_uint16_parameter indexPV;
            public _device_uint16_parameter indexSV;
            public _device_uint16_parameter hart_preambul;
            public _device_uint16_parameter output_period;
            public _device_uint16_parameter rjs0start;
            public _device_uint16_parameter rjs0stop;
            public _device_uint16_parameter rjs1start;
            public _device_uint16_parameter rjs1stop;
            public _device_uint16_parameter rjs2start;
            public _device_uint16_parameter rjs2stop;
            public _device_uint16_parameter rjs3start;
            public _device_uint16_parameter rjs3stop;
            public _device_uint16_parameter mode;
            public _device_uint16_parameter mag_max_index;
            public _device_uint16_parameter out_filter_num;
            public _device_uint16_parameter indx_ed_izm_var_str1;
            public _device_uint16_parameter indx_ed_izm_var_str2;
            public _device_uint16_parameter indx_var_str1;
            public _device_uint16_parameter indx_var_str2;
            public _device_uint16_parameter marking;
            public _device_uint16_parameter display_current;
            public _device_uint16_parameter blank;
            public _device_uint16_parameter isFixCurrentMode;
            public _device_uint16_parameter Hours;
            public _device_uint16_parameter Minutes;
            public _device_uint16_parameter Seconds;
            public _device_uint16_parameter Date;
            public _device_uint16_parameter Month;
            public _device_uint16_parameter Year;
            public _device_uint16_parameter LCS_Hours;
            public _device_uint16_parameter LCS_Minutes;
            public _device_uint16_parameter LCS_Seconds;
            public _device_uint16_parameter LCS_Date;
            public _device_uint16_parameter LCS_Month;
            public _device_uint16_parameter LCS_Year;
            public _device_uint16_parameter RTC_Flags;
            public _device_uint16_parameter switches;
            public _device_uint16_parameter f_track_win;
            public _device_uint16_parameter f_track_tim;
            public _device_uint16_parameter PVunitcode;
            public _device_uint16_parameter SVunitcode;
            public _device_uint16_parameter min_period;
            public _device_uint16_parameter modeling_mode_PV;
            public _device_uint16_parameter modeling_mode_SV;
            public _device_uint16_parameter ff_start_mag_index;
            public _device_uint16_parameter ff_len_mag_index;
            public _device_uint16_parameter ff_timer;

            /// <summary>
            /// These two are the only entries that need the 32-bit wrapper.
            /// </summary>
            public _device_uint32_parameter flags;
            public _device_uint32_parameter SerialNumber;

            public _device_float_parameter distance;
            public _device_float_parameter level;
            public _device_float_parameter temperature;
            public _device_float_parameter taring;
            public _device_float_parameter amplitude;
            public _device_float_parameter value1;
            public _device_float_parameter value2;
            public _device_float_parameter loop1_current;
            public _device_float_parameter loop1_percent;
            public _device_float_parameter loop2_current;
            public _device_float_parameter loop2_percent;
            public _device_float_parameter antenna_elen;
            public _device_float_parameter antenna_e;
            public _device_float_parameter KfAK;
            public _device_float_parameter KfMK;
            public _device_float_parameter KfMK2;
            public _device_float_parameter PVdumping;
            public _device_float_parameter SVdumping;
            public _device_float_parameter PVmin;
            public _device_float_parameter PVmax;
            public _device_float_parameter SVmin;
            public _device_float_parameter SVmax;
            public _device_float_parameter threshold_1;
            public _device_float_parameter threshold_2;
            public _device_float_parameter fix_current_2;
            public _device_float_parameter freq_resolution;
            public _device_float_parameter mm_per_freq;
            public _device_float_parameter sample_rate;
            public _device_float_parameter mag_max_freq;
            public _device_float_parameter v5v5;
            public _device_float_parameter vbat;
            public _device_float_parameter temp_val;
            public _device_float_parameter max_mag;
            public _device_float_parameter porogVimpuls;
            public _device_float_parameter lpf_border;
            /// <summary>
            /// From here the block interleaves uint16 and float entries, so field order does not
            /// group by type.
            /// </summary>
            public _device_uint16_parameter rele_state;
            public _device_uint16_parameter ampl_zone1;
            public _device_uint16_parameter ampl_zone2;
            public _device_uint16_parameter ampl_K;
            
            public _device_float_parameter SNR;
            public _device_float_parameter SNR2;
            public _device_float_parameter Variance;
            public _device_float_parameter RMSD;
            
            public _device_float_parameter kpofa;
            public _device_uint16_parameter display_rotate;
            public _device_uint16_parameter hysteresis;
        }


        // device values from slots to program
        public struct __DEVICE_VALUES
        {
            /// <summary>
            /// Unlike __DEVICE_DATA, these fields hold plain values with no slot byte attached.
            /// </summary>
            public UInt16 multi_spectrum_win_start;
            public UInt16 multi_spectrum_win_stop;
            public float multi_spectrum_max_mag_ampl;
            public UInt16 multi_spectrum_max_mag_index;
            public float multi_spectrum_max_mag_index_f;
            public float multi_spectrum_dop_freq;
        }


        /// <summary>
        /// All four wrappers are structs, so reading a __DEVICE_DATA field yields a copy of slot
        /// and value together. An update made through such a copy does not reach the original field
        /// unless it is assigned back.
        /// </summary>
        public struct _device_float_parameter
        {
            public byte slot;
            public float value;
        }
        public struct _device_uint32_parameter
        {
            public byte slot;
            public UInt32 value;
        }
        /// <summary>
        /// Signed 16-bit variant with the same slot and value layout as the others.
        /// </summary>
        public struct _device_int16_parameter
        {
            public byte slot;
            public Int16 value;
        }
        public struct _device_uint16_parameter
        {
            public byte slot;
            public UInt16 value;
        }

        #region Operations

        /// <summary>
        /// Reads the block chosen by sub-code 18 with a single ReadWaitBIG call and hands a
        /// completed reply to ParceRecievedCmd_18. It reports the outcome through the log and
        /// _connection_error.
        /// </summary>
        private void USB_ReadPiecewise_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Progress 1 marks the start. The matching 100 report at the end is skipped when
            // cancellation is pending.
            worker.ReportProgress(1);

            
            // The worker body runs off the UI thread, so every log call is marshalled through
            // main.Invoke to the thread that owns main.
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Чтение КЛА..");
            }));
            
            // tmp is overwritten by the ReadWaitBIG result below before any of its fields is read.
            _INPUT_DATA tmp = new _INPUT_DATA { CMD = 0xA2, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };

            List<byte> data = new List<byte>();
            // The sub-code is sent twice, so the payload is the two bytes 18, 18 under command
            // 0xA2.
            data.Add(18);            // Piecewise read 0x12 Read diff register list
            data.Add(18);

            // The call returns the reply as a value, so the worker waits here. isDone tells
            // whether a reply was obtained.
            tmp = usbExchange.ReadWaitBIG(0xA2, data.ToArray());

            if (tmp.isDone == true)
            {
                ParceRecievedCmd_18(tmp);

                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("ok");
                }));


                // Success clears the counter and every failed exchange adds one, so it counts
                // consecutive failures. For example, miss, miss, success gives 1, 2, 0.
                _connection_error = 0; 
                
            }
            else
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("[Ошибка] : Нет ответа (162-КЛА)\r\n", Color.Red);
                }));
                _connection_error++;
            }

            // With cancellation pending, CancelAsync is called and the final 100 report is left
            // out.
            if (worker.CancellationPending != true)
                worker.ReportProgress(100);
            else
                worker.CancelAsync();






        }
        
        /// <summary>
        /// Follows the same flow as the sub-code 18 read, but uses sub-code 17 and
        /// ParceRecievedCmd_17. It also sets TaringData_readed.
        /// </summary>
        private void USB_ReadTaring_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            // The flag is cleared before the request, so it reads false for the whole time the
            // table read is running.
            TaringData_readed = false;

            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Чтение таблицы тарирования..");
            }));
            _INPUT_DATA tmp = new _INPUT_DATA { CMD = 0xA2, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };

            List<byte> data = new List<byte>();
            // The payload is the two bytes 17, 17 under command 0xA2.
            data.Add(17);            // Piecewise read 0x11 Read diff register list
            data.Add(17);

            tmp = usbExchange.ReadWaitBIG(0xA2, data.ToArray());

            if (tmp.isDone == true)
            {
                 // Parsing runs only when isDone is true, so a missing reply leaves the previously
                 // parsed table data as it was.
                 ParceRecievedCmd_17(tmp);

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
                    main.logprint("[Ошибка] : Нет ответа (162-КЛА)\r\n", Color.Red);
                }));
                // Uses the same error tag text as the sub-code 18 read, so the log alone does not
                // tell the two failures apart.
                _connection_error++;
            }

            if (worker.CancellationPending != true)
            {
                // This is set on every uncancelled run, including one where isDone was false
                // above. A true value therefore marks a finished attempt, not a parsed table.
                TaringData_readed = true;
                worker.ReportProgress(100);
            }
            else
                worker.CancelAsync();

        }

       
        
        // чтение мультиспектра
        // сделал что бы синхронизировать класс MainForm и SELVERIA_Device.cs
        private void USB_ReadMultiSpectrum_function(object sender, DoWorkEventArgs e)
        {
            // Reads the block chosen by sub-code 14 and passes a completed reply to
            // ParceMultiSpectrum. The error tag 162-14 names the sub-code that failed.
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);

            
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Чтение мультиспектра..");
            }));
            

            _INPUT_DATA tmp = new _INPUT_DATA { CMD = 0xA2, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };

            List<byte> data = new List<byte>();
            // The payload is the two bytes 14, 14 under command 0xA2.
            data.Add(14);            // Piecewise read 0x0E Read diff register list
            data.Add(14);

            tmp = usbExchange.ReadWaitBIG(0xA2, data.ToArray());

            if (tmp.isDone == true)
            {
                ParceMultiSpectrum(tmp);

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

            if (worker.CancellationPending != true)
                worker.ReportProgress(100);
            else
                worker.CancelAsync();
        }
        
      // Чтение полного спектра.
    private void USB_ReadFullFFT_function(object sender, DoWorkEventArgs e)
        {
            // Requests the spectrum with sub-code 11. When that reply carries subCMD 5, it sends a
            // second request with sub-code 12, and both replies go through ParceFullFFT.
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
  
            
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Чтение спектра..");
            }));
            _INPUT_DATA tmp = new _INPUT_DATA { CMD = 0xA2, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };

            List<byte> data = new List<byte>();
            data.Add(11);            // read spectrum ANTENA 1
            data.Add(11);
           
            tmp = usbExchange.ReadWaitBIG(0xA2, data.ToArray());

            if (tmp.isDone == true)
            {           
                ParceFullFFT(tmp);

                // subCMD 5 in the first reply is the only trigger for the second read. Any other
                // value ends the exchange with ok after one read.
                if (tmp.subCMD == 5)
                {
                    data = new List<byte>();
                    data.Add(12);            // read spectrum ANTENA 2
                    data.Add(12);

                    // tmp is replaced here, so after this line the first reply can no longer be
                    // reached.
                    tmp = usbExchange.ReadWaitBIG(0xA2, data.ToArray());
                    if (tmp.isDone == true)
                    {
                        ParceFullFFT(tmp);

                        main.Invoke(new EventHandler(delegate { main.logprintln("ok"); }));
                        // The counter is cleared only when both reads succeed. A failed second
                        // read increments it even though the first read succeeded and was already
                        // parsed.
                        _connection_error = 0;
                    }
                    else
                    {
                        main.Invoke(new EventHandler(delegate { main.logprint("[Ошибка] : Нет ответа (162-12)\r\n", Color.Red); }));
                        _connection_error++;
                    }

                }
                else
                {
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprintln("ok");
                    }));

                    _connection_error = 0;
                }
            }
            else
            {
                main.Invoke(new EventHandler(delegate
                {
                    // Error tags 162-11 and 162-12 tell which of the two reads went unanswered.
                    main.logprint("[Ошибка] : Нет ответа (162-11)\r\n", Color.Red);
                }));
                _connection_error++;
            }

            if (worker.CancellationPending != true)
                worker.ReportProgress(100);
            else
                worker.CancelAsync();
        }

        /// <summary>
        /// e.Argument must be a byte[], and it is sent unchanged under 0xA2 with ReadWait. The
        /// reply sets one password flag and decides what the log shows.
        /// </summary>
        private void USB_WritePassword_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);

            // Any other argument type makes this cast throw inside the worker.
            byte[] data = (byte[])e.Argument;

            
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Ввод пароля ");
            }));
            
            _INPUT_DATA tmp = new _INPUT_DATA { CMD = 0xA2, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };

            byte cmd = 0xA2;
            tmp = usbExchange.ReadWait(cmd, data);          

            if (tmp.isDone == true)
            {
                // The reply must hold at least seven bytes: byte 1 selects the password type and
                // byte 6 carries the result code read below.
                if (tmp.InData.Length > 6)
                {
                    // An unknown type byte changes no flag. It still reaches the result-code check
                    // below, where it is compared with PASS_RESULT_OK.
                    byte typepass = tmp.InData[1];
                    switch (typepass)
                    {
                        case PASS_TYPE_USER:
                            _isUserPasswordOk = (tmp.InData[6] == PASS_RESULT_OK) ? true : false;
                            break;
                        case PASS_TYPE_SERVICE:
                            _isServicePasswordOk = (tmp.InData[6] == PASS_RESULT_OK) ? true : false;
                            break;
                        case PASS_TYPE_CHANGE_USER:
                            // A user password change is judged by PASS_RESULT_CHANGE_OK, not
                            // PASS_RESULT_OK, yet it updates the same _isUserPasswordOk flag as a
                            // plain user login.
                            _isUserPasswordOk = (tmp.InData[6] == PASS_RESULT_CHANGE_OK) ? true : false;
                            break;
                        default:
                            break;

                    }

                    // Only the result code expected for the type counts as ok in the log.
                    if (tmp.InData[6] == (typepass == PASS_TYPE_CHANGE_USER ? PASS_RESULT_CHANGE_OK : PASS_RESULT_OK))
                    {
                        
                        main.Invoke(new EventHandler(delegate
                        {
                            main.logprintln(".ok");
                        }));
                        

                        // Only a matching result code clears the counter. A rejected password
                        // leaves the counter unchanged, since a reply did arrive.
                        _connection_error = 0;
                    }
                    else
                    {
                        
                        main.Invoke(new EventHandler(delegate
                        {
                            main.logprintln(". password error", Color.Red);
                        }));
                    }

                }
                else
                {
                    
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprintln(".err", Color.Red);
                    }));

                    // A reply of six bytes or fewer counts as a connection failure, like no reply
                    // at all.
                    _connection_error++;
                }

            }
            else
            {
                
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("[Ошибка] : Нет ответа (162)\r\n", Color.Red);
                }));                
                _connection_error++;
            }

            if (worker.CancellationPending != true)
                worker.ReportProgress(100);
            else
                worker.CancelAsync();
        }
       
        
        /// <summary>
        /// Sends an empty data list with the single slot 0x66 through USB_Write_function. It then
        /// reports 100 without checking for cancellation.
        /// </summary>
        private void USB_WriteSerialNum_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);

            List<byte> data = new List<byte>();
            List<byte> slot = new List<byte>();

            slot.Add(0x66);
            USB_Write_function(data.ToArray(), slot.ToArray(), worker);
            
            worker.ReportProgress(100);
        }

        
        /// <summary>
        /// e.Argument is a byte[] sent unchanged under 0xA2. Its first byte is printed as the
        /// program number, so an empty array throws on that index.
        /// </summary>
        private void USB_RunInternalProgramm_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);

            byte[] progdata = (byte[])e.Argument;
            
            main.Invoke(new EventHandler(delegate
            {
                // The log call runs through Invoke, which waits for it, so progdata[0] is read
                // before the request is sent.
                main.logprint("Внутренняя проргамма № " + progdata[0].ToString("") + " ");
            }));
            
            _INPUT_DATA tmp = new _INPUT_DATA { CMD = 0xA2, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };

            byte cmd = 0xA2;
            // Only isDone is checked. The contents of the reply do not affect the log or the
            // counter.
            tmp = usbExchange.ReadWait(cmd, progdata);

            if (tmp.isDone == true)
            {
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
                    main.logprint("[Ошибка] : Нет ответа (162)\r\n", Color.Red);
                }));
                _connection_error++;
            }

            if (worker.CancellationPending != true)
                worker.ReportProgress(100);
            else
                worker.CancelAsync();
        }

        /// <summary>
        /// Sends the same kind of request with no worker, log or counter update. The reply goes
        /// only into a local, so the caller learns nothing of the outcome.
        /// </summary>
        private void USB_RunInternalProgrammNobg_function(byte[] data)
        {

            _INPUT_DATA tmp = new _INPUT_DATA { CMD = 0xA2, DataSize = 0, InData = new byte[0], isDone = false, Status1 = 0, Status2 = 0 };

            byte cmd = 0xA2;

            tmp = usbExchange.ReadWait(cmd, data);
        }

        // опрос фильтра шумов
        private void USB_ReadNoiseFilters_function(object sender, DoWorkEventArgs e)
        {
            // Builds the register codes 21 to 28 in order and passes them with an empty slot list
            // to USB_ReadSlots_function, which does the exchange. Progress 100 follows with no
            // cancellation check.
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
                        
            List<byte> data = new List<byte>();
            // основной
            data.Add(21);             // read narrow window start index
            // The first three codes form the main group and the next three the alternative group,
            // matching the Russian group comments.
            data.Add(22);             // read narrow window stop index
            data.Add(23);             // read narrow window 'F'
            // альтернативный
            data.Add(24);             // read narrow window start index2
            data.Add(25);             // read narrow window stop index2
            data.Add(26);             // read narrow window 'F2'
            
            // Codes 27 and 28 finish the list, and list order is the order handed to
            // USB_ReadSlots_function.
            data.Add(27);
            data.Add(28);

            List<byte> slots = new List<byte>();
            
            USB_ReadSlots_function(data.ToArray(), slots.ToArray(), worker);

            worker.ReportProgress(100);
        }




        // send data from scale to the tank - metterlevel   05.10.18
        private void send_extern_data_to_device(float data, float data2)
        {
            
            // The packet is nine bytes: a mode byte, then data in bytes 1 to 4 and data2 in bytes
            // 5 to 8. BitConverter writes the floats in the host's byte order, which is
            // little-endian on common x86 and x64 machines.
            byte[] outData = new byte[9];
            // MODE !!!
            outData[0] = 0;       // False False
            // Later checks override earlier ones. Only the first flag gives 0xff, only the second
            // gives 0x55, both give 0xF5, and neither leaves 0.
            if (isExternalaDataSet == true)
                outData[0] = 0xff;
            if (isExternalaData2Set == true)
                outData[0] = 0x55;
            if (isExternalaDataSet == true && isExternalaData2Set == true)
                outData[0] = 0xF5;


            BitConverter.GetBytes(data).CopyTo(outData, 1);   // in pos 1-4
            BitConverter.GetBytes(data2).CopyTo(outData, 5);    // in pos 5-8
                                                          
            // Uses command 0x14 through Write. Nothing from this call is checked, and neither
            // _connection_error nor the log is touched.
            usbExchange.Write(0x14, outData);
        }

   

        #endregion
        

        #region Memory structure HART etc

        /// <summary>
        /// Mixes fixed-size numbers with four string fields. Strings are references, so the struct
        /// is not a flat byte image of a HART record.
        /// </summary>
        public struct __HART_DEVICE_DATA
        {
            public byte Manufacturer;
            public byte Manufacturer_device_type;
            public UInt32 Device_ID;
            public byte ShortAddres;
            /// <summary>
            /// The three version and level fields are 32-bit signed, while the other identity
            /// fields are single bytes.
            /// </summary>
            public Int32 HART_Software_version;
            public Int32 HART_Device_Revision_Level;
            public Int32 HART_Device_command_version;
            public byte HART_Minimum_number_of_preambul;
            public byte HART_Protocol_Major_Revision;
            public byte HART_ID0;
            public byte HART_ID1;
            public byte HART_ID2;
            public string Message;
            public string Descriptor;
            public string Tag;
            public string LongTag;

            /// <summary>
            /// A nested date record in which year takes 16 bits and day and month a byte each.
            /// </summary>
            public _hart_data Data;
        }


        public struct _hart_data
        {
            public byte day;
            public byte month;
            public UInt16 year;
        }
        #endregion

        #region Taring table
        /// <summary>
        /// One point of the taring table, pairing an input value with its output value.
        /// </summary>
        public struct sTaringTable
        {
            public float in_val;
            public float out_val;
        }
        #endregion

        #region TCurves
        /// <summary>
        /// Pairs a start point with a threshold value as one element of a curve.
        /// </summary>
        public struct __ThresholdCurve
        {
            public float start_point;
            public float threshold;
        }
        #endregion
    }
}
