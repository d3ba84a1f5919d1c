using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SELVERIA;                         // подключаем константы нашего прибора
using Modbus_module;                   // подключаем протокол Modbus

using System.ComponentModel;           // Для BackGroundWorker
using System.Drawing;
using USBExchange_module;
using HART_protocol;
using System.IO.Ports;

// -----------------------------------------------------
//                    ТЭК РБУ
// -----------------------------------------------------
// Класс поддержки прибора ТЭК РБУ по протоколу Modbus
// -----------------------------------------------------

namespace ElsaZa
{
    public partial class SELVERIA_Device: IDisposable //// IDisposable для очистки своих ресурсов
    {
        // конструктор класса 
        // подготавливаем все необходимое
        public SELVERIA_Device(MainForm mains, __Protocol prtcl)
        {
            main = mains;
            DeviceDataInit();


            _protocol = prtcl;

            switch (prtcl)
            {

            case __Protocol.USB:
                usbExchange = new USBExchange();
                // Big USB frames arrive through this event and are forwarded to
                // RegularDataUpdated.
                usbExchange.DetectBigUSBdataReceive += new USBExchange_BigUSBdataEventHandler(RegularUSBdataReceive);
                break;


            case __Protocol.HART:
                hart = new _HART_class();
                break;


            case __Protocol.MODBUS:
                // The four values are, in order, the periodic, wait, inter-byte and timeout
                // intervals.
                modbus = new Modbus(50, 50, 120, 140); //modbus_module.Modbus(periodic, wait, inter_byte, time_out);
                modbus.debugLog = false;
                break;
            }

            // The period is in milliseconds and is used as the sleep interval of the periodic
            // worker.
            period = 3000;

            periodic_update_bg_worker = new BackgroundWorker();
            periodic_update_bg_worker.WorkerSupportsCancellation = true;
            periodic_update_bg_worker.DoWork += PeriodicUpdateBgWorker_DoWork;
            periodic_update_bg_worker.RunWorkerCompleted += PeriodicUpdateBgWorker_Completed;
        }

        public void Dispose()
        {
            if (disposed)
                //Cокращенная версия IF... THEN - Если disposed
                //=TRUE тогда выходим из Dispose() т.к. он уже был вызван
                return;

                // The flag is set before releasing anything, so a second call returns early even
                // if the release below throws.
                disposed = true;
                ////т.е. после выхода процедуры, в классе
                ////можно проверять флаг disposed
                ////и одновременно сказать "я уже выполнил эту работу"
                ////если кто-то еще попробует вызвать этот же метод.

            Disconnect();
            if (modbus != null)
            {
                modbus.Dispose();
                modbus = null;
            }
            if (this.periodic_update_bg_worker != null)
            {
                // CancelAsync only raises CancellationPending. The periodic loop sees it only
                // after its current sleep, so it can run for up to period ms after Dispose.
                this.periodic_update_bg_worker.CancelAsync();
                // Unhooking the handlers stops a late Completed call from reaching this object
                // after it is disposed.
                this.periodic_update_bg_worker.DoWork -= this.PeriodicUpdateBgWorker_DoWork;
                this.periodic_update_bg_worker.RunWorkerCompleted -= this.PeriodicUpdateBgWorker_Completed;
                this.periodic_update_bg_worker.Dispose();
                this.periodic_update_bg_worker = null;
            }
        }

