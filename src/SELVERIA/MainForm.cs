using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using ZedGraph;

namespace SELVERIA
{
    /// <summary>
    /// Основная форма программы которая содержит все формочки
    /// </summary>
    public partial class MainForm : Form
    {



        /// <summary>
        /// Page controls, each built once by CreateUserControls with this form passed in and later
        /// swapped into MainPanel by TreeView_AfterSelect. Other methods call into them directly,
        /// so they must exist before DisableAllPages or UpdateAll run.
        /// </summary>
        public ucSettings wSettings;
        public ucInformation wInformation;
        public ucExtSettings wExtSettings;
        public ucServiceInfo wServiceInfo;
        public ucEchoGramma wEchogramma;
        public ucErrorLog wErrorLog;
        public ucTaring wTaring;
        public ucIndicator wIndicator;
        public ucHARTSettings wHartSettings;
        public ucModeling wModeling;

        // Вызов стандартной функции SendMessage
        private const int WM_VSCROLL = 0x0115;
        /// <summary>
        /// Sent with WM_VSCROLL through SendMessage in logprint, so rtbLog scrolls to its last line
        /// after every append.
        /// </summary>
        private const int SB_BOTTOM = 7;

        // Импортируем функцию SendMessage из user32.dll
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);


        /// <summary>
        /// Окно ожидания.
        /// </summary>
        formSpinner spinnerForm;



        #region Константы

       
        /// <summary>
        /// Код производителя
        /// </summary>
        public const byte MANUFACTURER = 251;

        /// <summary>
        /// Внутренние код устройства
        /// </summary>
        public const byte DEVICE_ID = 7;
        /// <summary>
        /// Полный код устройства
        /// </summary>
        const ushort FULL_DEVICE_ID = 64263; 

        #endregion

        #region Поля        

        /// <summary>
        /// Основной объект прибора BELTARA-RBU
        /// </summary>
        public ElsaZa.SELVERIA_Device device;


        #region Узлы в дереве

        /// <summary>
        /// Узел = расширенные настройки 
        /// </summary>
        const int NODE_EXTENDED_SET = 8;

        /// <summary>
        /// Узел = служебная информация 
        /// </summary>
        const int NODE_SERVICE = 9;

        #endregion



        /// <summary>
        /// Версия программы
        /// </summary>
        public Version ProgVersion;

        /// <summary>
        /// Минимальная версия программы для работы с этим прибором.
        /// </summary>
        public struct __version
        {
            /// <summary>
            /// CheckVersionUpLevelProgram compares these in this order, so Major outranks Minor,
            /// Minor outranks Build and Build outranks Revision.
            /// </summary>
            public UInt16 Major;
            public UInt16 Minor;
            public UInt16 Build;
            public UInt16 Revision;
        }

        /// <summary>
        /// Минимальная версия программы для работы с этим прибором.
        /// </summary>
        public __version DeviceMinProgVersion;

        /// <summary>
        /// Пролонгация запроса эхосигнала, мсек.
        /// </summary>
        public UInt16 _echo_request_period;


        /// <summary>
        /// Количество выводимых точек на графике эхосигнала.
        /// </summary>
        public UInt16 _echo_graph_maxlen;
        /// <summary>
        /// Максимальная амплитуда на графике эхосигнала.
        /// </summary>
        public UInt16 _echo_graph_maxampl;
        /// <summary>
        /// Автомасштабирование амплитуды на графике эхосигнала.
        /// </summary>
        public bool _echo_graph_AutoAmpl;
        /// <summary>
        /// выводить значения на графике эхосигнала в полноэкранном режиме.
        /// </summary>
        public bool _echo_graph_bigfont;


        /// <summary>
        /// Round-tripped through the registry value "flags". ReadConfig parses it with
        /// UInt16.Parse, so a stored value above 65535 or a non-number throws during construction.
        /// </summary>
        private ushort flags = 0;


        /// <summary>
        /// Key under HKEY_CURRENT_USER. ReadConfig only opens it and skips all loading when it is
        /// absent; SaveConfig creates it if needed.
        /// </summary>
        private const string regBranch = @"SOFTWARE\BELTARA-RBU";

        #endregion

        #region Свойства

        /// <summary>
        /// Внутренний код устройства
        /// </summary>
        public int Device_ID { get { return DEVICE_ID; } }
        /// <summary>
        /// Протокол
        /// </summary>
        __Protocol _protocol;

        /// <summary>
        /// Plain wrappers over the backing fields. A change takes effect at the next connect,
        /// because BtnPortConnect_Click passes these fields to Connect, and SaveConfig persists
        /// them on close.
        /// </summary>
        public string Port { get => _port; set => _port = value; }
        public int BaudRate { get => _baudrate; set => _baudrate = value; }
        public StopBits PortStopBits { get => _stop_bits; set => _stop_bits = value; }
        public Parity PortParity { get => _parity; set => _parity = value; }
        public __Protocol Protocol { get => _protocol; set => _protocol = value; }
        public byte DeviceAdress { get => _device_adress; set => _device_adress = value; }

        #endregion

        #region Пути


        public string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// Formatted once when the form is created, so SavePath keeps the start day's folder for as
        /// long as the program runs.
        /// </summary>
        public string dopPath = DateTime.Now.ToString("ddMMyyyy");
        public string dataFileName = "BELTARA-RBU_data";
        public string fullFFTFileName = "BELTARA-RBU_Full+FFT";
        public string trandFileName = "BELTARA-RBU_trand";

        /// <summary>
        /// Filled in by the constructor from myDocuments and dopPath; SaveFullFFT creates the
        /// folder on first use.
        /// </summary>
        public string SavePath = "";

        #endregion



        #region Поля

        /// <summary>
        /// Порт
        /// </summary>
        string _port = "COM4";
        /// <summary>
        /// Скоость порта
        /// </summary>
        int _baudrate = 19200;
        /// <summary>
        /// стоповые биты порта
        /// </summary>
        StopBits _stop_bits = StopBits.One;
        /// <summary>
        /// Бит четности
        /// </summary>
        Parity _parity = Parity.None;
        /// <summary>
        /// Адрес устройства на линии
        /// </summary>
        byte _device_adress = 0;
        /// <summary>
        /// Автоопределение порта, для USB режима.
        /// </summary>
        public bool AutoUSBPort = true;

        /// <summary>
        /// Loaded from the application's user settings in MainForm_Load and written back in
        /// MainForm_FormClosing.
        /// </summary>
        public string Setuper = "";
        public string Controler = "";
        public bool isRecordEcho = false;

        /// <summary>
        /// Событие получения значений из прибора.
        /// </summary>
        public event EventHandler ValuesReceived;

        #endregion

        #region Свойства

        #endregion



        #region Конструктор

        /// <summary>
        /// The order of steps matters. The device object exists before InitializeComponent,
        /// ReadConfig sets protocol, port and speed before MainForm_Load builds the status line,
        /// and the page controls exist before Load calls DisableAllPages.
        /// </summary>
        public MainForm()
        {

            // Created with only the form and with no event handlers attached, so DoUpdateData and
            // DoRegularUpdateData receive nothing until the first connect replaces this object.
            device = new ElsaZa.SELVERIA_Device(this);

            InitializeComponent();

            // Any parse error in the stored registry values throws here, inside the constructor.
            ReadConfig();

            // создание объектов для пользовательских элементов управления
            CreateUserControls();

            // Gives the Documents folder, then TEK-RBU, then the start date in ddMMyyyy form; the
            // folder itself is not created here.
            SavePath = myDocuments + @"\TEK-RBU\" + dopPath;

            // The view-log menu item is not checked in the designer, so the log group starts
            // hidden and the lower panel of splitContainer2 starts collapsed.
            // TSMenuItemViewLog_Click runs the same three steps.
            gbLog.Visible = TSMenuItemViewLog.Checked;
            splitContainer2.Panel2Collapsed = !TSMenuItemViewLog.Checked;
            if (TSMenuItemViewLog.Checked)
                splitContainer2.Panel2.Show();
            else
                splitContainer2.Panel2.Hide();
        }

