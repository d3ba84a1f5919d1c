namespace SELVERIA
{
    partial class formFlags
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxFlags = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.cbFlag31 = new System.Windows.Forms.CheckBox();
            this.cbFlag15 = new System.Windows.Forms.CheckBox();
            this.cbFlag23 = new System.Windows.Forms.CheckBox();
            this.cbFlag7 = new System.Windows.Forms.CheckBox();
            this.cbFlag27 = new System.Windows.Forms.CheckBox();
            this.cbFlag11 = new System.Windows.Forms.CheckBox();
            this.cbFlag19 = new System.Windows.Forms.CheckBox();
            this.cbFlag3 = new System.Windows.Forms.CheckBox();
            this.cbFlag30 = new System.Windows.Forms.CheckBox();
            this.cbFlag14 = new System.Windows.Forms.CheckBox();
            this.cbFlag22 = new System.Windows.Forms.CheckBox();
            this.cbFlag6 = new System.Windows.Forms.CheckBox();
            this.cbFlag26 = new System.Windows.Forms.CheckBox();
            this.cbFlag10 = new System.Windows.Forms.CheckBox();
            this.cbFlag18 = new System.Windows.Forms.CheckBox();
            this.cbFlag2 = new System.Windows.Forms.CheckBox();
            this.cbFlag29 = new System.Windows.Forms.CheckBox();
            this.cbFlag13 = new System.Windows.Forms.CheckBox();
            this.cbFlag21 = new System.Windows.Forms.CheckBox();
            this.cbFlag5 = new System.Windows.Forms.CheckBox();
            this.cbFlag25 = new System.Windows.Forms.CheckBox();
            this.cbFlag9 = new System.Windows.Forms.CheckBox();
            this.cbFlag17 = new System.Windows.Forms.CheckBox();
            this.cbFlag1 = new System.Windows.Forms.CheckBox();
            this.cbFlag28 = new System.Windows.Forms.CheckBox();
            this.cbFlag12 = new System.Windows.Forms.CheckBox();
            this.cbFlag24 = new System.Windows.Forms.CheckBox();
            this.cbFlag20 = new System.Windows.Forms.CheckBox();
            this.cbFlag8 = new System.Windows.Forms.CheckBox();
            this.cbFlag16 = new System.Windows.Forms.CheckBox();
            this.cbFlag4 = new System.Windows.Forms.CheckBox();
            this.cbFlag0 = new System.Windows.Forms.CheckBox();
            this.groupBoxFlags.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFlags
            // 
            this.groupBoxFlags.Controls.Add(this.btnCancel);
            this.groupBoxFlags.Controls.Add(this.btnOk);
            this.groupBoxFlags.Controls.Add(this.cbFlag31);
            this.groupBoxFlags.Controls.Add(this.cbFlag15);
            this.groupBoxFlags.Controls.Add(this.cbFlag23);
            this.groupBoxFlags.Controls.Add(this.cbFlag7);
            this.groupBoxFlags.Controls.Add(this.cbFlag27);
            this.groupBoxFlags.Controls.Add(this.cbFlag11);
            this.groupBoxFlags.Controls.Add(this.cbFlag19);
            this.groupBoxFlags.Controls.Add(this.cbFlag3);
            this.groupBoxFlags.Controls.Add(this.cbFlag30);
            this.groupBoxFlags.Controls.Add(this.cbFlag14);
            this.groupBoxFlags.Controls.Add(this.cbFlag22);
            this.groupBoxFlags.Controls.Add(this.cbFlag6);
            this.groupBoxFlags.Controls.Add(this.cbFlag26);
            this.groupBoxFlags.Controls.Add(this.cbFlag10);
            this.groupBoxFlags.Controls.Add(this.cbFlag18);
            this.groupBoxFlags.Controls.Add(this.cbFlag2);
            this.groupBoxFlags.Controls.Add(this.cbFlag29);
            this.groupBoxFlags.Controls.Add(this.cbFlag13);
            this.groupBoxFlags.Controls.Add(this.cbFlag21);
            this.groupBoxFlags.Controls.Add(this.cbFlag5);
            this.groupBoxFlags.Controls.Add(this.cbFlag25);
            this.groupBoxFlags.Controls.Add(this.cbFlag9);
            this.groupBoxFlags.Controls.Add(this.cbFlag17);
            this.groupBoxFlags.Controls.Add(this.cbFlag1);
            this.groupBoxFlags.Controls.Add(this.cbFlag28);
            this.groupBoxFlags.Controls.Add(this.cbFlag12);
            this.groupBoxFlags.Controls.Add(this.cbFlag24);
            this.groupBoxFlags.Controls.Add(this.cbFlag20);
            this.groupBoxFlags.Controls.Add(this.cbFlag8);
            this.groupBoxFlags.Controls.Add(this.cbFlag16);
            this.groupBoxFlags.Controls.Add(this.cbFlag4);
            this.groupBoxFlags.Controls.Add(this.cbFlag0);
            this.groupBoxFlags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFlags.Location = new System.Drawing.Point(0, 0);
            this.groupBoxFlags.Name = "groupBoxFlags";
            this.groupBoxFlags.Size = new System.Drawing.Size(704, 433);
            this.groupBoxFlags.TabIndex = 11;
            this.groupBoxFlags.TabStop = false;
            this.groupBoxFlags.Text = "Флаги";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(536, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(617, 398);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cbFlag31
            // 
            this.cbFlag31.AutoSize = true;
            this.cbFlag31.Location = new System.Drawing.Point(323, 369);
            this.cbFlag31.Name = "cbFlag31";
            this.cbFlag31.Size = new System.Drawing.Size(69, 17);
            this.cbFlag31.TabIndex = 31;
            this.cbFlag31.Text = "Флаг 31";
            this.cbFlag31.UseVisualStyleBackColor = true;
            // 
            // cbFlag15
            // 
            this.cbFlag15.AutoSize = true;
            this.cbFlag15.Location = new System.Drawing.Point(12, 369);
            this.cbFlag15.Name = "cbFlag15";
            this.cbFlag15.Size = new System.Drawing.Size(69, 17);
            this.cbFlag15.TabIndex = 15;
            this.cbFlag15.Text = "Флаг 15";
            this.cbFlag15.UseVisualStyleBackColor = true;
            // 
            // cbFlag23
            // 
            this.cbFlag23.AutoSize = true;
            this.cbFlag23.Location = new System.Drawing.Point(323, 187);
            this.cbFlag23.Name = "cbFlag23";
            this.cbFlag23.Size = new System.Drawing.Size(69, 17);
            this.cbFlag23.TabIndex = 23;
            this.cbFlag23.Text = "Флаг 23";
            this.cbFlag23.UseVisualStyleBackColor = true;
            // 
            // cbFlag7
            // 
            this.cbFlag7.AutoSize = true;
            this.cbFlag7.Location = new System.Drawing.Point(12, 187);
            this.cbFlag7.Name = "cbFlag7";
            this.cbFlag7.Size = new System.Drawing.Size(173, 17);
            this.cbFlag7.TabIndex = 7;
            this.cbFlag7.Text = "Флаг 7 [Поиск субгармоник]";
            this.cbFlag7.UseVisualStyleBackColor = true;
            // 
            // cbFlag27
            // 
            this.cbFlag27.AutoSize = true;
            this.cbFlag27.Location = new System.Drawing.Point(323, 279);
            this.cbFlag27.Name = "cbFlag27";
            this.cbFlag27.Size = new System.Drawing.Size(69, 17);
            this.cbFlag27.TabIndex = 27;
            this.cbFlag27.Text = "Флаг 27";
            this.cbFlag27.UseVisualStyleBackColor = true;
            // 
            // cbFlag11
            // 
            this.cbFlag11.AutoSize = true;
            this.cbFlag11.Location = new System.Drawing.Point(12, 279);
            this.cbFlag11.Name = "cbFlag11";
            this.cbFlag11.Size = new System.Drawing.Size(69, 17);
            this.cbFlag11.TabIndex = 11;
            this.cbFlag11.Text = "Флаг 11";
            this.cbFlag11.UseVisualStyleBackColor = true;
            // 
            // cbFlag19
            // 
            this.cbFlag19.AutoSize = true;
            this.cbFlag19.Location = new System.Drawing.Point(323, 97);
            this.cbFlag19.Name = "cbFlag19";
            this.cbFlag19.Size = new System.Drawing.Size(69, 17);
            this.cbFlag19.TabIndex = 19;
            this.cbFlag19.Text = "Флаг 19";
            this.cbFlag19.UseVisualStyleBackColor = true;
            // 
            // cbFlag3
            // 
            this.cbFlag3.AutoSize = true;
            this.cbFlag3.Location = new System.Drawing.Point(12, 97);
            this.cbFlag3.Name = "cbFlag3";
            this.cbFlag3.Size = new System.Drawing.Size(169, 17);
            this.cbFlag3.TabIndex = 3;
            this.cbFlag3.Text = "Флаг 3 [Спектр мощностей]";
            this.cbFlag3.UseVisualStyleBackColor = true;
            // 
            // cbFlag30
            // 
            this.cbFlag30.AutoSize = true;
            this.cbFlag30.Location = new System.Drawing.Point(323, 346);
            this.cbFlag30.Name = "cbFlag30";
            this.cbFlag30.Size = new System.Drawing.Size(69, 17);
            this.cbFlag30.TabIndex = 30;
            this.cbFlag30.Text = "Флаг 30";
            this.cbFlag30.UseVisualStyleBackColor = true;
            // 
            // cbFlag14
            // 
            this.cbFlag14.AutoSize = true;
            this.cbFlag14.Location = new System.Drawing.Point(12, 346);
            this.cbFlag14.Name = "cbFlag14";
            this.cbFlag14.Size = new System.Drawing.Size(69, 17);
            this.cbFlag14.TabIndex = 14;
            this.cbFlag14.Text = "Флаг 14";
            this.cbFlag14.UseVisualStyleBackColor = true;
            // 
            // cbFlag22
            // 
            this.cbFlag22.AutoSize = true;
            this.cbFlag22.Location = new System.Drawing.Point(323, 164);
            this.cbFlag22.Name = "cbFlag22";
            this.cbFlag22.Size = new System.Drawing.Size(69, 17);
            this.cbFlag22.TabIndex = 22;
            this.cbFlag22.Text = "Флаг 22";
            this.cbFlag22.UseVisualStyleBackColor = true;
            // 
            // cbFlag6
            // 
            this.cbFlag6.AutoSize = true;
            this.cbFlag6.Location = new System.Drawing.Point(12, 164);
            this.cbFlag6.Name = "cbFlag6";
            this.cbFlag6.Size = new System.Drawing.Size(203, 17);
            this.cbFlag6.TabIndex = 6;
            this.cbFlag6.Text = "Флаг 6 [Режим ступенчатого тока]";
            this.cbFlag6.UseVisualStyleBackColor = true;
            // 
            // cbFlag26
            // 
            this.cbFlag26.AutoSize = true;
            this.cbFlag26.Location = new System.Drawing.Point(323, 256);
            this.cbFlag26.Name = "cbFlag26";
            this.cbFlag26.Size = new System.Drawing.Size(69, 17);
            this.cbFlag26.TabIndex = 26;
            this.cbFlag26.Text = "Флаг 26";
            this.cbFlag26.UseVisualStyleBackColor = true;
            // 
            // cbFlag10
            // 
            this.cbFlag10.AutoSize = true;
            this.cbFlag10.Location = new System.Drawing.Point(12, 256);
            this.cbFlag10.Name = "cbFlag10";
            this.cbFlag10.Size = new System.Drawing.Size(69, 17);
            this.cbFlag10.TabIndex = 10;
            this.cbFlag10.Text = "Флаг 10";
            this.cbFlag10.UseVisualStyleBackColor = true;
            // 
            // cbFlag18
            // 
            this.cbFlag18.AutoSize = true;
            this.cbFlag18.Location = new System.Drawing.Point(323, 74);
            this.cbFlag18.Name = "cbFlag18";
            this.cbFlag18.Size = new System.Drawing.Size(69, 17);
            this.cbFlag18.TabIndex = 18;
            this.cbFlag18.Text = "Флаг 18";
            this.cbFlag18.UseVisualStyleBackColor = true;
            // 
            // cbFlag2
            // 
            this.cbFlag2.AutoSize = true;
            this.cbFlag2.Location = new System.Drawing.Point(12, 74);
            this.cbFlag2.Name = "cbFlag2";
            this.cbFlag2.Size = new System.Drawing.Size(241, 17);
            this.cbFlag2.TabIndex = 2;
            this.cbFlag2.Text = "Флаг 2 [Кусочно-линейная апроксимация]";
            this.cbFlag2.UseVisualStyleBackColor = true;
            // 
            // cbFlag29
            // 
            this.cbFlag29.AutoSize = true;
            this.cbFlag29.Location = new System.Drawing.Point(323, 323);
            this.cbFlag29.Name = "cbFlag29";
            this.cbFlag29.Size = new System.Drawing.Size(69, 17);
            this.cbFlag29.TabIndex = 29;
            this.cbFlag29.Text = "Флаг 29";
            this.cbFlag29.UseVisualStyleBackColor = true;
            // 
            // cbFlag13
            // 
            this.cbFlag13.AutoSize = true;
            this.cbFlag13.Location = new System.Drawing.Point(12, 323);
            this.cbFlag13.Name = "cbFlag13";
            this.cbFlag13.Size = new System.Drawing.Size(69, 17);
            this.cbFlag13.TabIndex = 13;
            this.cbFlag13.Text = "Флаг 13";
            this.cbFlag13.UseVisualStyleBackColor = true;
            // 
            // cbFlag21
            // 
            this.cbFlag21.AutoSize = true;
            this.cbFlag21.Location = new System.Drawing.Point(323, 141);
            this.cbFlag21.Name = "cbFlag21";
            this.cbFlag21.Size = new System.Drawing.Size(69, 17);
            this.cbFlag21.TabIndex = 21;
            this.cbFlag21.Text = "Флаг 21";
            this.cbFlag21.UseVisualStyleBackColor = true;
            // 
            // cbFlag5
            // 
            this.cbFlag5.AutoSize = true;
            this.cbFlag5.Location = new System.Drawing.Point(12, 141);
            this.cbFlag5.Name = "cbFlag5";
            this.cbFlag5.Size = new System.Drawing.Size(294, 17);
            this.cbFlag5.TabIndex = 5;
            this.cbFlag5.Text = "Флаг 5 [только для 60ГГц: использовать оба шейпа]";
            this.cbFlag5.UseVisualStyleBackColor = true;
            // 
            // cbFlag25
            // 
            this.cbFlag25.AutoSize = true;
            this.cbFlag25.Location = new System.Drawing.Point(323, 233);
            this.cbFlag25.Name = "cbFlag25";
            this.cbFlag25.Size = new System.Drawing.Size(69, 17);
            this.cbFlag25.TabIndex = 25;
            this.cbFlag25.Text = "Флаг 25";
            this.cbFlag25.UseVisualStyleBackColor = true;
            // 
            // cbFlag9
            // 
            this.cbFlag9.AutoSize = true;
            this.cbFlag9.Location = new System.Drawing.Point(12, 233);
            this.cbFlag9.Name = "cbFlag9";
            this.cbFlag9.Size = new System.Drawing.Size(63, 17);
            this.cbFlag9.TabIndex = 9;
            this.cbFlag9.Text = "Флаг 9";
            this.cbFlag9.UseVisualStyleBackColor = true;
            // 
            // cbFlag17
            // 
            this.cbFlag17.AutoSize = true;
            this.cbFlag17.Location = new System.Drawing.Point(323, 51);
            this.cbFlag17.Name = "cbFlag17";
            this.cbFlag17.Size = new System.Drawing.Size(69, 17);
            this.cbFlag17.TabIndex = 17;
            this.cbFlag17.Text = "Флаг 17";
            this.cbFlag17.UseVisualStyleBackColor = true;
            // 
            // cbFlag1
            // 
            this.cbFlag1.AutoSize = true;
            this.cbFlag1.Location = new System.Drawing.Point(12, 51);
            this.cbFlag1.Name = "cbFlag1";
            this.cbFlag1.Size = new System.Drawing.Size(249, 17);
            this.cbFlag1.TabIndex = 1;
            this.cbFlag1.Text = "Флаг 1 [Включить коррекцию второго тока]";
            this.cbFlag1.UseVisualStyleBackColor = true;
            // 
            // cbFlag28
            // 
            this.cbFlag28.AutoSize = true;
            this.cbFlag28.Location = new System.Drawing.Point(323, 300);
            this.cbFlag28.Name = "cbFlag28";
            this.cbFlag28.Size = new System.Drawing.Size(69, 17);
            this.cbFlag28.TabIndex = 28;
            this.cbFlag28.Text = "Флаг 28";
            this.cbFlag28.UseVisualStyleBackColor = true;
            // 
            // cbFlag12
            // 
            this.cbFlag12.AutoSize = true;
            this.cbFlag12.Location = new System.Drawing.Point(12, 300);
            this.cbFlag12.Name = "cbFlag12";
            this.cbFlag12.Size = new System.Drawing.Size(69, 17);
            this.cbFlag12.TabIndex = 12;
            this.cbFlag12.Text = "Флаг 12";
            this.cbFlag12.UseVisualStyleBackColor = true;
            // 
            // cbFlag24
            // 
            this.cbFlag24.AutoSize = true;
            this.cbFlag24.Location = new System.Drawing.Point(323, 210);
            this.cbFlag24.Name = "cbFlag24";
            this.cbFlag24.Size = new System.Drawing.Size(69, 17);
            this.cbFlag24.TabIndex = 24;
            this.cbFlag24.Text = "Флаг 24";
            this.cbFlag24.UseVisualStyleBackColor = true;
            // 
            // cbFlag20
            // 
            this.cbFlag20.AutoSize = true;
            this.cbFlag20.Location = new System.Drawing.Point(323, 118);
            this.cbFlag20.Name = "cbFlag20";
            this.cbFlag20.Size = new System.Drawing.Size(69, 17);
            this.cbFlag20.TabIndex = 20;
            this.cbFlag20.Text = "Флаг 20";
            this.cbFlag20.UseVisualStyleBackColor = true;
            // 
            // cbFlag8
            // 
            this.cbFlag8.AutoSize = true;
            this.cbFlag8.Location = new System.Drawing.Point(12, 210);
            this.cbFlag8.Name = "cbFlag8";
            this.cbFlag8.Size = new System.Drawing.Size(63, 17);
            this.cbFlag8.TabIndex = 8;
            this.cbFlag8.Text = "Флаг 8";
            this.cbFlag8.UseVisualStyleBackColor = true;
            // 
            // cbFlag16
            // 
            this.cbFlag16.AutoSize = true;
            this.cbFlag16.Location = new System.Drawing.Point(323, 28);
            this.cbFlag16.Name = "cbFlag16";
            this.cbFlag16.Size = new System.Drawing.Size(69, 17);
            this.cbFlag16.TabIndex = 16;
            this.cbFlag16.Text = "Флаг 16";
            this.cbFlag16.UseVisualStyleBackColor = true;
            // 
            // cbFlag4
            // 
            this.cbFlag4.AutoSize = true;
            this.cbFlag4.Location = new System.Drawing.Point(12, 118);
            this.cbFlag4.Name = "cbFlag4";
            this.cbFlag4.Size = new System.Drawing.Size(305, 17);
            this.cbFlag4.TabIndex = 4;
            this.cbFlag4.Text = "Флаг 4 [только для 60ГГц: использовать второй шейп]";
            this.cbFlag4.UseVisualStyleBackColor = true;
            // 
            // cbFlag0
            // 
            this.cbFlag0.AutoSize = true;
            this.cbFlag0.Location = new System.Drawing.Point(12, 28);
            this.cbFlag0.Name = "cbFlag0";
            this.cbFlag0.Size = new System.Drawing.Size(204, 17);
            this.cbFlag0.TabIndex = 0;
            this.cbFlag0.Text = "Флаг 0 [Отключить нормирование]";
            this.cbFlag0.UseVisualStyleBackColor = true;
            // 
            // formFlags
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 433);
            this.Controls.Add(this.groupBoxFlags);
            this.Name = "formFlags";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Флаги";
            this.Shown += new System.EventHandler(this.formFlags_Shown);
            this.groupBoxFlags.ResumeLayout(false);
            this.groupBoxFlags.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxFlags;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox cbFlag31;
        private System.Windows.Forms.CheckBox cbFlag15;
        private System.Windows.Forms.CheckBox cbFlag23;
        private System.Windows.Forms.CheckBox cbFlag7;
        private System.Windows.Forms.CheckBox cbFlag27;
        private System.Windows.Forms.CheckBox cbFlag11;
        private System.Windows.Forms.CheckBox cbFlag19;
        private System.Windows.Forms.CheckBox cbFlag3;
        private System.Windows.Forms.CheckBox cbFlag30;
        private System.Windows.Forms.CheckBox cbFlag14;
        private System.Windows.Forms.CheckBox cbFlag22;
        private System.Windows.Forms.CheckBox cbFlag6;
        private System.Windows.Forms.CheckBox cbFlag26;
        private System.Windows.Forms.CheckBox cbFlag10;
        private System.Windows.Forms.CheckBox cbFlag18;
        private System.Windows.Forms.CheckBox cbFlag2;
        private System.Windows.Forms.CheckBox cbFlag29;
        private System.Windows.Forms.CheckBox cbFlag13;
        private System.Windows.Forms.CheckBox cbFlag21;
        private System.Windows.Forms.CheckBox cbFlag5;
        private System.Windows.Forms.CheckBox cbFlag25;
        private System.Windows.Forms.CheckBox cbFlag9;
        private System.Windows.Forms.CheckBox cbFlag17;
        private System.Windows.Forms.CheckBox cbFlag1;
        private System.Windows.Forms.CheckBox cbFlag28;
        private System.Windows.Forms.CheckBox cbFlag12;
        private System.Windows.Forms.CheckBox cbFlag24;
        private System.Windows.Forms.CheckBox cbFlag20;
        private System.Windows.Forms.CheckBox cbFlag8;
        private System.Windows.Forms.CheckBox cbFlag16;
        private System.Windows.Forms.CheckBox cbFlag4;
        private System.Windows.Forms.CheckBox cbFlag0;
    }
}