        // -------------------------------------------
        // функция инициализации структуры данных прибора
        // выставляет адреса переменных в соответствии с описанием
        // -------------------------------------------
        public void DeviceDataInit()
        {
            // Re-initialising drops the service password state, so service access must be granted
            // again.
            _isServicePasswordOk = false;
            // The echogram buffers are emptied and their lengths reset to zero, so old data does
            // not survive a re-init.
            Echogramma.Clear();
            LenEcho = 0;
            MuliSpectrum.Clear();
            LenEchoMulti = 0;


            // описание второй группы 

            DeviceData.DeviceID.slot = 0x0001;
            DeviceData.DeviceID.value = 0;                   // идентификатор прибора (0x0016 = ТЭК_РБУ) 

            DeviceData.HardRev.slot = 0x0002;
            DeviceData.HardRev.value = 0;                    // ревизия оборудования

            DeviceData.SoftVerHi.slot = 0x0003;
            DeviceData.SoftVerHi.value = 0;                  // версия ПО, старший байт

            DeviceData.SoftVerLo.slot = 0x0004;
            DeviceData.SoftVerLo.value = 0;                  // версия ПО, младший байт

            DeviceData.status.slot = 0x0005;
            DeviceData.status.value = 0;                     // статус

            DeviceData.in_service_password.slot = 0x0006;    // сервисный пароль (!!!уменьшено до байта!!!)
            DeviceData.in_service_password.value = 0;

            DeviceData.in_user_password.slot = 0;      // пользовательский пароль
            DeviceData.in_user_password.value = 0;

            DeviceData.work_distance.slot = 0x0007;          // рабочее расстояние до отражающей поверхности X1
            DeviceData.work_distance.value = 0;

            DeviceData.base_height.slot = 0x0008;            // расстояние от нижней части антенны до нулевого уровня Н
            DeviceData.base_height.value = 0;

            DeviceData.antenna_len.slot = 0x0009;            // длина антенны
            DeviceData.antenna_len.value = 0;

            DeviceData.window_type.slot = 0x000A;            // Ширина окна захвата (1 - узкое, 2 - широкое, 3 - авто)
            DeviceData.window_type.value = 0;

            DeviceData.DAC2_4mA.slot = 0x000B;               // ЦАП 4 мА 2-го токового выхода
            DeviceData.DAC2_4mA.value = 0;

            DeviceData.DAC2_20mA.slot = 0x000C;              // ЦАП 20 мА 2-го токового выхода
            DeviceData.DAC2_20mA.value = 0;

            DeviceData.index_alarm1.slot = 0x000D;           // Аварийный сигнал по току 1(0-22мА, 1-NAMUR 3.5-23мА)
            DeviceData.index_alarm1.value = 0;

            DeviceData.index_alarm2.slot = 0x000E;           // Аварийный сигнал по току 2(0-22мА, 1-NAMUR 3.5-23мА)
            DeviceData.index_alarm2.value = 0;

            DeviceData.indexPV.slot = 0x000F;                // номер переменной для PV
            DeviceData.indexPV.value = 0;

            DeviceData.indexSV.slot = 0x0010;                // номер переменной для SV
            DeviceData.indexSV.value = 0;

            DeviceData.DAC1_4mA.slot = 0x0011;               // ЦАП 4 мА 1-го токового выхода
            DeviceData.DAC1_4mA.value = 0;

            DeviceData.DAC1_20mA.slot = 0x0012;              // ЦАП 20 мА 1-го токового выхода
            DeviceData.DAC1_20mA.value = 0;

            DeviceData.hart_preambul.slot = 0x0013;          // bb длина преамбулы в ответных пакетах
            DeviceData.hart_preambul.value = 0;

            DeviceData.output_period.slot = 0x0014;          // периуд обновления информации HART и частотного выхода
            DeviceData.output_period.value = 0;

            DeviceData.rjs0start.slot = 0x0015;              // Старт реле 1
            DeviceData.rjs0start.value = 0;

            DeviceData.rjs0stop.slot = 0x0016;               // стоп реле 1
            DeviceData.rjs0stop.value = 0;

            DeviceData.rjs1start.slot = 0x0017;              // старт реле 2
            DeviceData.rjs1start.value = 0;

            DeviceData.rjs1stop.slot = 0x0018;               // стоп реле 2
            DeviceData.rjs1stop.value = 0;

            DeviceData.rjs2start.slot = 0x0019;              // старт реле 3
            DeviceData.rjs2start.value = 0;

            DeviceData.rjs2stop.slot = 0x001A;               // стоп реле 3
            DeviceData.rjs2stop.value = 0;

            DeviceData.rjs3start.slot = 0x001B;              // старт реле 4
            DeviceData.rjs3start.value = 0;

            DeviceData.rjs3stop.slot = 0x001C;               // стоп реле 4
            DeviceData.rjs3stop.value = 0;

            DeviceData.mode.slot = 0x001E;                   // УПРАВЛЕНИЕ СТАТИЧЕСКИМ ДАВЛЕНИЕМ
            DeviceData.mode.value = 0;

            DeviceData.mag_max_index.slot = 0x001F;
            DeviceData.mag_max_index.value = 0;

            DeviceData.out_filter_num.slot = 0x20;// кол-во значений фильтра огибающей
            DeviceData.out_filter_num.value = 0;

            DeviceData.indx_var_str1.slot = 0x21;
            DeviceData.indx_var_str1.value = 0;

            DeviceData.indx_var_str2.slot = 0x22;
            DeviceData.indx_var_str2.value = 0;

            DeviceData.indx_ed_izm_var_str1.slot = 0x23;
            DeviceData.indx_ed_izm_var_str1.value = 0;

            DeviceData.indx_ed_izm_var_str2.slot = 0x24;
            DeviceData.indx_ed_izm_var_str2.value = 0;

            DeviceData.marking.slot = 0x25;                  // маркирующий 
            DeviceData.marking.value = 0;

            DeviceData.display_current.slot = 0x26;          // текущий экран индикатора для настройки индикатора, не для обычного использвания!!!
            DeviceData.display_current.value = 0;

            DeviceData.blank.slot = 0x27;                    // макс нач ток
            DeviceData.blank.value = 0;

            DeviceData.isFixCurrentMode.slot = 0x28;         // во 2-ом токовом выходе: режим фикс.тока
            DeviceData.isFixCurrentMode.value = 0;


            DeviceData.Hours.slot = 0x29;                    // часы
            DeviceData.Hours.value = 0;

            DeviceData.Minutes.slot = 0x2A;                  // минуты
            DeviceData.Minutes.value = 0;

            DeviceData.Seconds.slot = 0x2B;                  // секунды
            DeviceData.Seconds.value = 0;

            DeviceData.Date.slot = 0x2C;                     // дата
            DeviceData.Date.value = 0;

            DeviceData.Month.slot = 0x2D;                    // месяц
            DeviceData.Month.value = 0;

            DeviceData.Year.slot = 0x2E;                     // год
            DeviceData.Year.value = 0;

            DeviceData.switches.slot = 0x2F;                 // флаги (битовые переключатели)
            DeviceData.switches.value = 0;

            DeviceData.f_track_win.slot = 0x30;                 // флаги (битовые переключатели)
            DeviceData.f_track_win.value = 0;

            DeviceData.f_track_tim.slot = 0x31;                 // флаги (битовые переключатели)
            DeviceData.f_track_tim.value = 0;

            DeviceData.PVunitcode.slot = 0x32;                // индекс единицы измерения для PV
            DeviceData.PVunitcode.value = 0;

            DeviceData.SVunitcode.slot = 0x33;                // индекс единицы измерения для SV
            DeviceData.SVunitcode.value = 0;

            DeviceData.min_period.slot = 0x34;               // мин период из-за длинноты антенны
            // min_period starts at 800 rather than 0, so there is a usable default before the
            // device is read.
            DeviceData.min_period.value = 800;

            DeviceData.modeling_mode_PV.slot = 0x35;         //  доп переменная
            DeviceData.modeling_mode_PV.value = 0;

            DeviceData.modeling_mode_SV.slot = 0x36;         //  доп переменная
            DeviceData.modeling_mode_SV.value = 0;

            DeviceData.ff_start_mag_index.slot = 0x37;       // быстрая фильтрация - отм начала зоны поиска
            DeviceData.ff_start_mag_index.value = 0;

            DeviceData.ff_len_mag_index.slot = 0x38;         // быстрая фильтрация - длина зоны поиска
            DeviceData.ff_len_mag_index.value = 0;

            DeviceData.ff_timer.slot = 0x39;                 // быстрая фильтрация - время работы в сек
            DeviceData.ff_timer.value = 0;

            DeviceData.display_rotate.slot = 0x3A;           // поворот дисплея
            DeviceData.display_rotate.value = 0;

            DeviceData.rele_state.slot = 0x3B;               // состояние реле
            DeviceData.rele_state.value = 0;

            DeviceData.hysteresis.slot = 0x3F;               // гистерезис для тока и выходов 0.01%
            // The hysteresis is kept in units of 0.01%, so the default of 10 means 0.1%.
            DeviceData.hysteresis.value = 10;                // по умолчанию

            DeviceData.flags.slot = 0x65;
            DeviceData.flags.value = 0;

            DeviceData.SerialNumber.slot = 0x66;             // заводской номер
            DeviceData.SerialNumber.value = 0;

            DeviceData.distance.slot = 0x67;                 // значение расстояния
            DeviceData.distance.value = 0;

            DeviceData.level.slot = 0x68;                    // значение уровня (на 1-м выходе)
            DeviceData.level.value = 0;

            DeviceData.temperature.slot = 0x69;              // значение температуры
            DeviceData.temperature.value = 0;

            DeviceData.taring.slot = 0x6A;                   // вычисляемое значение Н (тарировки)
            DeviceData.taring.value = 0;

            DeviceData.amplitude.slot = 0x6B;                // аплитуда полезного сигнала
            DeviceData.amplitude.value = 0;

            DeviceData.loop2_current.slot = 0x6C;            // значение тока токового выхода №2
            DeviceData.loop2_current.value = 0;

            DeviceData.loop2_percent.slot = 0x6D;            // вычисленное значаение в % для токового выхода №2
            DeviceData.loop2_percent.value = 0;

            DeviceData.antenna_elen.slot = 0x6E;             // эффективная длина антенны
            DeviceData.antenna_elen.value = 0;

            DeviceData.antenna_e.slot = 0x6F;                // эквивалентная диэлектрическая проницаемость
            DeviceData.antenna_e.value = 0;

            DeviceData.KfAK.slot = 0x70;                     // Кф АК
            DeviceData.KfAK.value = 0;

            DeviceData.KfMK.slot = 0x71;                     // Кф МК
            DeviceData.KfMK.value = 0;

            DeviceData.KfMK2.slot = 0x72;                    // Кф МК2
            DeviceData.KfMK2.value = 0;

            DeviceData.PVdumping.slot = 0x73;                // демпфирование (Тф)
            DeviceData.PVdumping.value = 0;

            DeviceData.SVdumping.slot = 0x74;                // демпфирование (Тф) 2-го токового выхода
            DeviceData.SVdumping.value = 0;

            DeviceData.PVmin.slot = 0x75;                    // измеряемый параметр - минимум диапазона
            DeviceData.PVmin.value = 0;

            DeviceData.PVmax.slot = 0x76;                    // измеряемый параметр - максимум диапазона
            DeviceData.PVmax.value = 0;

            DeviceData.SVmin.slot = 0x77;                    // измеряемый параметр - минимум диапазона для 2-го токового выхода
            DeviceData.SVmin.value = 0;

            DeviceData.SVmax.slot = 0x78;                    // измеряемый параметр - максимум диапазона для 2-го токового выхода
            DeviceData.SVmax.value = 0;

            DeviceData.threshold_1.slot = 0x79;              // // Порог обнаружения отражательной способности цели, дБ
            DeviceData.threshold_1.value = 0;

            DeviceData.threshold_2.slot = 0x7A;              // // порог среднего размаха шума
            DeviceData.threshold_2.value = 0;

            DeviceData.lpf_border.slot = 0x7B;               // // граничная частота фильтра
            DeviceData.lpf_border.value = 0;

            DeviceData.porogVimpuls.slot = 0x7C;             // ПОРОГ ИМПУЛЬСНЫЙ
            DeviceData.porogVimpuls.value = 0;

            DeviceData.fix_current_2.slot = 0x7D;            // значение 2-го фиксированного тока
            DeviceData.fix_current_2.value = 0;

            DeviceData.freq_resolution.slot = 0xB4;          // частотное разрешение, мм/отсчет
            DeviceData.freq_resolution.value = 0;

            DeviceData.mm_per_freq.slot = 0xB5;              // расстояние в мм на одной частоте спектра
            DeviceData.mm_per_freq.value = 0;

            DeviceData.sample_rate.slot = 0xB6;              // частота дискретизации
            DeviceData.sample_rate.value = 0;

            DeviceData.mag_max_freq.slot = 0xB7;             // частота максимума спектра
            DeviceData.mag_max_freq.value = 0;

            DeviceData.v5v5.slot = 0xB8;                     // напряжение в сети после фильтра 
            DeviceData.v5v5.value = 0;

            DeviceData.vbat.slot = 0xB9;                     // напряжение батареи               
            DeviceData.vbat.value = 0;

            DeviceData.temp_val.slot = 0xBA;                 // внутренняя температура
            DeviceData.temp_val.value = 0;

            DeviceData.value1.slot = 0xF6;                   // модулирующая величина 1
            DeviceData.value1.value = 0;

            DeviceData.value2.slot = 0xF7;                   // модулирующая величина 2
            DeviceData.value2.value = 0;

            DeviceData.loop1_current.slot = 0xF5;            // значение тока токового выхода №1
            DeviceData.loop1_current.value = 0;

            DeviceData.loop1_percent.slot = 0xF4;            // вычисленное значаение в % для токового выхода №1
            DeviceData.loop1_percent.value = 0;

            DeviceData.ampl_zone1.slot = 0x3C;
            DeviceData.ampl_zone1.value = 0;

            DeviceData.ampl_zone2.slot = 0x3D;
            DeviceData.ampl_zone2.value = 0;

            DeviceData.ampl_K.slot = 0x3E;
            DeviceData.ampl_K.value = 0;

            DeviceData.SNR.slot = 0x87;
            DeviceData.SNR.value = 0;

            DeviceData.SNR2.slot = 0x88;
            DeviceData.SNR2.value = 0;

            DeviceData.Variance.slot = 0x89;
            DeviceData.Variance.value = 0;

            DeviceData.RMSD.slot = 0x8A;
            DeviceData.RMSD.value = 0;

            DeviceData.kpofa.slot = 0x82;
            DeviceData.kpofa.value = 0;

            DeviceData.max_mag.slot = 0x8B;
            DeviceData.max_mag.value = 0;

            // threshold

            int ThresoldNum = ThresholdCurve.Count(); // кол-во точек поргового сигнала
            // Spreads the curve points evenly over 0..24000. With 8 points the step is 3000, so
            // the start points are 0, 3000, …, 21000. With no points the loop below never runs, so
            // the step is never used.
            float step = 24000f / ThresoldNum;
            for (int i = 0; i < ThresoldNum; i++)
            {
                // Thresholds rise by 10000 per point from 100000. The fourth point (i = 3) gets
                // 130000.
                ThresholdCurve[i].threshold = 100000 + i * 10000;
                ThresholdCurve[i].start_point = i * step;
            }

            // массив тарировки
            TaringData = new sTaringTable[TARING_TABLE_SIZE];
            for (int i = 0; i < TARING_TABLE_SIZE; i++)
            {
                TaringData[i].in_val = 0;
                TaringData[i].out_val = 0;
            }

            PiecewiseData = new sTaringTable[PIECEWISE_TABLE_SIZE];
            for (int i = 0; i < PIECEWISE_TABLE_SIZE; i++)
            {
                PiecewiseData[i].in_val = 0;
                PiecewiseData[i].out_val = 0;
            }



        }
        // -------------------------------------------
        // функция, вызываемая при неответе 
        // -------------------------------------------
        public void check_connection()
        {
            // The check is strictly greater than 5, so the sixth unanswered request is the one
            // that closes the port.
            if (_connection_error > CONNECTION_ERROR_COUNT)  // неответ 5 раз - отключаемся
            {
                // Disconnect already clears both flags. They are cleared again here so the state
                // stays consistent even if Disconnect changes.
                Disconnect();
                _online = false;
                _port_connected = false;
            }
        }
        //-----------------------------------------------------------------------
        // функция открытия порта
        // вх: port - порт, baudrate - скорость (сообщение 'e' если ошибка)
        //-----------------------------------------------------------------------
        public int Connect(string port, int baudrate, byte adress, Parity port_parity, StopBits port_stop_bits)
        {
            int ret = 0;

            _port = port;
            _baudrate = baudrate;
            _adress = adress;
            _parity = port_parity;
            _stopbits = port_stop_bits;


            // Only the transport selected in the constructor exists. For the other protocols the
            // matching field stays null.
            try
            {
                switch (_protocol)
                {
                case __Protocol.USB:
                    // An already open port is left as is. The new settings are stored above but
                    // take effect only after Disconnect and a new Connect.
                    if (!usbExchange.IsOpen)
                    {
                        usbExchange.OpenPort(_port, _baudrate);
                        _port_connected = usbExchange.IsOpen;
                    }
                    break;

                case __Protocol.HART:
                    if (!hart.IsOpen)
                    {
                        // RTS is enabled before opening the port, so the setting is in place for
                        // the first transfer.
                        hart.RTS_ena = true;
                        // HART always runs at 1200 baud, whatever baudrate was passed to Connect.
                        hart.BaudeRate = 1200;
                        hart.OpenPort(_port);
                        _port_connected = hart.IsOpen;
                    }
                    break;

                case __Protocol.MODBUS:
                    if (!modbus.IsOpen)
                    {
                        // Port settings must be set before OpenPort, so the port opens with them.
                        modbus.PortSettings.BaudRate = _baudrate;  // Здесь указываются и меняются, (без этого не работало, 05.06.15)
                        modbus.PortSettings.Parity = _parity;
                        modbus.PortSettings.StopBit = _stopbits;
                        modbus.PortSettings.CountResend = 5;

                        // With 5 resends and a 2000 ms timeout, one unanswered request can take
                        // about 10 s or more.
                        modbus.PortSettings.Timeout = 2000;
                        modbus.Address = _adress;
                        modbus.OpenPort(_port);
                        _port_connected = modbus.IsOpen;

                    }
                    break;
                }
            }
            catch
            {
                // Any failure while opening returns -1 and marks the port as not connected. The
                // exception itself is discarded.
                ret = -1;
                _port_connected = false;
            }

            return ret;
        }

