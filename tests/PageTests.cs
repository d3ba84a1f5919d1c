/*
 * Exercises the main form's pages through the shared App fixture, which evaluates lambdas against
 * the MainForm, calls page handlers named by string and waits for the program to go idle. Each
 * test connects, drives the page's buttons and controls, and checks both the device data and what
 * the page shows. Device fields are first set to an impossible value or cleared, so a later match
 * proves a fresh read. Saved CSV files are found on disk and compared with the lists they were
 * written from.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using Timer = System.Windows.Forms.Timer;

namespace SELVERIA.Tests
{
    /// <summary>
    /// Tests in this collection share the App fixture, and xUnit does not run tests of one
    /// collection in parallel.
    /// </summary>
    [Collection("App")]
    public class PageTests
    {
        private readonly App app;

        public PageTests(App app)
        {
            this.app = app;
        }

        /// <summary>
        /// Polls the condition through app.Get every 100 ms and fails the test once the given
        /// number of seconds has passed without it becoming true.
        /// </summary>
        private void WaitFor(Func<MainForm, bool> done, int seconds = 20)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!app.Get(done))
            {
                Assert.True(DateTime.Now < until, "timed out");
                Thread.Sleep(100);
            }
        }

        /// <summary>The lines of the newest file named prefix_*.csv under $HOME (MONO_IOMAP maps the program's backslashes).</summary>
        private static string[] Saved(string prefix)
        {
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Searches all subfolders and takes the file written last, so older files with the
            // same prefix are ignored.
            string file = Directory.GetFiles(home, prefix + "_*.csv", SearchOption.AllDirectories).OrderBy(File.GetLastWriteTime).LastOrDefault();
            Assert.NotNull(file);
            return File.ReadAllLines(file);
        }

        [Fact]
        public void InformationPageReadsValuesAutoRequestsTrendsAndSavesTrend()
        {
            app.Connect(__Protocol.USB);
            var w = app.Get(m => m.wInformation);
            // -1 cannot be a measured distance, so a positive value afterwards comes from this
            // read.
            app.Do(m => m.device.DeviceData.distance.value = -1);
            app.Click(w, "btnRead_Click");
            app.WaitIdle();
            float dist = app.Get(m => m.device.DeviceData.distance.value);
            Assert.True(dist > 0);
            Assert.Contains("Расстояние: " + dist.ToString("F1"), app.Get(m => App.Field<Label>(w, "lbVals").Text));

            app.Do(m => m.device.DeviceData.distance.value = -1);
            app.Do(m => App.Field<CheckBox>(w, "cbAutoRequest").Checked = true);
            WaitFor(m => m.device.DeviceData.distance.value > 0);
            // Resetting again and waiting a second time shows the timer keeps requesting, not just
            // once.
            app.Do(m => m.device.DeviceData.distance.value = -1);
            WaitFor(m => m.device.DeviceData.distance.value > 0);
            app.Call(w, "StopAutoRequest");
            app.WaitIdle();
            Assert.False(app.Get(m => App.Field<Timer>(w, "timerAutoRequest").Enabled));

            // The trend list belongs to the information page, but the echogram page's echo button
            // adds one point to it per click.
            var trand = App.Field<PointPairList>(w, "trandList");
            int points = app.Get(m => trand.Count);
            app.Click(app.Get(m => m.wEchogramma), "btnEcho_Click");
            app.WaitIdle();
            Assert.Equal(points + 1, app.Get(m => trand.Count));

            app.Click(w, "btnSaveTrand_Click");
            // The trend file name is taken from the form, and Saved finds the newest CSV with that
            // prefix.
            string[] lines = Saved(app.Get(m => m.trandFileName));
            Assert.Equal(points + 1, lines.Length);
            // The last line ends with the newest point's value to three decimals, followed by the
            // separator.
            Assert.EndsWith(";" + app.Get(m => trand[points].Y).ToString("F3") + ";", lines.Last());
        }

        [Fact]
        public void EchogramPageReadsEchoSignalMagnitudesFullSpectrumFiltersAndPeriodic()
        {
            app.Connect(__Protocol.USB);
            var e = app.Get(m => m.wEchogramma);
            var pane = app.Get(m => App.Field<ZedGraphControl>(e, "zgEcho").GraphPane);

            // With cbMulti checked, the echo read also fills MuliSpectrum and the pane gets a
            // second curve.
            app.Do(m => { m.device.Echogramma.Clear(); m.device.MuliSpectrum.Clear(); App.Field<CheckBox>(e, "cbMulti").Checked = true; });
            app.Click(e, "btnEcho_Click");
            app.WaitIdle();
            Assert.True(app.Get(m => m.device.Echogramma.Count > 0 && m.device.MuliSpectrum.Count > 0));
            Assert.Equal(new[] { "Эхограмма", "Мультиспектр" }, app.Get(m => pane.CurveList.Select(c => c.Label.Text).ToArray()));
            app.Do(m => App.Field<CheckBox>(e, "cbMulti").Checked = false);

            // Both the signal button and the magnitude button fill device.Signal, and the pane's
            // signal curve must have one point per value.
            foreach (string button in new[] { "btnSignal_Click", "btnMagnitude_Click" })
            {
                app.Do(m => m.device.Signal.Clear());
                app.Click(e, button);
                app.WaitIdle();
                Assert.True(app.Get(m => m.device.Signal.Count > 0));
                Assert.Equal(app.Get(m => m.device.Signal.Count), app.Get(m => pane.CurveList["Сигнал"].Points.Count));
            }

            app.Do(m => m.device.FullFFT.Clear());
            app.Click(e, "btnFullFFT_Click");
            app.WaitIdle();
            int fft = app.Get(m => m.device.FullFFT.Count);
            Assert.True(fft > 0);
            // two columns, the halves of FullFFT: antenna 1 (162-11), then antenna 2 (162-12)
            string[] rows = Saved(app.Get(m => m.fullFFTFileName));
            // The file has one row per pair, so it has half as many rows as FullFFT has values.
            // The second column must equal the second half, formatted to three decimals.
            Assert.Equal(fft / 2, rows.Length);
            Assert.Equal(app.Get(m => m.device.FullFFT.Skip(fft / 2).Select(v => v.ToString("F3")).ToArray()), rows.Select(r => r.Split(';')[1]).ToArray());

            var filters = App.Field<Label>(e, "lbNoiseFilters");
            app.Do(m => filters.Text = "");
            app.Click(e, "btnNoiseFilters_Click");
            app.WaitIdle();
            // The label begins with the first filter's start value from the device data.
            Assert.StartsWith("Фильтры помех: 1) " + app.Get(m => m.device.DeviceData.rjs0start.value) + " - ", app.Get(m => filters.Text));

            app.Do(m => m.device.Echogramma.Clear());
            app.Do(m => App.Field<CheckBox>(e, "cbPeriodic").Checked = true);
            // Checking cbPeriodic starts repeated echo reads, and stop_periodic must also uncheck
            // the box.
            WaitFor(m => m.device.Echogramma.Count > 0);
            app.Call(e, "stop_periodic");
            app.WaitIdle();
            Assert.False(app.Get(m => App.Field<CheckBox>(e, "cbPeriodic").Checked));
        }

        [Fact]
        public void TaringPageWritesTableAndReadsItBack()
        {
            app.Connect(__Protocol.USB);
            var t = app.Get(m => m.wTaring);
            var grid = App.Field<DataGridView>(t, "dgvTaring");
            app.Click(t, "btnRead_Click");
            app.WaitIdle();
            // Row 19's output value is shifted by 7.5 so that the write visibly changes it.
            float value = app.Get(m => m.device.TaringData[19].out_val) + 7.5f;
            app.Do(m => grid[1, 19].Value = value);
            app.Click(t, "btnWrite_Click");
            app.WaitIdle();
            // The -1 is replaced only if the read below brings the written value back.
            app.Do(m => m.device.TaringData[19].out_val = -1);
            app.Click(t, "btnRead_Click");
            app.WaitIdle();
            // Both the device data and column 1 of the grid must show the written value.
            Assert.Equal(value, app.Get(m => m.device.TaringData[19].out_val));
            Assert.Equal(value, app.Get(m => (float)grid[1, 19].Value));
        }

        [Fact]
        public void TaringPageRefusesBadCellAndWritesNothing()
        {
            app.Connect(__Protocol.USB);
            var t = app.Get(m => m.wTaring);
            var grid = App.Field<DataGridView>(t, "dgvTaring");
            app.Click(t, "btnRead_Click");
            app.WaitIdle();
            float first = app.Get(m => m.device.TaringData[0].out_val);
            // A non-numeric text and a negative number are each refused.
            foreach (object bad in new object[] { "abc", -5f })
            {
                int count = app.Messages.Count;
                // Row 0 gets a valid change, so a refused write can be told apart from a write
                // that only skipped the bad row.
                app.Do(m => { grid[1, 0].Value = first + 1; grid[0, 3].Value = bad; });
                app.Click(t, "btnWrite_Click");
                WaitFor(m => app.Messages.Count > count, 5);
                // The message gives the bad cell's row counted from one: grid row index 3 is row
                // 4.
                Assert.Contains("Строка № 4", app.Messages.Last());
                app.Click(t, "btnRead_Click");
                app.WaitIdle();
                // Row 0 still holds its old value, so nothing from the table was written.
                Assert.Equal(first, app.Get(m => m.device.TaringData[0].out_val));
            }
        }

        [Fact]
        public void ModelingPageSimulatesPvAndSvAndStops()
        {
            app.Connect(__Protocol.USB);
            var p = app.Get(m => m.wModeling);
            var info = app.Get(m => m.wInformation);
            // Values are read back through the information page's read button.
            Action read = () => { app.Click(info, "btnRead_Click"); app.WaitIdle(); };
            read();
            // Loop 1 is set to 12 and loop 2 to 16, then both simulations start.
            app.Do(m => { App.Field<NumericUpDown>(p, "nudVal1").Value = 12; App.Field<NumericUpDown>(p, "nudVal2").Value = 16; });
            app.Click(p, "btnBeginModeling1_Click");
            app.Click(p, "btnBeginModeling2_Click");
            read();
            Assert.Equal(1, app.Get(m => (int)m.device.DeviceData.modeling_mode_PV.value));
            Assert.Equal(1, app.Get(m => (int)m.device.DeviceData.modeling_mode_SV.value));
            Assert.Equal(12f, app.Get(m => m.device.DeviceData.loop1_current.value), 2);
            Assert.Equal(16f, app.Get(m => m.device.DeviceData.loop2_current.value), 2);
            Assert.Equal("Завершить моделирование", app.Get(m => App.Field<Button>(p, "btnBeginModeling1").Text));

            app.Click(p, "btnBeginModeling1_Click");
            app.Click(p, "btnBeginModeling2_Click");
            read();
            // The two mode flags summing to 0 means both simulations are off.
            Assert.Equal(0, app.Get(m => m.device.DeviceData.modeling_mode_PV.value + m.device.DeviceData.modeling_mode_SV.value));
            Assert.Equal("Начать моделирование", app.Get(m => App.Field<Button>(p, "btnBeginModeling2").Text));
        }

        [Fact]
        public void IndicatorPageWritesSettingsAndReadsThemBack()
        {
            app.Connect(__Protocol.USB);
            var w = app.Get(m => m.wIndicator);
            app.Click(w, "tsBtnRead_Click");
            app.WaitIdle();
            var marking = App.Field<ComboBox>(w, "comboBoxMarking");
            var current = App.Field<ComboBox>(w, "comboBoxCurrentString");
            var rotate = App.Field<ComboBox>(w, "comboBoxRotate");
            // Each combo moves to a different index: marking cycles through three, current through
            // four, and rotate toggles between 0 and 1. For example, marking at 2 becomes (2+1)%3
            // = 0.
            int[] want = app.Get(m => new[] { (marking.SelectedIndex + 1) % 3, (current.SelectedIndex + 1) % 4, 1 - rotate.SelectedIndex });
            app.Do(m => { marking.SelectedIndex = want[0]; current.SelectedIndex = want[1]; rotate.SelectedIndex = want[2]; });
            // A changed selection that has not been written is shown with an orange background.
            Assert.Equal(System.Drawing.Color.Orange, app.Get(m => marking.BackColor));
            Assert.Equal(System.Drawing.Color.Orange, app.Get(m => current.BackColor));
            app.Click(w, "tsBtnWrite_Click");
            app.WaitIdle();
            // 9 is outside all three option ranges, so matching values afterwards come from the
            // read.
            app.Do(m => { m.device.DeviceData.marking.value = 9; m.device.DeviceData.display_current.value = 9; m.device.DeviceData.display_rotate.value = 9; });
            app.Click(w, "tsBtnRead_Click");
            app.WaitIdle();
            Assert.Equal(want, app.Get(m => new[] { (int)m.device.DeviceData.marking.value, (int)m.device.DeviceData.display_current.value, (int)m.device.DeviceData.display_rotate.value }));
            Assert.Equal(want, app.Get(m => new[] { marking.SelectedIndex, current.SelectedIndex, rotate.SelectedIndex }));
            Assert.Equal(System.Drawing.Color.White, app.Get(m => marking.BackColor));
        }
    }
}
