namespace SELVERIA
{
    partial class formConnectSett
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formConnectSett));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.CBProtocol = new System.Windows.Forms.ComboBox();
            this.CBPort = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CBBaudRate = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAdress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbAutoUSBPort = new System.Windows.Forms.CheckBox();
            this.cbParity = new System.Windows.Forms.ComboBox();
            this.labelParity = new System.Windows.Forms.Label();
            this.labelStopBits = new System.Windows.Forms.Label();
            this.cbStopBits = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(15, 176);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(130, 176);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(99, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Протокол";
            // 
            // CBProtocol
            // 
            this.CBProtocol.FormattingEnabled = true;
            this.CBProtocol.Items.AddRange(new object[] {
            "USB",
            "HART",
            "MODBUS"});
            this.CBProtocol.Location = new System.Drawing.Point(98, 12);
            this.CBProtocol.Name = "CBProtocol";
            this.CBProtocol.Size = new System.Drawing.Size(131, 21);
            this.CBProtocol.TabIndex = 5;
            this.CBProtocol.SelectedIndexChanged += new System.EventHandler(this.CBProtocol_SelectedIndexChanged);
            // 
            // CBPort
            // 
            this.CBPort.FormattingEnabled = true;
            this.CBPort.Location = new System.Drawing.Point(98, 39);
            this.CBPort.Name = "CBPort";
            this.CBPort.Size = new System.Drawing.Size(75, 21);
            this.CBPort.TabIndex = 6;
            this.CBPort.SelectedIndexChanged += new System.EventHandler(this.CBPort_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Порт";
            // 
            // CBBaudRate
            // 
            this.CBBaudRate.FormattingEnabled = true;
            this.CBBaudRate.Location = new System.Drawing.Point(98, 66);
            this.CBBaudRate.Name = "CBBaudRate";
            this.CBBaudRate.Size = new System.Drawing.Size(131, 21);
            this.CBBaudRate.TabIndex = 8;
            this.CBBaudRate.SelectedIndexChanged += new System.EventHandler(this.CBBaudRate_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Скорость";
            // 
            // tbAdress
            // 
            this.tbAdress.Location = new System.Drawing.Point(98, 93);
            this.tbAdress.Name = "tbAdress";
            this.tbAdress.Size = new System.Drawing.Size(131, 20);
            this.tbAdress.TabIndex = 10;
            this.tbAdress.Text = "0";
            this.tbAdress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAdress.TextChanged += new System.EventHandler(this.tbAdress_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Адрес";
            // 
            // cbAutoUSBPort
            // 
            this.cbAutoUSBPort.AutoSize = true;
            this.cbAutoUSBPort.Location = new System.Drawing.Point(179, 41);
            this.cbAutoUSBPort.Name = "cbAutoUSBPort";
            this.cbAutoUSBPort.Size = new System.Drawing.Size(50, 17);
            this.cbAutoUSBPort.TabIndex = 12;
            this.cbAutoUSBPort.Text = "Авто";
            this.cbAutoUSBPort.UseVisualStyleBackColor = true;
            this.cbAutoUSBPort.CheckedChanged += new System.EventHandler(this.cbAutoUSBPort_CheckedChanged);
            // 
            // cbParity
            // 
            this.cbParity.FormattingEnabled = true;
            this.cbParity.Items.AddRange(new object[] {
            "Нет",
            "Чётный (Even)",
            "Нечётный (Odd)"});
            this.cbParity.Location = new System.Drawing.Point(98, 119);
            this.cbParity.Name = "cbParity";
            this.cbParity.Size = new System.Drawing.Size(131, 21);
            this.cbParity.TabIndex = 14;
            this.cbParity.SelectedIndexChanged += new System.EventHandler(this.cbParity_SelectedIndexChanged);
            // 
            // labelParity
            // 
            this.labelParity.AutoSize = true;
            this.labelParity.Location = new System.Drawing.Point(12, 122);
            this.labelParity.Name = "labelParity";
            this.labelParity.Size = new System.Drawing.Size(55, 13);
            this.labelParity.TabIndex = 13;
            this.labelParity.Text = "Чётность";
            // 
            // labelStopBits
            // 
            this.labelStopBits.AutoSize = true;
            this.labelStopBits.Location = new System.Drawing.Point(12, 149);
            this.labelStopBits.Name = "labelStopBits";
            this.labelStopBits.Size = new System.Drawing.Size(59, 13);
            this.labelStopBits.TabIndex = 13;
            this.labelStopBits.Text = "Стоп-биты";
            // 
            // cbStopBits
            // 
            this.cbStopBits.FormattingEnabled = true;
            this.cbStopBits.Items.AddRange(new object[] {
            "1",
            "2",
            "1.5"});
            this.cbStopBits.Location = new System.Drawing.Point(98, 146);
            this.cbStopBits.Name = "cbStopBits";
            this.cbStopBits.Size = new System.Drawing.Size(131, 21);
            this.cbStopBits.TabIndex = 14;
            this.cbStopBits.SelectedIndexChanged += new System.EventHandler(this.cbStopBits_SelectedIndexChanged);
            // 
            // formConnectSett
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(241, 211);
            this.Controls.Add(this.cbStopBits);
            this.Controls.Add(this.cbParity);
            this.Controls.Add(this.labelStopBits);
            this.Controls.Add(this.labelParity);
            this.Controls.Add(this.cbAutoUSBPort);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbAdress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CBBaudRate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CBPort);
            this.Controls.Add(this.CBProtocol);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formConnectSett";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки соединения";
            this.Load += new System.EventHandler(this.ConnectSettForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CBProtocol;
        private System.Windows.Forms.ComboBox CBPort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CBBaudRate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAdress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbAutoUSBPort;
        private System.Windows.Forms.ComboBox cbParity;
        private System.Windows.Forms.Label labelParity;
        private System.Windows.Forms.Label labelStopBits;
        private System.Windows.Forms.ComboBox cbStopBits;
    }
}