        // ------------------------------------------------------------------
        // функция закрывает порт и сбрасывает признак наличия соединения        
        // ------------------------------------------------------------------
        public int Disconnect()
        {
            if (usbExchange != null)
                usbExchange.ClosePort();
            if (hart != null)
                hart.ClosePort();
            if (modbus != null)
                modbus.ClosePort();
            _port_connected = false;
            _online = false;
            return 0;
        }

        // -----------------------------------
        // общая функция для обработки запросов
        // -----------------------------------
        private void RegularUSBdataReceive(object sender, USBExchange_BigUSBdataEventArgs e)
        {
            // The raw input buffer and its length are passed on as received. Parsing is left to
            // the subscribers.
            Device_RegularDataUpdatedEventArgs args = new Device_RegularDataUpdatedEventArgs(e.InBuf, e.length);
            // invoke it
            this.onRegularDataUpdated(args);

        }
        //-----------------------------------
        // Анализ сообщений
        //-----------------------------------
        private void AnalizeMessage(byte[] data, int len)
        {
        }

        //-----------------------------------
        // Анализ пакетов
        //-----------------------------------
        private void AnalizeCommand(byte[] data, int len)
        {
            // код, который вычисляется в модуле - является старшим нибблом
            byte code = data[5];

            switch (code)
            {
            case 0x01: // 6 вход - ответ на ЧИТАТЬ  ИНФОРМАЦИЮ об устройстве
                break;

            case 0x02: // 7 вход - ответ на ЧИТАТЬ ИЗМЕРЕННЫЕ ЗНАЧЕНИЯ 
                break;

            case 0x03: // 8 вход - ответ на ЗАПИСАТЬ ОСНОВНЫЕ НАСТРОЙКИ   
                break;

            case 0x04: // 9 вход - ответ на ДОПОЛНИТЕЛЬНЫЕ НАСТРОЙКИ  
                break;

            case 0x05: // 10 вход - ответ на ЗАПИСАТЬ ТАБЛИЦУ ТАРИРОВКИ  
                break;

            case 0x06: // 11 вход - ответ на ЗАПИСАТЬ сервисные регистры
                break;

            case 0x96: // END - ответ на ЧИТАТЬ СЕРВИСНЫЕ РЕГИСТРЫ
                break;

            case 0x99: // END - ответ на ЧИТАТЬ ТАБЛИЦУ ТАРИРОВКИ
                break;
            }
        }

        
        //-------------------------------------------------------
        // Функция для вывода информации о ходе работы в лог-поле
        // !! Функция для вывода в лог-поле без добавления бин-текста !!
        //-------------------------------------------------------
       private void SendLog(string str)
        {
            try
            {   // делегат, вспомогательный метод для анонимного метода
                // Invoke blocks the calling worker thread until the GUI thread has printed the
                // line. If the form is gone, the exception is dropped and the message is lost.
                main.Invoke((EventHandler)(delegate
                    {
                    // теперь вызываем метод в gui-потоке
                        main.logprint(str);
                    }));
            }
            catch
            {

            }
        }
        //-------------------------------------------------------
        // Функция для вывода информации о ходе работы в лог-поле
        // !! Функция для вывода в лог-поле без добавления бин-текста !!
        // с возможностью выбора цвета
        //-------------------------------------------------------
        private void SendLog(string str, Color clr)
        {
            try
            {   // делегат, вспомогательный метод для анонимного метода
                // Same as the plain overload. The colour is only passed through to logprint.
                main.Invoke((EventHandler)(delegate
                    {
                    // теперь вызываем метод в gui-потоке
                        main.logprint(str,clr);
                    }));
            }
            catch
            {

            }
        }