        /// <summary>
        /// Every control gets this form so it can reach the device and the settings, and is docked
        /// to Fill so that whichever one TreeView_AfterSelect adds fills MainPanel. None is added
        /// to a container here.
        /// </summary>
        public void CreateUserControls()
        {
            ///Панель настроек
            wSettings = new ucSettings(this);
            wSettings.Dock = DockStyle.Fill;
            ///Панель информации
            wInformation = new ucInformation(this);
            wInformation.Dock = DockStyle.Fill;
            ///Эхограмма
            wEchogramma = new ucEchoGramma(this);
            wEchogramma.Dock = DockStyle.Fill;
            ///Расширенные настройки
            wExtSettings = new ucExtSettings(this);
            wExtSettings.Dock = DockStyle.Fill;
            ///Лог прибора
            wErrorLog = new ucErrorLog(this);
            wErrorLog.Dock = DockStyle.Fill;
            ///Тарирование
            wTaring = new ucTaring(this);
            wTaring.Dock = DockStyle.Fill;
            ///Функции прибора
            wServiceInfo = new ucServiceInfo(this);
            wServiceInfo.Dock = DockStyle.Fill;
            ///Индикатор
            wIndicator = new ucIndicator(this);
            wIndicator.Dock = DockStyle.Fill;
            ///Доп. параметры HART
            wHartSettings = new ucHARTSettings(this);
            wHartSettings.Dock = DockStyle.Fill;
            ///Моделирование
            wModeling = new ucModeling(this);
            wModeling.Dock = DockStyle.Fill;
        }

        #endregion


        /// <summary>
        /// Returns the window to the not-connected state. It marks the device data as not current,
        /// stops information polling, resets the data and pushes the empty values into the pages,
        /// disables the pages and device menu items, and finally re-applies the service gating.
        /// </summary>
        private void DisableAllPages()
        {
            // устанавливаем признак главному объекту что он не актуальный
            // и нужно считать данные из прибора 
            if (device != null)
                device.IsFixCurrent = false;

            // Stopped before the data is reset, so the information page is no longer requesting
            // values while the pages are cleared.
            wInformation.StopAutoRequest();

            ClearAllData();

            wSettings.Enabled = false;
            wSettings.disableAll();

            wInformation.Enabled = false;

            wEchogramma.DisableAll();

            wExtSettings.Enabled = false;
            wErrorLog.Enabled = false;
            wTaring.Enabled = false;
            wServiceInfo.Enabled = false;
            wIndicator.Enabled = false;
            wIndicator.DisableAll();
            wHartSettings.Enabled = false;
            wHartSettings.DisableAll();
            wModeling.DisablesAll();

            TSMenuItemPassword.Enabled = false;
            TSMenuItemLoadFactory.Enabled = false;
            TSMenuItemResetDevice.Enabled = false;

            TSMenuItemSaveSettings.Enabled = false;
            TSMenuItemLoadSettings.Enabled = false;

            // ServicePasswordEnter reads the password state still held by the device object. It
            // either keeps the extended and service nodes enabled, or greys them and hides the
            // service menu items; with no device object it changes nothing.
            ServicePasswordEnter();
        }


        /// <summary>
        /// Очистка всех данных
        /// </summary>
        private void ClearAllData()
        {
            // With no device there is nothing to reset, so the pages keep what they show.
            if (device != null)
            {
                // DeviceDataInit resets the data in the device object; UpdateAll then copies those
                // reset values into every page it refreshes.
                device.DeviceDataInit();
                UpdateAll();
            }
        }

        /// <summary>
        /// Актуализировать всю информацию на панелях
        /// </summary>
        private void UpdateAll()
        {
            // Refreshes the information, settings, extended settings and piecewise table,
            // indicator, HART, modeling and taring pages. The echogram, device log and service
            // pages are not refreshed by this method.
            wInformation.UpdateInfo();
            wSettings.UpdateSettings();
            wExtSettings.UpdateExtSettigs();
            wExtSettings.UpdatePiecewise();
            wIndicator.UpadateIndicator();
            wHartSettings.UpdateHARTSettings();
            wModeling.UpdateAll();
            wTaring.updateAll();



        }

        /// <summary>
        /// Called from DoUpdateData only after settings and values (and, over USB, the taring
        /// table) were read without an exception. It turns back on the same menu items that
        /// DisableAllPages switches off.
        /// </summary>
        private void EnableAllPages()
        {
            wSettings.Enabled = true;
            wInformation.Enabled = true;
            wEchogramma.EnableAll();
            wExtSettings.Enabled = true;
            wTaring.Enabled = true;
            wServiceInfo.Enabled = true;
            wIndicator.Enabled = true;
            wHartSettings.Enabled = true;
            wModeling.Enabled = true;
            wModeling.EnablesAll();


            TSMenuItemPassword.Enabled = true;
            TSMenuItemLoadFactory.Enabled = true;
            TSMenuItemResetDevice.Enabled = true;

            TSMenuItemSaveSettings.Enabled = true;
            TSMenuItemLoadSettings.Enabled = true;
        }

        /// <summary>
        /// Every selection change empties MainPanel and stops echogram and information polling
        /// before the page for the new node is added, so periodic requests stop when their page is
        /// no longer shown.
        /// </summary>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            MainPanel.Controls.Clear();
            wEchogramma.StopAutoRequest();
            wInformation.StopAutoRequest();

