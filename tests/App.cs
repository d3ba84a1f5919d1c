using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SELVERIA.Tests
{
    /// <summary>
    /// The program as a user runs it: the real MainForm on an STA thread that pumps messages, and
    /// the stand-in gauge (stubs/Gauge) on the far end of a socat pseudo-terminal pair. Dialogs
    /// that open are handed to the handler a test set with OnForm; message boxes are closed and
    /// their text kept in Messages.
    /// </summary>
    public sealed class App : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(App).Assembly.Location), "..", "..", "..", ".."));
        private readonly Process socat, gauge;
        public readonly string Port, Dir;
        public MainForm Main;
        private readonly Dictionary<Type, Action<Form>> handlers = new Dictionary<Type, Action<Form>>();
        public readonly List<string> Messages = new List<string>();

        public App()
        {
            Dir = Path.Combine(Path.GetTempPath(), "app" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Port = Path.Combine(Dir, "ttyUSB");
            string far = Path.Combine(Dir, "gauge");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + far) { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(far); i++)
                Thread.Sleep(50);
            gauge = Process.Start(new ProcessStartInfo("mono", Path.Combine(Root, "stubs", "Gauge", "bin", "Debug", "net48", "Gauge.exe") + " " + far)
            { UseShellExecute = false, RedirectStandardOutput = true });
            gauge.OutputDataReceived += delegate { };
            gauge.BeginOutputReadLine();
            // USB auto-detection is Windows-only (see README): off, as the start command keeps it.
            Registry.CurrentUser.CreateSubKey(@"SOFTWARE\BELTARA-RBU").SetValue("AutoUSBPort", false);
            Start();
        }

        /// <summary>
        /// Starts the program's main window, as Program.Main does. One UI thread runs every main
        /// window in turn: under Mono, BackgroundWorker results go back to the first UI thread.
        /// </summary>
        public void Start()
        {
            if (ui == null)
            {
                ui = new Thread(() =>
                {
                    while (startMain.WaitOne() && !disposed)
                    {
                        Main = new MainForm();
                        var watcher = new System.Windows.Forms.Timer { Interval = 100 };
                        watcher.Tick += Watch;
                        watcher.Start();
                        Main.Shown += delegate { shown.Set(); };
                        Application.Run(Main);
                        watcher.Dispose();
                        closed.Set();
                    }
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
            }
            startMain.Set();
            Assert.True(shown.WaitOne(60000), "main window did not open");
        }

        private Thread ui;
        private bool disposed;
        private readonly AutoResetEvent startMain = new AutoResetEvent(false), shown = new AutoResetEvent(false), closed = new AutoResetEvent(false);

        /// <summary>Closes the main window as the user does (FormClosing saves the settings).</summary>
        public void Stop()
        {
            Do(m => m.Close());
            Assert.True(closed.WaitOne(30000), "main window did not close");
        }

        private void Watch(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f == Main || !f.Visible)
                    continue;
                Action<Form> handler;
                if (handlers.TryGetValue(f.GetType(), out handler))
                {
                    handlers.Remove(f.GetType());
                    handler(f);
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    lock (Messages)
                        Messages.Add(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) as string);
                    f.Close();
                }
            }
        }

        /// <summary>The next form of type T that opens is given to handler (on the UI thread).</summary>
        public void OnForm<T>(Action<T> handler) where T : Form
        {
            OnForm(typeof(T), f => handler((T)f));
        }

        public void OnForm(Type type, Action<Form> handler)
        {
            Do(m => handlers[type] = handler);
        }

        public void Do(Action<MainForm> action)
        {
            Main.Invoke((MethodInvoker)(() => action(Main)));
        }

        public T Get<T>(Func<MainForm, T> func)
        {
            return (T)Main.Invoke((Func<T>)(() => func(Main)));
        }

        /// <summary>Runs a private member (an event handler, say) of target on the UI thread.</summary>
        public object Call(object target, string method, params object[] args)
        {
            return Main.Invoke((Func<object>)(() => target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args)));
        }

        /// <summary>Raises a Click handler of target as a click on it does.</summary>
        public void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Waits until the device job that is running has ended and its result was shown.</summary>
        public void WaitIdle(int seconds = 120)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            Thread.Sleep(200);
            while (Get(m => m.device.device_background_worker != null && m.device.device_background_worker.IsBusy))
            {
                Assert.True(DateTime.Now < until, "device job did not end");
                Thread.Sleep(100);
            }
            Thread.Sleep(300);
        }

        /// <summary>
        /// Прибор -> Настройки подключения: picks the protocol and the port, OK connects. A connection
        /// over another protocol is closed first with the connect button.
        /// </summary>
        public void Connect(__Protocol protocol)
        {
            if (Get(m => m.device.online && m.Protocol == protocol))
                return;
            if (Get(m => m.device.online))
                Click(Main, "BtnPortConnect_Click");
            OnForm<formConnectSett>(f =>
            {
                Field<ComboBox>(f, "CBProtocol").SelectedIndex = (int)protocol;
                var port = Field<ComboBox>(f, "CBPort");
                port.Items.Add(Port);
                port.SelectedItem = Port;
                if (protocol == __Protocol.MODBUS)
                {
                    Field<TextBox>(f, "tbAdress").Text = "1";
                    Field<ComboBox>(f, "CBBaudRate").SelectedIndex = 3;
                }
                Field<Button>(f, "btnOK").PerformClick();
            });
            Click(Main, "TSMenuItemConnectSettings_Click");
            WaitIdle();
        }

        public void Dispose()
        {
            try { Stop(); } catch { }
            disposed = true;
            startMain.Set();
            try { gauge.Kill(); } catch { }
            try { socat.Kill(); } catch { }
            try { Directory.Delete(Dir, true); } catch { }
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App>
    {
    }
}