        // -------------------------------------------
        // Функция возвращает установлен ли бит
        // -------------------------------------------
        public bool getSwitch(byte num_switch)
        {
            // Only bits 0..15 can ever be set here, because setSwitch keeps switches in 16 bits.
            return (DeviceData.switches.value & (1 << num_switch)) != 0;
        }

        // -------------------------------------------
        // Функция устанавливает флаг 
        // -------------------------------------------
        public void setSwitch(byte num_switch)
        {
            // switches is 16 bits wide, so any bit from 16 up is dropped by the cast and never
            // gets set.
            DeviceData.switches.value = (UInt16)(DeviceData.switches.value | (1 << num_switch));
        }

        // -------------------------------------------
        // Функция сбрасывает флаг 
        // -------------------------------------------
        public void resetSwitch(byte num_switch)
        {
            // The complement sets every other bit, so the mask clears only the requested bit and
            // keeps the rest.
            DeviceData.switches.value &= (UInt16)(~(1 << num_switch));
        }
        // -------------------------------------------
        // Функция возвращает установлен ли бит
        // -------------------------------------------
        public bool getFlag(byte num_flag)
        {
            return (DeviceData.flags.value & (1 << num_flag)) != 0;
        }

        // -------------------------------------------
        // Функция устанавливает флаг 
        // -------------------------------------------
        public void setFlag(byte position)
        {
            // The shift is done on a 32-bit int, so C# takes the count modulo 32. Position 32 sets
            // bit 0 again, and position 31 goes through a negative int before the cast to UInt32.
            DeviceData.flags.value = DeviceData.flags.value | (UInt32)(1 << position);
        }

