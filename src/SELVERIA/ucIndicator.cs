/*
 * Lets the user edit the device's display settings and draws a preview of the device screen from
 * them. The combo boxes and main.device.DeviceData hold the same values. Each selection handler
 * stores its index in DeviceData and calls DrawIndicator. DrawIndicator renders a 138×74 bitmap
 * from DeviceData, then pushes any values it adjusted back into the boxes through UpadateFields.
 * The read button asks the device object to read settings; the write button copies all seven
 * selections into DeviceData and asks it to write them. Orange marks a box changed since
 * UpadateIndicator last reset the boxes to white.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SELVERIA
{
    /// <summary>
    /// ucIndicator.
    /// </summary>
    public class ucIndicator : UserControl
    {
        /// <summary>
        /// Переменные устройства используемые в настройках индикатора
        /// </summary>
        #region "Переменные устройства используемые в настройках индикатора"
        private const int VAR_LEVEL = 0;
        /// <summary>
        /// These codes index mark_symb and mark_str and are compared with the indexPV and indexSV
        /// values in DrawIndicator. VAR_LEVEL and VAR_DISTANCE also match the item order of
        /// comboBoxString1 and comboBoxString2.
        /// </summary>
        private const int VAR_DISTANCE = 1;
        private const int VAR_TEMPERATURE = 2;
        private const int VAR_AMPLITUDE_LEVEL = 3;
        private const int VAR_TARING = 4;
        #endregion


        /// <summary>
        /// Set only while DrawIndicator runs, and shared with the Disp_ helpers. Those helpers work
        /// only when called inside DrawIndicator, after this Graphics is created and before it is
        /// disposed.
        /// </summary>
        private Graphics gr;

        /// <summary>
        /// Indexed by variable code 0..4, in VAR_ order. The letter is prefixed to the value when
        /// marking is 1; the longer caption is drawn at the left when marking is 2.
        /// </summary>
        private string[] mark_symb = { "У ", "Д ", "Т ", "А ", "ТР " };
        private string[] mark_str = { "Уров", "Дальн", "Темпер", "Ампл", "Тарир" };

        /// <summary>
        /// Цвет заливки индикатора
        /// </summary>
        private Brush IndicatorBrush = Brushes.Black;

        /// <summary>
        /// Высота индикатора
        /// </summary>
        const ushort _ind_Height = 74;
        /// <summary>
        /// Ширина индикатора
        /// </summary>
        const ushort _ind_Width = 138;

        /// <summary>
        /// Drawable width inside the margin, read by the centring and right-aligning helpers.
        /// </summary>
        private int _Xmax = 128;
        private int _Ymax = 64;

        /// <summary>
        /// Holds the last rendered preview. After a draw it is the same object as
        /// pictureBoxIndicator.Image.
        /// </summary>
        private Bitmap bufferImage = new Bitmap(_ind_Width, _ind_Height);
        /// <summary>
        /// Owning form; every setting and the read and write commands go through main.device.
        /// </summary>
        private MainForm main;
        private GroupBox fbIndicator;
        private ToolStrip toolStrip1;
        private ToolStripButton tsBtnRead;
        private ToolStripButton tsBtnWrite;
        private FlowLayoutPanel flowLayoutPanel1;
        private GroupBox groupBoxParameters;
        private ComboBox comboBoxCurrentString;
        private ComboBox comboBoxMarking;
        private Label label6;
        private Label label5;
        private ComboBox comboBoxEdIzm2;
        private ComboBox comboBoxEdIzm1;
        private Label label4;
        private Label label3;
        private ComboBox comboBoxString2;
        private ComboBox comboBoxString1;
        private Label label2;
        private Label label1;
        private GroupBox groupBoxIndicator;
        private PictureBox pictureBoxIndicator;
        private Panel panel1;
        private ComboBox comboBoxRotate;
        private Label label7;
        /// <summary>
        /// InitializeComponent never assigns this field, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор
        /// </summary>
        public ucIndicator(MainForm mainf)
        {
            main = mainf;
            InitializeComponent();

            // Runs after InitializeComponent has created the PictureBox. This starting image makes
            // DrawIndicator's null check pass on the first draw, and the swap then disposes it.
            pictureBoxIndicator.Image = new Bitmap(_ind_Width, _ind_Height);
        }

        /// <summary>
        /// Opens the settings and preview groups and the write button. tsBtnRead is touched neither
        /// here nor in DisableAll, so reading stays possible while editing is locked.
        /// </summary>
        public void EnableAll()
        {
            groupBoxParameters.Enabled = true;
            groupBoxIndicator.Enabled = true;
            tsBtnWrite.Enabled = true;
        }

        /// <summary>
        /// Locks editing and writing until UpadateIndicator calls EnableAll.
        /// </summary>
        public void DisableAll()
        {
            groupBoxParameters.Enabled = false;
            groupBoxIndicator.Enabled = false;
            tsBtnWrite.Enabled = false;
        }

        /// <summary>
        /// Copies each stored index into its combo box when it lies inside that box's item list;
        /// anything at or past Items.Count clears the selection to -1 instead of throwing. Setting
        /// SelectedIndex raises the SelectedIndexChanged handlers, which paint the box orange and, for all but the rotate
        /// box, write the value back to DeviceData and redraw the preview, so UpadateIndicator's
        /// white reset has to come after this method.
        /// </summary>
        public void UpadateFields()
        {
            // Чтения из устройства списка
            if (main.device.DeviceData.indx_var_str1.value < comboBoxString1.Items.Count)
                comboBoxString1.SelectedIndex = main.device.DeviceData.indx_var_str1.value;
            else
                comboBoxString1.SelectedIndex = -1;

            // Чтения из устройства списка
            if (main.device.DeviceData.indx_ed_izm_var_str1.value < comboBoxEdIzm1.Items.Count)
                comboBoxEdIzm1.SelectedIndex = main.device.DeviceData.indx_ed_izm_var_str1.value;
            else
                comboBoxEdIzm1.SelectedIndex = -1;

            // Чтения из устройства списка
            if (main.device.DeviceData.indx_var_str2.value < comboBoxString2.Items.Count)
                comboBoxString2.SelectedIndex = main.device.DeviceData.indx_var_str2.value;
            else
                comboBoxString2.SelectedIndex = -1;

            // Чтения из устройства списка
            if (main.device.DeviceData.indx_ed_izm_var_str2.value < comboBoxEdIzm2.Items.Count)
                comboBoxEdIzm2.SelectedIndex = main.device.DeviceData.indx_ed_izm_var_str2.value;
            else
                comboBoxEdIzm2.SelectedIndex = -1;

            // Чтения из устройства списка
            if (main.device.DeviceData.marking.value < comboBoxMarking.Items.Count)
                comboBoxMarking.SelectedIndex = main.device.DeviceData.marking.value;
            else
                comboBoxMarking.SelectedIndex = -1;

            // Чтения из устройства списка
            if (main.device.DeviceData.display_current.value < comboBoxCurrentString.Items.Count)
                comboBoxCurrentString.SelectedIndex = main.device.DeviceData.display_current.value;
            else
                comboBoxCurrentString.SelectedIndex = -1;

            // Чтения из устройства списка
            if (main.device.DeviceData.display_rotate.value < comboBoxRotate.Items.Count)
                comboBoxRotate.SelectedIndex = main.device.DeviceData.display_rotate.value;
            else
                comboBoxRotate.SelectedIndex = -1;
        }

        /// <summary>
        /// Reloads the boxes from DeviceData, marks them as matching the device and unlocks the
        /// controls. The preview is redrawn only by the handlers of boxes whose index actually
        /// changes.
        /// </summary>
        public void UpadateIndicator()
        {
            UpadateFields();

            // Runs after the fields are refreshed from the device, so every box shows white,
            // meaning "matches the device", after the selection handlers have turned them orange.
            comboBoxString1.BackColor = Color.White;
            comboBoxString2.BackColor = Color.White;

            comboBoxEdIzm1.BackColor = Color.White;
            comboBoxEdIzm2.BackColor = Color.White;

            comboBoxCurrentString.BackColor = Color.White;
            comboBoxMarking.BackColor = Color.White;
            comboBoxRotate.BackColor = Color.White;
            EnableAll();
        }

        // Чтение индикатора
        private void tsBtnRead_Click(object sender, EventArgs e)
        {
            // This handler changes no box itself; the boxes follow DeviceData only when
            // UpadateIndicator or UpadateFields runs.
            main.device.ReadIndicatorSettings();
        }

        // Запись индикатора
        private void tsBtnWrite_Click(object sender, EventArgs e)
        {
            // Copies all seven selections, including rotation, which no selection handler stores.
            // A box with no selection reports -1, and the cast turns it into 65535. UpadateFields
            // maps any out-of-range value like that back to -1.
            main.device.DeviceData.indx_var_str1.value = (ushort)comboBoxString1.SelectedIndex;
            main.device.DeviceData.indx_ed_izm_var_str1.value = (ushort)comboBoxEdIzm1.SelectedIndex;
            main.device.DeviceData.indx_var_str2.value = (ushort)comboBoxString2.SelectedIndex;
            main.device.DeviceData.indx_ed_izm_var_str2.value = (ushort)comboBoxEdIzm2.SelectedIndex;
            main.device.DeviceData.marking.value = (ushort)comboBoxMarking.SelectedIndex;
            main.device.DeviceData.display_current.value = (ushort)comboBoxCurrentString.SelectedIndex;
            main.device.DeviceData.display_rotate.value = (ushort)comboBoxRotate.SelectedIndex;

            // Called only after all seven values are set, so it sees exactly what the boxes show.
            main.device.WriteIndicatorSettings();
        }

        /// <summary>
        /// Внутри данного метода по данным устройства
        /// выполняется отрисовка индикатора на форме
        /// </summary>
        public void DrawIndicator()
        {
            // The preview is rebuilt from nothing on every call: new bitmap, a 5 px margin, two
            // main lines, optional labels, status boxes and a current line. At the end it calls
            // UpadateFields, which fires the combo box handlers, and so re-enters this method,
            // only for a unit the preview has changed.
            Color BackColor = Color.Silver;

            // A new bitmap on every draw. The previous one is disposed only at the swap below,
            // once the PictureBox no longer shows it.
            bufferImage = new Bitmap(_ind_Width, _ind_Height);
            gr = Graphics.FromImage(bufferImage);

            // заполнение фона
            gr.Clear(BackColor);

            ushort mmOffsetX = 5;

            // After this shift, point (0,0) in the Disp_ helpers is pixel (5,5) of the bitmap.
            gr.TranslateTransform(mmOffsetX, mmOffsetX);

            // 138 − 10 = 128 wide and 74 − 10 = 64 high.
            _Xmax = bufferImage.Width - (mmOffsetX * 2);
            _Ymax = bufferImage.Height - (mmOffsetX * 2);

            // The 14 pt font3 draws the value lines, font1 the captions, and font2 the status
            // markers and current line.
            Font font1 = new Font("Microsoft Sans Serif", 8);
            Font font2 = new Font("Microsoft Sans Serif", 7);
            Font font3 = new Font("Microsoft Sans Serif", 14);

            string stroka = "";
            string marking = "";
            ushort mark_ind = 0;
            ushort mark_ind2 = 0;
            ushort str2 = 0;

            if (main.device.DeviceData.indx_var_str2.value == 2)
                str2 = 20;
            else
                str2 = 10;

            // Index 0 takes the code from indexPV and index 1 from indexSV. Any other index leaves
            // mark_ind at 0, the level code.
            switch (main.device.DeviceData.indx_var_str1.value)
            {
                case VAR_LEVEL://"УРОВЕНЬ"
                    mark_ind = main.device.DeviceData.indexPV.value;
                    break;
                case VAR_DISTANCE://"РАССТОЯНИЕ":
                    mark_ind = main.device.DeviceData.indexSV.value;
                    break;
            }

            // mark_ind indexes the five-entry mark arrays, so the code has to be within 0..4.
            marking = mark_symb[mark_ind];

            // Forces the unit to suit the variable, writing straight into DeviceData. Level or
            // distance with a unit past 3 falls back to 1 (мм); temperature becomes 4 (°С) and
            // amplitude 5 (мВ). Unit 0 (%) is never changed. Example: distance with unit 6 (л)
            // becomes мм, and the UpadateFields call at the end moves comboBoxEdIzm1 to мм.
            if (main.device.DeviceData.indx_ed_izm_var_str1.value > 0)
            {
                if (mark_ind < 2 && main.device.DeviceData.indx_ed_izm_var_str1.value > 3)
                    main.device.DeviceData.indx_ed_izm_var_str1.value = 1;

                if (mark_ind == VAR_TEMPERATURE)
                    main.device.DeviceData.indx_ed_izm_var_str1.value = 4;
                if (mark_ind == VAR_AMPLITUDE_LEVEL)
                    main.device.DeviceData.indx_ed_izm_var_str1.value = 5;
                if (mark_ind == VAR_TARING && main.device.DeviceData.indx_ed_izm_var_str1.value < 6 && main.device.DeviceData.indx_ed_izm_var_str1.value > 7)
                    main.device.DeviceData.indx_ed_izm_var_str1.value = 9;
            }

            // The percentage feeds only unit 0; every other unit formats value1.
            float pv_percent = main.device.DeviceData.loop1_percent.value;
            float value = main.device.DeviceData.value1.value;

            // мм is shown with no decimals; см and м divide the millimetre value by 10 and 1000.
            // Other units use one decimal, unit 8 adds no suffix, and codes past 8 fall back to мм
            // with one decimal. Example: value1 = 1234 gives "1234 мм", "123.4 см" or "1.2 м". The
            // decimal separator follows the current culture.
            switch (main.device.DeviceData.indx_ed_izm_var_str1.value)
            {
                case 0:     //%
                    stroka = stroka + pv_percent.ToString("F1") + " %";
                    break;
                case 1:     //мм
                    stroka = stroka + value.ToString("F0") + " мм";
                    break;			
                case 2:     //см
                    stroka = stroka + (value / 10).ToString("F1") + " см";
                    break;
                case 3:     //м
                    stroka = stroka + (value / 1000).ToString("F1") + " м";
                    break;
                case 4:     //°С
                    stroka = stroka + (value).ToString("F1") + " °С";
                    break;
                case 5:     //мВ
                    stroka = stroka + (value).ToString("F1") + " мВ";
                    break;
                case 6:     //лит
                    stroka = stroka + (value).ToString("F1") + " л";
                    break;
                case 7:     //м3
                    stroka = stroka + (value).ToString("F1") + " м3";
                    break;
                case 8:     //нет
                    stroka = stroka + (value).ToString("F1");
                    break;	
                default:
                    stroka = stroka + (value).ToString("F1") + " мм";
                    break;
            }

            // Marking 1 prefixes the letter and centres the text. Marking 2 right-aligns the bare
            // value, leaving the left side for the caption drawn below. 0 or any other value
            // centres the bare value.
            switch (main.device.DeviceData.marking.value)
            {
                case 1:     //Вывод буквы
                    marking += stroka;
                    Disp_Printf2_centr(str2, marking, font3);
                    break;
                case 2:     //Вывод подписи
                    Disp_Printf2_right(str2, stroka, font3);
                    break;
                default:
                    Disp_Printf2_centr(str2, stroka, font3);
                    break;
            }

            /* если строка 2 включена */
            marking = "";
            stroka = "";
            if (main.device.DeviceData.indx_var_str2.value < 2)
            {
                switch (main.device.DeviceData.indx_var_str2.value)
                {
                    case VAR_LEVEL://"УРОВЕНЬ"
                        mark_ind2 = main.device.DeviceData.indexPV.value;
                        break;
                    case VAR_DISTANCE://"РАССТОЯНИЕ":
                        mark_ind2 = main.device.DeviceData.indexSV.value;
                        break;
                    default:
                        mark_ind2 = 0;
                        break;
                }

                marking = mark_symb[mark_ind2];

                if (main.device.DeviceData.indx_ed_izm_var_str2.value > 0)
                {
                    if (mark_ind2 < 2 && main.device.DeviceData.indx_ed_izm_var_str2.value > 3)
                        main.device.DeviceData.indx_ed_izm_var_str2.value = 1;

                    if (mark_ind2 == VAR_TEMPERATURE)
                        main.device.DeviceData.indx_ed_izm_var_str2.value = 4;
                    if (mark_ind2 == VAR_AMPLITUDE_LEVEL)
                        main.device.DeviceData.indx_ed_izm_var_str2.value = 5;
                    if (mark_ind2 == VAR_TARING && main.device.DeviceData.indx_ed_izm_var_str2.value < 6 && main.device.DeviceData.indx_ed_izm_var_str2.value > 7)
                        main.device.DeviceData.indx_ed_izm_var_str2.value = 9;
                }

                float sv_percent = main.device.DeviceData.loop2_percent.value;
                float distance = main.device.DeviceData.value2.value;

                switch (main.device.DeviceData.indx_ed_izm_var_str2.value)
                {
                    case 0:     //%
                        stroka = stroka + sv_percent.ToString("F1") + " %";
                        break;
                    case 1:     //мм
                        stroka = stroka + distance.ToString("F0") + " мм";
                        break;
                    case 2:     //см
                        stroka = stroka + (distance / 10).ToString("F1") + " см";
                        break;
                    case 3:     //м
                        stroka = stroka + (distance / 1000).ToString("F1") + " м";
                        break;
                    case 4:     //°С
                        stroka = stroka + (distance).ToString("F1") + " °С";
                        break;
                    case 5:     //мВ
                        stroka = stroka + (distance).ToString("F1") + " мВ";
                        break;
                    case 6:     //лит
                        stroka = stroka + (distance).ToString("F1") + " л";
                        break;
                    case 7:     //м3
                        stroka = stroka + (distance).ToString("F1") + " м3";
                        break;
                    case 8:     //нет
                        stroka = stroka + (distance).ToString("F1");
                        break;
                    default:
                        stroka = stroka + (distance).ToString("F1") + " мм";
                        break;
                }

                switch (main.device.DeviceData.marking.value)
                {
                    case 1:     //Вывод буквы
                        marking += stroka;
                        Disp_Printf2_centr((ushort)(str2 + 20), marking, font3);
                        break;
                    case 2:     //Вывод подписи
                        Disp_Printf2_right((ushort)(str2 + 20), stroka, font3);
                        break;
                    default:
                        Disp_Printf2_centr((ushort)(str2 + 20), stroka, font3);
                        break;
                }
            }

            if (main.device.DeviceData.marking.value == 2)
            {
                Disp_Printf2(0, (ushort)(str2 + 6), mark_str[mark_ind], font1);

                if (main.device.DeviceData.indx_var_str2.value < 2)
                {
                    Disp_Printf2(0, (ushort)(str2 + 26), mark_str[mark_ind2], font1);
                }
            }

            // Status 1..199 shows "Err:" plus the code in a framed box at the top right; above 201
            // it shows " M " plus the code in the same place. Status 0, 200 and 201 show nothing.
            // Example: status 17 gives "Err:17".
            if (main.device.DeviceData.status.value > 0 && main.device.DeviceData.status.value < 200)
            {
                stroka = "Err:";
                stroka += main.device.DeviceData.status.value.ToString();
                Disp_Printf2(87, 0, stroka, font2);
                Disp_DrawRectangle(86, 1, 40, 10);
            }
            else if (main.device.DeviceData.status.value > 201)
            {
                stroka = " M ";
                stroka += main.device.DeviceData.status.value.ToString();
                Disp_Printf2(87, 0, stroka, font2);
                Disp_DrawRectangle(86, 1, 40, 10);
            }

            // Top-left markers: "DX" when flag_di is false, and "Fix" beside it at x = 20 when
            // isFixCurrentMode is 1. Both can appear together.
            if (main.device.flag_di == false)
            {
                stroka = "DX";
                Disp_Printf2(1, 0, stroka, font2);
                Disp_DrawRectangle(2, 1, 15, 10);
            }
            if (main.device.DeviceData.isFixCurrentMode.value == 1)
            {
                stroka = "Fix";
                Disp_Printf2(20, 0, stroka, font2);
                Disp_DrawRectangle(19, 1, 20, 10);
            }

            // Value 1 shows loop 1 current, 2 shows loop 2, and 3 shows both in that order,
            // centred at y = 52. Example: 12.5 gives "T1:12.50mA ". A value above 3 passes this
            // check but adds neither part.
            if (main.device.DeviceData.display_current.value > 0)
            {
                string ssCurrentString = "";
                string ss = "";

                if (main.device.DeviceData.display_current.value == 1 || main.device.DeviceData.display_current.value == 3)
                {
                    ss = "T1:" + main.device.DeviceData.loop1_current.value.ToString("F2") + "mA ";
                    ssCurrentString += ss;
                }

                if (main.device.DeviceData.display_current.value == 2 || main.device.DeviceData.display_current.value == 3)
                {
                    ss = "T2:" + main.device.DeviceData.loop2_current.value.ToString("F2") + "mA ";
                    ssCurrentString += ss;
                }

                Disp_Printf2_centr(52, ssCurrentString, font2);
            }

            // The new bitmap is swapped in before the old one is disposed, so the PictureBox never
            // holds a disposed image. Invalidate plus Update repaints it at once.
            if (pictureBoxIndicator.Image != null && bufferImage != null)
            {
                Image oldImage = pictureBoxIndicator.Image;
                pictureBoxIndicator.Image = bufferImage;
                oldImage.Dispose();
                // Обновить картинку на форме
                pictureBoxIndicator.Invalidate();
                pictureBoxIndicator.Update();
            }

            // The bitmap stays in use as the PictureBox image; the Graphics object and the fonts
            // are released here.
            gr.Dispose();
            font1.Dispose();
            font2.Dispose();
            font3.Dispose();

            // Обновить список на форме
            UpadateFields();
        }

        /// <summary>
        /// Places the text's top-left corner at a fixed point in the margin-shifted space.
        /// </summary>
        private void Disp_Printf2(ushort X, ushort Y, string str, Font fnt)
        {
            gr.DrawString(str, fnt, IndicatorBrush, new Point(X, Y));
        }

        /// <summary>
        /// Centres inside the 128 px area after the margin shift. A string wider than that starts
        /// at the left edge.
        /// </summary>
        private void Disp_Printf2_centr(ushort Y, string str, Font fnt)
        {
            SizeF strSize = gr.MeasureString(str, fnt);
            // Example: text 60 px wide gives X = (128 − 60) / 2 = 34; the ushort cast drops any
            // fraction.
            ushort X = (ushort)Math.Max(0, (_Xmax - strSize.Width) / 2);

            gr.DrawString(str, fnt, IndicatorBrush, new Point(X, Y));
        }

        /// <summary>
        /// Right-aligns against _Xmax, so the text ends at the right margin. A string wider than
        /// the area starts at the left edge.
        /// </summary>
        private void Disp_Printf2_right(ushort Y, string str, Font fnt)
        {
            SizeF strSize = gr.MeasureString(str, fnt);
            // Example: text 70 px wide starts at 128 − 70 = 58.
            ushort X = (ushort)Math.Max(0, _Xmax - strSize.Width);

            gr.DrawString(str, fnt, IndicatorBrush, new Point(X, Y));
        }

        private void Disp_DrawRectangle(int x, int y, int width, int height)
        {
            // A pen is made from IndicatorBrush on each call and disposed at once, so frames match
            // the text colour.
            using (Pen pen = new Pen(IndicatorBrush))
                gr.DrawRectangle(pen, new Rectangle(x,y,width,height));
        }

        /// <summary>
        /// Each handler follows one pattern: mark the box orange, store the index with the same -1
        /// to 65535 cast as the write button, then redraw from DeviceData.
        /// </summary>
        private void comboBoxString1_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxString1.BackColor = Color.Orange;

            main.device.DeviceData.indx_var_str1.value = (ushort)comboBoxString1.SelectedIndex;
            DrawIndicator();
        }

        /// <summary>
        /// A unit picked here may be replaced at once by DrawIndicator's unit forcing. Example:
        /// level with м3 is drawn as мм, and the box moves to мм, which runs this handler once
        /// more.
        /// </summary>
        private void comboBoxEdIzm1_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxEdIzm1.BackColor = Color.Orange;

            main.device.DeviceData.indx_ed_izm_var_str1.value = (ushort)comboBoxEdIzm1.SelectedIndex;
            DrawIndicator();
        }

        private void comboBoxString2_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxString2.BackColor = Color.Orange;

            main.device.DeviceData.indx_var_str2.value = (ushort)comboBoxString2.SelectedIndex;
            DrawIndicator();
        }

        private void comboBoxEdIzm2_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxEdIzm2.BackColor = Color.Orange;

            main.device.DeviceData.indx_ed_izm_var_str2.value = (ushort)comboBoxEdIzm2.SelectedIndex;
            DrawIndicator();
        }

        /// <summary>
        /// One setting switches between letter, caption or bare value for both lines at once.
        /// </summary>
        private void comboBoxMarking_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxMarking.BackColor = Color.Orange;

            main.device.DeviceData.marking.value = (ushort)comboBoxMarking.SelectedIndex;
            DrawIndicator();
        }

        private void comboBoxCurrentString_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxCurrentString.BackColor = Color.Orange;

            main.device.DeviceData.display_current.value = (ushort)comboBoxCurrentString.SelectedIndex;
            DrawIndicator();
        }

        /// <summary>
        /// Points the PictureBox at bufferImage on every repaint of the control. After a draw, both
        /// already refer to the same bitmap.
        /// </summary>
        private void ucIndicator_Paint(object sender, PaintEventArgs e)
        {
            if (pictureBoxIndicator.Image != null && bufferImage != null)
            {
                pictureBoxIndicator.Image = bufferImage;
            }
        }

        /// <summary>
        /// Only marks the box as changed. Rotation is neither stored in DeviceData nor drawn in the
        /// preview here; it reaches DeviceData only through the write button.
        /// </summary>
        private void comboBoxRotate_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxRotate.BackColor = Color.Orange;
        }

        /// <summary>
        /// components is disposed only if it exists; base.Dispose then releases the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary>
		///  Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary> 
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucIndicator));
            this.fbIndicator = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.comboBoxCurrentString = new System.Windows.Forms.ComboBox();
            this.comboBoxMarking = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxEdIzm2 = new System.Windows.Forms.ComboBox();
            this.comboBoxEdIzm1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxString2 = new System.Windows.Forms.ComboBox();
            this.comboBoxString1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxIndicator = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxIndicator = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnRead = new System.Windows.Forms.ToolStripButton();
            this.tsBtnWrite = new System.Windows.Forms.ToolStripButton();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxRotate = new System.Windows.Forms.ComboBox();
            this.fbIndicator.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBoxParameters.SuspendLayout();
            this.groupBoxIndicator.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIndicator)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fbIndicator
            // 
            this.fbIndicator.Controls.Add(this.flowLayoutPanel1);
            this.fbIndicator.Controls.Add(this.toolStrip1);
            this.fbIndicator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fbIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fbIndicator.Location = new System.Drawing.Point(0, 0);
            this.fbIndicator.Name = "fbIndicator";
            this.fbIndicator.Size = new System.Drawing.Size(600, 590);
            this.fbIndicator.TabIndex = 0;
            this.fbIndicator.TabStop = false;
            this.fbIndicator.Text = "Настройки индикатора";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.groupBoxParameters);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxIndicator);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 50);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(594, 537);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.comboBoxRotate);
            this.groupBoxParameters.Controls.Add(this.label7);
            this.groupBoxParameters.Controls.Add(this.comboBoxCurrentString);
            this.groupBoxParameters.Controls.Add(this.comboBoxMarking);
            this.groupBoxParameters.Controls.Add(this.label6);
            this.groupBoxParameters.Controls.Add(this.label5);
            this.groupBoxParameters.Controls.Add(this.comboBoxEdIzm2);
            this.groupBoxParameters.Controls.Add(this.comboBoxEdIzm1);
            this.groupBoxParameters.Controls.Add(this.label4);
            this.groupBoxParameters.Controls.Add(this.label3);
            this.groupBoxParameters.Controls.Add(this.comboBoxString2);
            this.groupBoxParameters.Controls.Add(this.comboBoxString1);
            this.groupBoxParameters.Controls.Add(this.label2);
            this.groupBoxParameters.Controls.Add(this.label1);
            this.groupBoxParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxParameters.Location = new System.Drawing.Point(3, 3);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(266, 280);
            this.groupBoxParameters.TabIndex = 0;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Отображение";
            // 
            // comboBoxCurrentString
            // 
            this.comboBoxCurrentString.FormattingEnabled = true;
            this.comboBoxCurrentString.Items.AddRange(new object[] {
            "Отключено",
            "Ток 1",
            "Ток 2",
            "Ток 1 и Ток 2"});
            this.comboBoxCurrentString.Location = new System.Drawing.Point(108, 155);
            this.comboBoxCurrentString.Name = "comboBoxCurrentString";
            this.comboBoxCurrentString.Size = new System.Drawing.Size(121, 21);
            this.comboBoxCurrentString.TabIndex = 6;
            this.comboBoxCurrentString.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrentString_SelectedIndexChanged);
            // 
            // comboBoxMarking
            // 
            this.comboBoxMarking.FormattingEnabled = true;
            this.comboBoxMarking.Items.AddRange(new object[] {
            "Отключено",
            "Буква",
            "Подпись"});
            this.comboBoxMarking.Location = new System.Drawing.Point(108, 128);
            this.comboBoxMarking.Name = "comboBoxMarking";
            this.comboBoxMarking.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMarking.TabIndex = 5;
            this.comboBoxMarking.SelectedIndexChanged += new System.EventHandler(this.comboBoxMarking_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 131);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Подписи";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Строка тока";
            // 
            // comboBoxEdIzm2
            // 
            this.comboBoxEdIzm2.FormattingEnabled = true;
            this.comboBoxEdIzm2.Items.AddRange(new object[] {
            "%",
            "мм",
            "см",
            "м",
            "°С",
            "мВ",
            "л",
            "м3",
            "нет"});
            this.comboBoxEdIzm2.Location = new System.Drawing.Point(108, 100);
            this.comboBoxEdIzm2.Name = "comboBoxEdIzm2";
            this.comboBoxEdIzm2.Size = new System.Drawing.Size(121, 21);
            this.comboBoxEdIzm2.TabIndex = 4;
            this.comboBoxEdIzm2.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdIzm2_SelectedIndexChanged);
            // 
            // comboBoxEdIzm1
            // 
            this.comboBoxEdIzm1.FormattingEnabled = true;
            this.comboBoxEdIzm1.Items.AddRange(new object[] {
            "%",
            "мм",
            "см",
            "м",
            "°С",
            "мВ",
            "л",
            "м3",
            "нет"});
            this.comboBoxEdIzm1.Location = new System.Drawing.Point(108, 46);
            this.comboBoxEdIzm1.Name = "comboBoxEdIzm1";
            this.comboBoxEdIzm1.Size = new System.Drawing.Size(121, 21);
            this.comboBoxEdIzm1.TabIndex = 2;
            this.comboBoxEdIzm1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdIzm1_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Ед. изм. строки 2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Ед. изм. строки 1";
            // 
            // comboBoxString2
            // 
            this.comboBoxString2.FormattingEnabled = true;
            this.comboBoxString2.Items.AddRange(new object[] {
            "Первая переменная",
            "Вторая переменная",
            "Отключено"});
            this.comboBoxString2.Location = new System.Drawing.Point(108, 73);
            this.comboBoxString2.Name = "comboBoxString2";
            this.comboBoxString2.Size = new System.Drawing.Size(121, 21);
            this.comboBoxString2.TabIndex = 3;
            this.comboBoxString2.SelectedIndexChanged += new System.EventHandler(this.comboBoxString2_SelectedIndexChanged);
            // 
            // comboBoxString1
            // 
            this.comboBoxString1.FormattingEnabled = true;
            this.comboBoxString1.Items.AddRange(new object[] {
            "Первая переменная",
            "Вторая переменная"});
            this.comboBoxString1.Location = new System.Drawing.Point(108, 19);
            this.comboBoxString1.Name = "comboBoxString1";
            this.comboBoxString1.Size = new System.Drawing.Size(121, 21);
            this.comboBoxString1.TabIndex = 1;
            this.comboBoxString1.SelectedIndexChanged += new System.EventHandler(this.comboBoxString1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Строка 2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Строка 1";
            // 
            // groupBoxIndicator
            // 
            this.groupBoxIndicator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBoxIndicator.Controls.Add(this.panel1);
            this.groupBoxIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxIndicator.Location = new System.Drawing.Point(275, 3);
            this.groupBoxIndicator.Name = "groupBoxIndicator";
            this.groupBoxIndicator.Size = new System.Drawing.Size(266, 280);
            this.groupBoxIndicator.TabIndex = 1;
            this.groupBoxIndicator.TabStop = false;
            this.groupBoxIndicator.Text = "Индикатор";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.Controls.Add(this.pictureBoxIndicator);
            this.panel1.Location = new System.Drawing.Point(9, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(244, 259);
            this.panel1.TabIndex = 2;
            // 
            // pictureBoxIndicator
            // 
            this.pictureBoxIndicator.BackColor = System.Drawing.Color.Silver;
            this.pictureBoxIndicator.Location = new System.Drawing.Point(53, 92);
            this.pictureBoxIndicator.Name = "pictureBoxIndicator";
            this.pictureBoxIndicator.Size = new System.Drawing.Size(138, 74);
            this.pictureBoxIndicator.TabIndex = 1;
            this.pictureBoxIndicator.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRead,
            this.tsBtnWrite});
            this.toolStrip1.Location = new System.Drawing.Point(3, 19);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(594, 31);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsBtnRead
            // 
            this.tsBtnRead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnRead.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnRead.Image")));
            this.tsBtnRead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRead.Name = "tsBtnRead";
            this.tsBtnRead.Size = new System.Drawing.Size(28, 28);
            this.tsBtnRead.Text = "Считать";
            this.tsBtnRead.Click += new System.EventHandler(this.tsBtnRead_Click);
            // 
            // tsBtnWrite
            // 
            this.tsBtnWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnWrite.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnWrite.Image")));
            this.tsBtnWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnWrite.Name = "tsBtnWrite";
            this.tsBtnWrite.Size = new System.Drawing.Size(28, 28);
            this.tsBtnWrite.Text = "Записать";
            this.tsBtnWrite.Click += new System.EventHandler(this.tsBtnWrite_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 185);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Поворот";
            // 
            // comboBoxRotate
            // 
            this.comboBoxRotate.FormattingEnabled = true;
            this.comboBoxRotate.Items.AddRange(new object[] {
            "0°",
            "180°"});
            this.comboBoxRotate.Location = new System.Drawing.Point(108, 182);
            this.comboBoxRotate.Name = "comboBoxRotate";
            this.comboBoxRotate.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRotate.TabIndex = 8;
            this.comboBoxRotate.SelectedIndexChanged += new System.EventHandler(this.comboBoxRotate_SelectedIndexChanged);
            // 
            // ucIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fbIndicator);
            this.Name = "ucIndicator";
            this.Size = new System.Drawing.Size(600, 590);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucIndicator_Paint);
            this.fbIndicator.ResumeLayout(false);
            this.fbIndicator.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxParameters.PerformLayout();
            this.groupBoxIndicator.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIndicator)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion
    }
}
