/*
 * Shows device identity and the latest measured values from main.device.DeviceData as text, keeps
 * a time-stamped distance trend drawn on a ZedGraph chart, and can save that trend to a CSV file.
 * The Update methods start no requests; they only format what is already in DeviceData. Reads are
 * started by ReadDeviceVals, either from the button or once per timer tick while auto-request is
 * checked. trandList is shared by the chart curve and the save routine.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZedGraph;

namespace SELVERIA
{
    /// <summary>
    /// Информация о приборе: версия, заводской номер, статус, измеренные значения и тренд
    /// расстояния, который пополняется после каждой эхограммы.
    /// </summary>
    public partial class ucInformation : UserControl
    {
        // ссылка на основную форму
        private MainForm main;

        /// <summary>
        /// Тренд расстояния: X - время (XDate), Y - расстояние, мм.
        /// </summary>
        private PointPairList trandList = new PointPairList();

        public ucInformation(MainForm mainf)
        {
            main = mainf;

            InitializeComponent();

            GraphPane pane = zgTrand.GraphPane;
            pane.Title.Text = "Тренд расстояния";
            pane.XAxis.Title.Text = "Время";
            // X values are XDate day numbers, so a Date axis is needed for the HH:mm:ss labels to
            // show clock time.
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Scale.Format = "HH:mm:ss";
            pane.YAxis.Title.Text = "Расстояние, мм";
            pane.AddCurve("Расстояние", trandList, Color.Blue, SymbolType.Circle);
        }

        public void UpdateInfo()
        {
            // The leading "1." is fixed text, and the three device fields follow it. The status
            // word is printed in binary padded to 16 digits, so a status of 5 shows as
            // 0000000000000101.
            lbInfo.Text = "Версия: 1." + main.device.DeviceData.HardRev.value + "." +
                          main.device.DeviceData.SoftVerHi.value + "." +
                          main.device.DeviceData.SoftVerLo.value + "\r\n" +
                          "Заводской номер: " + main.device.DeviceData.SerialNumber.value + "\r\n" +
                          "Статус: " + Convert.ToString(main.device.DeviceData.status.value, 2).PadLeft(16, '0');
        }

        public void UpdateVals()
        {
            // The status slot comes with the values, so the identity block is refreshed too.
            UpdateInfo();

            ElsaZa.SELVERIA_Device.__DEVICE_DATA d = main.device.DeviceData;
            String s = "Расстояние: " + d.distance.value.ToString("F1") + " мм\r\n" +
                       "Температура: " + d.temperature.value.ToString("F1") + " °C\r\n" +
                       "Амплитуда: " + d.amplitude.value.ToString("F1") + "\r\n" +
                       main.NameValue(d.indexPV.value) + " (PV): " + d.value1.value.ToString("F3") + " " + main.NameUnitCode(d.PVunitcode.value) + "\r\n" +
                       main.NameValue(d.indexSV.value) + " (SV): " + d.value2.value.ToString("F3") + " " + main.NameUnitCode(d.SVunitcode.value) + "\r\n" +
                       "Ток петли 1: " + d.loop1_current.value.ToString("F3") + " мА (" + d.loop1_percent.value.ToString("F1") + " %)\r\n" +
                       "Ток петли 2: " + d.loop2_current.value.ToString("F3") + " мА (" + d.loop2_percent.value.ToString("F1") + " %)";
            // The relay line is added only for devices that report a relay.
            if (main.device.isHasRele)
                s += "\r\nСостояние реле: " + d.rele_state.value;
            lbVals.Text = s;
        }

        /// <summary>
        /// Добавляет в тренд расстояние последней эхограммы на текущее время.
        /// </summary>
        public void UpdateTrand()
        {
            // Points are never removed, so the trend grows for as long as the control lives.
            // AxisChange rescales the axes to take in the new point, and Invalidate redraws the
            // chart.
            trandList.Add(XDate.DateTimeToXLDate(DateTime.Now), main.device.DeviceData.distance.value);
            zgTrand.AxisChange();
            zgTrand.Invalidate();
        }

        public void StopAutoRequest()
        {
            // Stop is called as well as unchecking, because CheckedChanged does not fire when the
            // box is already unchecked.
            timerAutoRequest.Stop();
            cbAutoRequest.Checked = false;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            main.device.ReadDeviceVals();
        }

        private void cbAutoRequest_CheckedChanged(object sender, EventArgs e)
        {
            // The timer's designer interval is 1000 ms, so checking the box requests values about
            // once a second.
            timerAutoRequest.Enabled = cbAutoRequest.Checked;
        }

        private void timerAutoRequest_Tick(object sender, EventArgs e)
        {
            // A new request starts only when the previous device job has finished.
            if (!main.device.device_background_worker.IsBusy)
                main.device.ReadDeviceVals();
        }

        /// <summary>
        /// Запись тренда в файл, рядом с файлами полного спектра.
        /// </summary>
        private void btnSaveTrand_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(main.SavePath))
                Directory.CreateDirectory(main.SavePath);

            // The name carries only the time of day, e.g. ..._14-05-09.csv. Two saves within the
            // same second reuse the name, and with append set to false the second save overwrites
            // the first.
            String fileName = main.SavePath + "\\" + main.trandFileName + "_" + DateTime.Now.ToString("HH-mm-ss") + ".csv";
            try
            {
                using (StreamWriter stream_csv = new StreamWriter(fileName, false, Encoding.UTF8))
                {
                    //Пишем данные в файл 
                    for (int i = 0; i < trandList.Count; i++)
                    {
                        // Each row is the date and time, then the distance with three decimals,
                        // each followed by ';'. The number uses the current culture's decimal
                        // separator, so 12.34567 is written as 12,346 under a Russian locale.
                        stream_csv.WriteLine(
                            XDate.XLDateToDateTime(trandList[i].X).ToString("dd.MM.yyyy HH:mm:ss") + ";" +
                            trandList[i].Y.ToString("F3") + ";");
                    }
                }
                main.logprintln("Файл успешно сохранен:" + fileName);
            }
            catch (Exception ex)
            {
                // When a file or write error lands here, the success log line above is skipped.
                MessageBox.Show(ex.Message, "Ошибка создания файла", MessageBoxButtons.OK);
            }
        }
    }
}