        // -------------------------------------------
        // Функция сбрасывает флаг 
        // -------------------------------------------
        public void resetFlag(byte num_switch)
        {
            // Clearing uses the same modulo-32 shift as setFlag, so positions 32 and above wrap
            // the same way.
            DeviceData.flags.value &= (UInt32)(~(1 << num_switch));
        }

        
        // функция формирующая команду(пакет) для обмена и запускающую сам процесс обмена
        public void ProcessCommand(byte cmd, byte[] data, UInt16 data_len)
        {
            switch (_protocol)
            {
            case __Protocol.USB:
                break;

            case __Protocol.HART:

                break;

            case __Protocol.MODBUS:
               
                break;
            }
        }
        //========================================
        
        // -------------------------------------------
        // Функции для работы с переменными прибора
        // -------------------------------------------
        // интерфейс основного класса для доступа к переменным прибора

        // -------------------------------------------
        // Функция возвращает значение поля по имени
        // -------------------------------------------        
        public object GetParamByName(string name)
        {
            try
            {
                // An unknown field name makes GetField return null, and the catch turns that into
                // a null result.
                object o = this.DeviceData.GetType().GetField(name).GetValue(this.DeviceData); // var name - variable    Для DeviceData, name = в имени переменной
                FieldInfo valueInfo = o.GetType().GetField("value");                            // для __INPUT_UINT_BUFERR, __INPUT_UINT16, __INPUT_FLOAT,
                // A field without a "value" member gives null here rather than throwing.
                return valueInfo?.GetValue(o);
            }
            catch
            { return null; }
        }
        // -------------------------------------------
        // Функция возвращает значение поля по слоту
        // -------------------------------------------
        public object GetParamBySlot(byte N)
        {
            object obj = null;
            FieldInfo[] fi = this.DeviceData.GetType().GetFields();
            for (int i = 0; i < fi.Length; i++)
            {
                object o = this.DeviceData.GetType().GetField(fi[i].Name).GetValue(this.DeviceData);
                FieldInfo slotInfo = o.GetType().GetField("slot");
                // Every public field of DeviceData must carry a "slot" field stored as a byte. A
                // field without one gives null, and a slot of another type fails the unboxing
                // cast. Either case throws out of this method.
                byte slot = (byte)slotInfo?.GetValue(o);
                // The first field found with the slot wins. in_user_password has slot 0, so a
                // lookup of 0 can return it.
                if (slot == N)
                {
                    FieldInfo valueInfo = o.GetType().GetField("value");
                    obj = valueInfo?.GetValue(o);
                    break;
                }
            }
            return obj;
        }
        public Type GetTypeBySlot(byte N)
        {
            Type t = null;
            Type tt = this.DeviceData.GetType();
            FieldInfo[] fi = tt.GetFields();
            for (int i = 0; i < fi.Length; i++)
            {
                object o = tt.GetField(fi[i].Name).GetValue(this.DeviceData);
                FieldInfo slotInfo = o.GetType().GetField("slot");
                // Same rule as GetParamBySlot: every field needs a byte "slot", and the first
                // match decides the type returned.
                byte slot = (byte)slotInfo?.GetValue(o);
                if (slot == N)
                {
                    t = o.GetType();
                    break;
                }
            }
            return t;
        }

