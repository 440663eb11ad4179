namespace RALVENIASessionChange
{
    partial class RALVENIAChange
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALVENIAChange));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lb_Session = new System.Windows.Forms.Label();
            this.txt_Session = new System.Windows.Forms.TextBox();
            this.lb_PD_Session = new System.Windows.Forms.TextBox();
            this.lstbox_Session = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rd_LOT = new System.Windows.Forms.RadioButton();
            this.rd_M4 = new System.Windows.Forms.RadioButton();
            this.rd_Session = new System.Windows.Forms.RadioButton();
            this.nup_minusTolerance = new System.Windows.Forms.NumericUpDown();
            this.nup_strTolerance = new System.Windows.Forms.NumericUpDown();
            this.chbox_CHECKDATA = new System.Windows.Forms.CheckBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rd_BIN9 = new System.Windows.Forms.RadioButton();
            this.rd_BIN5 = new System.Windows.Forms.RadioButton();
            this.rd_BIN1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rd_PERCENT_POSITION = new System.Windows.Forms.RadioButton();
            this.rd_TITRATIONNO_ = new System.Windows.Forms.RadioButton();
            this.rd_Thousand = new System.Windows.Forms.RadioButton();
            this.rd_NumberDifference = new System.Windows.Forms.RadioButton();
            this.rd_Percent = new System.Windows.Forms.RadioButton();
            this.ExData_gridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nup_minusTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_strTolerance)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExData_gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.DimGray;
            this.splitContainer1.Panel1.Controls.Add(this.lb_Session);
            this.splitContainer1.Panel1.Controls.Add(this.txt_Session);
            this.splitContainer1.Panel1.Controls.Add(this.lb_PD_Session);
            this.splitContainer1.Panel1.Controls.Add(this.lstbox_Session);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.nup_minusTolerance);
            this.splitContainer1.Panel1.Controls.Add(this.nup_strTolerance);
            this.splitContainer1.Panel1.Controls.Add(this.chbox_CHECKDATA);
            this.splitContainer1.Panel1.Controls.Add(this.btn_Save);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.DimGray;
            this.splitContainer1.Panel2.Controls.Add(this.ExData_gridView1);
            this.splitContainer1.Panel2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer1.Panel2.ForeColor = System.Drawing.Color.Black;
            this.splitContainer1.Size = new System.Drawing.Size(1005, 652);
            this.splitContainer1.SplitterDistance = 350;
            this.splitContainer1.TabIndex = 0;
            // 
            // lb_Session
            // 
            this.lb_Session.AutoSize = true;
            this.lb_Session.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Session.ForeColor = System.Drawing.Color.White;
            this.lb_Session.Location = new System.Drawing.Point(117, 6);
            this.lb_Session.Name = "lb_Session";
            this.lb_Session.Size = new System.Drawing.Size(68, 20);
            this.lb_Session.TabIndex = 20;
            this.lb_Session.Text = wt_str.SERVERS_NAME;
            this.lb_Session.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txt_Session
            // 
            this.txt_Session.BackColor = System.Drawing.Color.DimGray;
            this.txt_Session.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Session.ForeColor = System.Drawing.Color.White;
            this.txt_Session.Location = new System.Drawing.Point(9, 367);
            this.txt_Session.Multiline = true;
            this.txt_Session.Name = "txt_Session";
            this.txt_Session.Size = new System.Drawing.Size(284, 71);
            this.txt_Session.TabIndex = 19;
            this.txt_Session.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lb_PD_Session
            // 
            this.lb_PD_Session.BackColor = System.Drawing.Color.DimGray;
            this.lb_PD_Session.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lb_PD_Session.ForeColor = System.Drawing.Color.White;
            this.lb_PD_Session.Location = new System.Drawing.Point(10, 341);
            this.lb_PD_Session.Name = "lb_PD_Session";
            this.lb_PD_Session.Size = new System.Drawing.Size(283, 13);
            this.lb_PD_Session.TabIndex = 18;
            this.lb_PD_Session.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lstbox_Session
            // 
            this.lstbox_Session.BackColor = System.Drawing.Color.DimGray;
            this.lstbox_Session.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstbox_Session.ForeColor = System.Drawing.Color.White;
            this.lstbox_Session.FormattingEnabled = true;
            this.lstbox_Session.ItemHeight = 16;
            this.lstbox_Session.Location = new System.Drawing.Point(13, 31);
            this.lstbox_Session.Name = "lstbox_Session";
            this.lstbox_Session.Size = new System.Drawing.Size(280, 288);
            this.lstbox_Session.TabIndex = 17;
            this.lstbox_Session.SelectedIndexChanged += new System.EventHandler(this.lstbox_Session_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.DimGray;
            this.groupBox1.Controls.Add(this.rd_LOT);
            this.groupBox1.Controls.Add(this.rd_M4);
            this.groupBox1.Controls.Add(this.rd_Session);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(10, 451);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(143, 44);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Source";
            // 
            // rd_LOT
            // 
            this.rd_LOT.AutoSize = true;
            this.rd_LOT.Location = new System.Drawing.Point(91, 19);
            this.rd_LOT.Name = "rd_LOT";
            this.rd_LOT.Size = new System.Drawing.Size(51, 20);
            this.rd_LOT.TabIndex = 16;
            this.rd_LOT.TabStop = true;
            this.rd_LOT.Text = "LOT";
            this.rd_LOT.UseVisualStyleBackColor = true;
            // 
            // rd_M4
            // 
            this.rd_M4.AutoSize = true;
            this.rd_M4.Location = new System.Drawing.Point(49, 19);
            this.rd_M4.Name = "rd_M4";
            this.rd_M4.Size = new System.Drawing.Size(44, 20);
            this.rd_M4.TabIndex = 1;
            this.rd_M4.TabStop = true;
            this.rd_M4.Text = wt_str.M4;
            this.rd_M4.UseVisualStyleBackColor = true;
            this.rd_M4.CheckedChanged += new System.EventHandler(this.rd_M4_CheckedChanged);
            // 
            // rd_Session
            // 
            this.rd_Session.AutoSize = true;
            this.rd_Session.Location = new System.Drawing.Point(7, 19);
            this.rd_Session.Name = "rd_Session";
            this.rd_Session.Size = new System.Drawing.Size(44, 20);
            this.rd_Session.TabIndex = 0;
            this.rd_Session.TabStop = true;
            this.rd_Session.Text = "ES";
            this.rd_Session.UseVisualStyleBackColor = true;
            this.rd_Session.CheckedChanged += new System.EventHandler(this.rd_ES2000_CheckedChanged);
            // 
            // nup_minusTolerance
            // 
            this.nup_minusTolerance.BackColor = System.Drawing.Color.SkyBlue;
            this.nup_minusTolerance.DecimalPlaces = 2;
            this.nup_minusTolerance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nup_minusTolerance.Location = new System.Drawing.Point(88, 622);
            this.nup_minusTolerance.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nup_minusTolerance.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            -2147483648});
            this.nup_minusTolerance.Name = "nup_minusTolerance";
            this.nup_minusTolerance.Size = new System.Drawing.Size(69, 20);
            this.nup_minusTolerance.TabIndex = 13;
            this.nup_minusTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nup_minusTolerance.ValueChanged += new System.EventHandler(this.nup_minusTolerance_ValueChanged);
            // 
            // nup_strTolerance
            // 
            this.nup_strTolerance.BackColor = System.Drawing.Color.Salmon;
            this.nup_strTolerance.DecimalPlaces = 2;
            this.nup_strTolerance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nup_strTolerance.Location = new System.Drawing.Point(10, 622);
            this.nup_strTolerance.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nup_strTolerance.Name = "nup_strTolerance";
            this.nup_strTolerance.Size = new System.Drawing.Size(65, 20);
            this.nup_strTolerance.TabIndex = 12;
            this.nup_strTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nup_strTolerance.ValueChanged += new System.EventHandler(this.nup_strTolerance_ValueChanged);
            // 
            // chbox_CHECKDATA
            // 
            this.chbox_CHECKDATA.AutoSize = true;
            this.chbox_CHECKDATA.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbox_CHECKDATA.ForeColor = System.Drawing.Color.White;
            this.chbox_CHECKDATA.Location = new System.Drawing.Point(9, 560);
            this.chbox_CHECKDATA.Name = "chbox_CHECKDATA";
            this.chbox_CHECKDATA.Size = new System.Drawing.Size(161, 20);
            this.chbox_CHECKDATA.TabIndex = 11;
            this.chbox_CHECKDATA.Text = "CHECK DATA";
            this.chbox_CHECKDATA.UseVisualStyleBackColor = true;
            this.chbox_CHECKDATA.CheckedChanged += new System.EventHandler(this.chbox_CHECKDATA_CheckedChanged);
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_Save.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Save.ForeColor = System.Drawing.Color.White;
            this.btn_Save.Location = new System.Drawing.Point(198, 560);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(102, 44);
            this.btn_Save.TabIndex = 7;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(10, 601);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 18);
            this.label1.TabIndex = 5;
            this.label1.Text = "Threshold";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rd_BIN9);
            this.groupBox3.Controls.Add(this.rd_BIN5);
            this.groupBox3.Controls.Add(this.rd_BIN1);
            this.groupBox3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(159, 451);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(141, 44);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "BIN";
            // 
            // rd_BIN9
            // 
            this.rd_BIN9.AutoSize = true;
            this.rd_BIN9.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rd_BIN9.Location = new System.Drawing.Point(95, 18);
            this.rd_BIN9.Name = "rd_BIN9";
            this.rd_BIN9.Size = new System.Drawing.Size(45, 22);
            this.rd_BIN9.TabIndex = 2;
            this.rd_BIN9.TabStop = true;
            this.rd_BIN9.Text = wt_str.BIN_9_LOT_ORDER;
            this.rd_BIN9.UseVisualStyleBackColor = true;
            this.rd_BIN9.CheckedChanged += new System.EventHandler(this.rd_BIN9_CheckedChanged);
            // 
            // rd_BIN5
            // 
            this.rd_BIN5.AutoSize = true;
            this.rd_BIN5.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rd_BIN5.Location = new System.Drawing.Point(48, 18);
            this.rd_BIN5.Name = "rd_BIN5";
            this.rd_BIN5.Size = new System.Drawing.Size(47, 22);
            this.rd_BIN5.TabIndex = 1;
            this.rd_BIN5.TabStop = true;
            this.rd_BIN5.Text = wt_str.BIN_5_LOT_ORDER;
            this.rd_BIN5.UseVisualStyleBackColor = true;
            this.rd_BIN5.CheckedChanged += new System.EventHandler(this.rd_BIN5_CheckedChanged);
            // 
            // rd_BIN1
            // 
            this.rd_BIN1.AutoSize = true;
            this.rd_BIN1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rd_BIN1.Location = new System.Drawing.Point(6, 18);
            this.rd_BIN1.Name = "rd_BIN1";
            this.rd_BIN1.Size = new System.Drawing.Size(40, 22);
            this.rd_BIN1.TabIndex = 0;
            this.rd_BIN1.TabStop = true;
            this.rd_BIN1.Text = wt_str.BIN_1_LOT_ORDER;
            this.rd_BIN1.UseVisualStyleBackColor = true;
            this.rd_BIN1.CheckedChanged += new System.EventHandler(this.rd_BIN1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rd_PERCENT_POSITION);
            this.groupBox2.Controls.Add(this.rd_TITRATIONNO_);
            this.groupBox2.Controls.Add(this.rd_Thousand);
            this.groupBox2.Controls.Add(this.rd_NumberDifference);
            this.groupBox2.Controls.Add(this.rd_Percent);
            this.groupBox2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(9, 497);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(291, 44);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Display";
            // 
            // rd_PERCENT_POSITION
            // 
            this.rd_PERCENT_POSITION.AutoSize = true;
            this.rd_PERCENT_POSITION.Location = new System.Drawing.Point(244, 17);
            this.rd_PERCENT_POSITION.Name = "rd_PERCENT_POSITION";
            this.rd_PERCENT_POSITION.Size = new System.Drawing.Size(32, 20);
            this.rd_PERCENT_POSITION.TabIndex = 4;
            this.rd_PERCENT_POSITION.Text = "L";
            this.rd_PERCENT_POSITION.UseVisualStyleBackColor = true;
            this.rd_PERCENT_POSITION.CheckedChanged += new System.EventHandler(this.rd_PERCENT_POSITION_CheckedChanged);
            // 
            // rd_TITRATIONNO_
            // 
            this.rd_TITRATIONNO_.AutoSize = true;
            this.rd_TITRATIONNO_.Location = new System.Drawing.Point(209, 17);
            this.rd_TITRATIONNO_.Name = "rd_TITRATIONNO_";
            this.rd_TITRATIONNO_.Size = new System.Drawing.Size(32, 20);
            this.rd_TITRATIONNO_.TabIndex = 3;
            this.rd_TITRATIONNO_.Text = "N";
            this.rd_TITRATIONNO_.UseVisualStyleBackColor = true;
            this.rd_TITRATIONNO_.CheckedChanged += new System.EventHandler(this.rd_TITRATIONNO__CheckedChanged);
            // 
            // rd_Thousand
            // 
            this.rd_Thousand.AutoSize = true;
            this.rd_Thousand.Location = new System.Drawing.Point(78, 17);
            this.rd_Thousand.Name = "rd_Thousand";
            this.rd_Thousand.Size = new System.Drawing.Size(54, 20);
            this.rd_Thousand.TabIndex = 2;
            this.rd_Thousand.Text = "Ratio";
            this.rd_Thousand.UseVisualStyleBackColor = true;
            this.rd_Thousand.CheckedChanged += new System.EventHandler(this.rd_Thousand_CheckedChanged);
            // 
            // rd_NumberDifference
            // 
            this.rd_NumberDifference.AutoSize = true;
            this.rd_NumberDifference.Location = new System.Drawing.Point(136, 17);
            this.rd_NumberDifference.Name = "rd_NumberDifference";
            this.rd_NumberDifference.Size = new System.Drawing.Size(71, 20);
            this.rd_NumberDifference.TabIndex = 0;
            this.rd_NumberDifference.Text = "Number";
            this.rd_NumberDifference.UseVisualStyleBackColor = true;
            this.rd_NumberDifference.CheckedChanged += new System.EventHandler(this.rd_NumberDifference_CheckedChanged);
            // 
            // rd_Percent
            // 
            this.rd_Percent.AutoSize = true;
            this.rd_Percent.Location = new System.Drawing.Point(4, 17);
            this.rd_Percent.Name = "rd_Percent";
            this.rd_Percent.Size = new System.Drawing.Size(73, 20);
            this.rd_Percent.TabIndex = 1;
            this.rd_Percent.Text = "Percent";
            this.rd_Percent.UseVisualStyleBackColor = true;
            this.rd_Percent.CheckedChanged += new System.EventHandler(this.rd_Percent_CheckedChanged);
            // 
            // ExData_gridView1
            // 
            this.ExData_gridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ExData_gridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExData_gridView1.Location = new System.Drawing.Point(0, 0);
            this.ExData_gridView1.Name = "ExData_gridView1";
            this.ExData_gridView1.Size = new System.Drawing.Size(651, 652);
            this.ExData_gridView1.TabIndex = 0;
            // 
            // RALVENIAChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1005, 652);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RALVENIAChange";
            this.Text = "Change Matrix";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nup_minusTolerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_strTolerance)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExData_gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rd_Thousand;
        private System.Windows.Forms.RadioButton rd_NumberDifference;
        private System.Windows.Forms.RadioButton rd_Percent;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rd_BIN9;
        private System.Windows.Forms.RadioButton rd_BIN5;
        private System.Windows.Forms.RadioButton rd_BIN1;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.CheckBox chbox_CHECKDATA;
        private System.Windows.Forms.RadioButton rd_LOT;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rd_M4;
        private System.Windows.Forms.RadioButton rd_Session;
        private System.Windows.Forms.NumericUpDown nup_minusTolerance;
        private System.Windows.Forms.NumericUpDown nup_strTolerance;
        private System.Windows.Forms.RadioButton rd_PERCENT_POSITION;
        private System.Windows.Forms.RadioButton rd_TITRATIONNO_;
        private System.Windows.Forms.Label lb_Session;
        private System.Windows.Forms.TextBox txt_Session;
        private System.Windows.Forms.TextBox lb_PD_Session;
        private System.Windows.Forms.ListBox lstbox_Session;
        private System.Windows.Forms.DataGridView ExData_gridView1;
    }
}
