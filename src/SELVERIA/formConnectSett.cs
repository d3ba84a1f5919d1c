/*
 * Edits the serial-connection settings of the MainForm passed to the constructor. On Load the form
 * copies MainForm's port, baud rate, address, parity, stop bits and protocol into its controls and
 * private fields, and each control's change handler keeps its field in step. OK writes the fields
 * back to MainForm, while Cancel leaves MainForm untouched. Choosing a protocol enables or
 * disables controls and, for HART, forces fixed serial parameters. With the automatic USB port box
 * checked, ReScanPort picks the port by VID 0483, PID 5740 and a "BELTARA-RBU" description,
 * through UsbComFinder on OS version 6.1 and through a WMI query otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace SELVERIA
{
    public partial class formConnectSett : Form
    {
        /// <summary>
        /// The form whose settings are read in ConnectSettForm_Load and written back in
        /// btnOK_Click.
        /// </summary>
        MainForm main;
        /// <summary>
        /// These defaults hold only until Load or a change handler overwrites them. For example, a
        /// saved parity other than None, Even or Odd selects nothing, so _parity stays None.
        /// </summary>
        private string _port = "COM1";   //выбранный порт
        private int _baudrate = 19200;     //скорость
        private __Protocol _protocol = __Protocol.USB; //Используемый протокол
        private byte _device_adress = 0x00;
        private System.IO.Ports.Parity _parity = System.IO.Ports.Parity.None; //Четность
        private System.IO.Ports.StopBits _stopbits = System.IO.Ports.StopBits.One;  //Кол-во стоп-битов

        public formConnectSett(MainForm mainf)
        {
            main = mainf;
            InitializeComponent();
        }

        /// <summary>
        /// Copies the cached fields and, for USB, the automatic port box. Cancel skips this, so
        /// MainForm keeps its previous settings.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //возвращаем  настройки
            if (_protocol == __Protocol.USB) main.AutoUSBPort = cbAutoUSBPort.Checked;
            main.Protocol = _protocol;
            main.Port = _port;
            main.BaudRate = _baudrate;
            main.DeviceAdress = _device_adress;
            main.PortParity = _parity;
            main.PortStopBits = _stopbits;
            Close();
        }

        private void ConnectSettForm_Load(object sender, EventArgs e)
        {
            //набиваем автоматические значения
            CBPort.Items.AddRange(SerialPort.GetPortNames());
            // Seeded straight from main so that OK returns the saved port and rate even when no
            // selection event runs.
            _port = main.Port;
            _baudrate = main.BaudRate;
            CBPort.Text = main.Port;
            // The baud list is filled only when ports exist. With no ports the list stays empty,
            // and _baudrate keeps the saved rate unless an index change occurs.
            if (CBPort.Items.Count > 0)    // если порт(ы) есть
            {
                CBBaudRate.Items.Add("1200");
                CBBaudRate.Items.Add("4800");
                CBBaudRate.Items.Add("9600");
                CBBaudRate.Items.Add("19200");
                CBBaudRate.Items.Add("38400");
                CBBaudRate.Items.Add("57600");
                CBBaudRate.Items.Add("115200");

                // Assigning SelectedIndex raises CBBaudRate_SelectedIndexChanged, which parses the
                // item back into _baudrate. For example, 19200 selects index 3, whose text "19200"
                // parses back to 19200.
                switch (main.BaudRate)
                {
                        case 1200:
                        CBBaudRate.SelectedIndex = 0;
                        break;
                        case 4800:
                        CBBaudRate.SelectedIndex = 1;
                        break;
                        case 9600:
                        CBBaudRate.SelectedIndex = 2;
                        break;
                    case 19200:
                        CBBaudRate.SelectedIndex = 3;
                        break;
                        case 38400:
                        CBBaudRate.SelectedIndex = 4;
                        break;
                        case 57600:
                        CBBaudRate.SelectedIndex = 5;
                        break;
                        case 115200:
                        CBBaudRate.SelectedIndex = 6;
                        break;
                    default:
                        // A rate that is not in the list, such as 14400, is shown only as text.
                        // SelectedIndex stays -1, so _baudrate keeps the value read from main.
                        CBBaudRate.Text = main.BaudRate.ToString();
                        break;
                }
            }
            else
            {
                // Only the displayed text changes. _port keeps main.Port, because no index change
                // occurs.
                CBPort.Text = "COM портов нет";
            }
            // Changing the text raises tbAdress_TextChanged, which parses it into _device_adress.
            // When the text is already "0", the field's default of 0 already matches.
            tbAdress.Text = main.DeviceAdress.ToString();

            // Each index assignment runs cbParity_SelectedIndexChanged, and likewise cbStopBits
            // for the switch below. Values without a case leave the combo unselected.
            switch (main.PortParity)
            {
                case Parity.None:
                    cbParity.SelectedIndex = 0;
                    break;
                case Parity.Even:
                    cbParity.SelectedIndex = 1;
                    break;
                case Parity.Odd:
                    cbParity.SelectedIndex = 2;
                    break;
            }
            switch (main.PortStopBits)
            {
                case StopBits.One:
                    cbStopBits.SelectedIndex = 0;
                    break;
                case StopBits.Two:
                    cbStopBits.SelectedIndex = 1;
                    break;
                case StopBits.OnePointFive:
                    cbStopBits.SelectedIndex = 2;
                    break;
            }
            // Protocol is set last so that the HART branch of the handler can override the baud,
            // parity and stop-bit selections made above. The numeric value of main.Protocol
            // becomes the index into the items USB, HART and MODBUS.
            CBProtocol.SelectedIndex = (int)main.Protocol;
            // The handler is invoked directly so that control states apply even when the
            // assignment raised no change event.
            CBProtocol_SelectedIndexChanged(this, e);
        }

        /// <summary>
        /// A real selection updates _port. An index of -1 shows a warning and keeps the previous
        /// port.
        /// </summary>
        private void CBPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBPort.SelectedIndex > -1)
            {
                _port = CBPort.Text;
            }
            else
            {
                MessageBox.Show("COM порт не выбран", "ВНИМАНИЕ!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Index 0 is USB. Baud and address are locked, and the Auto box is restored from
        /// main.AutoUSBPort. Setting Checked can itself raise cbAutoUSBPort_CheckedChanged, which
        /// also rescans.
        /// </summary>
        private void CBProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CBProtocol.SelectedIndex)
            {
                case 0:
                    _protocol = __Protocol.USB;
                    CBBaudRate.Enabled = false;
                    tbAdress.Enabled = false;
                    cbAutoUSBPort.Enabled = true;
                    cbAutoUSBPort.Checked = main.AutoUSBPort;
                    if (cbAutoUSBPort.Checked)
                    {
                        CBPort.Text = ReScanPort();
                        CBPort.Enabled = false;
                    }
                    else
                    {
                        CBPort.Enabled = true;
                    }
                    labelParity.Enabled = false;
                    labelStopBits.Enabled = false;
                    cbParity.Enabled = false;
                    cbStopBits.Enabled = false;
                    break;
                // HART fixes the text to 1200 baud, odd parity (index 2) and one stop bit (index
                // 0), then disables those controls. The index assignments update _parity and
                // _stopbits through their handlers.
                case 1:
                    _protocol = __Protocol.HART;
                    CBBaudRate.Text = "1200";
                    CBBaudRate.Enabled = false;
                    tbAdress.Enabled = true;
                    CBPort.Enabled = true;
                    cbAutoUSBPort.Enabled = false;
                    // btnOK_Click copies AutoUSBPort only for USB, so clearing the box here leaves
                    // main's saved flag unchanged.
                    cbAutoUSBPort.Checked = false;
                    labelParity.Enabled = false;
                    labelStopBits.Enabled = false;
                    cbParity.SelectedIndex = 2;
                    cbParity.Enabled = false;
                    cbStopBits.SelectedIndex = 0;
                    cbStopBits.Enabled = false;
                    break;
                // MODBUS forces nothing. The serial values carry over from Load or from an earlier
                // HART selection, and they all become editable.
                case 2:
                    _protocol = __Protocol.MODBUS;
                    CBPort.Enabled = true;
                    CBBaudRate.Enabled = true;
                    tbAdress.Enabled = true;
                    cbAutoUSBPort.Enabled = false;
                    cbAutoUSBPort.Checked = false;
                    labelParity.Enabled = true;
                    labelStopBits.Enabled = true;
                    cbParity.Enabled = true;
                    cbStopBits.Enabled = true;
                    break;
            }
        }

        private void CBBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs only on an index change. A failed parse sets _baudrate to 0.
            int.TryParse(CBBaudRate.Text, out _baudrate);
        }

        private void tbAdress_TextChanged(object sender, EventArgs e)
        {
            // On failure byte.TryParse stores 0. For example, "255" gives 255, while "256", "abc"
            // or an empty box give 0.
            byte.TryParse(tbAdress.Text, out _device_adress);
        }

        /// <summary>
        /// Runs a WMI query over all Win32_PnPEntity objects and keeps those whose Name contains
        /// "(co" in any case. It returns one "port;vid;pid;description" string for each device that
        /// has a bus-reported description and whose DeviceID contains both VID_ and PID_.
        /// </summary>
        public String[] SearchUSBPort2()
        {
            List<string> comPortInfo = new List<string>();
            string query = "SELECT * FROM Win32_PnPEntity";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            foreach (ManagementObject obj in searcher.Get())
            {
                // obj["Name"] has full name which is like "Intel(R) 82567LM-3 Gigabit Network Connection (COM1)"
                string name = obj["Name"] as string;
                if (name == null || name.IndexOf("(co", StringComparison.OrdinalIgnoreCase) < 0)
                    continue;

                // The second element is the method's output slot. GetDeviceProperties fills it,
                // and args[1] is read back afterwards.
                object[] args = new object[] { new string[] { "DEVPKEY_Device_BusReportedDeviceDesc" }, null };
                obj.InvokeMethod("GetDeviceProperties", args);
                ManagementBaseObject[] cout = (ManagementBaseObject[])args[1];
                if (cout.Length == 0)
                    continue;
                // "Data" holds the bus-reported description that ReScanPort checks for
                // "BELTARA-RBU".
                PropertyData prop = cout[0].Properties.OfType<PropertyData>()
                    .FirstOrDefault(p => p.Name == "Data");
                if (prop == null)
                    continue;

                // obj["Caption"]
                string caption = (string)obj["Caption"];

                String deviceId = (string)obj.GetPropertyValue("DeviceID");

                // The four characters after each marker are taken. For example, a DeviceID
                // containing "VID_0483&PID_5740" yields vid "0483" and pid "5740".
                int vid_index = deviceId.IndexOf("VID_");
                int pid_index = deviceId.IndexOf("PID_");

                String vid = "", pid = "";
                if (!((vid_index == -1) || (pid_index == -1)))
                {
                    String startingAtVid = deviceId.Substring(vid_index + 4);
                    vid = startingAtVid.Substring(0, 4);

                    String startingAtPid = deviceId.Substring(pid_index + 4);
                    pid = startingAtPid.Substring(0, 4);

                    // caption.Split(' ')[caption.Split(' ').Length - 1] is like "(COM1)"
                    // Trim(new char[] { '(' }) makes it "COM1)"
                    // Trim(new char[] { ')' }) makes it "COM1"
                    string com_name = caption.Split(' ')[caption.Split(' ').Length - 1]
                        .Trim(new char[] { '(' }).Trim(new char[] { ')' });
                    
                    // An example result is "COM3;0483;5740;BELTARA-RBU". ReScanPort splits it
                    // again on ';'.
                    string comPort = com_name + ";" + vid + ";" + pid + ";" + prop.Value.ToString();
                    comPortInfo.Add(comPort);
                }

            }

            return comPortInfo.ToArray();
        }
        /// <summary>
        /// Возвращает имя порта, к которому подключено устройство BELTARA-RBU
        /// </summary>
        /// <returns></returns>
        private String ReScanPort()
        {
            // Returns the empty string when no matching device is found. On the version 6.1 path
            // it also returns it when several ports match.
            string strRBUPort = "";
            //try new
            if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)//new mehtod Windows 7 x64 and x32
            {
                // A single result becomes the port. With none, the method returns the empty string
                // at once.
                var list = UsbComFinder.FindComPorts("0483", "5740", "BELTARA-RBU");
                if (list.Count < 1)
                    return strRBUPort;
                else if (list.Count == 1)
                    strRBUPort = list[0];
                else
                {
                    // Each found port is listed on its own line in the message. strRBUPort stays
                    // empty, so the caller shows an empty port.
                    String re = Environment.NewLine;
                    for (int i = 0; i < list.Count; i++)
                    {
                        re += list[i] + Environment.NewLine;
                    }
                    MessageBox.Show("Обнаружено несколько портов:" + re, "Внимание!", MessageBoxButtons.OK);
                }
                
            }
            else//try old
            foreach (string item in SearchUSBPort2())
            {
                string[] hidParameter = item.Split(';'); // its like {"COM1", "1234", "12300", "WX-R15"};
                if (hidParameter.Length >= 3)    // if its length is greater than 3, it has (com, vid, pid, prod) parameters
                {
                    // A match needs the exact VID and PID fields and a description that contains
                    // "BELTARA-RBU". The first match ends the search.
                    if (hidParameter[1] == "0483" && hidParameter[2] == "5740" && hidParameter[3].Contains("BELTARA-RBU"))
                    {
                        // Hid located
                        strRBUPort = hidParameter[0];
                        break;
                    }
                }
            }
            return strRBUPort;
        }

        /// <summary>
        /// Checking the box rescans and locks the port box. Unchecking only unlocks it and leaves
        /// the scanned name in place.
        /// </summary>
        private void cbAutoUSBPort_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAutoUSBPort.Checked)
            {
                CBPort.Text = ReScanPort();
                CBPort.Enabled = false;
            }
            else
                CBPort.Enabled = true;
        }

        private void cbStopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0, 1 and 2 follow the items "1", "2" and "1.5". An index of -1 leaves
            // _stopbits unchanged.
            switch (cbStopBits.SelectedIndex)
            {
                case 0:
                    _stopbits = StopBits.One;
                    break;
                case 1:
                    _stopbits = StopBits.Two;
                    break;
                case 2:
                    _stopbits = StopBits.OnePointFive;
                    break;
            }
        }

        private void cbParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0, 1 and 2 follow the items for none, even and odd parity. An index of -1
            // leaves _parity unchanged.
            switch (cbParity.SelectedIndex)
            {
                case 0:
                    _parity = Parity.None;
                    break;
                case 1:
                    _parity = Parity.Even;
                    break;
                case 2:
                    _parity = Parity.Odd;
                    break;
            }
        }          
        
    }
}