        // -----------------------
        // EVENTS
        // -----------------------
        //  - - - - - - - - - - - - - - - - - - - 
        protected virtual void onDataUpdated(Device_DataUpdatedEventArgs e)
            // Invoke handlers of the events
        {
            if (this.DataUpdated != null)  // If there are invocation targets
            {
                this.DataUpdated(this, e); // Invoke the event
            }
        }
        // - - - - - - - - - - - - - - - - - - 
        protected virtual void onRegularDataUpdated(Device_RegularDataUpdatedEventArgs e)
            // Invoke handlers of the events
        {
            if (this.RegularDataUpdated != null)  // If there are invocation targets
            {
                this.RegularDataUpdated(this, e); // Invoke the event
            }
        }


        //---------------------------------------------------------
        //                    Фоновый режим
        //---------------------------------------------------------

        //-----------------------------------------------------------------
        // BGWorker, запускающий функцию, обновляющую значения переменных прибора, режим периодич.опроса переменных
        // ВЫЗЫВАЕТСЯ после основного метода, запущенного Асинхронно
        //-----------------------------------------------------------------
        private void PeriodicUpdateBgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (!this.periodic_update_bg_worker.CancellationPending)
            {
                // The loop sleeps a full period (3000 ms by default) between cancellation checks.
                Thread.Sleep(period);
            }
        }


        private void PeriodicUpdateBgWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        //-------------------------------------------------------
        // BGWorker, запускающий основную функцию (любую)
        //-------------------------------------------------------
        private void DeviceBGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        // -------------------------------------
        //  4. Производим отчистку внутренних ресурсов при завершении фонового треда
        // -------------------------------------        
        private void DeviceBGWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker has already finished by the time this runs. The call only sets the
            // cancellation flag.
            device_background_worker.CancelAsync(); // 4.1 Производим очистку 

            // DataUpdated is raised for the data type of this job even when the job failed or had
            // no DoWork handler.
            Device_DataUpdatedEventArgs args = new Device_DataUpdatedEventArgs(this._work_data_type); // 4.2 обработчик событий      
            this.onDataUpdated(args);


