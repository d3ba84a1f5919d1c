using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Modbus_module
{
    /// <summary>
    /// Параметры порта и повторов Modbus RTU. Задаются до OpenPort.
    /// </summary>
    public struct PORT_SETTINGS
    {
        public int BaudRate;
        public Parity Parity;
        public StopBits StopBit;
        public int CountResend;                                                             // Число попыток на один запрос
        public int Timeout;                                                                 // Ожидание первого байта ответа, мс
    }

    /// <summary>
    /// Modbus RTU master over a SerialPort: function 0x04 (read input registers) and 0x10 (write
    /// multiple registers). Frames are address, function, big-endian fields and CRC-16 (low byte
    /// first). Calls block the calling thread and poll the port with Thread.Sleep. A request is
    /// sent up to PortSettings.CountResend times; IsTimeout is true when none got a valid answer.
    /// </summary>
    public class Modbus : IDisposable
    {
        public bool debugLog = false;                                                       // Запись обмена в debug_logs.txt
        public PORT_SETTINGS PortSettings;
        public byte Address = 1;
        public ushort[] InputRegister = new ushort[125];                                    // Результат ReadInputRegister, с индекса 0
        public List<ushort> tempRegister = new List<ushort>();                              // Результат ReadInputRegisterExt
        protected SerialPort serial = new SerialPort();
        protected bool isOpen = false;
        protected bool isTimeout = false;
        private int periodic;                                                               // Шаг опроса порта, мс
        private int wait;                                                                   // Пауза перед повтором запроса, мс
        private int inter_byte;                                                             // Тишина, после которой ответ закончен, мс

        public Modbus(int periodic, int wait, int inter_byte, int time_out)
        {
            this.periodic = periodic;
            this.wait = wait;
            this.inter_byte = inter_byte;
            PortSettings.BaudRate = 9600;
            PortSettings.Parity = Parity.None;
            PortSettings.StopBit = StopBits.One;
            PortSettings.CountResend = 3;
            PortSettings.Timeout = time_out;
        }

        public bool IsOpen
        {
            get { return isOpen; }
        }

        public bool IsTimeout
        {
            get { return isTimeout; }
        }

        private void LogWrite_data(string Text)
        {
            try
            {
                StreamWriter w = File.AppendText(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\debug_logs.txt");
                w.Write(DateTime.Now.ToString("HH:mm:ss:fff") + "  " + Text + "\r\n");
                w.Close();
            }
            catch
            { }
        }

        public void OpenPort(string port)
        {
            try
            {
                serial.PortName = port;
                serial.BaudRate = PortSettings.BaudRate;
                serial.Parity = PortSettings.Parity;
                serial.StopBits = PortSettings.StopBit;
                serial.DataBits = 8;
                serial.Open();
                if (debugLog) LogWrite_data("[  PORT_OPEN ] " + port);
            }
            catch (Exception er)
            {
                MessageBox.Show("Ошибка открытия порта.\r\n" + er.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            isOpen = serial.IsOpen;
        }

        public void ClosePort()
        {
            try
            {
                serial.Close();
                isOpen = false;
                if (debugLog) LogWrite_data("[  PORT_CLOSE ]");
            }
            catch
            {
                MessageBox.Show("Unknown or busy port", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void Dispose()
        {
            ClosePort();
            serial.Dispose();
        }

        /// <summary>
        /// Функция 0x04: читает count входных регистров в InputRegister (с индекса 0). При
        /// IsTimeout массив не меняется.
        /// </summary>
        public void ReadInputRegister(ushort start, ushort count)
        {
            ushort[] regs = ReadRegisters(start, count);
            if (regs == null) return;
            if (InputRegister.Length < count) Array.Resize(ref InputRegister, count);
            regs.CopyTo(InputRegister, 0);
        }

        /// <summary>
        /// Функция 0x04: очищает tempRegister и кладёт в него прочитанные регистры.
        /// </summary>
        public void ReadInputRegisterExt(ushort start, ushort count)
        {
            tempRegister.Clear();
            ushort[] regs = ReadRegisters(start, count);
            if (regs != null) tempRegister.AddRange(regs);
        }

        /// <summary>
        /// Функция 0x10: пишет count регистров из data начиная с регистра start.
        /// </summary>
        public void WriteMultipleHolding(ushort start, ushort count, ushort[] data)
        {
            byte[] frame = new byte[9 + count * 2];
            frame[0] = Address;
            frame[1] = 0x10;
            frame[2] = (byte)(start >> 8);
            frame[3] = (byte)start;
            frame[4] = (byte)(count >> 8);
            frame[5] = (byte)count;
            frame[6] = (byte)(count * 2);
            for (int i = 0; i < count; i++)
            {
                frame[7 + i * 2] = (byte)(data[i] >> 8);
                frame[8 + i * 2] = (byte)data[i];
            }
            Request(frame, 8);
        }

        /// <summary>
        /// Число с плавающей точкой из двух регистров: regs[index] младшее слово, regs[index + 1]
        /// старшее.
        /// </summary>
        public float GetDataSwFloat(ushort[] regs, int index)
        {
            byte[] b = new byte[4];
            b[0] = (byte)regs[index];
            b[1] = (byte)(regs[index] >> 8);
            b[2] = (byte)regs[index + 1];
            b[3] = (byte)(regs[index + 1] >> 8);
            return BitConverter.ToSingle(b, 0);
        }

        private ushort[] ReadRegisters(ushort start, ushort count)
        {
            byte[] answer = Request(new byte[] { Address, 0x04, (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count, 0, 0 }, 5 + count * 2);
            if (answer == null) return null;
            ushort[] regs = new ushort[count];
            for (int i = 0; i < count; i++)
                regs[i] = (ushort)((answer[3 + i * 2] << 8) + answer[4 + i * 2]);
            return regs;
        }

        /// <summary>
        /// Ставит CRC в два последних байта кадра и шлёт его до PortSettings.CountResend раз.
        /// Годный ответ: ровно answerLen байт, тот же адрес и та же функция (ответ-исключение
        /// function | 0x80 не годен), верная CRC. Возвращает его, иначе null и IsTimeout = true.
        /// </summary>
        private byte[] Request(byte[] frame, int answerLen)
        {
            isTimeout = true;
            ushort crc = CRC16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            for (int n = 0; n < PortSettings.CountResend; n++)
            {
                if (n > 0) Thread.Sleep(wait);
                byte[] answer;
                try
                {
                    serial.DiscardInBuffer();                                               // Опоздавшие байты прошлого ответа
                    if (debugLog) LogWrite_data("Output_data :[ " + BitConverter.ToString(frame) + " ]");
                    serial.Write(frame, 0, frame.Length);
                    answer = Receive();
                }
                catch (Exception er)
                {
                    if (debugLog) LogWrite_data("Ошибка порта " + er.Message);
                    continue;
                }
                if (debugLog) LogWrite_data("Input_data :[ " + BitConverter.ToString(answer) + " ]");
                if (answer.Length == answerLen && answer[0] == frame[0] && answer[1] == frame[1] && CRC16(answer, answerLen) == 0)
                {
                    isTimeout = false;
                    return answer;
                }
            }
            return null;
        }

        /// <summary>
        /// Ждёт первый байт не дольше PortSettings.Timeout, затем собирает байты, пока
        /// inter_byte мс не приходит ни одного.
        /// </summary>
        private byte[] Receive()
        {
            int time = 0;
            while (serial.BytesToRead == 0 && time < PortSettings.Timeout)
            {
                Thread.Sleep(periodic);
                time += periodic;
            }
            int count = serial.BytesToRead;
            if (count == 0) return new byte[0];
            time = 0;
            while (time < inter_byte)
            {
                Thread.Sleep(periodic);
                time += periodic;
                if (serial.BytesToRead != count)
                {
                    count = serial.BytesToRead;
                    time = 0;
                }
            }
            byte[] answer = new byte[count];
            Array.Resize(ref answer, serial.Read(answer, 0, count));
            return answer;
        }

        /// <summary>
        /// CRC-16 Modbus: полином 0xA001, начальное 0xFFFF. По кадру вместе с его CRC даёт 0.
        /// </summary>
        private static ushort CRC16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 1) != 0)
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    else
                        crc = (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
