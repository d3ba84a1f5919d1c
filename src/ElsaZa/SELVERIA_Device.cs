/*
 * Keeps the cached state of a device reached over Modbus, together with the routines that exchange
 * commands with it, most of them run as BackgroundWorker handlers. Apart from the periodic value
 * poll, which reads input registers from address 0, each routine packs a command number and
 * argument bytes, high byte first, into registers written to holding register 9999. All routines
 * except the two internal-program ones then read the reply from input register 9999, unpack each
 * register back into bytes high byte first, and hand the bytes to a parser. Every exchange resets
 * _connection_error on success and increments it on timeout, so this counter is state shared by
 * all routines. The worker routines report progress up to 100, check CancellationPending between
 * exchanges and log through the main form on its UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using USBExchange_module;
using Modbus_module;
using HART_protocol;
using SELVERIA;

namespace ElsaZa
{
    public partial class SELVERIA_Device : IDisposable
    {
        private bool disposed = false;

        const int MAX_THRESOLD_CURVE_POINTS = 32; //максимальное количество точек таблицы
        /// <summary>
        /// Holds MAX_THRESOLD_CURVE_POINTS entries. The array is allocated here, but each element
        /// keeps the default value of its type until something fills it.
        /// </summary>
        public __ThresholdCurve[] ThresholdCurve = new __ThresholdCurve[MAX_THRESOLD_CURVE_POINTS];

        public bool TaringData_readed = false;//были ли прочитаны данные для таблицы уровнемера одной командой. 

        public List<ushort> Signal = new List<ushort>();
        /// <summary>
        /// MODBUS_ReadEcho_function replaces this list as a whole, and only after its read loop has
        /// finished. A cancelled read returns before that point and leaves the previous echogram
        /// here.
        /// </summary>
        public List<float> Echogramma = new List<float>();
        public List<float> MuliSpectrum = new List<float>();
        public ushort LenEcho = 0;
        public ushort LenSignal = 0;
        public ushort LenEchoMulti = 0;
        public List<float> FullFFT = new List<float>();

        /// <summary>
        /// The number of consecutive timeouts after which the link counts as lost. Reads and
        /// writes in this class reset _connection_error on success and increments it on timeout.
        /// </summary>
        const byte CONNECTION_ERROR_COUNT = 5;
        ushort _connection_error = 0; //счетчик для определения наличия подключения 

        public const byte FLAG_NORMAL_OFF = 0; 
        public const byte FLAG_CURRENT2_CORECTION = 1;
        public const byte FLAG_PIECEWISE_CORECTION = 2; // кусоно-линейная коррекция нелинейности
        public const byte FLAG_GRAVITA = 31; // Обратная совместимость с Gravita

        public const byte SWITCH_FILTER_P0 = 0;
        public const byte SWITCH_FILTER_P1 = 1;
        public const byte SWITCH_TRACKING_FILTER = 2;
        public const byte SWITCH_LPF = 3;
        public const byte SWITCH_AMPL = 4;
        public const byte SWITCH_INHIB = 5;        

        public const int TARING_TABLE_SIZE = 20;
        public const int PIECEWISE_TABLE_SIZE = 20;
        public sTaringTable[] TaringData;
        public sTaringTable[] PiecewiseData;

        public bool flag_di = true;

        public BackgroundWorker device_background_worker;
        BackgroundWorker periodic_update_bg_worker;

        public __DEVICE_VALUES DeviceValues;
        public __DEVICE_DATA DeviceData;
        public __HART_DEVICE_DATA HARTDeviceData;

        #region Device Cmd's
        #region Кэширование
        /// <summary>
        /// Cached device state. The public properties further down only return these fields and
        /// never query the device themselves.
        /// </summary>
        private SELVERIA.__Protocol _protocol;
        private string _port;
        private int _baudrate;
        private byte _adress;
        private Parity _parity;
        private StopBits _stopbits;
        private bool _port_connected;
        private bool _online;
        private ushort _status;
        #region Пароли
        /// <summary>
        /// Set from the reply to command 162 in MODBUS_WritePassword_function. A reply with an
        /// unrecognised password type leaves both flags unchanged.
        /// </summary>
        private bool _isServicePasswordOk;
        private bool _isUserPasswordOk;
        #endregion
        private bool _isHasRele;
        private bool _isHasCurrent1;
        private bool _isHasCurrent2;
        #endregion

        protected int period = 1000; //период обновления
        public USBExchange usbExchange;
        public _HART_class hart;
        public Modbus modbus;
        MainForm main;
        private _DATA_TYPE _work_data_type;

        public const ushort SIGNAL_DATA_COUNT = 4096;
        /// <summary>
        /// Password type codes, compared with byte 1 of the reply to the password command.
        /// </summary>
        public const byte PASS_TYPE_USER = 1;
        public const byte PASS_TYPE_SERVICE = 2;
        public const byte PASS_TYPE_CHANGE_USER = 250;
        /// <summary>
        /// Result codes, compared with byte 6 of the same reply. PASS_RESULT_CHANGE_OK counts as
        /// success only when the type is PASS_TYPE_CHANGE_USER; every other type needs
        /// PASS_RESULT_OK.
        /// </summary>
        public const byte PASS_RESULT_ERROR = 0;
        public const byte PASS_RESULT_OK = 15;
        public const byte PASS_RESULT_CHANGE_OK = 240;

        /// <summary>
        /// Функция для опрашивания входных регистров
        /// </summary>
        private void MODBUS_ReadValue_function()
        {
            // Reads 21 input registers starting at address 0: ten floats that take two registers
            // each, followed by the status word in the last register.
            modbus.ReadInputRegister(0, 21);
            // On timeout every DeviceData value keeps its previous reading, and only the error
            // counter grows.
            if (!modbus.IsTimeout)
            {
                // Offsets step by two because each float spans two registers, so value N starts at
                // register 2N. Value 0 sits at registers 0–1 and the taring value at registers
                // 18–19.
                DeviceData.value1.value = modbus.GetDataSwFloat(modbus.InputRegister, 0);
                DeviceData.loop1_percent.value = modbus.GetDataSwFloat(modbus.InputRegister, 2);
                DeviceData.value2.value = modbus.GetDataSwFloat(modbus.InputRegister, 4);
                DeviceData.loop2_percent.value = modbus.GetDataSwFloat(modbus.InputRegister, 6);
                DeviceData.loop2_current.value = modbus.GetDataSwFloat(modbus.InputRegister, 8);                
                DeviceData.distance.value = modbus.GetDataSwFloat(modbus.InputRegister, 10);
                DeviceData.level.value = modbus.GetDataSwFloat(modbus.InputRegister, 12);
                DeviceData.temperature.value = modbus.GetDataSwFloat(modbus.InputRegister, 14);
                DeviceData.amplitude.value = modbus.GetDataSwFloat(modbus.InputRegister, 16);
                DeviceData.taring.value = modbus.GetDataSwFloat(modbus.InputRegister, 18);
                // Index 20, the 21st register, holds the status.
                DeviceData.status.value = modbus.InputRegister[20];
                _connection_error = 0;
            }
            else
            {
                _connection_error++;
            }
        }
        /// <summary>
        /// Команда чтения важной статичной информации об устройстве 165 регистров
        /// </summary>
        private void MODBUS_ReadDeviceInfo165_function(object sender, DoWorkEventArgs e)
        {
            // sender is the BackgroundWorker running this handler. ReportProgress throws unless
            // that worker has WorkerReportsProgress enabled.
            BackgroundWorker bw = sender as BackgroundWorker;
            bw.ReportProgress(1);
            #region 165 - Получение информации об устройстве
            // Form controls can't be touched from the worker thread, so each log line goes through
            // Invoke. Invoke runs the line on the UI thread and blocks the worker until it is
            // done.
            main.Invoke(new EventHandler(delegate
            {                
                main.logprint("command 165.");
            }));
            // Reply container for Parce165. Only CMD and InData are filled before it is parsed;
            // DataSize stays 0.
            _INPUT_DATA _165 = new _INPUT_DATA
            {                
                CMD = 165,
                DataSize = 0,
                InData = new byte[] { },
                isDone = false,
                Status1 = 0x00,
                Status2 = 0x00
            };                        
            byte cmd = 165;
            byte[] fw = new byte[4];
            fw[0] = (byte)main.ProgVersion.Major;
            fw[1] = (byte)main.ProgVersion.Minor;
            fw[2] = (byte)main.ProgVersion.Build;
            fw[3] = (byte)main.ProgVersion.Revision;

            ushort[] write_data_165 = { cmd, (ushort)((fw[0]<<8) + fw[1]), (ushort)((fw[2] << 8) + fw[3]) };
            // The frame goes to holding register 9999, and the reply is then read from input
            // register 9999 at the same address.
            modbus.WriteMultipleHolding(9999, 3, write_data_165);
            if (!modbus.IsTimeout)
            {      
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint(".");
                }));
                _connection_error = 0;
            }else{
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("  [Ошибка] : Нет ответа\r\n",Color.Red);
                }));
                _connection_error++;
            }
            // A timed-out write doesn't skip this read. The read still runs and counts its own
            // timeout, so one failed exchange can add two to the counter.
            modbus.ReadInputRegisterExt(9999, 0x0006);
            if (!modbus.IsTimeout)
            {
                // tempRegister holds the registers just read. Six registers give twelve reply
                // bytes.
                ushort[] tempD = modbus.tempRegister.ToArray();
                _165.InData = new byte[tempD.Length * 2];
                for (int i = 0; i < tempD.Length; i++)
                {
                    for (int j = 0, k = 1; j < 2; j++, k--)
                    {
                        // BitConverter.GetBytes returns the low byte first on a little-endian
                        // machine, so taking index 1 and then index 0 writes each register high
                        // byte first. 0x1234 becomes 0x12, 0x34.
                        _165.InData[i * 2 + j] = BitConverter.GetBytes(tempD[i])[k];
                    }
                }
                // Called only when the read succeeded. On timeout the values Parce165 would fill
                // stay as they were.
                Parce165(_165);
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("OK");
                }));
                _connection_error = 0;
            }else
                _connection_error++;
            // Progress is reported as 100 even when one or both exchanges timed out.
            bw.ReportProgress(100);
            #endregion
        }
        /// <summary>
        /// Чтение параметров, для чтения 1 входного регистра устройства, 4 байта
        /// </summary>
        /// <param name="twoBytes">Cлоты для передачи в 150</param>
        /// <param name="fourBytes">Cлоты для передачи в 153</param>
        /// <param name="worker">Background worker</param>
        /// <param name="startProgress">Процент выполнения от общего времени</param>
        /// <param name="stopProgress">Процент выполнения от общего времени</param>
        private void MODBUS_ReadSlots_function(byte[] twoBytes, byte[] fourBytes,
                                                System.ComponentModel.BackgroundWorker worker,
                                                int startProgress, int stopProgress)
        {
            _INPUT_DATA _new_in_data;
            #region 150
            // An empty array skips this command entirely: no exchange takes place and no progress
            // is reported.
            if (twoBytes.Length != 0) //если есть ячейки 
            {
                // Slot ids travel two per register, so an odd count gets a trailing zero id. Seven
                // ids become eight.
                if (twoBytes.Length % 2 != 0) { Array.Resize(ref twoBytes, twoBytes.Length + 1); twoBytes[twoBytes.Length - 1] = 0; }
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("Чтение слотов (150)..");
                }));
                _new_in_data = new _INPUT_DATA
                {
                    CMD = 150,
                    DataSize = 0x00,
                    InData = new byte[] { },
                    isDone = false,
                    Status1 = 0x00,
                    Status2 = 0x00
                };
                // After padding the length is even, so this is exactly length/2. The frame adds
                // one register at index 0 for the command number, so eight ids give five
                // registers.
                ushort dataSize = (ushort)Math.Ceiling(twoBytes.Length / 2F);
                ushort[] new_out_data_arr = new ushort[dataSize + 1];
                new_out_data_arr[0] = _new_in_data.CMD;
                int k = 1;
                for (int i = 0; i < twoBytes.Length; i += 2)
                    new_out_data_arr[k++] = (ushort)((twoBytes[i] << 8) + twoBytes[i + 1]);
                modbus.WriteMultipleHolding(9999, (ushort)new_out_data_arr.Length, new_out_data_arr);
                if (!modbus.IsTimeout)
                {
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint(".");
                    }));
                    _connection_error = 0;
                }else{
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("  [Ошибка] : Нет ответа\r\n",Color.Red);
                    }));
                    _connection_error++;
                }
                // The reply is sized at three bytes per requested id, padding id included, rounded
                // up to whole registers. Eight ids give 24 bytes, which is 12 registers.
                ushort new_reg_count = (ushort)Math.Ceiling(twoBytes.Length * 3.0f / 2.0f);
                modbus.ReadInputRegisterExt(9999, new_reg_count);
                if (!modbus.IsTimeout)
                {
                    ushort[] tempRegs = modbus.tempRegister.ToArray();
                    _new_in_data.InData = new byte[tempRegs.Length * 2];
                    _new_in_data.DataSize = (ushort)_new_in_data.InData.Length;
                    for (int i = 0; i < tempRegs.Length; i++)
                    {
                        for (int j = 0, l = 1; j < 2; j++, l--)
                        {
                            _new_in_data.InData[i * 2 + j] = BitConverter.GetBytes(tempRegs[i])[l];
                        }
                    }
                    // Parsed only when the read succeeded. On timeout the two-byte slot values are
                    // left untouched.
                    ParceTwoBytesVal(_new_in_data);
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprintln("OK");
                    }));
                    _connection_error = 0;
                }else{
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("[Ошибка] : Нет ответа (150)\r\n", Color.Red);
                    }));
                    _connection_error++;
                }
                // On cancellation the method returns before command 153, so the four-byte slots
                // are not read and no further progress is reported.
                if (worker.CancellationPending)
                {
                    worker.CancelAsync();
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("[Отмена]\r\n",Color.Red);
                    }));
                    return;
                }

                // Reports the midpoint between the caller's bounds, using integer arithmetic.
                // Bounds 1 and 9 give 1 + 8/2 = 5.
                int middle = startProgress + (stopProgress - startProgress) / 2;
                worker.ReportProgress(middle);
            }
            #endregion
            #region 153
            // Runs even when the two-byte array was empty. The command number, padding and frame
            // building are the same as for command 150.
            if (fourBytes.Length != 0) //если есть ячейки
            {
                if (fourBytes.Length % 2 != 0) { Array.Resize(ref fourBytes, fourBytes.Length + 1); fourBytes[fourBytes.Length - 1] = 0; }
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("Чтение слотов (153)..");
                }));
                _new_in_data = new _INPUT_DATA
                {
                    CMD = 153,
                    DataSize = 0x00,
                    InData = new byte[] { },
                    isDone = false,
                    Status1 = 0x00,
                    Status2 = 0x00
                };
                ushort dataSize = (ushort)Math.Ceiling(fourBytes.Length / 2F);
                ushort[] new_out_data_arr = new ushort[dataSize + 1];
                new_out_data_arr[0] = _new_in_data.CMD;
                int k = 1;
                for (int i = 0; i < fourBytes.Length; i += 2)
                    new_out_data_arr[k++] = (ushort)((fourBytes[i] << 8) + fourBytes[i + 1]);
                modbus.WriteMultipleHolding(9999, (ushort)new_out_data_arr.Length, new_out_data_arr);
                if (!modbus.IsTimeout)
                {
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint(".");
                    }));
                    _connection_error = 0;
                }else{
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("  [Ошибка] : Нет ответа\r\n", Color.Red);
                    }));
                    _connection_error++;
                }
                // The reply is sized at five bytes per requested id, rounded up to registers.
                // Eight ids give 40 bytes, which is 20 registers.
                ushort new_reg_count = (ushort)Math.Ceiling(fourBytes.Length * 5.0f / 2.0f);
                modbus.ReadInputRegisterExt(9999, new_reg_count);
                if (!modbus.IsTimeout)
                {
                    ushort[] tempRegs = modbus.tempRegister.ToArray();
                    _new_in_data.InData = new byte[tempRegs.Length * 2];
                    for (int i = 0; i < tempRegs.Length; i++)
                    {
                        for (int j = 0, l = 1; j < 2; j++, l--)
                        {
                            _new_in_data.InData[i * 2 + j] = BitConverter.GetBytes(tempRegs[i])[l];
                        }
                    }
                    ParceFourBytesVal(_new_in_data);
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprintln("OK");
                    }));
                    _connection_error = 0;
                }else{
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("[Ошибка] : Нет ответа (153)\r\n", Color.Red);
                    }));
                    _connection_error++;
                }

                // stopProgress is reported only when no cancellation is pending. Cancelled runs
                // end with the last reported value.
                if (worker.CancellationPending)
                {
                    worker.CancelAsync();
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("[Отмена]\r\n", Color.Red);
                    }));
                }
                else
                    worker.ReportProgress(stopProgress);
            }
            #endregion
        }
        /// <summary>
        /// Запись параметров в устройство через ячейки - применить команду
        /// </summary>
        /// <param name="twoBytes">Двубайтовые ячейки, для записи</param>
        /// <param name="fourBytes">Четырёхбайтовые ячейки, для записи</param>
        /// <param name="worker">BackgroundWorker</param>
        private void MODBUS_WriteSlots_function(byte[] twoBytes, byte[] fourBytes,
                                                System.ComponentModel.BackgroundWorker worker)
        {
            _INPUT_DATA _new_in_data;
            #region Запись и чтение в 151
            // The bytes are sent after the command number exactly as the caller laid them out.
            // Apart from padding an odd length with a zero, this method does not interpret them.
            if (twoBytes.Length != 0) //если есть ячейки
            {
                if (twoBytes.Length % 2 != 0) { Array.Resize(ref twoBytes, twoBytes.Length + 1); twoBytes[twoBytes.Length - 1] = 0; }
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("Запись слотов (151)..");
                }));
                _new_in_data = new _INPUT_DATA
                {
                    CMD = 151,
                    DataSize = 0x00,
                    InData = new byte[] { },
                    isDone = false,
                    Status1 = 0x00,
                    Status2 = 0x00
                };
                ushort dataSize = (ushort)Math.Ceiling(twoBytes.Length / 2F);
                ushort[] new_out_data_arr = new ushort[dataSize + 1];
                new_out_data_arr[0] = _new_in_data.CMD;
                int k = 1;
                for (int i = 0; i < twoBytes.Length; i += 2)
                    new_out_data_arr[k++] = (ushort)((twoBytes[i] << 8) + twoBytes[i + 1]);
                modbus.WriteMultipleHolding(9999, (ushort)new_out_data_arr.Length, new_out_data_arr);
                if (!modbus.IsTimeout)
                {
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint(".");
                    }));
                    _connection_error = 0;
                }else{
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("  [Ошибка] : Нет ответа\r\n", Color.Red);
                    }));
                    _connection_error++;
                }
                // The reply is read as ceil(length/2) registers, the same count as the data part
                // of the request. Twelve bytes give six registers.
                ushort new_reg_count = (ushort)Math.Ceiling(twoBytes.Length / 2.0f);
                modbus.ReadInputRegisterExt(9999, new_reg_count);
                if (!modbus.IsTimeout)
                {
                    ushort[] tempRegs = modbus.tempRegister.ToArray();
                    _new_in_data.InData = new byte[tempRegs.Length * 2];
                    _new_in_data.DataSize = (ushort)(_new_in_data.InData.Length);
                    for (int i = 0; i < tempRegs.Length; i++)
                    {
                        for (int j = 0, l = 1; j < 2; j++, l--)
                        {
                            _new_in_data.InData[i * 2 + j] = BitConverter.GetBytes(tempRegs[i])[l];
                        }
                    }
                    // The reply is parsed with the same parser as the command 150 read, so written
                    // slots refresh the cached values from what the device sends back.
                    ParceTwoBytesVal(_new_in_data);
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprintln("OK");
                    }));
                    _connection_error = 0;
                }else{
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("[Ошибка] : Нет ответа (151)\r\n", Color.Red);
                    }));
                    _connection_error++;
                }
                if (worker.CancellationPending)
                {
                    worker.CancelAsync();
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("[Отмена]\r\n", Color.Red);
                    }));
                    return;
                }

                // A fixed 50 here, because this method takes no progress bounds. Callers get 50
                // after the first half and 100 at the end.
                worker.ReportProgress(50);
            }            
            #endregion
            #region Запись и чтение в 152
            if (fourBytes.Length != 0) //если есть ячейки
            {
                if (fourBytes.Length % 2 != 0) { Array.Resize(ref fourBytes, fourBytes.Length + 1); fourBytes[fourBytes.Length - 1] = 0; }
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("Запись слотов (152).");
                }));
                _new_in_data = new _INPUT_DATA
                {
                    CMD = 152,
                    DataSize = 0x00,
                    InData = new byte[] { },
                    isDone = false,
                    Status1 = 0x00,
                    Status2 = 0x00
                };
                ushort dataSize = (ushort)Math.Ceiling(fourBytes.Length / 2F);
                ushort[] new_out_data_arr = new ushort[dataSize + 1];
                new_out_data_arr[0] = _new_in_data.CMD;
                int k = 1;
                for (int i = 0; i < fourBytes.Length; i += 2)
                    new_out_data_arr[k++] = (ushort)((fourBytes[i] << 8) + fourBytes[i + 1]);
                modbus.WriteMultipleHolding(9999, (ushort)new_out_data_arr.Length, new_out_data_arr);
                if (!modbus.IsTimeout)
                {
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint(".");
                    }));
                    _connection_error = 0;
                }else{
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("  [Ошибка] : Нет ответа\r\n", Color.Red);
                    }));
                    _connection_error++;
                }
                // Same sizing as command 151: as many registers as the request carried data,
                // ceil(length/2).
                ushort new_reg_count = (ushort)Math.Ceiling(fourBytes.Length / 2.0f);
                modbus.ReadInputRegisterExt(9999, new_reg_count);
                if (!modbus.IsTimeout)
                {
                    ushort[] tempRegs = modbus.tempRegister.ToArray();
                    _new_in_data.InData = new byte[tempRegs.Length * 2];
                    for (int i = 0; i < tempRegs.Length; i++)
                    {
                        for (int j = 0, l = 1; j < 2; j++, l--)
                        {
                            _new_in_data.InData[i * 2 + j] = BitConverter.GetBytes(tempRegs[i])[l];
                        }
                    }
                    // The reply goes through the same parser as the command 153 read.
                    ParceFourBytesVal(_new_in_data);
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprintln("OK");
                    }));
                    _connection_error = 0;
                }else{
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("[Ошибка] : Нет ответа (153)\r\n", Color.Red);
                    }));
                    _connection_error++;
                }
                if (worker.CancellationPending)
                {
                    worker.CancelAsync();
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprint("[Отмена]\r\n", Color.Red);
                    }));
                }
                else
                    worker.ReportProgress(100);
            }
            #endregion
        }
        /// <summary>
        /// Чтение Эхограмы 0x9F
        /// </summary>
        private void MODBUS_ReadEcho_function(Object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            float progress = 1.0f;
            bw.ReportProgress((int)progress);
            #region чтение слотов
            // Reads the same seven ids as both two-byte and four-byte slots, over progress 1 to 9,
            // before DeviceData is used to size the echogram.
            MODBUS_ReadSlots_function(new byte[] { 103, 180, 181, 183, 112, 113, 114 },
                                        new byte[] { 103, 180, 181, 183, 112, 113, 114 },
                                                                       bw, (int)progress, (int)(progress + 8));
            #endregion
            progress += 8;
            // A cancellation seen inside the slot read also stops here, so no echogram request is
            // sent.
            if (bw.CancellationPending)
            {
                bw.CancelAsync();
                return;
            }
            #region чтение Эхограмы
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Чтение эхограммы.");
            }));
            // Index of the next sample to request. Each round asks for framePerRead samples
            // starting at this index.
            ushort currentOffset = 0;
            byte framePerRead = 10;
            
            // Fallbacks apply when a DeviceData value is zero or below: 24000 for the distance,
            // 120000 for the echo length and 4096 for the frame count.
            ushort dist = 24000;
            if (DeviceData.work_distance.value > 0) 
                dist = DeviceData.work_distance.value;
            float echoLength = 120000;
            if (DeviceData.mm_per_freq.value > 0.0f)
                echoLength = dist / DeviceData.mm_per_freq.value; 
            ushort frameCount = 4096;
            if (DeviceData.freq_resolution.value > 0.0f)
                frameCount = (ushort)(echoLength / DeviceData.freq_resolution.value);
            byte decimate = 1;

            // frameCount / decimate / framePerRead is integer division. 4000 samples make 400
            // rounds of 95/400 = 0.2375 percent each, added to the 9 already reported; the running
            // total is capped at 100 below.
            float iterPerCount = 95 / (float)(frameCount / decimate / framePerRead);
            // Samples collect here and are copied into Echogramma only after the loop ends.
            float[] _echogramma = new float[frameCount];
            _INPUT_DATA _159 = new _INPUT_DATA
            {
                CMD = 159,
                DataSize = 0x00,
                InData = new byte[] { },
                isDone = false,
                Status1 = 0x00,
                Status2 = 0x00
            };            
            // Besides running out of samples, the loop also stops as soon as _online is false.
            while (currentOffset < frameCount && _online)
            {
                // Six request bytes: a zero, the offset high and low bytes, decimate, framePerRead
                // and a zero pad. They pack into three registers after the command number.
                List<byte> temp_out = new List<byte>();
                temp_out.Add(0);
                // Offset 1234 is sent as 1234 / 256 = 4 and 1234 % 256 = 210.
                temp_out.Add((byte)(currentOffset / 256));
                temp_out.Add((byte)(currentOffset % 256));
                temp_out.Add(decimate);
                temp_out.Add(framePerRead);
                temp_out.Add(0);
                ushort dataSize = 3;
                ushort[] new_out_data_arr = new ushort[dataSize + 1];
                new_out_data_arr[0] = _159.CMD;
                int l = 1;
                for (int i = 0; i < temp_out.Count; i += 2)
                    new_out_data_arr[l++] = (ushort)((temp_out[i] << 8) + temp_out[i + 1]);
                modbus.WriteMultipleHolding(9999, (ushort)new_out_data_arr.Length, new_out_data_arr);
                if (!modbus.IsTimeout)
                {
                    _connection_error = 0;
                }else{
                    
                        SendLog("  [Ошибка] : Нет ответа (se)\r\n", Color.Red);
                    
                    _connection_error++;
                }
                // The reply is five header bytes plus four bytes per sample, rounded up to
                // registers. Ten samples need (40 + 5) / 2 = 22.5, so 23 registers are read.
                ushort new_reg_count = (ushort)Math.Ceiling((framePerRead * 4.0 + 5) / 2.0);
                modbus.ReadInputRegisterExt(9999, new_reg_count);
                if (!modbus.IsTimeout)
                {
                    ushort[] tempRegs = modbus.tempRegister.ToArray();
                    _159.InData = new byte[tempRegs.Length * 2];
                    _159.DataSize = (ushort)(_159.InData.Length);
                    for (int i = 0; i < tempRegs.Length; i++)
                    {
                        for (int j = 0, n = 1; j < 2; j++, n--)
                        {
                            _159.InData[i * 2 + j] = BitConverter.GetBytes(tempRegs[i])[n];
                        }
                    }
                    // Bytes 1 and 2 hold the start offset high byte first. They are swapped into
                    // the low-byte-first order BitConverter reads on a little-endian machine.
                    byte[] _temp_arr = new byte[2];
                    _temp_arr[1] = _159.InData[1];
                    _temp_arr[0] = _159.InData[2];
                    ushort startOffset = BitConverter.ToUInt16(_temp_arr, 0);
                    // Distance in the array between consecutive samples of this reply.
                    byte step = _159.InData[3];


                    byte[] temp_arr = new byte[4];
                    for (int i = 0; i < framePerRead; i++)
                    {
                        int cd = 5 + i * 4;
                        // Any sample whose four bytes would run past the end of a short reply is
                        // skipped.
                        if (cd + 3 >= _159.InData.Length) continue;
                        // Each sample arrives as a big-endian float and is reversed into the order
                        // BitConverter.ToSingle expects.
                        temp_arr[3] = _159.InData[cd];
                        temp_arr[2] = _159.InData[cd+1];
                        temp_arr[1] = _159.InData[cd+2];
                        temp_arr[0] = _159.InData[cd+3];
                        float val = BitConverter.ToSingle(temp_arr, 0);
                        // An offset past the end is clamped, so any overflow keeps overwriting the
                        // last sample instead of throwing.
                        if (startOffset > _echogramma.Length - 1)
                            startOffset = (ushort)(_echogramma.Length - 1);
                        _echogramma[startOffset] = val;
                        // The sample position follows the reply's own offset and step, not
                        // currentOffset.
                        startOffset = (ushort)(startOffset + step);
                    }
                    SendLog(".");
                    _connection_error = 0;
                    // The offset advances only after a successful read. A timed-out round leaves
                    // it unchanged, so the next round requests the same block again.
                    currentOffset += (ushort)(framePerRead * decimate);

                    progress = progress + iterPerCount;
                    if (progress < 100)
                        bw.ReportProgress((int)progress);
                    else
                        bw.ReportProgress(100);
                }else{
                    
                        SendLog("[Ошибка] : Нет ответа (re)\r\n", Color.Red);

                    _connection_error++;
                }
                // Returning here skips the copy into Echogramma, which keeps the previous
                // echogram.
                if (bw.CancellationPending)
                {
                    bw.CancelAsync();
                    return;
                }
                // Runs after every round, successful or timed out.
                check_connection(); //проверка состояния связи 
            }
            #endregion
            SendLog("Ok\r\n", Color.Green);
            // Echogramma receives all frameCount entries. Positions no reply wrote to stay 0.
            Echogramma.Clear();
            for (int i = 0; i < _echogramma.Length; i++)
                Echogramma.Add(_echogramma[i]);
            bw.ReportProgress(100);//обновляем прогрессбар
        }
        ///<summary>Команда передачи пароля</summary>
        private void MODBUS_WritePassword_function(Object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;//получаем обект, которым был запущен данный метод        
            bw.ReportProgress(1);
            // e.Argument must be a byte array: one leading byte that is skipped, followed by byte
            // pairs. The frame has room for four pairs, so the array has an odd length of at most
            // nine.
            byte[] data = (byte[])e.Argument;//извлекаем переданный параметр

            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Ввод сервисного пароля: ");
            }));

            #region 162 - ввод сервисного пароля
            _INPUT_DATA _toSend162 = new _INPUT_DATA
            {
                CMD = 162,
                DataSize = 0x00,
                InData = new byte[] { },
                isDone = false,
                Status1 = 0x00,
                Status2 = 0x00
            };

            ushort[] write_data_162 = new ushort[5];
            // The first register is set to 9, and the frame always has five registers. Registers
            // not filled from data stay 0.
            write_data_162[0] = 9;
            int n = 1;
            // For example, bytes {x, 1, 2, 3, 4} give the registers 0x0102 and 0x0304.
            for (int i = 1; i < data.Length; i += 2)//начинаем с единицы, т.к. первый байт - CMD
                write_data_162[n++] = (ushort)((data[i] << 8) + data[i + 1]);
            modbus.WriteMultipleHolding(9999, (ushort)write_data_162.Length, write_data_162);
            if (!modbus.IsTimeout)
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint(".");
                }));
                _connection_error = 0;
            }else{
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("  [Ошибка] : Нет ответа\r\n", Color.Red);
                }));

                _connection_error++;
            }
            // Five reply registers give ten bytes.
            ushort numberToRead = 5;
            modbus.ReadInputRegisterExt(9999, numberToRead);
            if (!modbus.IsTimeout)
            {
                ushort[] tempRegs = modbus.tempRegister.ToArray();
                _toSend162.InData = new byte[tempRegs.Length * 2];
                for (int i = 0; i < tempRegs.Length; i++)
                    for (int j = 0, l = 1; j < 2; j++, l--)
                    {
                        _toSend162.InData[i * 2 + j] = BitConverter.GetBytes(tempRegs[i])[l];
                    }

                // Byte 6 is read below, so at least seven bytes, meaning four registers, must have
                // arrived. A shorter reply leaves both flags unchanged.
                if (_toSend162.InData.Length > 6)
                {
                    // The password type is the low byte of the first reply register.
                    byte pass_type = _toSend162.InData[1];                    
                    // An unrecognised type changes neither flag. It is still logged through the
                    // check below, which then compares against PASS_RESULT_OK.
                    switch (pass_type)
                    {
                        case PASS_TYPE_USER:
                            _isUserPasswordOk = _toSend162.InData[6] == PASS_RESULT_OK;
                            break;
                        case PASS_TYPE_SERVICE:
                            _isServicePasswordOk = _toSend162.InData[6] == PASS_RESULT_OK;
                            break;
                        // A user-password change reports success with PASS_RESULT_CHANGE_OK, and
                        // that result also marks the user password as accepted.
                        case PASS_TYPE_CHANGE_USER:
                            _isUserPasswordOk = _toSend162.InData[6] == PASS_RESULT_CHANGE_OK;
                            break;
                    }                    
                    // Only the result code expected for the type counts as ok in the log.
                    if (_toSend162.InData[6] == (pass_type == PASS_TYPE_CHANGE_USER ? PASS_RESULT_CHANGE_OK : PASS_RESULT_OK))
                    {
                        main.Invoke(new EventHandler(delegate
                        {
                            main.logprintln(".ok");
                        }));
                    }
                    else
                    {
                        main.Invoke(new EventHandler(delegate
                        {
                            main.logprintln(".password error", Color.Red);
                        }));
                    }
                }
                else
                {
                    main.Invoke(new EventHandler(delegate
                    {
                        main.logprintln(".err",Color.Red);
                    }));
                }
                // Any reply that arrives resets the counter, including one that rejects the
                // password.
                _connection_error = 0;
            }else{
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("[Ошибка] : Нет ответа (153)\r\n", Color.Red);
                }));
                _connection_error++;
            }
            #endregion
            if (bw.CancellationPending)
            {
                bw.CancelAsync();
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("[Отмена]\r\n", Color.Red);
                }));
            }
            else
                bw.ReportProgress(100);
        }
        /// <summary>
        /// Запустить внутреннюю программу ( через регистр 159)
        /// </summary>
        private void MODBUS_RunInternalProgramm_function(Object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;//получаем обект, которым был запущен данный метод        
            bw.ReportProgress(1);
            // e.Argument holds a program number byte followed by argument bytes.
            byte[] progdata = (byte[])e.Argument;//извлекаем переданный параметр
            // Padding makes the length odd, so the bytes after the first form whole pairs. {5, 1,
            // 2, 3} becomes {5, 1, 2, 3, 0}.
            if (progdata.Length % 2 == 0)
            { Array.Resize(ref progdata, progdata.Length + 1); progdata[progdata.Length - 1] = 0; }
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Внутренняя проргамма № " + progdata[0].ToString("") + " ");
            }));                        
            // The frame is always five registers: the program number, then up to four pairs. {5,
            // 1, 2, 3, 0} gives {5, 0x0102, 0x0300, 0, 0}.
            ushort[] write_data = new ushort[5];
            // The program number goes into the first register as it is, unpacked.
            write_data[0] = (progdata[0]);
            int n = 1;
            for (int i = 1; i < progdata.Length; i += 2)//начинаем с единицы, т.к. первый байт - CMD
                write_data[n++] = (ushort)((progdata[i] << 8) + progdata[i + 1]);
            // No reply is read. Success here only means the write didn't time out.
            modbus.WriteMultipleHolding(9999, (ushort)write_data.Length, write_data);
            if (!modbus.IsTimeout)
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("ok");
                }));
                _connection_error = 0;
            }else{
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("  [Ошибка] : Нет ответа\r\n", Color.Red);
                }));
                _connection_error++;
            }
            if (bw.CancellationPending) { 
                bw.CancelAsync(); 
            }
            else
                bw.ReportProgress(100);
        }
        /// <summary>
        /// Запустить внутреннюю программу ( через регистр 159)
        /// </summary>
        private void MODBUS_RunInternalProgrammNobg_function(byte[] data)
        {
            // Builds the same frame as the worker version, but sized to the data, so it has no
            // four-pair limit. It runs on the caller's thread and reports no progress.
            if (data.Length % 2 == 0)
            { Array.Resize(ref data, data.Length + 1); data[data.Length - 1] = 0; }
            // The size comes from the padded, odd length. Five bytes give 5/2 + 1 = 3 registers:
            // one for data[0] and two for the pairs.
            ushort x = (ushort)(data.Length/2+1);
            ushort[] write_data = new ushort[x];
            write_data[0] = data[0];
            int n = 1;
            for (int i = 1; i < data.Length; i += 2)//начинаем с единицы, т.к. первый байт - CMD
                write_data[n++] = (ushort)((data[i] << 8) + data[i + 1]);
            modbus.WriteMultipleHolding(9999, (ushort)write_data.Length, write_data);
            if (!modbus.IsTimeout)
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("ok");
                }));
                _connection_error = 0;
            }else{
                main.Invoke(new EventHandler(delegate
                {
                    main.logprint("  [Ошибка] : Нет ответа\r\n", Color.Red);
                }));
                _connection_error++;
            }
        }
        #endregion
        #region Добавления к ДЕМО
        public bool IsFixCurrent = false; //фиксированный ток

        public bool isExternalCorrection1 = false;
        public bool isExternalCorrection2 = false;

        public bool isExternalaDataSet = false;
        public bool isExternalaData2Set = false;
        #endregion

        #region События
        public event Device_DataUpdatedEventHandler DataUpdated;
        public event Device_RegularDataUpdatedEventHandler RegularDataUpdated;        
        #endregion
        #region Публичные переменные состояний устройства
        /// <summary>
        /// Each property below returns a cached field. The values change only when class code
        /// assigns those fields.
        /// </summary>
        public bool PortConnected
        {
            get
            {
                return _port_connected;
            }
        }
        public bool online
        {
            get
            {
                return _online;
            }
        }
        public ushort Status
        {
            get
            {
                return _status;
            }
        }
        public bool ServicePasswordOk
        {
            get{
                return _isServicePasswordOk;
            }
        }
        public bool UserPasswordOk
        {
            get{
                return _isUserPasswordOk;
            }
        }
        public bool isHasRele
        {
            get
            {
                return _isHasRele;
            }
        }
        public bool isHasCurrent1
        {
            get
            {
                return _isHasCurrent1;
            }
        }
        public bool isHasCurrent2
        {
            get
            {
                return _isHasCurrent2;
            }
        }
        #endregion
        /// <summary>
        /// mains is used by the routines for logging through Invoke, and the 165 command reads the
        /// program version from it.
        /// </summary>
        public SELVERIA_Device(SELVERIA.MainForm mains)
        {
            main = mains;
            // Called in the constructor, before any other code can use the instance.
            DeviceDataInit();
        }
    }
}
