/*
 * Shows one of several device readouts on a single ZedGraph pane: the echogram with a distance
 * marker, the raw signal, or the spectrum list, plus a text line of noise-filter ranges. The
 * buttons and the periodic timer only send read requests through main.device, and nothing is drawn
 * in those handlers. The Update* methods redraw from device data, and each clears the pane's
 * curves and objects first, so the last one called owns the pane. ToPoints turns device lists into
 * points, and Redraw applies the Y-axis rule before repainting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace SELVERIA
{
    /// <summary>
    /// Эхограмма, исходный сигнал, магнитуды, спектр и фильтры помех.
    /// </summary>
    public partial class ucEchoGramma : UserControl
    {
        // ссылка на основную форму
        private MainForm main;

        /// <summary>
        /// Спектр, который MainForm.AnalizeData заполняет из регулярных пакетов (команда 200).
        /// </summary>
        public PointPairList list_Spectrum = new PointPairList();

        public ucEchoGramma(MainForm mainf)
        {
            // The main form is stored before anything else because the rest of the constructor
            // reads its settings; a null mainf fails at the first of those reads.
            main = mainf;

            InitializeComponent();

            // The settings are read from the registry before the pages are created. Without the
            // registry key they stay zero, and the designer's 2000 ms (the ReadConfig default) stays.
            if (main._echo_request_period > 0)
                timerPeriodic.Interval = main._echo_request_period;

            GraphPane pane = zgEcho.GraphPane;
            pane.Title.Text = "Эхограмма";
            pane.XAxis.Title.Text = "Расстояние, мм";
            pane.YAxis.Title.Text = "Амплитуда";
            // With big fonts off, the pane keeps ZedGraph's default font sizes.
            if (main._echo_graph_bigfont)
            {
                pane.Title.FontSpec.Size = 22;
                pane.XAxis.Title.FontSpec.Size = 20;
                pane.YAxis.Title.FontSpec.Size = 20;
                pane.XAxis.Scale.FontSpec.Size = 20;
                pane.YAxis.Scale.FontSpec.Size = 20;
                pane.Legend.FontSpec.Size = 20;
            }
        }

        public void EnableAll()
        {
            panelButtons.Enabled = true;
        }

        public void DisableAll()
        {
            // Polling is stopped before the buttons are locked, so no timer tick keeps sending
            // requests while the page is disabled.
            stop_periodic();
            panelButtons.Enabled = false;
        }

        public void stop_periodic()
        {
            timerPeriodic.Stop();
            // Clearing the check box keeps it in step with the stopped timer. Its CheckedChanged
            // handler sets Enabled to false again, which changes nothing.
            cbPeriodic.Checked = false;
        }

        public void StopAutoRequest()
        {
            stop_periodic();
        }

        /// <summary>
        /// Эхограмма (и мультиспектр, если он запрошен) с отметкой расстояния.
        /// </summary>
        public void UpdateEcho()
        {
            // k maps a point index to millimetres. For example, mm_per_freq 0.5 and
            // freq_resolution 2 give k = 1, so point 100 lands at x = 100 mm.
            float k = main.device.DeviceData.mm_per_freq.value * main.device.DeviceData.freq_resolution.value;
            float dist = main.device.DeviceData.distance.value;

            GraphPane pane = zgEcho.GraphPane;
            pane.CurveList.Clear();
            pane.GraphObjList.Clear();
            pane.AddCurve("Эхограмма", ToPoints(main.device.Echogramma, k), Color.Blue, SymbolType.None);
            // The multispectrum is added only when it was requested and some data has arrived;
            // otherwise only the echogram is drawn.
            if (cbMulti.Checked && main.device.MuliSpectrum.Count > 0)
                pane.AddCurve("Мультиспектр", ToPoints(main.device.MuliSpectrum, k), Color.Red, SymbolType.None);

            LineObj line = new LineObj(Color.Green, dist, 0, dist, 1);
            // The marker's Y runs from 0 to 1 as a fraction of the chart height, so it spans the
            // full height whatever the amplitude scale is. Its X stays in millimetres.
            line.Location.CoordinateFrame = CoordType.XScaleYChartFraction;
            pane.GraphObjList.Add(line);

            pane.Title.Text = "Эхограмма. Расстояние: " + dist.ToString("F1") + " мм";
            pane.XAxis.Title.Text = "Расстояние, мм";
            Redraw(true);
        }

        public void UpdateSignal()
        {
            GraphPane pane = zgEcho.GraphPane;
            pane.CurveList.Clear();
            pane.GraphObjList.Clear();
            // A k of 1 leaves X as the raw sample index, which matches the axis title set below.
            pane.AddCurve("Сигнал", ToPoints(main.device.Signal, 1), Color.Blue, SymbolType.None);
            pane.Title.Text = "Сигнал";
            pane.XAxis.Title.Text = "Отсчет";
            // Passing false makes the signal always auto-scale, ignoring the amplitude limit.
            Redraw(false);
        }

        public void UpdateGraph()
        {
            GraphPane pane = zgEcho.GraphPane;
            pane.CurveList.Clear();
            pane.GraphObjList.Clear();
            // A copy is drawn, since the regular packets refill list_Spectrum from the exchange thread.
            pane.AddCurve("Спектр", new PointPairList(list_Spectrum), Color.Blue, SymbolType.None);
            pane.Title.Text = "Спектр. Расстояние: " + main.device.DeviceData.distance.value.ToString("F1") + " мм";
            pane.XAxis.Title.Text = "Расстояние, мм";
            Redraw(true);
        }

        public void UpdateNoiseFilters()
        {
            ElsaZa.SELVERIA_Device.__DEVICE_DATA d = main.device.DeviceData;
            lbNoiseFilters.Text = "Фильтры помех: " +
                                  "1) " + d.rjs0start.value + " - " + d.rjs0stop.value + ";  " +
                                  "2) " + d.rjs1start.value + " - " + d.rjs1stop.value + ";  " +
                                  "3) " + d.rjs2start.value + " - " + d.rjs2stop.value + ";  " +
                                  "4) " + d.rjs3start.value + " - " + d.rjs3stop.value;
        }

        /// <summary>
        /// Точки графика: x = индекс * k, не более _echo_graph_maxlen точек (0 - без ограничения).
        /// </summary>
        private PointPairList ToPoints<T>(List<T> data, double k)
        {
            PointPairList list = new PointPairList();
            // The loop stops at whichever limit comes first. With 4096 values and a limit of 1000,
            // points 0 to 999 are drawn; with a limit of 0, all 4096 are drawn.
            for (int i = 0; i < data.Count && (main._echo_graph_maxlen == 0 || i < main._echo_graph_maxlen); i++)
                list.Add(i * k, Convert.ToDouble(data[i]));
            return list;
        }

        /// <summary>
        /// The amplitude limit applies to the echogram and the spectrum; the signal is always
        /// scaled automatically.
        /// </summary>
        private void Redraw(bool echoScale)
        {
            GraphPane pane = zgEcho.GraphPane;
            // The scale is fixed only for the echogram or spectrum, with auto-amplitude off and a
            // non-zero limit. For example, a limit of 500 sets the top of the axis to 500.
            if (!echoScale || main._echo_graph_AutoAmpl || main._echo_graph_maxampl == 0)
            {
                pane.YAxis.Scale.MaxAuto = true;
            }
            else
            {
                pane.YAxis.Scale.Max = main._echo_graph_maxampl;
            }
            // AxisChange recomputes the scale ranges from the new curves, and Invalidate then
            // repaints the control with them.
            zgEcho.AxisChange();
            zgEcho.Invalidate();
        }

        private void btnEcho_Click(object sender, EventArgs e)
        {
            // Only the request is sent here; the echogram appears once UpdateEcho is called with
            // the new data.
            main.device.ReadEcho(cbMulti.Checked);
        }

        private void btnSignal_Click(object sender, EventArgs e)
        {
            main.device.ReadSignal(cbMulti.Checked);
        }

        private void btnMagnitude_Click(object sender, EventArgs e)
        {
            main.device.ReadMagnitude(cbMulti.Checked);
        }

        private void btnFullFFT_Click(object sender, EventArgs e)
        {
            main.device.ReadFullFFT();
        }

        private void btnNoiseFilters_Click(object sender, EventArgs e)
        {
            main.device.ReadNoiseFilters();
        }

        private void cbPeriodic_CheckedChanged(object sender, EventArgs e)
        {
            // The timer runs exactly while the box is checked, at the interval chosen in the
            // constructor.
            timerPeriodic.Enabled = cbPeriodic.Checked;
        }

        private void timerPeriodic_Tick(object sender, EventArgs e)
        {
            // A new request starts only when the previous device job has finished.
            if (!main.device.device_background_worker.IsBusy)
                main.device.ReadEcho(cbMulti.Checked);
        }
    }
}