            // The progress UI is reset only when a main form was given. The controls are touched
            // directly, so the worker must have been started from the GUI thread.
            if (main != null)
            {
                main.MainProgressBar.Value = 0;              // 4.3.1 Регуляция ProgressBar'a
                main.MainProgressBar.Visible = false;
                main.StatusLabel2.Text = "";
                main.tssBtnStopBackgraund.Visible = false; // 4.3.2 Иллюминация кнопок
            }

        }


        // -------------------------------------
        //  3. Регуляция ProgressBar'a
        // -------------------------------------
        private void DeviceBGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                // UserState must be a string when present. Any other type makes this cast throw.
                main.StatusLabel2.Text = (String)e.UserState;
            }


            try
            {

                // ProgressBar.Value throws for a value outside Minimum..Maximum. The catch drops
                // such reports, so the bar simply does not move.
                main.MainProgressBar.Value = e.ProgressPercentage;
            }
            catch
            {

            }
        }


        // -------------------------------------
        //  2. Настройка Background Worker
        // -------------------------------------
        private void InitBackgroundWorker(_DATA_TYPE dt, string infstr)                 // _DATA_TYPE.DeviceInfo, _DATA_TYPE.DeviceVals, _DATA_TYPE.ExtSettings, _DATA_TYPE.Settings, _DATA_TYPE.Service, _DATA_TYPE.SearchDevice
        {                                      // 2.1 Вычисляем тип данных для работы BGWorker'a
            // The data type is stored so that Completed can report which job has ended.
            this._work_data_type = dt;

            main.StatusLabel2.Text = infstr;             // 2.2.1 Включаем ProgressBar
            main.MainProgressBar.Visible = true;
            main.tssBtnStopBackgraund.Visible = true;  // 2.2.2 Кнопка - активная


            // Each job gets a new worker and the field is overwritten. A second start while a job
            // is running loses the reference to the first worker, whose Completed handler still
            // fires.
            device_background_worker = new BackgroundWorker();   // 2.3 Делаем новый BG - тред
            device_background_worker.WorkerSupportsCancellation = true;  // Класс может отменить обработку BG - потоком
            device_background_worker.WorkerReportsProgress = true;       // Поддерживает отчет о состоянии

            // 2.4 Подключаем события фонового треда
            device_background_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DeviceBGWorker_Completed);
            // DoWork is attached by the caller after this setup, so the one worker can run any of
            // the jobs.
            device_background_worker.ProgressChanged += new ProgressChangedEventHandler(DeviceBGWorker_ProgressChanged);
        }

        //-----------------------------------
        // 1.2.2.1 Полный скан устройства
        //-----------------------------------
        // ДЛЯ USB
        public void SearchDevice()
        {
            // 1.0 Запуск основных операций консэтапа
            InitBackgroundWorker(_DATA_TYPE.SearchDevice, "Поиск устройства:");
            device_background_worker.DoWork += new DoWorkEventHandler(ScanDevice);
            device_background_worker.RunWorkerAsync();
        }

        //-----------------------------------
        // 1.2.2.2 Чтение данных об устройстве (СТР.11 Табл.4 164)
        //-----------------------------------
        // ДЛЯ USB
        public void ReadDeviceInfo()
        {
            // 1.0 Настройка Background Worker
            InitBackgroundWorker(_DATA_TYPE.DeviceInfo, "Читаем информрацию об устройстве:");
            // Each protocol gets its own reader. A protocol without a case gets no DoWork, and the
            // worker just completes at once.
            switch (this._protocol)
            {
            case __Protocol.USB:
                device_background_worker.DoWork += new DoWorkEventHandler(USB_ReadDeviceInfo165_function);
                break;

            case __Protocol.HART:
                device_background_worker.DoWork += new DoWorkEventHandler(HART_ReadDeviceInfo165_function);
                break;

            case __Protocol.MODBUS:
                device_background_worker.DoWork += new DoWorkEventHandler(MODBUS_ReadDeviceInfo165_function);
                break;
            }
            device_background_worker.RunWorkerAsync();
        }

        //-----------------------------------
        // 1.2.2.3 Чтение сервисной информации (СТР.13 Табл.8 159)
        //-----------------------------------
        // ДЛЯ USB
        public void ReadServiceInfo()
        {
            // 1.0 Запуск основных операций консэтапа
            InitBackgroundWorker(_DATA_TYPE.Service, "Читаем сервисную информацию:");
            switch (this._protocol)
            {
            case __Protocol.USB:
                device_background_worker.DoWork += new DoWorkEventHandler(USB_ReadServiceInfo_function);
                break;

            case __Protocol.HART:
            case __Protocol.MODBUS:
                // HART and Modbus share one reader. The protocol difference is handled inside that
                // function.
                device_background_worker.DoWork += new DoWorkEventHandler(ReadServiceInfo_function);
                break;
            }
            device_background_worker.RunWorkerAsync();
        }



        //----------------------------------------------
        // 1.2.3.1 Чтение измеренных значений (c 14.11.2018)
        //----------------------------------------------
        // Для USB
        public void ReadDeviceVals()
        {
            // 1.0 Запуск основных операций консэтапа
            InitBackgroundWorker(_DATA_TYPE.DeviceVals, "Читаем измеренные значения:");
            switch (this._protocol)
            {
            case __Protocol.USB:
                device_background_worker.DoWork += new DoWorkEventHandler(USB_ReadDeviceVals_function);
                break;

            case __Protocol.HART:
            case __Protocol.MODBUS:
                device_background_worker.DoWork += new DoWorkEventHandler(ReadDeviceVals_function);
                break;
            }
            device_background_worker.RunWorkerAsync();
        }


        //----------------------------------------------
        // 1.2.4.1  Получить настройки прибора (c 14.11.2018)
        //----------------------------------------------
        // Для USB
        public void ReadSettigs()
        {
            // 1.0 Запуск основных операций консэтапа
            InitBackgroundWorker(_DATA_TYPE.Settings, "Читаем основные настройки:");
            switch (this._protocol)
            {
            case __Protocol.USB:
                device_background_worker.DoWork += new DoWorkEventHandler(USB_ReadSettings_function);
                break;

            case __Protocol.HART:
            case __Protocol.MODBUS:
                device_background_worker.DoWork += new DoWorkEventHandler(ReadSettings_function);
                break;
            }
            device_background_worker.RunWorkerAsync();
        }

        // 1.2.4.X  Синхронизация часов прибора (UTC+0) 
        // Для USB
        // на будущее
        public void SetDateTime(DateTime dt)
        {
            List<byte> vals_arr = new List<byte>();
            // The frame starts with two fixed 0x1C bytes, followed by day, month, two-digit year,
            // hour, minute and second.
            vals_arr.Add(0x1C);
            vals_arr.Add(0x1C);
            vals_arr.Add((byte)dt.Day);
            vals_arr.Add((byte)dt.Month);
            // Only the last two digits of the year are sent, so 2024 is sent as 24.
            vals_arr.Add((byte)(dt.Year % 100));
            vals_arr.Add((byte)dt.Hour);
            vals_arr.Add((byte)dt.Minute);
            vals_arr.Add((byte)dt.Second);

            // 1.0 Запуск основных операций консэтапа
            InitBackgroundWorker(_DATA_TYPE.Settings, "Устанавливаем время прибора:");

            switch (this._protocol)
            {
            case __Protocol.USB:
                device_background_worker.DoWork += new DoWorkEventHandler(USB_SetDateTime_function);
                break;

            case __Protocol.HART:
                device_background_worker.DoWork += new DoWorkEventHandler(HART_SetDateTime_function);
                break;

            case __Protocol.MODBUS:
                // Modbus attaches no handler. The worker completes at once and Completed still
                // raises DataUpdated.
                break;
            }
            // The prepared bytes reach the handler through DoWorkEventArgs.Argument.
            device_background_worker.RunWorkerAsync(vals_arr.ToArray());
        }

        //----------------------------------------------
        // 1.2.4.X Получить время устройства
        //----------------------------------------------
        // Для USB
        // на будущее
        public void GetDateTime()
        {
            // 1.0 Запуск основных операций консэтапа
            InitBackgroundWorker(_DATA_TYPE.Settings, "Считываем время прибора:");
            switch (this._protocol)
            {
            case __Protocol.USB:
                // USB and Modbus attach no reader here. The job completes immediately with no data
                // read.
                break;

            case __Protocol.HART:
                device_background_worker.DoWork += new DoWorkEventHandler(HART_GetDateTime_function);
                break;

            case __Protocol.MODBUS:
                break;
            }
            device_background_worker.RunWorkerAsync();
        }


        //----------------------------------------------
        // 1.2.5.1  Получить расширенные настройки прибора (c 16.11.2018)
        //----------------------------------------------
        // Для USB
        // Для MODBUS
        public void ReadExtSettigs()
        {
            // 1.0 Запуск основных операций консэтапа
            InitBackgroundWorker(_DATA_TYPE.ExtSettings, "Читаем расширенные настройки:");
            switch (this._protocol)
            {
            case __Protocol.USB:
                device_background_worker.DoWork += new DoWorkEventHandler(USB_ReadExtSettings_function);
                break;

            case __Protocol.HART:
            case __Protocol.MODBUS:
                device_background_worker.DoWork += new DoWorkEventHandler(ReadExtSettings_function);
                break;
            }

            device_background_worker.RunWorkerAsync();
        }

        //----------------------------------------------
        // 1.2.6.2 Записать необходимые данные в устройство (c 16.11.2018)
        //----------------------------------------------
        // Для USB
        // Для MODBUS
        public void WriteSettings()
        {
            // Запуск основных операций консэтапа
            InitBackgroundWorker(_DATA_TYPE.Settings, "Записываем основные настройки:");
            switch (this._protocol)
            {
            case __Protocol.USB:
                device_background_worker.DoWork += new DoWorkEventHandler(USB_WriteSettings_function);
                break;

            case __Protocol.HART:
            case __Protocol.MODBUS:
                device_background_worker.DoWork += new DoWorkEventHandler(WriteSettings_function);
                break;
            }
            device_background_worker.RunWorkerAsync();
        }

        //----------------------------------------------
        // 1.2.6.3 Записать расширенные настройки в устройство (c 16.11.2018)
        //----------------------------------------------
        // Для USB
        // Для MODBUS
        public void WriteExtSettings()
        {
            // 1.0 Запуск основных операций консэтапа
            InitBackgroundWorker(_DATA_TYPE.ExtSettings, "Записываем расширенные настройки:");
            switch (this._protocol)
            {
            case __Protocol.USB:
                device_background_worker.DoWork += new DoWorkEventHandler(USB_WriteExtSettings_function);
                break;

            case __Protocol.HART:
            case __Protocol.MODBUS:
                device_background_worker.DoWork += new DoWorkEventHandler(WriteExtSettings_function);
                break;
            }
            device_background_worker.RunWorkerAsync();
        }

        //----------------------------------------------
        // 1.2.6.4 Записать телицу КЛА (c 16.11.2018)
        //----------------------------------------------
        // Для USB
        // Для MODBUS
        public void WritePiecewiseTable()
        {
            // 1.0 Запуск основных операций консэтапа
            InitBackgroundWorker(_DATA_TYPE.Piecewise, "Записываем таблицу КЛА:");
            switch (this._protocol)
            {
            case __Protocol.USB:
                device_background_worker.DoWork += new DoWorkEventHandler(USB_WritePiecewiseTable_function);
                break;

            case __Protocol.HART:
            case __Protocol.MODBUS:
                // HART and Modbus attach no writer. The job completes immediately and still
                // reports completion.
                break;
            }
            device_background_worker.RunWorkerAsync();
        }

        //----------------------------------------------
        // 1.2.6.5 Записать телицу тарировки (c 16.11.2018)
        //----------------------------------------------
        // Для USB
        // Для MODBUS
        public void WriteTaringTable()
        {
            // 1.0 Запуск основных операций консэтапа
            InitBackgroundWorker(_DATA_TYPE.TaringTable, "Записываем таблицу тарирования:");
            switch (this._protocol)
            {
            case __Protocol.USB:
                device_background_worker.DoWork += new DoWorkEventHandler(USB_WriteTaringTable_function);
                break;

            case __Protocol.HART:
                device_background_worker.DoWork += new DoWorkEventHandler(HART_WriteTaringTable_function);
                break;

            case __Protocol.MODBUS:
                // Modbus attaches no writer, so for it this call only shows and then hides the
                // progress UI.
                break;
            }

            device_background_worker.RunWorkerAsync();
        }


        //----------------------------------------------
        // 1.2.8.1  Получить настройки индикатора (16.11.2018)
        //----------------------------------------------
        // Для USB
        // Для MODBUS
        public void ReadIndicatorSettings()
        {
            // 1.0 Запуск основных операций консэтапа
            InitBackgroundWorker(_DATA_TYPE.IndicatorSettings, "Читаем настройки индикатора:");
            switch (this._protocol)
            {
            case __Protocol.USB:
                device_background_worker.DoWork += new DoWorkEventHandler(USB_ReadIndicatorSettings_function);
                break;

            case __Protocol.HART:
            case __Protocol.MODBUS:
                device_background_worker.DoWork += new DoWorkEventHandler(ReadIndicatorSettings_function);
                break;
            }
            device_background_worker.RunWorkerAsync();
        }

        //----------------------------------------------
        // 1.2.8.3 Записать необходимые данные в устройство (16.11.2018)
        //----------------------------------------------
        // Для USB
        // Для MODBUS
        public void WriteIndicatorSettings()
        {
            // Запуск основных операций консэтапа

            InitBackgroundWorker(_DATA_TYPE.IndicatorSettings, "Записываем настройки индикатора:");
            switch (this._protocol)
            {
            case __Protocol.USB:
                device_background_worker.DoWork += new DoWorkEventHandler(USB_WriteIndicatorSettings_function);
                break;

            case __Protocol.HART:
            case __Protocol.MODBUS:
                device_background_worker.DoWork += new DoWorkEventHandler(WriteIndicatorSettings_function);
                break;
            }
            device_background_worker.RunWorkerAsync();

        }
    }
}