            // Matched against the node Name values set in the designer. The root and the info node
            // show the same page; "NodeLog" and any unknown name leave the panel empty.
            switch (e.Node.Name)
            {
                case "RootNode":
                    MainPanel.Controls.Add(wInformation);
                    break;
                case "NodeInfo":
                    MainPanel.Controls.Add(wInformation);
                    break;
                case "NodeSettings":
                    MainPanel.Controls.Add(wSettings);
                    break;
                case "NodeEchogramma":
                    MainPanel.Controls.Add(wEchogramma);
                    break;
                case "NodeTaring":
                    MainPanel.Controls.Add(wTaring);
                    break;
                case "NodeModeling":
                    MainPanel.Controls.Add(wModeling);
                    break;
                case "NodeExtendedSettings":
                    MainPanel.Controls.Add(wExtSettings);
                    break;
                case "NodeService":
                    MainPanel.Controls.Add(wServiceInfo);
                    break;
                case "NodeDevLog":
                    MainPanel.Controls.Add(wErrorLog);
                    break;
                case "NodeLog":
                    break;
                case "NodeIndicator":
                    MainPanel.Controls.Add(wIndicator);
                    break;
                case "NodeHART":
                    MainPanel.Controls.Add(wHartSettings);
                    break;
            }



        }



        /// <summary>
        /// Runs after the constructor, so ReadConfig has already set the protocol, address, port
        /// and speed used for the status line below.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Controler = Properties.Settings.Default.Controler;
            Setuper = Properties.Settings.Default.Setuper;

            TreeView.ExpandAll();

            ProgVersion = Assembly.GetExecutingAssembly().GetName().Version;
            string pv = ProgVersion.ToString();
            Text += " (" + pv + ")";


            BtnPortConnect.Text = "Подключиться";
            BtnPortConnect.ToolTipText = "Подключиться";
            // Loaded from an embedded resource located relative to the form's type. CheckOnline
            // uses the same lookup for the connected and disconnected images.
            Bitmap bitmap = new Bitmap(GetType(), "disconnected-250.png");
            BtnPortConnect.Image = bitmap;
            // Pages start disabled and stay so until DoUpdateData reaches EnableAllPages after a
            // successful connect.
            DisableAllPages();

            String protocol = "";
            // USB and HART overwrite the stored speed with a fixed value, while MODBUS keeps it.
            // E.g. HART with 19200 in the registry leaves _baudrate at 1200, which the connect
            // then uses and SaveConfig stores on close.
            switch (_protocol)
            {
                case __Protocol.USB:
                    protocol = "USB ";
                    _baudrate = 921600;
                    break;
                case __Protocol.HART:
                    protocol = "HART ";
                    _baudrate = 1200;
                    break;
                case __Protocol.MODBUS:
                    protocol = "MODBUS ";
                    break;
            }
            // For HART, address 0 and port COM33 this reads "HART Адрес: 0 Порт: COM33 Скорость:
            // 1200".
            StatusLabel1.Text = protocol + "Адрес: " + _device_adress + " Порт: " + _port + " Скорость: " + _baudrate;
        }

        /// <summary>
        /// Shutdown order: stop echogram and information polling, disconnect, cancel the worker and
        /// wait briefly, dispose the device, then save the user settings and the registry
        /// configuration.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            wEchogramma.stop_periodic();
            wInformation.StopAutoRequest();

            if (device != null)
            {
                // корректное закрытие трэда работы устройства.
                device.Disconnect();
                if (device.device_background_worker != null)
                {
                    device.device_background_worker.CancelAsync();
                    // Five checks of 100 ms each bound the wait to about half a second; the device
                    // is disposed after that even if the worker is still busy.
                    int count_wait = 5;
                    while (device.device_background_worker.IsBusy && count_wait > 0)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                        count_wait--;
                    }
                }
                device.Dispose();
            }

            Properties.Settings.Default.Controler = Controler;
            Properties.Settings.Default.Setuper = Setuper;
            Properties.Settings.Default.Save();

            // Writes protocol, port, speed, address and echogram options to the registry key, so
            // ReadConfig restores them at the next start.
            SaveConfig();
        }


        /// <summary>
        /// The button's Checked state stands for "connected" and is set only by CheckOnline. When
        /// it is checked the click disconnects; otherwise it builds a new device object and
        /// connects. Both paths end in CheckConnect.
        /// </summary>
        private void BtnPortConnect_Click(object sender, EventArgs e)
        {
            if (BtnPortConnect.Checked == true)
            {
                // Disconnect first, then stop both polling loops, then reset the pages.
                device.Disconnect();
                wEchogramma.stop_periodic();
                wInformation.StopAutoRequest();
                DisableAllPages();
            }
            else
            {               
                // A new device object is created on every connect, and handlers are subscribed to
                // that instance; the previous one is released.
                device.Dispose();
                device = new ElsaZa.SELVERIA_Device(this, _protocol);
                device.DataUpdated += DoUpdateData;
                device.RegularDataUpdated += DoRegularUpdateData;
                // Called after the new object is in place, so ClearAllData resets the new device's
                // data rather than the disposed one's.
                DisableAllPages();
                // Uses the current fields, so changes made in the connection dialog apply here.
                device.Connect(_port, _baudrate, _device_adress, _parity, _stop_bits);
            }

            // Runs after both branches, so the button image, text and status line follow
            // device.online.
            CheckConnect();

            // делаем так чтобы при открытии программы после нажатия кнопки подключиться
            // при нажатии на кнопку "enter" выбиралась кнопка "Отключиться"
            if (this!=null)
            {
                // Putting focus on the tree and selecting its first child shows the information
                // page through AfterSelect whenever the selection actually changes.
                ActiveControl = TreeView;
                TreeView.SelectedNode = TreeView.Nodes[0].Nodes[0];

                if (_protocol == __Protocol.HART)
                { 
                    // Child index 2 is NodeHART in the designer order; its page can be selected
                    // only under the HART protocol.
                    TreeView.Nodes[0].Nodes[2].Tag = "Enable";
                }
                else
                {
                    TreeView.Nodes[0].Nodes[2].Tag = "Disable";
                }
                        
                // The tree draws node text itself, so a changed Tag only shows up after a repaint.
                TreeView.Refresh();
            }

            
        }



        /// <summary>
        /// Acts only when the port opened. It first lets any running worker finish after a cancel
        /// request, then starts a HART device search or a direct device-info read and waits up to
        /// 10 s for that work; CheckOnline then sets the final state in every case.
        /// </summary>
        public void CheckConnect()
        {           
            if (device.PortConnected)
            {
                if (device.device_background_worker != null)
                {
                    device.device_background_worker.CancelAsync();
                    // There is no time limit here; the UI keeps processing messages through
                    // DoEvents while it waits.
                    while (device.device_background_worker.IsBusy)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                }

                // Under HART the device is searched first, and DoUpdateData issues the info read
                // once a matching device answers; other protocols read the info directly.
                if (_protocol == __Protocol.HART)
                {
                    device.SearchDevice();
                }
                else
                {
                    device.ReadDeviceInfo();
                }


                // The port is checked again before waiting, so a closed port skips the 10 s wait.
                if (device.PortConnected)
                {
                    if (device.device_background_worker != null)
                    {
                        // 10-секунд
                        int count_wait = 100;
                        // If the worker is still busy after 100 checks, CheckOnline runs anyway
                        // and reports whatever device.online holds at that moment.
                        while (device.device_background_worker.IsBusy && count_wait > 0)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                            count_wait--;
                        }
                    }
                }
            }

            CheckOnline();
        }

        /// <summary>
        /// Sets the button and status line from device.online. An offline device is disconnected,
        /// the pages are disabled and the info label is cleared.
        /// </summary>
        public void CheckOnline()
        {
            Bitmap bitmap;     
                  
            // Same prefix mapping as MainForm_Load; any other protocol value gives no prefix.
            String protocol = "";
            switch (_protocol)
            {
                case __Protocol.USB:
                    protocol = "USB ";
                    break;
                case __Protocol.HART:
                    protocol = "HART ";
                    break;
                case __Protocol.MODBUS:
                    protocol = "MODBUS ";
                    break;
            }

            if (device.online)
            {
                BtnPortConnect.Text = "Отключиться";
                BtnPortConnect.ToolTipText = "Отключиться";
                bitmap = new Bitmap(GetType(), "connected-250.png");
                BtnPortConnect.Image = bitmap;
                BtnPortConnect.Checked = true;
                                
                StatusLabel1.Text = protocol + "Адрес: " + _device_adress + " Порт: " + _port + " Скорость: " + _baudrate + " Подключено.";
            }
            else
            {
                // Disconnect runs on every offline result, including after a connect attempt that
                // did not succeed.
                device.Disconnect();
                BtnPortConnect.Checked = false;
                bitmap = new Bitmap(GetType(), "disconnected-250.png");
                BtnPortConnect.Image = bitmap;
                BtnPortConnect.Text = "Подключиться";
                StatusLabel1.Text = protocol + "Адрес: " + _device_adress + " Порт: " + _port + " Скорость: " + _baudrate + " Отключено.";
                DisableAllPages();
                tsLabelInfo.Text = "";
            }
        }


        // Предварительный анализ полученного пакета, если нет ошибок, то вызывает эту функцию
        void AnalizeData(byte[] data, int len)
        {
            byte Command = data[5];
            switch (Command)
            {
                // Status packets refresh the information page; the other listed commands need no
                // action here.
                case ElsaZa.SELVERIA_Device.CMD_READ_STATUS: //0x01
                    wInformation.UpdateInfo();
                    break;
                case ElsaZa.SELVERIA_Device.CMD_READ_DATETIME: //0x02
                    break;
                case ElsaZa.SELVERIA_Device.CMD_READ_SETTINGS: //0x04
                    break;
                case ElsaZa.SELVERIA_Device.CMD_READ_DATA: //0x05
                    break;
                case ElsaZa.SELVERIA_Device.CMD_READ_EXT_SETTINGS: //0x06
                    break;
                case ElsaZa.SELVERIA_Device.CMD_READ_ERROR_LOG: //0x07
                    break;
                case 200:
                    // Only state 3 in byte 4 carries a spectrum to parse; other states are
                    // ignored.
                    if (data[4] == 3)
                    {
                        //значит старт эхо было возвращено в состояние нет данных и спектр закончился
                        wEchogramma.list_Spectrum.Clear();
                        // Layout after the command byte: 2 flag bytes at offset 6, four floats at
                        // offsets 8, 12, 16 and 20, a UInt16 point count at 24, then that many
                        // floats from offset 26. The buffer must therefore hold at least 26 + 4 ×
                        // count bytes, or BitConverter throws.
                        int p = 6;
                        //читаем заголовок, флаги пропускаем
                        p += 2;
                        device.DeviceData.freq_resolution.value = BitConverter.ToSingle(data, p);
                        p += 4;
                        device.DeviceData.mm_per_freq.value = BitConverter.ToSingle(data, p);
                        p += 4;
                        device.DeviceData.mag_max_freq.value = BitConverter.ToSingle(data, p);
                        p += 4;
                        device.DeviceData.distance.value = BitConverter.ToSingle(data, p);
                        p += 4;

                        UInt16 sise_fft = BitConverter.ToUInt16(data, p);
                        p += 2;
                        // The x value of point i is i × mm_per_freq × freq_resolution; e.g. with
                        // 5.0 and 2.0 the points sit at 0, 10, 20 and so on, and the y value is
                        // the float read for that point.
                        for (int i = 0; i < sise_fft; i++)
                        {
                            var val = BitConverter.ToSingle(data, p);
                            p += 4;
                            wEchogramma.list_Spectrum.Add(
                                     i * device.DeviceData.mm_per_freq.value * device.DeviceData.freq_resolution.value,
                                     val);
                        }

                        // построение графика
                        this.Invoke(new EventHandler(DoUpdate));
                    }
                    else
                    {
                        //если старт эхо вернулся в состоянии от 1 -Идет выполнение и 4 Получение эхосигнала
                    }
                    break;


                case ElsaZa.SELVERIA_Device.CMD_RESET: //0x03 - структура не меняется
                    break;
            }
        }


        /// <summary>
        /// Has the EventHandler signature so AnalizeData can pass it to Invoke. Invoke runs it on
        /// the form's thread and waits for it to finish before parsing returns.
        /// </summary>
        private void DoUpdate(object s, EventArgs e)
        {
            wEchogramma.UpdateGraph();
        }


        // Сделана ввиду того, что запись настроек расширенных не доезжала.
        private void ServicePasswordEnter()
        {
            // With no device object the tree and menu gating is left as it is.
            if (device != null)
            {
                if (device.ServicePasswordOk)
                {
                    // Indexes NODE_EXTENDED_SET (8) and NODE_SERVICE (9) match
                    // NodeExtendedSettings and NodeService in the designer's child order, so
                    // reordering the nodes there needs these constants changed to match.
                    TreeView.Nodes[0].Nodes[NODE_EXTENDED_SET].Tag = "Enable";
                    TreeView.Nodes[0].Nodes[NODE_SERVICE].Tag = "Enable";

                    TSMenuItemSetSerialNum.Enabled = true;
                    TSMenuItemSetSerialNum.Visible = true;
                    TSMenuItemSaveAsFactory.Enabled = true;
                    TSMenuItemSaveAsFactory.Visible = true;
                    TSMenuItemLoadDefault.Enabled = true;
                    TSMenuItemLoadDefault.Visible = true;
                    TSMenuItemCalibration.Enabled = true;
                    TSMenuItemCalibration.Visible = true;
                    toolStripSeparator3.Visible = true;
                }
                else
                {
                    TreeView.Nodes[0].Nodes[NODE_EXTENDED_SET].Tag = "Disable";
                    TreeView.Nodes[0].Nodes[NODE_SERVICE].Tag = "Disable";

                    TSMenuItemSetSerialNum.Enabled = false;
                    TSMenuItemSetSerialNum.Visible = false;
                    TSMenuItemSaveAsFactory.Enabled = false;
                    TSMenuItemSaveAsFactory.Visible = false;
                    TSMenuItemLoadDefault.Enabled = false;
                    TSMenuItemLoadDefault.Visible = false;
                    TSMenuItemCalibration.Enabled = false;
                    TSMenuItemCalibration.Visible = false;
                    toolStripSeparator3.Visible = false;
                }
                TreeView.Refresh();
                return;
            }

        }





        /// <summary>
        /// Обработчик события автоматического запроса данных из прибора.
        /// </summary>
        private void DoRegularUpdateData(object sender, ElsaZa.Device_RegularDataUpdatedEventArgs e)
        {
            // Passes the raw buffer and its length straight to AnalizeData.
            AnalizeData(e.InBuf, e.length);
        }

        /// <summary>
        /// If the key is missing, every field keeps its initializer value (for example port COM4
        /// and speed 19200). If the key exists, missing values fall back to the defaults given to
        /// GetValue, such as port COM33.
        /// </summary>
        private void ReadConfig()
        {
            RegistryKey CurrUserPath = Registry.CurrentUser.OpenSubKey(regBranch);
            if (CurrUserPath != null)
            {
                string prot = CurrUserPath.GetValue("Protocol", "HART").ToString();
                // Unknown text leaves _protocol unchanged. The case names match what SaveConfig
                // writes, since an enum stored with SetValue is saved as its name.
                switch(prot)
                {
                    case "USB": _protocol = __Protocol.USB; break;
                    case "HART": _protocol = __Protocol.HART; break;
                    case "MODBUS": _protocol = __Protocol.MODBUS; break;
                }

                // byte.Parse throws for values above 255, and each Parse here throws on text that
                // is not a number, which aborts construction.
                _device_adress = byte.Parse(CurrUserPath.GetValue("DeviceAdress", "0").ToString());
                _port = CurrUserPath.GetValue("Port", "COM33").ToString();
                _baudrate = Int32.Parse(CurrUserPath.GetValue("BaudRate", "19200").ToString());
                flags = UInt16.Parse(CurrUserPath.GetValue("flags", "0").ToString());
                AutoUSBPort = bool.Parse(CurrUserPath.GetValue("AutoUSBPort", "true").ToString());

                // The numeric defaults are ints turned into text before parsing; values above
                // 65535 throw in UInt16.Parse.
                _echo_request_period = UInt16.Parse(CurrUserPath.GetValue("echo_request_period", 2000).ToString());
                _echo_graph_maxlen = UInt16.Parse(CurrUserPath.GetValue("echo_graph_maxlen", 25000).ToString());
                _echo_graph_maxampl = UInt16.Parse(CurrUserPath.GetValue("echo_graph_maxampl", 1000).ToString());
                _echo_graph_AutoAmpl = bool.Parse(CurrUserPath.GetValue("echo_graph_AutoAmpl", "false").ToString());
                _echo_graph_bigfont = bool.Parse(CurrUserPath.GetValue("echo_graph_bigfont", "false").ToString());


                // The default "Parity.None" matches no case, so the field keeps its own
                // Parity.None, while a stored name such as "Even" selects the matching value. The
                // stop-bits default below behaves the same way.
                prot = CurrUserPath.GetValue("PortParity", "Parity.None").ToString();
                switch (prot)
                {
                    case "None": _parity = Parity.None; break;
                    case "Even": _parity = Parity.Even; break;
                    case "Odd": _parity = Parity.Odd; break;
                }
                prot = CurrUserPath.GetValue("PortStopBits", "StopBits.One").ToString();
                switch (prot)
                {
                    case "One": _stop_bits = StopBits.One; break;
                    case "Two": _stop_bits = StopBits.Two; break;
                    case "OnePointFive": _stop_bits = StopBits.OnePointFive; break;
                }
                CurrUserPath.Close();
            }
        }

        /// <summary>
        /// CreateSubKey opens the key or creates it. Enums, bytes and bools are stored as text (for
        /// example "HART", "0", "True"), which is the form ReadConfig parses.
        /// </summary>
        private void SaveConfig()
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(regBranch);
            rk.SetValue("Protocol", _protocol);
            rk.SetValue("Port",_port);
            rk.SetValue("BaudRate", _baudrate);
            rk.SetValue("DeviceAdress", _device_adress);
            rk.SetValue("flags", flags);
            rk.SetValue("AutoUSBPort", AutoUSBPort);

            rk.SetValue("echo_request_period", _echo_request_period);
            rk.SetValue("echo_graph_maxlen", _echo_graph_maxlen);
            rk.SetValue("echo_graph_maxampl", _echo_graph_maxampl);
            rk.SetValue("echo_graph_AutoAmpl", _echo_graph_AutoAmpl);
            rk.SetValue("echo_graph_bigfont", _echo_graph_bigfont);

            rk.SetValue("PortParity", _parity);
            rk.SetValue("PortStopBits", _stop_bits);
            rk.Close();
        }



        /// <summary>
        /// Builds the toolbar label from the literal prefix plus the hardware revision and the two
        /// firmware version parts; e.g. HardRev 2, SoftVerHi 0, SoftVerLo 9 gives the prefix
        /// followed by "2.0.9". A serial number is appended only when it is not 0.
        /// </summary>
        private void UpdateSerialDeviceInfo()
        {
            String Info = "ТЭК-РБУ v. 1.";
            Info = Info + device.DeviceData.HardRev.value + ".";
            Info = Info + device.DeviceData.SoftVerHi.value + ".";
            Info = Info + device.DeviceData.SoftVerLo.value;

            if (device.DeviceData.SerialNumber.value != 0)
                Info = Info + " Зав. № " + device.DeviceData.SerialNumber.value;

            tsLabelInfo.Text = Info;

            // Also refreshes the information page so it shows the same identity.
            wInformation.UpdateInfo();
        }



        /// <summary>
        /// Обработчик события обновления данных из устройства.
        /// </summary>
        private void DoUpdateData(object sender, ElsaZa.Device_DataUpdatedEventArgs e)
        {
            UpdateDeviceStatus();
            switch (e.typeData)
            {
                case ElsaZa._DATA_TYPE.SearchDevice:
                    {
                        // Only a device reporting MANUFACTURER and DEVICE_ID is accepted; any
                        // other answer ends the search without a follow-up read.
                        if(device.HARTDeviceData.Manufacturer==MANUFACTURER)
                        {
                            if(device.HARTDeviceData.Manufacturer_device_type== DEVICE_ID)
                            {
                                device.hart.HartSettings.Manufacturer_code = device.HARTDeviceData.Manufacturer;
                                device.hart.HartSettings.HART_Device_Revision_Level = device.HARTDeviceData.HART_Device_Revision_Level;
                                device.hart.HartSettings.ShortAddres = device.HARTDeviceData.ShortAddres;
                                // The short address found by the search replaces the configured
                                // address, so it appears in later status lines and is saved by
                                // SaveConfig.
                                _device_adress = device.HARTDeviceData.ShortAddres;
                                
                                device.hart.HartSettings.Device_type = device.HARTDeviceData.Manufacturer_device_type;
                                device.hart.HartSettings.Device_ID0 = device.HARTDeviceData.HART_ID0;
                                device.hart.HartSettings.Device_ID1 = device.HARTDeviceData.HART_ID1;
                                device.hart.HartSettings.Device_ID2 = device.HARTDeviceData.HART_ID2;
                                // Waits, with no time limit, for the worker to become idle before
                                // starting the info read.
                                while (device.device_background_worker.IsBusy)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(100);
                                }


                                device.ReadDeviceInfo();
                            }
                        }
                        break;
                    }
                case ElsaZa._DATA_TYPE.DeviceInfo:
                    {
                      
                        // Only the identifier FULL_DEVICE_ID goes further; any other device leaves
                        // the pages disabled.
                        if (device.DeviceData.DeviceID.value == FULL_DEVICE_ID)
                        {
                            UpdateSerialDeviceInfo();

                            // The firmware check shows its own message, so a failure simply stops
                            // here.
                            if (!CheckVersionFirmware())
                                break;

                            if (!CheckVersionUpLevelProgram())
                            {
                                String sv = DeviceMinProgVersion.Major + "." + DeviceMinProgVersion.Minor + "." +
                                        DeviceMinProgVersion.Build + "." + DeviceMinProgVersion.Revision;
                                MessageBox.Show(this, "Для работы с этим прибором нужна программа версии\r\n" + sv + "\r\n или старше",
                                                "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                // The waiting window is shown for HART only. The connect button is
                                // disabled for every protocol while the reads run, so it cannot be
                                // clicked in the meantime.
                                if (_protocol == __Protocol.HART)
                                {
                                    ShowSpinnerWindow();
                                    BtnPortConnect.Enabled = false;
                                }
                                try
                                {
                                    // Reads run one after another, each waiting for the worker to
                                    // become idle before the next starts. An exception from any of
                                    // them shows a message and skips EnableAllPages.
                                    device.ReadSettigs();
                                    while (device.device_background_worker.IsBusy)
                                    {
                                        Application.DoEvents();
                                        Thread.Sleep(100);
                                    }
                                  
                                    device.ReadDeviceVals();
                                    while (device.device_background_worker.IsBusy)
                                    {
                                        Application.DoEvents();
                                        Thread.Sleep(100);
                                    }


                                    // The taring table is read only over USB.
                                    if (_protocol==__Protocol.USB)
                                    {
                                        device.ReadTaring();                                        
                                        while (device.device_background_worker.IsBusy)
                                        {
                                            Application.DoEvents();
                                            Thread.Sleep(100);
                                        }
                                    }

                                    EnableAllPages();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Ошибка: " + ex.Message);
                                }
                                finally
                                {
                                    // Runs on success and failure alike. Hiding is harmless when
                                    // no spinner was shown, because HideSpinnerWindow checks for
                                    // null and for disposal.
                                    HideSpinnerWindow();
                                    BtnPortConnect.Enabled = true;
                                }
                            }
                        }
                        break;
                    }
                case ElsaZa._DATA_TYPE.Settings:
                    {
                        wSettings.UpdateSettings();
                        UpdateSerialDeviceInfo();
                        break;
                    }                
                case ElsaZa._DATA_TYPE.ExtSettings:
                    {
                        wExtSettings.UpdateExtSettigs();
                        break;
                    }
                case ElsaZa._DATA_TYPE.Echogramma:
                    {
                        wEchogramma.UpdateEcho();
                        //по нажатию по нажатию на кнопку и загрузки эхо данных, происходит тренд который можно записать
                        wInformation.UpdateTrand();
                        break;
                    }
                case ElsaZa._DATA_TYPE.Signal:
                    {
                        wEchogramma.UpdateSignal();
                        break;
                    }
                case ElsaZa._DATA_TYPE.DeviceVals:
                    {
                        // Subscribers are notified before the information and modeling pages
                        // refresh.
                        ValuesReceived?.Invoke(this, new EventArgs());
                        wInformation.UpdateVals();
                        wModeling.UpdateAll();
                        break;
                    }
                case ElsaZa._DATA_TYPE.ChangeNoiseFilters:
                    {
                        // Only issues a read; the ReadNoiseFilters case then refreshes the
                        // echogram page.
                        device.ReadNoiseFilters();
                        break;
                    }
                case ElsaZa._DATA_TYPE.ReadNoiseFilters:
                    {
                        wEchogramma.UpdateNoiseFilters();
                        break;
                    }
                case ElsaZa._DATA_TYPE.IndicatorSettings:
                    {
                        wIndicator.UpadateIndicator();
                        break;
                    }
                // Handles the service-password answer: extended settings are read, then the tree
                // and menu gating is updated from ServicePasswordOk.
                case ElsaZa._DATA_TYPE.inServicePassword:
                    {
                        // Небольшая задержка.
                        Application.DoEvents();
                        Thread.Sleep(100);
                        device.ReadExtSettigs();
                        // Небольшая задержка.
                        Application.DoEvents();
                        Thread.Sleep(100);

                        ServicePasswordEnter();
                        break;
                    }
                case ElsaZa._DATA_TYPE.HARTinfo:
                    {
                        wHartSettings.UpdateHARTSettings();
                        break;
                    }
                case ElsaZa._DATA_TYPE.FullFFT:
                    {
                        // Writes device.FullFFT to a timestamped CSV file in SavePath.
                        SaveFullFFT();

                        break;
                    }
                case ElsaZa._DATA_TYPE.WriteSerialNum:
                    {                        
                        UpdateSerialDeviceInfo();                        
                        break;
                    }
                case ElsaZa._DATA_TYPE.Service:
                    {
                        wServiceInfo.UpdateServiceInfo();
                        break;
                    }
                case ElsaZa._DATA_TYPE.Piecewise:
                    {
                        wExtSettings.UpdatePiecewise();
                        break;
                    }
                case ElsaZa._DATA_TYPE.TaringTable:
                    {
                        wTaring.updateAll();
                        break;
                    }
            }
        }
  
        /// <summary>
        /// Показать форму с настройкми подключения к прибору.
        /// </summary>
        private void TSMenuItemConnectSettings_Click(object sender, EventArgs e)
        {
            // On OK the connect button handler runs with its current state: a disconnected window
            // connects using the new settings, and a connected one disconnects.
            formConnectSett fc = new formConnectSett(this);

            if (fc.ShowDialog() == DialogResult.OK)
            {
                BtnPortConnect_Click(sender,e);
            }

            // Disposed after both OK and cancel.
            fc.Dispose();
        }

        private void TSMenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tsBtnPeriodic_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the bytes that CodingString produces for a fixed text, as uppercase two-digit hex
        /// values separated by spaces.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            byte[] parr = CodingString("RADAR BELTARA-RBU   ");
            String s = "";
            for (int i = 0; i < parr.Length; i++)
            {
                s = s + parr[i].ToString("X2") + " ";
            }
            MessageBox.Show(s);
        }

        /// <summary>
        /// Packs the low 6 bits of each character into one continuous bit stream, four characters
        /// into three bytes. E.g. "AAAA" (each 0x41, low bits 000001) gives 04 10 41.
        /// </summary>
        public byte[] CodingString(string Msg)
        {
            char[] charArr = Msg.ToCharArray();

            // Output length is len × 3 / 4 plus the remainder len × 3 % 4. For 4 characters that
            // is 3 + 0 = 3 bytes; for 5 characters it is 3 + 3 = 6 bytes, enough for the second
            // three-byte group.
            int retLenght = charArr.Length * 3 / 4;

            int rem = charArr.Length * 3 % 4;

            byte[] retArr = new byte[retLenght + rem]; //дополнительные байты в массиве для оставшихся бит

            for (int i = 0, j = 0; i < charArr.Length; i += 4)
            {
                // The cast keeps only the low byte of each char, and the & 0x3f then keeps six
                // bits of it.
                byte x = (byte)charArr[i];
                retArr[j] = (byte)((x & 0x3f) << 2);
                // A character missing from the last group of four is treated as 0xFF, so its bit
                // positions are filled with ones.
                if (!(i + 1 < charArr.Length))
                    x = 0xFF;
                else
                    x = (byte)charArr[i + 1];
                retArr[j] |= (byte)((x & 0x30) >> 4);
                // The |= on the next two bytes relies on the new array being zero-filled.
                retArr[j + 1] |= (byte)((x & 0x0f) << 4);
                if (!(i + 2 < charArr.Length))
                    x = 0xFF;
                else
                    x = (byte)charArr[i + 2];
                retArr[j + 1] |= (byte)((x & 0x3c) >> 2);
                retArr[j + 2] |= (byte)((x << 6) & 0xff);
                if (!(i + 3 < charArr.Length))
                    x = 0xFF;
                else
                    x = (byte)charArr[i + 3];
                retArr[j + 2] |= (byte)(x & 0x3f);
                j += 3;
            }
            return retArr;
        }

        /// <summary>
        /// Ввод пароля доступа доп. функций.
        /// </summary>
        private void TSMenuItemPassword_Click(object sender, EventArgs e)
        {
            // The dialog receives this form, and a password is sent only when it closes with OK.
            formPassword f = new formPassword(this);

            if (f.ShowDialog() == DialogResult.OK)
            {                
                // The service password type sends the password value that the dialog stored in the device data.
                device.WritePassword(ElsaZa.SELVERIA_Device.PASS_TYPE_SERVICE, device.DeviceData.in_service_password.value, 0);
            }

            f.Dispose();            
        }


        /// <summary>
        /// Перезагрузка прибора
        /// </summary>
        private void TSMenuItemResetDevice_Click(object sender, EventArgs e)
        {
            // Sends code 7 with an empty payload outside the background worker, then blocks the UI
            // for 1 s. It then returns the window to the disconnected state and lets CheckConnect
            // update the button and status line.
            List<byte> outArr = new List<byte>();

            device.RunInternalProgrammNOBackground(7, outArr.ToArray());
            System.Threading.Thread.Sleep(1000);
            device.Disconnect();
            wEchogramma.stop_periodic();
            wInformation.StopAutoRequest();
            DisableAllPages();
            CheckConnect();
        }

        /// <summary>
        /// Сохранить текущие настройки как заводские
        /// </summary>
        private void TSMenuItemSaveAsFactory_Click(object sender, EventArgs e)
        {
            // Sends code 130 with an empty payload through the background worker; no result is
            // handled here.
            List<byte> outArr = new List<byte>();

            device.RunInternalProgramm(130, outArr.ToArray());

        }

        /// <summary>
        /// Загрузить заводские настройки
        /// </summary>
        private void TSMenuItemLoadFactory_Click(object sender, EventArgs e)
        {
            // Same as the factory-save item, but with code 129.
            List<byte> outArr = new List<byte>();

            device.RunInternalProgramm(129, outArr.ToArray());

        }

        /// <summary>
        /// Ввод серийного номера
        /// </summary>
        private void TSMenuItemSetSerialNum_Click(object sender, EventArgs e)
        {
            // On OK the serial number is written; the WriteSerialNum case in DoUpdateData then
            // refreshes the toolbar label.
            formSerialNum f = new formSerialNum(this);

            if (f.ShowDialog() == DialogResult.OK)
            {
                device.WriteSerialNum();
            }

            f.Dispose();

        }

        private void TSMenuItemLoadDefault_Click(object sender, EventArgs e)
        {
            List<byte> outArr = new List<byte>();

            // Code 128, empty payload, sent through the background worker; no result is handled
            // here.
            device.RunInternalProgramm(128, outArr.ToArray());
        }


        /// <summary>
        /// Suggests a file name built from a fixed base, the serial number when it is not 0, and
        /// ".rbu"; e.g. serial 1234 gives the base followed by "_1234.rbu".
        /// </summary>
        private void SaveToolStripMenuItemClick(object sender, EventArgs e)
        {
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.Filter = "Device settings (*.rbu)|*.rbu|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.FileName = "BELTARA-RBU_settings";
            if (device.DeviceData.SerialNumber.value != 0)
                saveFileDialog.FileName += "_" + device.DeviceData.SerialNumber.value;
            saveFileDialog.FileName += ".rbu";

            bool is_ok = true;
            string list_empty = "";
            if (is_ok == false)
            {
                MessageBox.Show(this, "Не все параметры считаны из прибора.\r\nОтсутствуют следующие настройки:\r\n" + list_empty, "Внимание!",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Save_DeviceParameter2 is called directly, so an I/O error from doc.Save is
                    // not caught in this handler.
                    Save_DeviceParameter2(saveFileDialog.FileName);
                }
            }

        }

        private void LoadToolStripMenuItemClick(object sender, EventArgs e)
        {
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "Device settings (*.rbu)|*.rbu|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.FileName = "";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The file's values replace only the in-memory device data; nothing is written to
                // the device.
                Load_DeviceParameter2(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Writes a document with root Settings, one DeviceData element, and one element per public
        /// field of device.DeviceData, nested for fields whose type is in the ElsaZa namespace.
        /// </summary>
        public void Save_DeviceParameter2(string Path)
        {
            XmlDocument doc = new XmlDocument();

            XmlElement Settings = doc.CreateElement("Settings");
            doc.AppendChild(Settings);

            XmlElement DeviceData = doc.CreateElement("DeviceData");
            Settings.AppendChild(DeviceData);
            SaveFromStructure(doc, DeviceData, device.DeviceData);

            doc.Save(Path);
        }

        /// <summary>
        /// Recurses over public fields. A type whose namespace starts with ElsaZa gets its own
        /// element and a nested call; any other type becomes a text element holding ToString() in
        /// the current culture, the same culture LoadToStructure parses with.
        /// </summary>
        private void SaveFromStructure(XmlDocument doc, XmlElement xelement, object val)
        {
            FieldInfo[] item_info = val.GetType().GetFields();
            for (int i = 0; i < item_info.Length; i++)
            {
                //записываем в консоль логов
                String item = item_info[i].Name + ": " + val.GetType().GetField(item_info[i].Name).GetValue(val);
                // Every field, nested ones included, is also printed to the exchange log.
                logprintln(item);

                //<НачалоТегаXML>
                String typeField = item_info[i].FieldType.FullName; // получаем пространство имен
                // The text before the first dot of the full type name is the top namespace, e.g.
                // "System" for System.Single; a type name without a dot would make Substring
                // throw.
                string tmpPath = typeField.Substring(0, typeField.IndexOf("."));

                if (tmpPath == "ElsaZa")
                {
                    // Создаем родительский тег
                    Object newval = val.GetType().GetField(item_info[i].Name).GetValue(val);
                    XmlElement owner = doc.CreateElement(item_info[i].Name);
                    xelement.AppendChild(owner);
                    SaveFromStructure(doc, owner, newval);
                }
                else
                {
                    // Создаем текстовый тег со значением
                    XmlElement firstWord = doc.CreateElement(item_info[i].Name);
                    // A null field value would throw here, since ToString is called on it.
                    firstWord.InnerText = val.GetType().GetField(item_info[i].Name).GetValue(val).ToString();
                    xelement.AppendChild(firstWord);
                }
                //</КонецТегаXML>
            }
        }


        /// <summary>
        /// Parses the file, or logs a red error and stops if loading fails. It then fills the
        /// device data from the DeviceData element, refreshes the service, settings and extended
        /// settings pages, and reminds the user that the values still have to be written to the
        /// device.
        /// </summary>
        private void Load_DeviceParameter2(string PathSett)
        {
            logprint("Чтение параметров из файла");
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(PathSett);
            }
            catch (Exception ex)
            {
                logprintln("[Ошибка] : " + ex.Message, Color.Red);
                return;
            }
            logprint(".");
            // Working on a boxed copy passed by ref lets SetValue change fields even if the data
            // type is a struct; the result is cast and assigned back to device.DeviceData.
            Object odid = device.DeviceData;
            LoadToStructure(doc, ref odid, "DeviceData");
            device.DeviceData = (ElsaZa.SELVERIA_Device.__DEVICE_DATA)odid;
            logprint(".");

            wServiceInfo.UpdateServiceInfo();
            wSettings.UpdateSettings();
            wExtSettings.UpdateExtSettigs();

            MessageBox.Show(this, "Параметры загружены в программу.\r\nНе забудтье записать параметры в прибор.",
                "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// For each public field, elements with the field's name are looked up anywhere in the
        /// document. Nested ElsaZa types are loaded by recursion, and leaf values are taken only
        /// from elements whose parent is named owner_name, which keeps same-named leaves of
        /// different parents apart.
        /// </summary>
        private void LoadToStructure(XmlDocument doc, ref object val, string owner_name)
        {
            FieldInfo[] item_info = val.GetType().GetFields();
            for (int i = 0; i < item_info.Length; i++)
            {
                String typeField = item_info[i].FieldType.FullName; // получаем пространство имен
                string tmpPath = typeField.Substring(0, typeField.IndexOf("."));
                XmlNodeList elemlist = doc.GetElementsByTagName(item_info[i].Name);

                if (tmpPath == "ElsaZa")
                {
                    // Создаем родительский тег
                    foreach (XmlElement elem in elemlist)
                    {
                        // E.g. for <DeviceData><X><value>1.5</value></X></DeviceData>, field X
                        // recurses with owner "X", and its leaf "value" is set only from value
                        // elements directly under an X element.
                        Object oval = val.GetType().GetField(elem.Name).GetValue(val);
                        Type otype = val.GetType().GetField(elem.Name).GetValue(val).GetType();

                        // The nested value comes back by ref and is stored into the parent field;
                        // any field with no matching element keeps its current value.
                        LoadToStructure(doc, ref oval, elem.Name);

                        Object obj = Convert.ChangeType(oval, otype);
                        val.GetType().GetField(elem.Name).SetValue(val, obj);
                    }
                }
                else
                {
                    foreach (XmlElement elem in elemlist)
                    {
                        if (elem.ParentNode.Name == owner_name)
                        {
                            // определяем тип поля
                            Type oType = val.GetType().GetField(elem.Name).GetValue(val).GetType();
                            //конвертируем поле в запись XML
                            var val2 = Convert.ChangeType(elem.InnerText, oType);
                            // Convert.ChangeType parses InnerText into the runtime type of the
                            // current value, using the current culture. Text that does not parse
                            // throws out of Load_DeviceParameter2, and a null current value makes
                            // GetType throw first.
                            val.GetType().GetField(elem.Name).SetValue(val, val2);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Only requests cancellation and returns at once; it does not wait for the worker to stop.
        /// </summary>
        private void tssBtnStopBackgraund_ButtonClick(object sender, EventArgs e)
        {
            device.device_background_worker.CancelAsync();
        }

        public void UpdateDeviceStatus()
        {
            // Shows the status word in binary, padded to 16 digits; e.g. status 5 gives
            // 0000000000000101.
            tsLabelDeviceStatus.Text = Convert.ToString(device.Status, 2).PadLeft(16, '0');
        }

        #region Отображение дерева
        /// <summary>
        /// Cancelling here stops nodes tagged "Disable" from being selected, whether by a click or
        /// by code setting SelectedNode.
        /// </summary>
        private void TreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (IsNodeDisabled(e.Node))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Called for every node because the tree uses OwnerDrawText. Disabled nodes are drawn as
        /// grey text only; the rest fall back to the default drawing.
        /// </summary>
        private void TreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (IsNodeDisabled(e.Node))
            {
                // Рисуем текст узла серым цветом, если узел неактивен
                TextRenderer.DrawText(e.Graphics, e.Node.Text, TreeView.Font, e.Bounds, SystemColors.GrayText, TextFormatFlags.Default);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Only the exact text "Disable" disables a node; null, an empty tag and "Enable" all count
        /// as enabled. E.g. NodeHART starts with an empty tag and is selectable until a connect
        /// sets it.
        /// </summary>
        private bool IsNodeDisabled(TreeNode node)
        {
            if (node.Tag != null && node.Tag.ToString() == "Disable")
            {
                return true;
            }
            
            return false;
        }
        #endregion

        /// <summary>
        /// Запись в файл точных измерений.
        /// </summary>
        private void SaveFullFFT()
        {
            // Created outside the try, so an error while creating the folder is not caught by the
            // message box below.
            if (!Directory.Exists(SavePath))
                Directory.CreateDirectory(SavePath);

            // The time suffix has one-second resolution and the writer overwrites, so two saves
            // within the same second end up in one file.
            String fileName = SavePath + "\\" + fullFFTFileName + "_" + DateTime.Now.ToString("HH-mm-ss") + ".csv";        
            try
            {
                using (StreamWriter stream_csv = new StreamWriter(fileName, false, Encoding.UTF8))
                {
                    //Пишем данные в файл 
                    for (int i = 0; i < device.FullFFT.Count/2; i++)
                    {
                        // FullFFT is read as two equal halves: row i pairs element i with element
                        // i + Count/2. With 8 values the rows pair 0–4, 1–5, 2–6 and 3–7; with an
                        // odd count the last element is not written. F3 uses the current culture's
                        // decimal separator.
                        stream_csv.WriteLine(
                            device.FullFFT[i].ToString("F3") + ";" + 
                            device.FullFFT[i + device.FullFFT.Count/2].ToString("F3") + ";");                     
                    }

                    stream_csv.Close();
                }
                logprintln("Файл успешно сохранен:" + fileName);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Ошибка создания файла", MessageBoxButtons.OK);
            } 
        }

        /// <summary>
        /// Shows a modal formTEST dialog; its result is not used.
        /// </summary>
        private void tsBtnTest_Click(object sender, EventArgs e)
        {
            // Тестовый прототип
            formTEST f = new formTEST(this);

            if (f.ShowDialog() == DialogResult.OK)
            {
            }

            f.Dispose();
        }




        /// <summary>
        /// Tests bit num_flag of val; e.g. val 10 (binary 1010) gives true for bit 1 and false for
        /// bit 2. The shift count is taken modulo 32, so 32 tests bit 0.
        /// </summary>
        private Boolean getU32Flag(uint val, byte num_flag)
        {
            return (val & (1 << num_flag)) != 0;
        }

        /// <summary>
        /// Returns a copy of val with the bit set and leaves the caller's value unchanged; the
        /// shift count is again taken modulo 32.
        /// </summary>
        private uint setU32Flag(uint val, byte position)
        {
            return val | (1u << position);
        }

        /// <summary>
        /// Rejects firmware whose SoftVerHi is 0 and SoftVerLo is below 9, e.g. 0.8, while 0.9 and
        /// 1.0 pass. The message names a fixed program version.
        /// </summary>
        bool CheckVersionFirmware()
        {
            bool isOk = true;
            
            if (device.DeviceData.SoftVerHi.value==0 && 
                device.DeviceData.SoftVerLo.value<9)
            {
                MessageBox.Show(this, "Для работы с этим прибором нужна программа версии\r\n1.0.0.8",
                "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                isOk = false;
            }

            return isOk;
        }

        bool CheckVersionUpLevelProgram()
        {
            // Если старше текущей программы
            if (ProgVersion.Major < DeviceMinProgVersion.Major)
                return false;
            if (ProgVersion.Major > DeviceMinProgVersion.Major)
                return true;
            if (ProgVersion.Minor < DeviceMinProgVersion.Minor)
                return false;
            if (ProgVersion.Minor > DeviceMinProgVersion.Minor)
                return true;
            if (ProgVersion.Build < DeviceMinProgVersion.Build)
                return false;
            if (ProgVersion.Build > DeviceMinProgVersion.Build)
                return true;
            if (ProgVersion.Revision < DeviceMinProgVersion.Revision)
                return false;

            return true;
        }

        /// <summary>
        /// Returns a fixed label for value codes 0 to 4 and an empty string for any other code.
        /// </summary>
        public string NameValue(UInt16 nval)
        {
            string Name = "";
            switch (nval)
            {
                case 0:
                    Name = "Уровень";
                    break;
                case 1:
                    Name = "Дальность";
                    break;
                case 2:
                    Name = "Температура";
                    break;
                case 3:
                    Name = "Амплитуда";
                    break;
                case 4:
                    Name = "Тарирование";
                    break;
            }
            return Name;
        }

        /// <summary>
        /// Maps unit codes to short unit labels; 0x22, 0x2A, 0x2C, 0x2E, 0x2F and any unlisted code
        /// give an empty string.
        /// </summary>
        public string NameUnitCode(UInt16 unitcode)
        {
            string Name = "";
            switch (unitcode)
            {
                case 0x20:
                    Name = "°C";
                    break;
                case 0x23:
                    Name = "°K";
                    break;
                case 0x21:
                    Name = "°F";
                    break;
                case 0x24:
                    Name = "мВ";
                    break;
                case 0x3A:
                    Name = "В";
                    break;
                case 0x29:
                    Name = "Литры";
                    break;
                case 0x2B:
                    Name = "м3";
                    break;
                case 0x31:
                    Name = "мм";
                    break;
                case 0x30:
                    Name = "см";
                    break;
                case 0x2D:
                    Name = "м";
                    break;
                case 0x22:

                    break;
                case 0x2A:

                    break;
                case 0x2C:
                    break;
                case 0x2E:
                    break;
                case 0x2F:
                    break;
            }
            return Name;
        }

        /// <summary>
        /// запуск на выполнения метода клибровки устройства.
        /// </summary>
        private void TSMenuItemCalibration_Click(object sender, EventArgs e)
        {
            // Opens the calibration dialog modally and disposes it once closed; its result is not
            // checked.
            formCalibrationDevice f = new formCalibrationDevice(this);
            f.ShowDialog();
            f.Dispose();
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // A local dialog is used here, separate from the form's saveFileDialog field, so its
            // filter and name do not affect saving settings.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Text files(*.txt)|*.txt|All files(*.*)|*.*";
            saveFileDialog.FileName = "logfile.txt";
            if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
                return;
            string filename = saveFileDialog.FileName;
            try
            {
                // Writes the whole log text, without colours, replacing any existing file; errors
                // are reported in a message box.
                System.IO.File.WriteAllText(filename, rtbLog.Text);
                MessageBox.Show("Файл сохранен");

            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка при сохранении данных: " + ex.Message);
            }

        }

        private void ButtonClear_Click(object sender, EventArgs e)
        {
            // Clears only the visible log; files already saved are not touched.
            rtbLog.Text = "";
        }

        /// <summary>
        /// Appends the line, then a CRLF, so each call ends on a new line.
        /// </summary>
        public void logprintln(String line)
        {
            logprint(line);
            logprint("\r\n");
        }

        /// <summary>
        /// The CRLF is appended through the black overload, so the colour returns to black after
        /// the coloured line.
        /// </summary>
        public void logprintln(String line, System.Drawing.Color color)
        {
            logprint(line, color);
            logprint("\r\n");
        }

        /// <summary>
        /// Works on rtbLog directly, so callers must be on the UI thread. Setting black here keeps
        /// an earlier coloured call from tinting plain text.
        /// </summary>
        public void logprint(String line)
        {
            rtbLog.SelectionColor = System.Drawing.Color.Black;
            rtbLog.AppendText(line);
            // Автопрокрутка ВНИЗ
            SendMessage(rtbLog.Handle, WM_VSCROLL, (IntPtr)SB_BOTTOM, IntPtr.Zero);
        }

        /// <summary>
        /// Same as the plain overload, but with the caller's colour.
        /// </summary>
        public void logprint(String line, System.Drawing.Color color)
        {
            rtbLog.SelectionColor = color;
            rtbLog.AppendText(line);
            // Автопрокрутка ВНИЗ
            SendMessage(rtbLog.Handle, WM_VSCROLL, (IntPtr)SB_BOTTOM, IntPtr.Zero);
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked when Click fires, so the handler reads the new
        /// state and shows or collapses the log panel to match it.
        /// </summary>
        private void TSMenuItemViewLog_Click(object sender, EventArgs e)
        {            
            gbLog.Visible = TSMenuItemViewLog.Checked;
            splitContainer2.Panel2Collapsed = !TSMenuItemViewLog.Checked;
            if (TSMenuItemViewLog.Checked)
                splitContainer2.Panel2.Show();
            else
                splitContainer2.Panel2.Hide();
        }



        /// <summary>
        /// Reads the first line of a fixed file as a float. A missing or empty file, a read error
        /// (swallowed by the empty catch), unparsable text or NaN all give -1. Parsing uses the
        /// current culture, so the decimal separator must match it.
        /// </summary>
        public float getExternalData()
        {
            string corr = "";

            string path = @"c:\work\numeric.txt"; // Указываем путь

            // Если файл не прочитан, строка остаётся пустой
            try
            {
                corr = File.ReadLines(path).FirstOrDefault();
            }
            catch { }

            float ret = -1;
            if (float.TryParse(corr, out float valFromFile))
                ret = valFromFile;

            if (float.IsNaN(ret))
                ret = -1;

            return ret;
        }

        /// <summary>
        /// Same as getExternalData, but reads another fixed file and falls back to 0 instead of -1.
        /// </summary>
        public float getExternalData2()
        {
            string corr = "";

            string path = @"c:\work\numeric2.dat"; // Указываем путь

            // Если файл не прочитан, строка остаётся пустой
            try
            {
                corr = File.ReadLines(path).FirstOrDefault();
            }
            catch { }

            float ret = 0;
            if (float.TryParse(corr, out float valFromFile))
                ret = valFromFile;

            if (float.IsNaN(ret))
                ret = 0;

            return ret;
        }


        /// <summary>
        /// Показать окно ожидания.
        /// </summary>
        public void ShowSpinnerWindow()
        {
            if (spinnerForm != null)
            {
                if (!spinnerForm.IsDisposed)
                {
                    spinnerForm.Dispose();
                }
            }
            spinnerForm = new formSpinner(Properties.Resources.loading4);

            // Centres the spinner over the form; e.g. a form at (100, 50) sized 1000 × 700 with a
            // 200 × 100 spinner places it at (500, 350).
            int x = Location.X + (Width - spinnerForm.Width) / 2;
            int y = Location.Y + (Height - spinnerForm.Height) / 2;
            spinnerForm.Location = new Point(x, y);

            // Shown modeless and owned by this form, so code continues, and the DoEvents loops in
            // DoUpdateData let it paint.
            spinnerForm.Show(this);
        }

        /// <summary>
        /// Окно загрузки...
        /// </summary>
        public void HideSpinnerWindow()
        {
            if (spinnerForm != null)
            {
                if (!spinnerForm.IsDisposed)
                {
                    spinnerForm.Close();
                    spinnerForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Uses the same centring as ShowSpinnerWindow, only while the spinner is visible. It
        /// follows moves of the form, not resizes.
        /// </summary>
        private void UpdateSpinnerPosition()
        {
            if (spinnerForm != null && !spinnerForm.IsDisposed && spinnerForm.Visible)
            {
                int x = Location.X + (Width - spinnerForm.Width) / 2;
                int y = Location.Y + (Height - spinnerForm.Height) / 2;
                spinnerForm.Location = new Point(x, y);
            }
        }
        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            UpdateSpinnerPosition();
        }

        /// <summary>
        /// Setting Checked in code does not raise Click, so the menu handler is called directly to
        /// apply the new state.
        /// </summary>
        private void tsBtnShowLog_Click(object sender, EventArgs e)
        {
            TSMenuItemViewLog.Checked = !TSMenuItemViewLog.Checked;
            TSMenuItemViewLog_Click(sender, e);
        }
    }
}
