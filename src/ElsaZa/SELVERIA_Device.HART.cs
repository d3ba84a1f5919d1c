/*
 * Runs the gauge's HART jobs as BackgroundWorker DoWork handlers, plus the slot writes shared with
 * Modbus. Each handler reports progress from 1 to 100 and sends its requests through
 * HART_Exchange. HART_Exchange logs every reply and counts consecutive failures in
 * _connection_error. Replies are parsed into DeviceData, HARTDeviceData, TaringData or Echogramma.
 * Slot jobs send a list of slot numbers with commands 150 to 153, and the Parce delegates consume
 * the replies. The echogram and taring-table reads loop on command 159 block by block while
 * _online stays true, and they advance only after an answered block. A handler that sees
 * CancellationPending stops early and returns without reporting 100.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;

// -----------------------------------------------------
// Класс поддержки прибора ТЭК РБУ: обмен по HART,
// общие для HART и Modbus записи слотов
// -----------------------------------------------------

namespace ElsaZa
{
    public partial class SELVERIA_Device : IDisposable
    {
        // коды команд в пакетах, которые разбирает MainForm.AnalizeData
        public const byte CMD_READ_STATUS = 0x01;
        public const byte CMD_READ_DATETIME = 0x02;
        public const byte CMD_RESET = 0x03;
        public const byte CMD_READ_SETTINGS = 0x04;
        public const byte CMD_READ_DATA = 0x05;
        public const byte CMD_READ_EXT_SETTINGS = 0x06;
        public const byte CMD_READ_ERROR_LOG = 0x07;

        // -------------------------------------------
        // Функция записывает значение поля по слоту
        // -------------------------------------------
        /// <summary>
        /// The inverse of GetParamBySlot: the first DeviceData field whose slot equals N gets val,
        /// converted to the type of its value. The fields and DeviceData are structs, so the copy
        /// is changed through boxes and written back.
        /// </summary>
        public void SetParamBySlot(byte N, object val)
        {
            // Assigning the struct to object boxes a copy, so every change below goes to that box.
            // The box is only copied back at the end.
            object data = this.DeviceData;
            FieldInfo[] fi = data.GetType().GetFields();
            for (int i = 0; i < fi.Length; i++)
            {
                object o = fi[i].GetValue(data);
                // Every public field of DeviceData must be a struct with a byte field named slot.
                // If GetField finds no such field it returns null and this line throws; a slot
                // field of another type makes the unboxing cast throw.
                byte slot = (byte)o.GetType().GetField("slot").GetValue(o);
                if (slot == N)
                {
                    FieldInfo valueInfo = o.GetType().GetField("value");
                    // Convert.ChangeType turns val into the field's type; for example, int 5
                    // becomes 5.0f for a float field. A value that cannot be converted throws here
                    // before anything is stored.
                    valueInfo.SetValue(o, Convert.ChangeType(val, valueInfo.FieldType));
                    // The changed field box is written into the DeviceData box and the whole
                    // struct is then assigned back. Without these two steps the change would exist
                    // only in copies.
                    fi[i].SetValue(data, o);
                    this.DeviceData = (__DEVICE_DATA)data;
                    // Only the first field with a matching slot is set, and a later field with the
                    // same slot keeps its value. If no field matches, DeviceData is left as it
                    // was.
                    break;
                }
            }
        }

        #region Запись слотов (HART и MODBUS)

        private void WriteSettings_function(object sender, DoWorkEventArgs e)
        {
            // The first list names slots carried as two-byte values and the second names four-byte
            // slots. Slot 47 also appears in the extended settings list, so both jobs write it.
            WriteSlots_function(sender,
                new byte[] { 7, 8, 13, 14, 15, 16, 30, 32, 39, 47, 48, 49, 50, 51, 63 },
                new byte[] { 115, 116, 117, 118, 119, 120, 121, 122, 123 });
        }

        private void WriteExtSettings_function(object sender, DoWorkEventArgs e)
        {
            WriteSlots_function(sender,
                new byte[] { 10, 11, 12, 17, 18, 47, 52, 60, 61, 62 },
                new byte[] { 101, 112, 113, 114, 124, 130 });
        }

        private void WriteIndicatorSettings_function(object sender, DoWorkEventArgs e)
        {
            // The four-byte list is empty, so only the two-byte request is made.
            WriteSlots_function(sender, new byte[] { 33, 34, 35, 36, 37, 38, 58 }, new byte[0]);
        }

        private void WriteSerialNum_function(object sender, DoWorkEventArgs e)
        {
            // The two-byte list is empty, so a single four-byte slot is written.
            WriteSlots_function(sender, new byte[0], new byte[] { 0x66 });
        }

        /// <summary>
        /// DoWork body of the writers above: Write_function picks HART or Modbus by _protocol.
        /// </summary>
        private void WriteSlots_function(object sender, byte[] twoBytes, byte[] fourBytes)
        {
            // The sender must be the BackgroundWorker that runs this as DoWork, with
            // WorkerReportsProgress set. Otherwise the ReportProgress call throws.
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            Write_function(twoBytes, fourBytes, worker);
            worker.ReportProgress(100);
        }

        #endregion

        #region HART

        /// <summary>
        /// One HART request and its reply. An answered request logs a dot and clears
        /// _connection_error; an unanswered one logs the command and adds to it.
        /// </summary>
        private _INPUT_DATA HART_Exchange(byte cmd, byte[] data, bool uniq)
        {
            _INPUT_DATA inputData = hart.ReadWait(cmd, data, uniq);
            if (inputData.isDone)
            {
                SendLog(".");
                // An answered request resets the counter, so _connection_error counts failures in
                // a row rather than a total.
                _connection_error = 0;
            }
            else
            {
                SendLog("[Ошибка] : Нет ответа (" + cmd.ToString() + ")\r\n", Color.Red);
                _connection_error++;
            }
            return inputData;
        }

        /// <summary>
        /// A float sent most significant byte first, starting at index.
        /// </summary>
        private float HART_GetFloat(byte[] data, int index)
        {
            // The bytes are reversed because BitConverter reads in host order, which is
            // little-endian on usual hosts. For example, 3F 80 00 00 at index gives 1.0f. The
            // caller must make sure index + 3 lies inside data.
            return BitConverter.ToSingle(new byte[] { data[index + 3], data[index + 2], data[index + 1], data[index] }, 0);
        }

        /// <summary>
        /// Universal command 0 in a short frame at the configured polling address.
        /// </summary>
        private void ScanDevice(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            SendLog("Поиск устройства (0), адрес " + _adress.ToString() + "..");
            // The polling address is set before the exchange so that the short frame goes to the
            // address being searched.
            hart.HartSettings.ShortAddres = _adress;
            _INPUT_DATA inputData = HART_Exchange(0, new byte[0], false);
            // A length above 11 guarantees that indexes 1 to 11 exist. On a short reply or no
            // reply, HARTDeviceData keeps its previous values.
            if (inputData.isDone && inputData.InData.Length > 11)
            {
                HARTDeviceData.Manufacturer = inputData.InData[1];
                HARTDeviceData.Manufacturer_device_type = inputData.InData[2];
                HARTDeviceData.HART_Minimum_number_of_preambul = inputData.InData[3];
                HARTDeviceData.HART_Protocol_Major_Revision = inputData.InData[4];
                HARTDeviceData.HART_Device_command_version = inputData.InData[4];
                HARTDeviceData.HART_Device_Revision_Level = inputData.InData[5];
                HARTDeviceData.HART_Software_version = inputData.InData[6];
                HARTDeviceData.HART_ID0 = inputData.InData[9];
                HARTDeviceData.HART_ID1 = inputData.InData[10];
                HARTDeviceData.HART_ID2 = inputData.InData[11];
                // Bytes 9 to 11 form a 24-bit ID with the most significant byte first. For
                // example, 01 02 03 gives 0x010203, which is 66051.
                HARTDeviceData.Device_ID = (UInt32)((inputData.InData[9] << 16) | (inputData.InData[10] << 8) | inputData.InData[11]);
                HARTDeviceData.ShortAddres = _adress;
                SendLog("ok\r\n");
            }
            worker.ReportProgress(100);
        }

        private void HART_ReadDeviceInfo165_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            SendLog("ReadDeviceInfo (с165) ");
            // Each version part is cut to its low byte, so a build number of 300 is sent as 44.
            byte[] fw = { (byte)main.ProgVersion.Major, (byte)main.ProgVersion.Minor,
                          (byte)main.ProgVersion.Build, (byte)main.ProgVersion.Revision };
            _INPUT_DATA inputData = HART_Exchange(165, fw, true);
            if (inputData.isDone)
            {
                Parce165(inputData);
                SendLog("ok\r\n");
            }
            worker.ReportProgress(100);
        }

        /// <summary>
        /// Reads two-byte slots with 150 and four-byte slots with 153; an empty list skips its
        /// request. Progress goes to the middle of the range after 150 and to its end after 153.
        /// </summary>
        private void HART_ReadSlots_function(byte[] twoBytes, byte[] fourBytes, BackgroundWorker worker,
                                             int startProgress, int stopProgress)
        {
            // After command 150 the job reports the midpoint of the range, so a range of 1 to 9
            // reports 5. If the job was cancelled there, command 153 is skipped. An empty two-byte
            // list skips the midpoint report.
            if (twoBytes.Length != 0 &&
                !HART_Slots_function(150, twoBytes, ParceTwoBytesVal, "Чтение слотов (150)..", worker,
                                     startProgress + (stopProgress - startProgress) / 2))
                return;
            if (fourBytes.Length != 0)
                HART_Slots_function(153, fourBytes, ParceFourBytesVal, "Чтение слотов (153)..", worker, stopProgress);
        }

        /// <summary>
        /// Takes the records packed by Write_function; the replies are parsed like read replies.
        /// </summary>
        private void HART_WriteSlots_function(byte[] twoBytes, byte[] fourBytes, BackgroundWorker worker)
        {
            if (twoBytes.Length != 0 &&
                !HART_Slots_function(151, twoBytes, ParceTwoBytesVal, "Запись слотов (151)..", worker, 50))
                return;
            if (fourBytes.Length != 0)
                HART_Slots_function(152, fourBytes, ParceFourBytesVal, "Запись слотов (152)..", worker, 100);
        }

        /// <summary>
        /// One slot request of 150..153. Returns false when the job was cancelled.
        /// </summary>
        private bool HART_Slots_function(byte cmd, byte[] data, Action<_INPUT_DATA> parce, string title,
                                         BackgroundWorker worker, int progress)
        {
            SendLog(title);
            // The slot numbers themselves form the request payload; for writes they are the packed
            // records.
            _INPUT_DATA inputData = HART_Exchange(cmd, data, true);
            // An unanswered request is logged by HART_Exchange and still returns true. The next
            // request of the pair is therefore still sent.
            if (inputData.isDone)
            {
                parce(inputData);
                SendLog("OK\r\n");
            }
            if (worker.CancellationPending)
            {
                worker.CancelAsync();
                SendLog("[Отмена]\r\n", Color.Red);
                return false;
            }
            // Progress is reported only when the job was not cancelled.
            worker.ReportProgress(progress);
            return true;
        }

        /// <summary>
        /// The MODBUS_ReadEcho_function algorithm, each block of 10 frames by command 159:
        /// request [0, offset hi, offset lo, decimate, frames], reply [0, offset hi, offset lo,
        /// step, count] then 4 bytes a frame, most significant first.
        /// </summary>
        private void HART_ReadEcho_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            float progress = 1.0f;
            bw.ReportProgress((int)progress);
            // The same slot list is read both as two-byte and as four-byte values, and progress
            // runs from 1 to 9.
            HART_ReadSlots_function(new byte[] { 103, 180, 181, 183, 112, 113, 114 },
                                    new byte[] { 103, 180, 181, 183, 112, 113, 114 },
                                    bw, (int)progress, (int)(progress + 8));
            progress += 8;
            if (bw.CancellationPending)
            {
                bw.CancelAsync();
                return;
            }
            SendLog("Чтение эхограммы.");
            ushort currentOffset = 0;
            byte framePerRead = 10;
            // These defaults apply when the slots read as zero. With nothing set, echoLength is
            // 120000 and frameCount is 4096. With a distance of 24000, mm_per_freq of 2 and
            // freq_resolution of 3, echoLength is 12000 and there are 4000 frames.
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
            // The integer division gives the number of blocks, and 95 percent is spread over them.
            // For 4096 frames that is 409, about 0.232 per block, so progress climbs from 9 and is
            // capped at 100 below. With fewer than 10 frames the divisor is 0 and the float result
            // is infinity, which the cap also turns into 100.
            float iterPerCount = 95 / (float)(frameCount / decimate / framePerRead);
            float[] _echogramma = new float[frameCount];
            // The loop ends when every frame has been requested or when the link is marked
            // offline.
            while (currentOffset < frameCount && _online)
            {
                // The offset is sent most significant byte first, so offset 300 becomes 1, 44.
                byte[] request = { 0, (byte)(currentOffset / 256), (byte)(currentOffset % 256), decimate, framePerRead };
                _INPUT_DATA _159 = HART_Exchange(159, request, true);
                if (_159.isDone)
                {
                    // Frames are placed by the start offset and step that the reply carries, not
                    // by the values that were requested.
                    ushort startOffset = (ushort)((_159.InData[1] << 8) | _159.InData[2]);
                    byte step = _159.InData[3];
                    for (int i = 0; i < framePerRead; i++)
                    {
                        int cd = 5 + i * 4;
                        // Frames that do not fit in a short reply are skipped, and their places
                        // keep the value 0.
                        if (cd + 3 >= _159.InData.Length) continue;
                        // An offset past the end is clamped to the last element instead of
                        // throwing, so that element may be overwritten.
                        if (startOffset > _echogramma.Length - 1)
                            startOffset = (ushort)(_echogramma.Length - 1);
                        _echogramma[startOffset] = HART_GetFloat(_159.InData, cd);
                        startOffset = (ushort)(startOffset + step);
                    }
                    // The offset advances only after an answered block, so a failed block is
                    // requested again on the next pass.
                    currentOffset += (ushort)(framePerRead * decimate);
                    progress = progress + iterPerCount;
                    bw.ReportProgress((int)Math.Min(progress, 100));
                }
                if (bw.CancellationPending)
                {
                    bw.CancelAsync();
                    return;
                }
                check_connection(); //проверка состояния связи 
            }
            SendLog("Ok\r\n", Color.Green);
            // Echogramma is replaced only when the loop finishes. A cancelled job returns earlier
            // and leaves the previous echogram in place.
            Echogramma.Clear();
            Echogramma.AddRange(_echogramma);
            bw.ReportProgress(100);
        }

        /// <summary>
        /// The read twin of HART_WriteTaringTable_function: command 159 with [2, index hi, index
        /// lo, step 1, 20] for each 20-byte block of the 160-byte table (20 points, in_val then
        /// out_val, floats in BitConverter order); the reply has the same 5-byte header, then the
        /// bytes.
        /// </summary>
        private void HART_ReadTaring_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            String info = "Чтение таблицы тарирования";
            worker.ReportProgress(1, info);
            // The flag stays false until the whole table has been read and unpacked.
            TaringData_readed = false;
            byte[] b2 = new byte[160];
            SendLog(info);
            ushort index = 0;
            while (index < b2.Length && _online)
            {
                _INPUT_DATA hdata = HART_Exchange(159, new byte[] { 2, (byte)(index / 256), (byte)(index % 256), 1, 20 }, true);
                if (hdata.isDone)
                {
                    int hindex = (hdata.InData[1] << 8) | hdata.InData[2];
                    int hstep = hdata.InData[3];
                    // At most 20 data bytes follow the 5-byte header. They are stored at the
                    // reply's own index and step, and stores beyond 160 bytes are dropped.
                    int _packet_len = Math.Min(hdata.InData.Length - 5, 20);
                    for (int i = 0; i < _packet_len && hindex < b2.Length; i++, hindex += hstep)
                        b2[hindex] = hdata.InData[5 + i];
                    // The index moves on by 20 even if the reply held fewer bytes. After three
                    // blocks, index is 60 and the reported progress is 37.
                    index += 20;
                    worker.ReportProgress(index * 100 / b2.Length, info);
                }
                if (worker.CancellationPending)
                {
                    worker.CancelAsync();
                    return;
                }
                check_connection(); //проверка состояния связи 
            }
            // If the loop stopped early because the link went offline, TaringData is left
            // untouched.
            if (index < b2.Length)
                return;
            // Each point uses 8 bytes in host order. For example, point 2 takes in_val from bytes
            // 16 to 19 and out_val from bytes 20 to 23.
            for (int i = 0; i < TARING_TABLE_SIZE; i++)
            {
                TaringData[i].in_val = BitConverter.ToSingle(b2, i * 8);
                TaringData[i].out_val = BitConverter.ToSingle(b2, i * 8 + 4);
            }
            TaringData_readed = true;
            SendLog("OK\r\n", Color.Green);
            worker.ReportProgress(100, info);
        }

        private void HART_RunInternalProgramm_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            // e.Argument must be a non-empty byte array, whose first byte is logged as the program
            // number.
            byte[] progdata = (byte[])e.Argument;
            SendLog("Внутренняя проргамма № " + progdata[0].ToString("") + " ");
            if (HART_Exchange(162, progdata, true).isDone)
                SendLog("ok\r\n");
            if (worker.CancellationPending != true)
                worker.ReportProgress(100);
            else
                worker.CancelAsync();
        }

        /// <summary>
        /// As USB_RunInternalProgrammNobg_function: on the caller's thread, the reply is ignored.
        /// </summary>
        private void HART_RunInternalProgrammNobg_function(byte[] data)
        {
            // The call bypasses HART_Exchange, so nothing is logged and _connection_error does not
            // change.
            hart.ReadWait(162, data, true);
        }

        private void HART_WritePassword_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            SendLog("Ввод пароля ");
            _INPUT_DATA tmp = HART_Exchange(162, (byte[])e.Argument, true);
            if (tmp.isDone)
            {
                // byte 1 of the reply is the password type, byte 6 the result code
                if (tmp.InData.Length > 6)
                {
                    // A password type outside the three cases changes no flag, but the result is
                    // still logged below.
                    switch (tmp.InData[1])
                    {
                        case PASS_TYPE_USER:
                            _isUserPasswordOk = tmp.InData[6] == PASS_RESULT_OK;
                            break;
                        case PASS_TYPE_SERVICE:
                            _isServicePasswordOk = tmp.InData[6] == PASS_RESULT_OK;
                            break;
                        case PASS_TYPE_CHANGE_USER:
                            _isUserPasswordOk = tmp.InData[6] == PASS_RESULT_CHANGE_OK;
                            break;
                    }
                    // The expected code depends on the type. A change of user password is compared
                    // with PASS_RESULT_CHANGE_OK, and every other type with PASS_RESULT_OK.
                    if (tmp.InData[6] == (tmp.InData[1] == PASS_TYPE_CHANGE_USER ? PASS_RESULT_CHANGE_OK : PASS_RESULT_OK))
                        SendLog("ok\r\n");
                    else
                        SendLog(" password error\r\n", Color.Red);
                }
                else
                {
                    SendLog("err\r\n", Color.Red);
                    // An answer too short to hold the result is counted as a connection error even
                    // though a reply came.
                    _connection_error++;
                }
            }
            if (worker.CancellationPending != true)
                worker.ReportProgress(100);
            else
                worker.CancelAsync();
        }

        /// <summary>
        /// e.Argument is [0x1C, 0x1C, day, month, year % 100, hour, minute, second]; the reply
        /// echoes the device clock in the same places.
        /// </summary>
        private void HART_SetDateTime_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            SendLog("Установка времени прибора ");
            _INPUT_DATA inputData = HART_Exchange(162, (byte[])e.Argument, true);
            if (inputData.isDone)
            {
                // A length above 7 guarantees bytes 2 to 7. The year is stored as its last two
                // digits, as it was sent.
                if (inputData.InData.Length > 7)
                {
                    DeviceData.Date.value = inputData.InData[2];
                    DeviceData.Month.value = inputData.InData[3];
                    DeviceData.Year.value = inputData.InData[4];
                    DeviceData.Hours.value = inputData.InData[5];
                    DeviceData.Minutes.value = inputData.InData[6];
                    DeviceData.Seconds.value = inputData.InData[7];
                    SendLog("ok\r\n");
                }
                else
                {
                    SendLog("err\r\n", Color.Red);
                    _connection_error++;
                }
            }
            if (worker.CancellationPending)
            {
                worker.CancelAsync();
                return;
            }
            worker.ReportProgress(100);
        }

        /// <summary>
        /// Reads the clock slots 41..46 (Hours, Minutes, Seconds, Date, Month, Year).
        /// </summary>
        private void HART_GetDateTime_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            // The four-byte list is empty, so the last progress report is the midpoint, 50. That
            // is 1 + 99 / 2.
            HART_ReadSlots_function(new byte[] { 41, 42, 43, 44, 45, 46 }, new byte[0], worker, 1, 100);
        }

        /// <summary>
        /// Universal commands 12 (message, 24 packed bytes), 13 (tag 6 and descriptor 12 packed
        /// bytes, date day, month, year - 1900) and 20 (long tag, 32 ASCII bytes).
        /// </summary>
        private void HART_ReadHARTinfo_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            SendLog("Чтение HART параметров..");
            // A reply too short for the indexes below throws, and the exception is caught and
            // logged. Fields set before the failure keep their new values.
            try
            {
                _INPUT_DATA inputData = HART_Exchange(12, new byte[0], true);
                if (inputData.isDone)
                    HARTDeviceData.Message = hart.DecodeString(inputData.InData.Take(24).ToArray());
                worker.ReportProgress(33);
                inputData = HART_Exchange(13, new byte[0], true);
                if (inputData.isDone)
                {
                    HARTDeviceData.Tag = hart.DecodeString(inputData.InData.Take(6).ToArray());
                    HARTDeviceData.Descriptor = hart.DecodeString(inputData.InData.Skip(6).Take(12).ToArray());
                    HARTDeviceData.Data.day = inputData.InData[18];
                    HARTDeviceData.Data.month = inputData.InData[19];
                    // The year byte is an offset from 1900, so 124 becomes 2024.
                    HARTDeviceData.Data.year = (UInt16)(inputData.InData[20] + 1900);
                }
                worker.ReportProgress(66);
                inputData = HART_Exchange(20, new byte[0], true);
                if (inputData.isDone)
                    HARTDeviceData.LongTag = Encoding.ASCII.GetString(inputData.InData, 0, 32);
                // "ok" is logged even when some of the three exchanges got no answer.
                SendLog("ok\r\n");
            }
            catch
            {
                SendLog("[Ошибка] : Разбор HART параметров\r\n", Color.Red);
            }
            worker.ReportProgress(100);
        }

        /// <summary>
        /// Universal commands 17 (message), 18 (tag, descriptor, date) and 22 (long tag), the texts
        /// padded with spaces to 32, 8, 16 and 32 characters.
        /// </summary>
        private void HART_WriteHARTinfo_function(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(1);
            SendLog("Запись HART параметров..");
            // HART packed ASCII stores 4 characters in 3 bytes, so 32 characters match the 24
            // bytes that command 12 reads back.
            HART_Exchange(17, hart.CodingString(HART_Text(HARTDeviceData.Message, 32)), true);
            worker.ReportProgress(33);
            // The year goes out as its offset from 1900, so 2024 is sent as 124.
            byte[] date = { HARTDeviceData.Data.day, HARTDeviceData.Data.month, (byte)(HARTDeviceData.Data.year - 1900) };
            // The 8 tag characters and 16 descriptor characters pack into 6 and 12 bytes. With the
            // three date bytes the payload is 21 bytes, in the order command 13 returns them.
            HART_Exchange(18, hart.CodingString(HART_Text(HARTDeviceData.Tag, 8))
                              .Concat(hart.CodingString(HART_Text(HARTDeviceData.Descriptor, 16)))
                              .Concat(date).ToArray(), true);
            worker.ReportProgress(66);
            // The long tag is sent as plain ASCII, where Encoding.ASCII replaces non-ASCII
            // characters with '?'.
            HART_Exchange(22, Encoding.ASCII.GetBytes(HART_Text(HARTDeviceData.LongTag, 32)), true);
            // "ok" is logged whatever the replies were.
            SendLog("ok\r\n");
            worker.ReportProgress(100);
        }

        /// <summary>
        /// The text cut or padded with spaces to len characters.
        /// </summary>
        private string HART_Text(string text, int len)
        {
            // "ABC" with len 5 gives "ABC  ", and "ABCDEFG" gives "ABCDE". A null text throws.
            return text.PadRight(len).Substring(0, len);
        }

        /// <summary>
        /// Command 40 (enter fixed current, 0 leaves it), 45 and 46 (trim loop 1 zero and gain with
        /// the measured current): the float most significant byte first, the reply likewise.
        /// Called on the UI thread.
        /// </summary>
        private float HART_CurrentCommand(byte cmd, float mA, string title)
        {
            SendLog(title + " (" + cmd.ToString() + ")..");
            byte[] data = BitConverter.GetBytes(mA);
            // GetBytes uses host order, and the reversal sends the most significant byte first.
            // For example, 4.0f goes out as 40 80 00 00.
            Array.Reverse(data);
            _INPUT_DATA inputData = HART_Exchange(cmd, data, true);
            float val = 0;
            // A missing or short reply returns 0, the same value as a device that answers with 0.
            if (inputData.isDone && inputData.InData.Length > 3)
            {
                val = HART_GetFloat(inputData.InData, 0);
                SendLog("ok\r\n");
            }
            return val;
        }

        /// <summary>
        /// Called with 0, the command leaves fixed current mode.
        /// </summary>
        public float Command_40_Set_FIXED_CurrentLoop(float mA)
        {
            return HART_CurrentCommand(40, mA, "Фиксированный ток " + mA.ToString() + " мА");
        }

        public float Command_45_Trim_LoopCurrent_Zero(float mA)
        {
            return HART_CurrentCommand(45, mA, "Подстройка нуля тока");
        }

        public float Command_46_Trim_LoopCurrent_Gain(float mA)
        {
            return HART_CurrentCommand(46, mA, "Подстройка усиления тока");
        }

        #endregion
    }
}
