/*
 * Decodes device replies into device state and starts device operations, each over the active USB,
 * HART or MODBUS protocol. Every parser first packs Status1 and Status2 into _status. It then
 * walks InData with a running offset and stores values in DeviceData, DeviceValues, the sample
 * lists or the taring tables. If parsing fails, the parser marshals an error line onto the main
 * form's log through main.Invoke. The public Read/Write/Run methods call InitBackgroundWorker,
 * attach one protocol-specific DoWork handler and then call RunWorkerAsync, so a handler must be
 * attached before the start call. The slot helpers near the end read or write fixed slot lists
 * over HART or MODBUS.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;


namespace ElsaZa
{
    public partial class SELVERIA_Device : IDisposable
    {
        /// <summary>
        /// Parses a run of 3-byte records, each a slot number followed by a 16-bit value sent high
        /// byte first. Only slots whose GetTypeBySlot type is the uint16 or int16 parameter are
        /// stored, through SetParamBySlot.
        /// </summary>
        private void ParceTwoBytesVal(_INPUT_DATA indata)
        {
            // BitConverter uses the host byte order, so on a little-endian host Status1 becomes
            // the low byte and Status2 the high byte of _status.
            byte[] bte = new byte[2];
            bte[0] = indata.Status1;
            bte[1] = indata.Status2;
            _status = BitConverter.ToUInt16(bte, 0);

            byte slot = 0;
            var lenght = indata.DataSize;

            try
            {
                // The loop is bounded by DataSize and steps one record (slot plus two value bytes)
                // at a time.
                for (int i = 0; i < lenght; i += 3)
                {
                    // For HART and MODBUS the loop stops once fewer than three bytes remain. With
                    // DataSize 8, i = 0 and 3 are parsed and i = 6 breaks because 6 < 6 is false.
                    // For USB only the loop bound applies, so a partial trailing record raises an
                    // index exception that the catch below logs.
                    if ((_protocol == SELVERIA.__Protocol.HART || _protocol == SELVERIA.__Protocol.MODBUS) &&
                         !(i < (indata.DataSize - 2))
                       )
                    { break; }
                    slot = indata.InData[i];
                    // A slot with no known type is skipped, but the loop still moves on by 3
                    // bytes, so the record framing is kept.
                    var objtype = GetTypeBySlot(slot);
                    if (objtype != null)
                    {
                        // The wire value is high byte first and is swapped into the host order
                        // here. For example, bytes 0x01 0x2C give 300 as ushort, and 0xFF 0xFE
                        // read as Int16 give -2.
                        byte[] bytes = new byte[2];
                        bytes[1] = indata.InData[i + 1];
                        bytes[0] = indata.InData[i + 2];
                        // Dispatch is by the type's Name string. Any other parameter type is read
                        // but not stored.
                        switch (objtype.Name)
                        {
                            case "_device_uint16_parameter":
                                {
                                    ushort val = BitConverter.ToUInt16(bytes, 0);
                                    SetParamBySlot(slot, val);
                                    break;
                                }
                            case "_device_int16_parameter":
                                {
                                    Int16 val = BitConverter.ToInt16(bytes, 0);
                                    SetParamBySlot(slot, val);
                                    break;
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // slot still holds the record being parsed when the exception hit, which is why it
                // is logged. Parameters set by earlier records in the same reply stay set.
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("[Ошибка] : (150) Разбор параметров. Слот " + slot.ToString(), Color.Red);
                    main.logprintln("-- " + ex.Message, Color.Purple);
                }));
            }
        }

        /// <summary>
        /// Parses 5-byte records: a slot number followed by a 32-bit value sent high byte first. It
        /// stores uint32 or float parameters through SetParamBySlot, and a slot of 0 ends nothing
        /// but is skipped.
        /// </summary>
        private void ParceFourBytesVal(_INPUT_DATA indata)
        {
            byte[] bte = new byte[2];
            bte[0] = indata.Status1;
            bte[1] = indata.Status2;
            _status = BitConverter.ToUInt16(bte, 0);

            byte slot = 0;

            // The loop bound here is the real length of InData, while the HART check below uses
            // DataSize.
            var lenght = indata.InData.Length;

            try
            {
                for (int i = 0; i < lenght; i += 5)
                {
                    // Only HART gets the early stop, and it triggers once i reaches DataSize - 2.
                    // MODBUS and USB rely on the InData length bound alone.
                    if ((_protocol == SELVERIA.__Protocol.HART) &&
                          !(i < (indata.DataSize - 2))
                       )
                    { break; }

                    slot = indata.InData[i];

                    if (slot > 0)       //В ответ были записаны не все слоты (слот равен 0) , пропускаем
                    {

                        var objtype = GetTypeBySlot(slot);
                        if (objtype != null)
                        {

                            // The four value bytes are reversed into the host order. For example,
                            // 0x3F 0x80 0x00 0x00 read as float give 1.0, and 0x00 0x00 0x01 0x00
                            // read as uint give 256.
                            byte[] bytes = new byte[4];
                            bytes[3] = indata.InData[i + 1];
                            bytes[2] = indata.InData[i + 1 + 1];
                            bytes[1] = indata.InData[i + 1 + 2];
                            bytes[0] = indata.InData[i + 1 + 3];
                            switch (objtype.Name)
                            {
                                case "_device_uint32_parameter":
                                    {
                                        uint val = BitConverter.ToUInt32(bytes, 0);
                                        SetParamBySlot(slot, val);
                                        break;
                                    }
                                case "_device_float_parameter":
                                    {
                                        float val = BitConverter.ToSingle(bytes, 0);
                                        SetParamBySlot(slot, val);
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("[Ошибка] : (153) Разбор параметров. Слот " + slot.ToString(), Color.Red);
                    main.logprintln("-- " + ex.Message, Color.Purple);
                }));
            }

        }

        /// <summary>
        /// Decodes a fixed 12-byte identity reply. It holds four 16-bit words sent high byte first:
        /// DeviceID, HardRev, SoftVerHi and SoftVerLo. Four raw bytes follow and fill the main
        /// form's DeviceMinProgVersion. The reply also sets the feature flags that the slot readers
        /// depend on.
        /// </summary>
        private void Parce165(_INPUT_DATA indata)
        {
            byte[] bte = new byte[2];
            bte[0] = indata.Status1;
            bte[1] = indata.Status2;
            _status = BitConverter.ToUInt16(bte, 0);




            byte[] bytes = new byte[4];
            try
            {
                // Each pair is swapped the same way as in ParceTwoBytesVal. Only the first two
                // bytes of the 4-byte buffer are read by ToUInt16.
                bytes[1] = indata.InData[0];
                bytes[0] = indata.InData[1];
                DeviceData.DeviceID.value = BitConverter.ToUInt16(bytes, 0);
                bytes[1] = indata.InData[2];
                bytes[0] = indata.InData[3];
                DeviceData.HardRev.value = BitConverter.ToUInt16(bytes, 0);
                bytes[1] = indata.InData[4];
                bytes[0] = indata.InData[5];
                DeviceData.SoftVerHi.value = BitConverter.ToUInt16(bytes, 0);
                bytes[1] = indata.InData[6];
                bytes[0] = indata.InData[7];
                DeviceData.SoftVerLo.value = BitConverter.ToUInt16(bytes, 0);
                // Bytes 8 to 11 are copied one to one into Major, Minor, Build and Revision
                // without any byte-order conversion.
                main.DeviceMinProgVersion.Major = indata.InData[8];
                main.DeviceMinProgVersion.Minor = indata.InData[9];
                main.DeviceMinProgVersion.Build = indata.InData[10];
                main.DeviceMinProgVersion.Revision = indata.InData[11];
                //Определение функционала блока по версии микропрограммы.
       
                _isHasRele = DeviceData.HardRev.value == 3;
                // The last decimal digit of HardRev picks the current outputs. HardRev 13 gives 3,
                // so the first output is on and the second is off. HardRev 21 gives 1, so both are
                // on. HardRev 3 also sets _isHasRele, which needs HardRev to be exactly 3.
                int currentType = DeviceData.HardRev.value % 10;
                _isHasCurrent1 = (currentType == 1 || currentType == 3);
                _isHasCurrent2 = (currentType != 3);
                // _online is set only after all twelve bytes were read. A shorter reply throws
                // earlier, leaves _online unchanged, and leaves whatever fields were already
                // assigned.
                _online = true;
            }
            catch
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("[Ошибка] : (165) Разбор параметров.", Color.Red);
                }));
            }

        }

        /// <summary>
        /// multi only matters for USB, where it picks the handler that also reads the
        /// multi-spectrum. HART and MODBUS each have a single echo handler.
        /// </summary>
        public void ReadEcho(bool multi)
        {
            InitBackgroundWorker(_DATA_TYPE.Echogramma, "Читаем эхограмму:");

            switch (_protocol)
            {
                case SELVERIA.__Protocol.USB:
                    if (!multi)
                        device_background_worker.DoWork += USB_ReadEcho_function;
                    else
                        device_background_worker.DoWork += USB_ReadEchoAndMulti_function;
                    break;
                case SELVERIA.__Protocol.HART:
                    device_background_worker.DoWork += HART_ReadEcho_function;
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    device_background_worker.DoWork += MODBUS_ReadEcho_function;
                    break;
            }
            // The handler chosen above must already be attached when the worker starts. For a
            // protocol with no matching case, nothing is added here.
            device_background_worker.RunWorkerAsync();
        }

        public void ReadSignal(bool multi)
        {
            // Only USB attaches a handler. The HART and MODBUS cases add none, and the worker is
            // still started.
            InitBackgroundWorker(_DATA_TYPE.Signal, "Читаем исходный сигнал:");

            switch (_protocol)
            {
                case SELVERIA.__Protocol.USB:
                    device_background_worker.DoWork += USB_ReadSignal_function;
                    break;
                case SELVERIA.__Protocol.HART:
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    break;
            }
            device_background_worker.RunWorkerAsync();
        }

        public void ReadMagnitude(bool multi)
        {
            // Uses the same _DATA_TYPE.Signal as ReadSignal, so both runs are set up with the same
            // data type. The multi argument is not used.
            InitBackgroundWorker(_DATA_TYPE.Signal, "Читаем магнитуды:");

            switch (_protocol)
            {
                case SELVERIA.__Protocol.USB:
                    device_background_worker.DoWork += USB_ReadMagnitudes_function;
                    break;
                case SELVERIA.__Protocol.HART:
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    break;
            }
            device_background_worker.RunWorkerAsync();
        }

        public void ReadPiecewise()
        {
            // Reads the piecewise table. Only USB attaches a handler here.
            InitBackgroundWorker(_DATA_TYPE.Piecewise, "Читаем КЛА:");

            switch (_protocol)
            {
                case SELVERIA.__Protocol.USB:
                    device_background_worker.DoWork += USB_ReadPiecewise_function;
                    break;
                case SELVERIA.__Protocol.HART:
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    break;
            }
            device_background_worker.RunWorkerAsync();
        }

        public void ReadTaring()
        {
            // USB and HART each have their own taring-table handler. MODBUS attaches none.
            InitBackgroundWorker(_DATA_TYPE.TaringTable, "Читаем таблицу тарирования:");

            switch (_protocol)
            {
                case SELVERIA.__Protocol.USB:
                    device_background_worker.DoWork += USB_ReadTaring_function;
                    break;
                case SELVERIA.__Protocol.HART:
                    device_background_worker.DoWork += HART_ReadTaring_function;
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    break;
            }
            device_background_worker.RunWorkerAsync();
        }

        public void ReadFullFFT()
        {
            // Reads the full spectrum, which arrives in segments that ParceFullFFT accumulates.
            // Only USB attaches a handler.
            InitBackgroundWorker(_DATA_TYPE.FullFFT, "Читаем полный спектр:");

            switch (_protocol)
            {
                case SELVERIA.__Protocol.USB:
                    device_background_worker.DoWork += USB_ReadFullFFT_function;
                    break;
                case SELVERIA.__Protocol.HART:
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    break;
            }
            device_background_worker.RunWorkerAsync();
        }

        /// <summary>
        /// Reads a fixed header followed by LenEcho float samples, all in host byte order and
        /// without the swapping used for slot values. The offsets are: 0 freq_resolution, 4
        /// mm_per_freq, 8 mag_max_freq, 12 mag_max_index (2 bytes), 14 distance, 18 v5v5, 22 KfAK,
        /// 26 KfMK, 30 KfMK2, 34 LenEcho (2 bytes), 36 value1. Samples start at offset 40.
        /// </summary>
        private void ParceEcho(_INPUT_DATA indata)
        {
            byte[] bte = new byte[2];
            bte[0] = indata.Status1;
            bte[1] = indata.Status2;
            _status = BitConverter.ToUInt16(bte, 0);
            
                // Clearing before the try means a reply too short even for the header leaves an
                // empty echogram rather than the previous one.
                Echogramma.Clear();


            try
            {
                int k = 0;
                DeviceData.freq_resolution.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                DeviceData.mm_per_freq.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                DeviceData.mag_max_freq.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                DeviceData.mag_max_index.value = BitConverter.ToUInt16(indata.InData, k); k += 2;
                DeviceData.distance.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                DeviceData.v5v5.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                DeviceData.KfAK.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                DeviceData.KfMK.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                DeviceData.KfMK2.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                LenEcho = BitConverter.ToUInt16(indata.InData, k); k += 2;
                DeviceData.value1.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                Echogramma.Clear();
                // A full reply needs 40 + 4 * LenEcho bytes; LenEcho 256 needs 1064. A shorter
                // reply throws partway, and the samples added so far stay in Echogramma.
                for (int i = 0; i < LenEcho; i++)
                {
                        float val = BitConverter.ToSingle(indata.InData, k); k += 4;
                        Echogramma.Add(val);
                    
                }
            }
            catch
            {
                // The header fields parsed before the failure keep their new values. Only this
                // generic message is logged, without the exception text.
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("[Ошибка] : (Echo) Разбор", Color.Red);
                }));
            }
        }

        /// <summary>
        /// Reads a 2-byte sample count at offset 0 followed by that many 16-bit samples in host
        /// byte order. A complete reply is 2 + 2 * LenSignal bytes, and a short one leaves the
        /// samples read so far in Signal.
        /// </summary>
        private void ParceSignal(_INPUT_DATA indata)
        {
            byte[] bte = new byte[2];
            bte[0] = indata.Status1;
            bte[1] = indata.Status2;
            _status = BitConverter.ToUInt16(bte, 0);
           
                Signal.Clear();


            try
            {
                int k = 0;

                LenSignal = BitConverter.ToUInt16(indata.InData, k); k += 2;

                // LenSignal is a ushort, so at most 65535 samples are read from one reply.
                for (int i = 0; i < LenSignal; i++)
                {
                        ushort val = BitConverter.ToUInt16(indata.InData, k); k += 2;
                        Signal.Add(val);
                    
                }
            }
            catch
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("[Ошибка] : (Signal) Разбор", Color.Red);
                }));
            }
        }

        /// <summary>
        /// Fills the piecewise table from consecutive pairs of floats (in_val, then out_val), 8
        /// bytes per entry, so entry i sits at offset 8 * i.
        /// </summary>
        private void ParceRecievedCmd_18(_INPUT_DATA indata)
        {
            byte[] bte = new byte[2];
            bte[0] = indata.Status1;
            bte[1] = indata.Status2;
            _status = BitConverter.ToUInt16(bte, 0);
            
                // A fresh array is made on every call, so entries from an earlier reply never leak
                // into this one.
                PiecewiseData = new sTaringTable[PIECEWISE_TABLE_SIZE];


            try
            {
                int k = 0;

                for (int i = 0; i < PIECEWISE_TABLE_SIZE; i++)
                {
                    // The per-entry catch makes a short reply zero-fill the rest of the table
                    // instead of aborting. Once one read fails, every later offset is at or past
                    // the same point, so all following entries become 0.
                    try
                    {
                        PiecewiseData[i].in_val = BitConverter.ToSingle(indata.InData, k); k += 4;
                        PiecewiseData[i].out_val = BitConverter.ToSingle(indata.InData, k); k += 4;
                    }
                    catch (Exception)
                    {
                        PiecewiseData[i].in_val = 0.0f;
                        PiecewiseData[i].out_val = 0.0f;
                    }
                }
            }
            catch
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("[Ошибка] : (КЛА) Разбор", Color.Red);
                }));
            }
        }

        /// <summary>
        /// Same layout and zero-fill rule as ParceRecievedCmd_18, but sized by TARING_TABLE_SIZE
        /// and stored in TaringData.
        /// </summary>
        private void ParceRecievedCmd_17(_INPUT_DATA indata)
        {
            byte[] bte = new byte[2];
            bte[0] = indata.Status1;
            bte[1] = indata.Status2;
            _status = BitConverter.ToUInt16(bte, 0);
            
                TaringData = new sTaringTable[TARING_TABLE_SIZE];


            try
            {
                int k = 0;

                for (int i = 0; i < TARING_TABLE_SIZE; i++)
                {
                    try
                    {
                        TaringData[i].in_val = BitConverter.ToSingle(indata.InData, k); k += 4;
                        TaringData[i].out_val = BitConverter.ToSingle(indata.InData, k); k += 4;
                    }
                    catch (Exception)
                    {
                        TaringData[i].in_val = 0.0f;
                        TaringData[i].out_val = 0.0f;
                    }
                }
            }
            catch
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("[Ошибка] : Разбор таблицы тарирования", Color.Red);
                }));
            }
        }

        /// <summary>
        /// Reads a 20-byte header into DeviceValues: start and stop window indexes (2 bytes each),
        /// max magnitude (4), its index (2), fractional index (4), and the Doppler frequency field
        /// (4). LenEchoMulti follows at offset 18, and the float samples start at offset 20.
        /// </summary>
        private void ParceMultiSpectrum(_INPUT_DATA indata)
        {
            byte[] bte = new byte[2];
            bte[0] = indata.Status1;
            bte[1] = indata.Status2;
            _status = BitConverter.ToUInt16(bte, 0);
            MuliSpectrum.Clear();


            try
            {
                int k = 0;

                DeviceValues.multi_spectrum_win_start = BitConverter.ToUInt16(indata.InData, k); k += 2;
                DeviceValues.multi_spectrum_win_stop = BitConverter.ToUInt16(indata.InData, k); k += 2;
                DeviceValues.multi_spectrum_max_mag_ampl = BitConverter.ToSingle(indata.InData, k); k += 4;
                DeviceValues.multi_spectrum_max_mag_index = BitConverter.ToUInt16(indata.InData, k); k += 2;
                DeviceValues.multi_spectrum_max_mag_index_f = BitConverter.ToSingle(indata.InData, k); k += 4;
                DeviceValues.multi_spectrum_dop_freq = BitConverter.ToSingle(indata.InData, k); k += 4;

                LenEchoMulti = BitConverter.ToUInt16(indata.InData, k); k += 2;

                MuliSpectrum.Clear();
                // A complete reply is 20 + 4 * LenEchoMulti bytes. With a short reply the samples
                // read before the failure remain in MuliSpectrum.
                for (int i = 0; i < LenEchoMulti; i++)
                {
                    float val = BitConverter.ToSingle(indata.InData, k); k += 4;
                    MuliSpectrum.Add(val);
                }
            }
            catch
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("[Ошибка] : (Echo Multi) Разбор", Color.Red);
                }));
            }
        }

        /// <summary>
        /// Полный спектр
        /// параметры: 
        /// – float – ∆f: разрешающая способность по частоте;
        /// – float – mm_per_freq : масштабный коэффициент пересчета расстояния в частоту;
        /// – float – magnitude_max_f : Частота максимума основного спектра;
        /// – ushort – magnitude_max_i : Индекс максимума основного спектра;
        /// – float – distance : Вычисленная дистанция до границы вещества;
        /// – float – v5v5 : Напряжение питания токовой петли;
        /// – ushort- length – длина сегмента;
        /// – float[length] – подробный спектр.
        /// </summary>
        /// <param name="indata"></param>
        private void ParceFullFFT(_INPUT_DATA indata)
        {
            byte[] bte = new byte[2];
            bte[0] = indata.Status1;
            bte[1] = indata.Status2;
            _status = BitConverter.ToUInt16(bte, 0);

            // Echogramma is emptied here as well, although the samples below go into FullFFT.
            Echogramma.Clear();


            try
            {
                int k = 0;
                DeviceData.freq_resolution.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                DeviceData.mm_per_freq.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                DeviceData.mag_max_freq.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                DeviceData.mag_max_index.value = BitConverter.ToUInt16(indata.InData, k); k += 2;
                DeviceData.distance.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                DeviceData.v5v5.value = BitConverter.ToSingle(indata.InData, k); k += 4;
                // The header ends with LenEcho at offset 22, so this segment's samples start at
                // offset 24. LenEcho is shared with ParceEcho and ends up holding the length of
                // the last segment parsed.
                LenEcho = BitConverter.ToUInt16(indata.InData, k); k += 2;

                //Очистим накопленый спектр, т.к. это первый сегмент
                if (indata.subCMD == 5) FullFFT.Clear();
                // Segments other than subCMD 5 are appended to what is already accumulated. The
                // full spectrum therefore grows across replies until the next subCMD 5 segment
                // resets it.
                for (int i = 0; i < LenEcho; i++)
                {
                    float val = BitConverter.ToSingle(indata.InData, k); k += 4;
                    FullFFT.Add(val);
                }
            }
            catch
            {
                main.Invoke(new EventHandler(delegate
                {
                    main.logprintln("[Ошибка] : (FullFFT) Разбор", Color.Red);
                }));
            }
        }

        /// <summary>
        /// The worker receives the program number followed by its data bytes as one array. For
        /// example, Nprog 4 with progdata {1, 2} gives {4, 1, 2}. progdata must not be null, or the
        /// copy loop throws before the worker is set up.
        /// </summary>
        public void RunInternalProgramm(byte Nprog, byte[] progdata)
        {
            InitBackgroundWorker(_DATA_TYPE.InternalProgramm, "Запуск внутренней программы:" + Nprog.ToString());

            List<byte> bts = new List<byte>();
            bts.Add(Nprog);
            for (int i = 0; i < progdata.Length; i++)
                bts.Add(progdata[i]);

            switch (_protocol)
            {
                case SELVERIA.__Protocol.USB:
                    device_background_worker.DoWork += USB_RunInternalProgramm_function;
                    break;
                case SELVERIA.__Protocol.HART:
                    device_background_worker.DoWork += HART_RunInternalProgramm_function;
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    device_background_worker.DoWork += MODBUS_RunInternalProgramm_function;
                    break;
            }
            // The array is passed as the RunWorkerAsync argument, which reaches the DoWork handler
            // as e.Argument.
            device_background_worker.RunWorkerAsync(bts.ToArray());
        }

        /// <summary>
        /// Builds the same payload as RunInternalProgramm but runs the protocol handler directly on
        /// the calling thread, with no worker and no InitBackgroundWorker call.
        /// </summary>
        public void RunInternalProgrammNOBackground(byte Nprog, byte[] progdata)
        {
            List<byte> bts = new List<byte>();
            bts.Add(Nprog);
            for (int i = 0; i < progdata.Length; i++)
                bts.Add(progdata[i]);
            switch (_protocol)
            {
                case SELVERIA.__Protocol.USB:
                    USB_RunInternalProgrammNobg_function(bts.ToArray());
                    break;
                case SELVERIA.__Protocol.HART:
                    HART_RunInternalProgrammNobg_function(bts.ToArray());
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    MODBUS_RunInternalProgrammNobg_function(bts.ToArray());
                    break;
            }
        }

        /// <summary>
        /// The worker payload is 7 bytes: the constant 9, pastype, pass as high then low byte,
        /// newpass as high then low byte, and a trailing 0. On a little-endian host, pass 0x1234 is
        /// placed as 0x12, 0x34.
        /// </summary>
        public void WritePassword(byte pastype, ushort pass, ushort newpass)
        {
            List<byte> bts = new List<byte>();
            bts.Add(9);
            bts.Add(pastype);
            byte[] data = BitConverter.GetBytes(pass);
            bts.Add(data[1]); bts.Add(data[0]);

            data = BitConverter.GetBytes(newpass);
            bts.Add(data[1]);
            bts.Add(data[0]);
            bts.Add(0);

            // The payload is complete before the worker is set up, so nothing in the array depends
            // on InitBackgroundWorker.
            InitBackgroundWorker(_DATA_TYPE.inServicePassword, "Ввод пароля:");

            switch (_protocol)
            {
                case SELVERIA.__Protocol.USB:
                    device_background_worker.DoWork += USB_WritePassword_function;
                    break;
                case SELVERIA.__Protocol.HART:
                    device_background_worker.DoWork += HART_WritePassword_function;
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    device_background_worker.DoWork += MODBUS_WritePassword_function;
                    break;
            }
            device_background_worker.RunWorkerAsync(bts.ToArray());
        }

        /// <summary>
        /// USB has its own handler, while HART and MODBUS share WriteSerialNum_function.
        /// </summary>
        public void WriteSerialNum()
        {
            InitBackgroundWorker(_DATA_TYPE.WriteSerialNum, "Запись серийного номера:");

            switch (_protocol)
            {
                case SELVERIA.__Protocol.USB:
                    device_background_worker.DoWork += USB_WriteSerialNum_function;
                    break;
                case SELVERIA.__Protocol.HART:
                case SELVERIA.__Protocol.MODBUS:
                    device_background_worker.DoWork += WriteSerialNum_function;
                    break;
            }
            device_background_worker.RunWorkerAsync();
        }

        /// <summary>
        /// For HART and MODBUS this runs ReadNoiseFilters_function below, which reads the filter
        /// slots through the slot reader of the active protocol.
        /// </summary>
        public void ReadNoiseFilters()
        {
            InitBackgroundWorker(_DATA_TYPE.ReadNoiseFilters, "Установка фильтра помех:");

            switch (_protocol)
            {
                case SELVERIA.__Protocol.USB:
                    device_background_worker.DoWork += USB_ReadNoiseFilters_function;
                    break;
                case SELVERIA.__Protocol.HART:
                case SELVERIA.__Protocol.MODBUS:
                    device_background_worker.DoWork += ReadNoiseFilters_function;
                    break;
            }
            device_background_worker.RunWorkerAsync();
        }

        #region HART особенности

        /// <summary>
        /// Only the HART protocol attaches a handler. For USB and MODBUS the worker starts without
        /// one being added here.
        /// </summary>
        public void ReadHartInfo()
        {
            InitBackgroundWorker(_DATA_TYPE.HARTinfo, "Чтение HART параметров:");

            switch (_protocol)
            {
                case SELVERIA.__Protocol.USB:
                    break;
                case SELVERIA.__Protocol.HART:
                    device_background_worker.DoWork += HART_ReadHARTinfo_function;
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    break;
            }
            device_background_worker.RunWorkerAsync();
        }

        /// <summary>
        /// Shares _DATA_TYPE.HARTinfo with ReadHartInfo, and likewise only HART attaches a handler.
        /// </summary>
        public void WriteHartInfo()
        {
            InitBackgroundWorker(_DATA_TYPE.HARTinfo, "Запись HART параметров:");

            switch (_protocol)
            {
                case SELVERIA.__Protocol.USB:
                    break;
                case SELVERIA.__Protocol.HART:
                    device_background_worker.DoWork += HART_WriteHARTinfo_function;
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    break;
            }
            device_background_worker.RunWorkerAsync();
        }

        #endregion






        #region Вспомогательные функции

        
        /// <summary>
        /// Reads the main settings in two slot batches. In each call the part list goes as the
        /// first array and the fpart list as the second, the same split Write_function uses for
        /// two-byte and four-byte slots.
        /// </summary>
        private void ReadSettings_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Progress is reported as 1 before any slot is read, so the progress display moves at
            // once.
            worker.ReportProgress(1);
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Чтение основных настроек \r\n", Color.Blue);
            }));
            List<byte> part1 = new List<byte>();
            part1.Add(7);      //6
            part1.Add(8);     //7
            part1.Add(13);    //8
            part1.Add(14);    //9
            part1.Add(15);    //10
            part1.Add(16);    //11
            part1.Add(30);    //17
            part1.Add(32);    //18
            part1.Add(39);    //38
            List<byte> fpart1 = new List<byte>();
            fpart1.Add(101);  //0
            fpart1.Add(115);  //1
            fpart1.Add(116);  //2
            fpart1.Add(117);  //3
            fpart1.Add(118);  //4

            // Only HART and MODBUS have a case. Under USB this handler reads nothing.
            switch (_protocol)
            {
                case SELVERIA.__Protocol.HART:
                    // The last two arguments give the progress span for this batch, 1 to 50, so
                    // the two batches together cover 1 to 100.
                    HART_ReadSlots_function(part1.ToArray(), fpart1.ToArray(), worker, 1, 50);
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    MODBUS_ReadSlots_function(part1.ToArray(), fpart1.ToArray(), worker, 1, 50);
                    break;
            }
           
            
            List<byte> part2 = new List<byte>();
            part2.Add(47);     //5
            part2.Add(48);     //12
            part2.Add(49);     //13
            part2.Add(50);     //14
            part2.Add(51);     //15
            part2.Add(63);     //40
            List<byte> fpart2 = new List<byte>();
            fpart2.Add(119);    //5
            fpart2.Add(120);  //12
            fpart2.Add(121);  //13
            fpart2.Add(122);  //14
            fpart2.Add(123);  //15
            fpart2.Add(102);  //16

            switch (_protocol)
            {
                case SELVERIA.__Protocol.HART:
                    // The second batch continues the progress from 50 to 100. It runs after the
                    // first batch has returned, because both calls are made one after the other on
                    // the same worker thread.
                    HART_ReadSlots_function(part2.ToArray(), fpart2.ToArray(), worker, 50, 100);
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    MODBUS_ReadSlots_function(part2.ToArray(), fpart2.ToArray(), worker, 50, 100);
                    break;
            }
        }

        /// <summary>
        /// Reads the current device variables in one batch over the full 1 to 100 progress span.
        /// </summary>
        private void ReadDeviceVals_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            main.Invoke(new EventHandler(delegate
            {
                main.logprint("Чтение переменных \r\n", Color.Blue);
            }));

            List<byte> part3 = new List<byte>();
            part3.Add(5);       //2
            part3.Add(20);      //24
            part3.Add(53);      //26
            part3.Add(54);      //27
            part3.Add(55);      //28
            part3.Add(56);      //29
            part3.Add(57);      //31
            // Slot 59 is requested only when _isHasRele is set. That flag is set by Parce165 for
            // HardRev 3, so the identity reply must be parsed first for this slot to be read.
            if (_isHasRele)
                part3.Add(59);      //33
            List<byte> fpart3 = new List<byte>();
            fpart3.Add(103);   //6
            fpart3.Add(105);   //18
            fpart3.Add(107);   //21
            fpart3.Add(108);   //22
            fpart3.Add(109);   //23
            fpart3.Add(246);   //32 _16
            fpart3.Add(247);   //33 _16
            fpart3.Add(245);   //33 _16
            fpart3.Add(244);   //33 _16
            fpart3.Add(130);

            switch (_protocol)
            {
                case SELVERIA.__Protocol.HART:
                    HART_ReadSlots_function(part3.ToArray(), fpart3.ToArray(), worker, 1, 100);
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    MODBUS_ReadSlots_function(part3.ToArray(), fpart3.ToArray(), worker, 1, 100);
                    break;
            }
        }

        /// <summary>
        /// The first list is empty, so only the three four-byte slots are requested. Unlike the
        /// settings readers, this handler writes no log line.
        /// </summary>
        private void ReadServiceInfo_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);

            List<byte> part9 = new List<byte>();

            List<byte> fpart9 = new List<byte>();
            fpart9.Add(184);  //43
            fpart9.Add(185);  //44
            fpart9.Add(186);  //45

            switch (_protocol)
            {
                case SELVERIA.__Protocol.HART:
                    HART_ReadSlots_function(part9.ToArray(), fpart9.ToArray(), worker, 1, 100);
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    MODBUS_ReadSlots_function(part9.ToArray(), fpart9.ToArray(), worker, 1, 100);
                    break;
            }
        }

        /// <summary>
        /// Slots 47 and 101 also appear in ReadSettings_function, so running both handlers reads
        /// those slots twice.
        /// </summary>
        private void ReadExtSettings_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);

            List<byte> part10 = new List<byte>();
            part10.Add(10);     //25
            part10.Add(11);     //19
            part10.Add(12);     //20
            part10.Add(17);     //34
            part10.Add(18);     //35
            part10.Add(47);     //36
            part10.Add(52);     //37
            part10.Add(60);     //46
            part10.Add(61);     //47
            part10.Add(62);     //48
            List<byte> fpart10 = new List<byte>();
            fpart10.Add(101);   //42
            fpart10.Add(112);   //27
            fpart10.Add(113);   //28
            fpart10.Add(114);   //33
            fpart10.Add(124);   //42
            fpart10.Add(125);   //43

            switch (_protocol)
            {
                case SELVERIA.__Protocol.HART:
                    HART_ReadSlots_function(part10.ToArray(), fpart10.ToArray(), worker, 1, 100);
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    MODBUS_ReadSlots_function(part10.ToArray(), fpart10.ToArray(), worker, 1, 100);
                    break;
            }
        }

        /// <summary>
        /// Indicator settings consist of two-byte slots only, and the four-byte list is passed
        /// empty.
        /// </summary>
        private void ReadIndicatorSettings_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);

            List<byte> part11 = new List<byte>();
            part11.Add(33);    //16
            part11.Add(34);    //17
            part11.Add(35);    //18
            part11.Add(36);    //19
            part11.Add(37);    //20
            part11.Add(38);    //21
            part11.Add(58);    //22
            List<byte> fpart11 = new List<byte>();

            switch (_protocol)
            {
                case SELVERIA.__Protocol.HART:
                    HART_ReadSlots_function(part11.ToArray(), fpart11.ToArray(), worker, 1, 100);
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    MODBUS_ReadSlots_function(part11.ToArray(), fpart11.ToArray(), worker, 1, 100);
                    break;
            }
        }

        /// <summary>
        /// Reads the eight consecutive two-byte filter slots 21 to 28, with an empty four-byte
        /// list. It is attached by ReadNoiseFilters for both HART and MODBUS.
        /// </summary>
        private void ReadNoiseFilters_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);

            List<byte> part12 = new List<byte>();
            part12.Add(21);   //63
            part12.Add(22);   //67
            part12.Add(23);   //68
            part12.Add(24);   //69
            part12.Add(25);   //70
            part12.Add(26);   //71
            part12.Add(27);   //72
            part12.Add(28);   //73
            List<byte> fpart12 = new List<byte>();

            switch (_protocol)
            {
                case SELVERIA.__Protocol.HART:
                    HART_ReadSlots_function(part12.ToArray(), fpart12.ToArray(), worker, 1, 100);
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    MODBUS_ReadSlots_function(part12.ToArray(), fpart12.ToArray(), worker, 1, 100);
                    break;
            }
        }

        #region Писалки параметров в устройство

        /// <summary>
        /// Packs the current values of the given slots into wire records for the HART or MODBUS
        /// slot writer. Each two-byte slot becomes slot, high byte, low byte; each four-byte slot
        /// becomes slot followed by four bytes, high byte first. This mirrors the layouts read back
        /// by ParceTwoBytesVal and ParceFourBytesVal.
        /// </summary>
        private void Write_function(byte[] twoBytes, byte[] fourBytes, BackgroundWorker worker)
        {
            //Слоты из списка byte[] вообще-то могут быть номерами переменных или регистров, но иногда и протоколо-зависимыми значениями
            // тогда, в случае USB протокола, их можно применить для формирования и отправки пакета на запись параметров в устройство

            List<byte> part2b = new List<byte>();
            foreach (var itm in twoBytes)
            {
                part2b.Add(itm);
                // On a little-endian host GetBytes returns the low byte first, so index 1 is
                // written before index 0. For example, 300 is sent as 0x01, 0x2C.
                byte[] intval = BitConverter.GetBytes((ushort)GetParamBySlot(itm));
                part2b.Add(intval[1]);
                part2b.Add(intval[0]);
            }

            List<byte> part4b = new List<byte>();
            foreach (var itm in fourBytes)
            {
                part4b.Add(itm);
                Type objtype = GetTypeBySlot(itm);
                byte[] intval;
                if (objtype != null)
                {
                    // The value encoding is chosen by the slot's parameter type name, as in
                    // ParceFourBytesVal.
                    switch (objtype.Name)
                    {
                        case "_device_uint32_parameter":
                            intval = BitConverter.GetBytes((uint)GetParamBySlot(itm));
                            break;
                        case "_device_float_parameter":
                            intval = BitConverter.GetBytes((float)GetParamBySlot(itm));
                            break;
                        default:
                            // A four-byte slot of any other known type is still sent, with a float
                            // 0, so its record keeps the full 5-byte size.
                            intval = BitConverter.GetBytes((float)0);
                            break;
                    }
                    // The bytes are reversed so the value goes out high byte first. For example,
                    // 1.0f, which is 00 00 80 3F in host order, is sent as 3F 80 00 00.
                    part4b.Add(intval[3]);
                    part4b.Add(intval[2]);
                    part4b.Add(intval[1]);
                    part4b.Add(intval[0]);
                }
            }

            // Only HART and MODBUS have a case. Under USB the packed bytes are built but not sent
            // from here.
            switch (_protocol)
            {
                case SELVERIA.__Protocol.HART:
                    HART_WriteSlots_function(part2b.ToArray(), part4b.ToArray(), worker);
                    break;
                case SELVERIA.__Protocol.MODBUS:
                    MODBUS_WriteSlots_function(part2b.ToArray(), part4b.ToArray(), worker);
                    break;
            }
        }


        #endregion
        #endregion
    }
}
