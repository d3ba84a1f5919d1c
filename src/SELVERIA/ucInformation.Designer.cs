namespace SELVERIA
{
    partial class ucInformation
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.zgTrand = new ZedGraph.ZedGraphControl();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.gbVals = new System.Windows.Forms.GroupBox();
            this.lbVals = new System.Windows.Forms.Label();
            this.gbDevice = new System.Windows.Forms.GroupBox();
            this.lbInfo = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnRead = new System.Windows.Forms.Button();
            this.cbAutoRequest = new System.Windows.Forms.CheckBox();
            this.btnSaveTrand = new System.Windows.Forms.Button();
            this.timerAutoRequest = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.gbVals.SuspendLayout();
            this.gbDevice.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.zgTrand);
            this.groupBox1.Controls.Add(this.panelLeft);
            this.groupBox1.Controls.Add(this.panelButtons);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(900, 500);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Информация о приборе";
            // 
            // zgTrand
            // 
            this.zgTrand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgTrand.Location = new System.Drawing.Point(343, 55);
            this.zgTrand.Name = "zgTrand";
            this.zgTrand.Size = new System.Drawing.Size(554, 442);
            this.zgTrand.TabIndex = 2;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.gbVals);
            this.panelLeft.Controls.Add(this.gbDevice);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panelLeft.Location = new System.Drawing.Point(3, 55);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(340, 442);
            this.panelLeft.TabIndex = 1;
            // 
            // gbVals
            // 
            this.gbVals.Controls.Add(this.lbVals);
            this.gbVals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVals.Location = new System.Drawing.Point(0, 90);
            this.gbVals.Name = "gbVals";
            this.gbVals.Size = new System.Drawing.Size(340, 352);
            this.gbVals.TabIndex = 1;
            this.gbVals.TabStop = false;
            this.gbVals.Text = "Измеренные значения";
            // 
            // lbVals
            // 
            this.lbVals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbVals.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbVals.Location = new System.Drawing.Point(3, 18);
            this.lbVals.Name = "lbVals";
            this.lbVals.Size = new System.Drawing.Size(334, 331);
            this.lbVals.TabIndex = 0;
            // 
            // gbDevice
            // 
            this.gbDevice.Controls.Add(this.lbInfo);
            this.gbDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDevice.Location = new System.Drawing.Point(0, 0);
            this.gbDevice.Name = "gbDevice";
            this.gbDevice.Size = new System.Drawing.Size(340, 90);
            this.gbDevice.TabIndex = 0;
            this.gbDevice.TabStop = false;
            this.gbDevice.Text = "Прибор";
            // 
            // lbInfo
            // 
            this.lbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbInfo.Location = new System.Drawing.Point(3, 18);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(334, 69);
            this.lbInfo.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnRead);
            this.panelButtons.Controls.Add(this.cbAutoRequest);
            this.panelButtons.Controls.Add(this.btnSaveTrand);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panelButtons.Location = new System.Drawing.Point(3, 19);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(894, 36);
            this.panelButtons.TabIndex = 0;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(6, 5);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(120, 26);
            this.btnRead.TabIndex = 0;
            this.btnRead.Text = "Считать";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // cbAutoRequest
            // 
            this.cbAutoRequest.AutoSize = true;
            this.cbAutoRequest.Location = new System.Drawing.Point(140, 9);
            this.cbAutoRequest.Name = "cbAutoRequest";
            this.cbAutoRequest.Size = new System.Drawing.Size(90, 19);
            this.cbAutoRequest.TabIndex = 1;
            this.cbAutoRequest.Text = "Автоопрос";
            this.cbAutoRequest.UseVisualStyleBackColor = true;
            this.cbAutoRequest.CheckedChanged += new System.EventHandler(this.cbAutoRequest_CheckedChanged);
            // 
            // btnSaveTrand
            // 
            this.btnSaveTrand.Location = new System.Drawing.Point(343, 5);
            this.btnSaveTrand.Name = "btnSaveTrand";
            this.btnSaveTrand.Size = new System.Drawing.Size(160, 26);
            this.btnSaveTrand.TabIndex = 2;
            this.btnSaveTrand.Text = "Сохранить тренд";
            this.btnSaveTrand.UseVisualStyleBackColor = true;
            this.btnSaveTrand.Click += new System.EventHandler(this.btnSaveTrand_Click);
            // 
            // timerAutoRequest
            // 
            this.timerAutoRequest.Interval = 1000;
            this.timerAutoRequest.Tick += new System.EventHandler(this.timerAutoRequest_Tick);
            // 
            // ucInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ucInformation";
            this.Size = new System.Drawing.Size(900, 500);
            this.groupBox1.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.gbVals.ResumeLayout(false);
            this.gbDevice.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private ZedGraph.ZedGraphControl zgTrand;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.GroupBox gbVals;
        private System.Windows.Forms.Label lbVals;
        private System.Windows.Forms.GroupBox gbDevice;
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.CheckBox cbAutoRequest;
        private System.Windows.Forms.Button btnSaveTrand;
        private System.Windows.Forms.Timer timerAutoRequest;
    }
}
