namespace SELVERIA
{
    partial class ucEchoGramma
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
            this.zgEcho = new ZedGraph.ZedGraphControl();
            this.lbNoiseFilters = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnEcho = new System.Windows.Forms.Button();
            this.cbMulti = new System.Windows.Forms.CheckBox();
            this.btnSignal = new System.Windows.Forms.Button();
            this.btnMagnitude = new System.Windows.Forms.Button();
            this.btnFullFFT = new System.Windows.Forms.Button();
            this.btnNoiseFilters = new System.Windows.Forms.Button();
            this.cbPeriodic = new System.Windows.Forms.CheckBox();
            this.timerPeriodic = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.zgEcho);
            this.groupBox1.Controls.Add(this.lbNoiseFilters);
            this.groupBox1.Controls.Add(this.panelButtons);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(900, 500);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Эхограмма";
            // 
            // zgEcho
            // 
            this.zgEcho.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgEcho.Location = new System.Drawing.Point(3, 55);
            this.zgEcho.Name = "zgEcho";
            this.zgEcho.Size = new System.Drawing.Size(894, 420);
            this.zgEcho.TabIndex = 2;
            // 
            // lbNoiseFilters
            // 
            this.lbNoiseFilters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbNoiseFilters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbNoiseFilters.Location = new System.Drawing.Point(3, 475);
            this.lbNoiseFilters.Name = "lbNoiseFilters";
            this.lbNoiseFilters.Size = new System.Drawing.Size(894, 22);
            this.lbNoiseFilters.TabIndex = 1;
            this.lbNoiseFilters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnEcho);
            this.panelButtons.Controls.Add(this.cbMulti);
            this.panelButtons.Controls.Add(this.btnSignal);
            this.panelButtons.Controls.Add(this.btnMagnitude);
            this.panelButtons.Controls.Add(this.btnFullFFT);
            this.panelButtons.Controls.Add(this.btnNoiseFilters);
            this.panelButtons.Controls.Add(this.cbPeriodic);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panelButtons.Location = new System.Drawing.Point(3, 19);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(894, 36);
            this.panelButtons.TabIndex = 0;
            // 
            // btnEcho
            // 
            this.btnEcho.Location = new System.Drawing.Point(6, 5);
            this.btnEcho.Name = "btnEcho";
            this.btnEcho.Size = new System.Drawing.Size(120, 26);
            this.btnEcho.TabIndex = 0;
            this.btnEcho.Text = "Эхограмма";
            this.btnEcho.UseVisualStyleBackColor = true;
            this.btnEcho.Click += new System.EventHandler(this.btnEcho_Click);
            // 
            // cbMulti
            // 
            this.cbMulti.AutoSize = true;
            this.cbMulti.Location = new System.Drawing.Point(132, 9);
            this.cbMulti.Name = "cbMulti";
            this.cbMulti.Size = new System.Drawing.Size(120, 19);
            this.cbMulti.TabIndex = 1;
            this.cbMulti.Text = "Мультиспектр";
            this.cbMulti.UseVisualStyleBackColor = true;
            // 
            // btnSignal
            // 
            this.btnSignal.Location = new System.Drawing.Point(258, 5);
            this.btnSignal.Name = "btnSignal";
            this.btnSignal.Size = new System.Drawing.Size(100, 26);
            this.btnSignal.TabIndex = 2;
            this.btnSignal.Text = "Сигнал";
            this.btnSignal.UseVisualStyleBackColor = true;
            this.btnSignal.Click += new System.EventHandler(this.btnSignal_Click);
            // 
            // btnMagnitude
            // 
            this.btnMagnitude.Location = new System.Drawing.Point(364, 5);
            this.btnMagnitude.Name = "btnMagnitude";
            this.btnMagnitude.Size = new System.Drawing.Size(100, 26);
            this.btnMagnitude.TabIndex = 3;
            this.btnMagnitude.Text = "Магнитуды";
            this.btnMagnitude.UseVisualStyleBackColor = true;
            this.btnMagnitude.Click += new System.EventHandler(this.btnMagnitude_Click);
            // 
            // btnFullFFT
            // 
            this.btnFullFFT.Location = new System.Drawing.Point(470, 5);
            this.btnFullFFT.Name = "btnFullFFT";
            this.btnFullFFT.Size = new System.Drawing.Size(120, 26);
            this.btnFullFFT.TabIndex = 4;
            this.btnFullFFT.Text = "Полный спектр";
            this.btnFullFFT.UseVisualStyleBackColor = true;
            this.btnFullFFT.Click += new System.EventHandler(this.btnFullFFT_Click);
            // 
            // btnNoiseFilters
            // 
            this.btnNoiseFilters.Location = new System.Drawing.Point(596, 5);
            this.btnNoiseFilters.Name = "btnNoiseFilters";
            this.btnNoiseFilters.Size = new System.Drawing.Size(120, 26);
            this.btnNoiseFilters.TabIndex = 5;
            this.btnNoiseFilters.Text = "Фильтры помех";
            this.btnNoiseFilters.UseVisualStyleBackColor = true;
            this.btnNoiseFilters.Click += new System.EventHandler(this.btnNoiseFilters_Click);
            // 
            // cbPeriodic
            // 
            this.cbPeriodic.AutoSize = true;
            this.cbPeriodic.Location = new System.Drawing.Point(728, 9);
            this.cbPeriodic.Name = "cbPeriodic";
            this.cbPeriodic.Size = new System.Drawing.Size(120, 19);
            this.cbPeriodic.TabIndex = 6;
            this.cbPeriodic.Text = "Периодически";
            this.cbPeriodic.UseVisualStyleBackColor = true;
            this.cbPeriodic.CheckedChanged += new System.EventHandler(this.cbPeriodic_CheckedChanged);
            // 
            // timerPeriodic
            // 
            this.timerPeriodic.Interval = 2000;
            this.timerPeriodic.Tick += new System.EventHandler(this.timerPeriodic_Tick);
            // 
            // ucEchoGramma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ucEchoGramma";
            this.Size = new System.Drawing.Size(900, 500);
            this.groupBox1.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private ZedGraph.ZedGraphControl zgEcho;
        private System.Windows.Forms.Label lbNoiseFilters;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnEcho;
        private System.Windows.Forms.CheckBox cbMulti;
        private System.Windows.Forms.Button btnSignal;
        private System.Windows.Forms.Button btnMagnitude;
        private System.Windows.Forms.Button btnFullFFT;
        private System.Windows.Forms.Button btnNoiseFilters;
        private System.Windows.Forms.CheckBox cbPeriodic;
        private System.Windows.Forms.Timer timerPeriodic;
    }
}
