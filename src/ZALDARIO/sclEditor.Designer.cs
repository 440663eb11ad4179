namespace ZALDARIO
{
    partial class sclEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sclEditor));
            this.listBox_Lists = new System.Windows.Forms.ListBox();
            this.radioButton_CL = new System.Windows.Forms.RadioButton();
            this.radioButton_NET = new System.Windows.Forms.RadioButton();
            this.label_ListName = new System.Windows.Forms.Label();
            this.textBox_ListName = new System.Windows.Forms.TextBox();
            this.label_chstring = new System.Windows.Forms.Label();
            this.textBox_chstring = new System.Windows.Forms.TextBox();
            this.checkedListBox_MeasurementList = new System.Windows.Forms.CheckedListBox();
            this.button_save = new System.Windows.Forms.Button();
            this.button_modify = new System.Windows.Forms.Button();
            this.button_delete = new System.Windows.Forms.Button();
            this.splitContainer_Main = new System.Windows.Forms.SplitContainer();
            this.groupBox_Save = new System.Windows.Forms.GroupBox();
            this.textBox_SaveHint = new System.Windows.Forms.TextBox();
            this.button_xratio = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.GroupBox();
            this.button_Copy_Databases = new System.Windows.Forms.Button();
            this.groupBox_ListType = new System.Windows.Forms.GroupBox();
            this.splitContainer_Lists = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Main)).BeginInit();
            this.splitContainer_Main.Panel1.SuspendLayout();
            this.splitContainer_Main.Panel2.SuspendLayout();
            this.splitContainer_Main.SuspendLayout();
            this.groupBox_Save.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox_ListType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Lists)).BeginInit();
            this.splitContainer_Lists.Panel1.SuspendLayout();
            this.splitContainer_Lists.Panel2.SuspendLayout();
            this.splitContainer_Lists.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox_Lists
            // 
            this.listBox_Lists.BackColor = System.Drawing.Color.DimGray;
            this.listBox_Lists.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox_Lists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_Lists.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox_Lists.ForeColor = System.Drawing.Color.White;
            this.listBox_Lists.FormattingEnabled = true;
            this.listBox_Lists.ItemHeight = 18;
            this.listBox_Lists.Location = new System.Drawing.Point(0, 0);
            this.listBox_Lists.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listBox_Lists.Name = "listBox_Lists";
            this.listBox_Lists.Size = new System.Drawing.Size(342, 329);
            this.listBox_Lists.TabIndex = 0;
            this.listBox_Lists.SelectedIndexChanged += new System.EventHandler(this.listBox_Lists_SelectedIndexChanged);
            // 
            // radioButton_CL
            // 
            this.radioButton_CL.AutoSize = true;
            this.radioButton_CL.Checked = true;
            this.radioButton_CL.Location = new System.Drawing.Point(6, 22);
            this.radioButton_CL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_CL.Name = "radioButton_CL";
            this.radioButton_CL.Size = new System.Drawing.Size(69, 20);
            this.radioButton_CL.TabIndex = 3;
            this.radioButton_CL.TabStop = true;
            this.radioButton_CL.Text = "Channel Lists";
            this.radioButton_CL.UseVisualStyleBackColor = true;
            this.radioButton_CL.CheckedChanged += new System.EventHandler(this.radioButton_CL_CheckedChanged);
            // 
            // radioButton_NET
            // 
            this.radioButton_NET.AutoSize = true;
            this.radioButton_NET.Location = new System.Drawing.Point(82, 22);
            this.radioButton_NET.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_NET.Name = "radioButton_NET";
            this.radioButton_NET.Size = new System.Drawing.Size(44, 20);
            this.radioButton_NET.TabIndex = 4;
            this.radioButton_NET.TabStop = true;
            this.radioButton_NET.Text = "NeutralNumbersLists";
            this.radioButton_NET.UseVisualStyleBackColor = true;
            this.radioButton_NET.CheckedChanged += new System.EventHandler(this.radioButton_NET_CheckedChanged);
            // 
            // label_ListName
            // 
            this.label_ListName.AutoSize = true;
            this.label_ListName.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ListName.Location = new System.Drawing.Point(9, 9);
            this.label_ListName.Name = "label_ListName";
            this.label_ListName.Size = new System.Drawing.Size(77, 18);
            this.label_ListName.TabIndex = 5;
            this.label_ListName.Text = "List name:";
            // 
            // textBox_ListName
            // 
            this.textBox_ListName.BackColor = System.Drawing.Color.DimGray;
            this.textBox_ListName.ForeColor = System.Drawing.SystemColors.Window;
            this.textBox_ListName.Location = new System.Drawing.Point(85, 7);
            this.textBox_ListName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_ListName.Name = "textBox_ListName";
            this.textBox_ListName.Size = new System.Drawing.Size(571, 20);
            this.textBox_ListName.TabIndex = 6;
            // 
            // label_chstring
            // 
            this.label_chstring.AutoSize = true;
            this.label_chstring.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_chstring.Location = new System.Drawing.Point(12, 34);
            this.label_chstring.Name = "label_chstring";
            this.label_chstring.Size = new System.Drawing.Size(137, 18);
            this.label_chstring.TabIndex = 7;
            this.label_chstring.Text = "Selected fields:";
            // 
            // textBox_chstring
            // 
            this.textBox_chstring.BackColor = System.Drawing.Color.DimGray;
            this.textBox_chstring.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_chstring.ForeColor = System.Drawing.Color.White;
            this.textBox_chstring.Location = new System.Drawing.Point(46, 62);
            this.textBox_chstring.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_chstring.Multiline = true;
            this.textBox_chstring.Name = "textBox_chstring";
            this.textBox_chstring.Size = new System.Drawing.Size(641, 79);
            this.textBox_chstring.TabIndex = 8;
            // 
            // checkedListBox_MeasurementList
            // 
            this.checkedListBox_MeasurementList.BackColor = System.Drawing.Color.DimGray;
            this.checkedListBox_MeasurementList.CheckOnClick = true;
            this.checkedListBox_MeasurementList.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkedListBox_MeasurementList.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkedListBox_MeasurementList.ForeColor = System.Drawing.Color.White;
            this.checkedListBox_MeasurementList.FormattingEnabled = true;
            this.checkedListBox_MeasurementList.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox_MeasurementList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkedListBox_MeasurementList.MultiColumn = true;
            this.checkedListBox_MeasurementList.Name = "checkedListBox_MeasurementList";
            this.checkedListBox_MeasurementList.Size = new System.Drawing.Size(381, 329);
            this.checkedListBox_MeasurementList.TabIndex = 9;
            this.checkedListBox_MeasurementList.SelectedIndexChanged += new System.EventHandler(this.button_selectall_Click);
            // 
            // button_save
            // 
            this.button_save.BackColor = System.Drawing.Color.SlateGray;
            this.button_save.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_save.Location = new System.Drawing.Point(9, 19);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 31);
            this.button_save.TabIndex = 10;
            this.button_save.Text = "New";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_modify
            // 
            this.button_modify.BackColor = System.Drawing.Color.SlateGray;
            this.button_modify.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_modify.Location = new System.Drawing.Point(95, 19);
            this.button_modify.Name = "button_modify";
            this.button_modify.Size = new System.Drawing.Size(75, 31);
            this.button_modify.TabIndex = 11;
            this.button_modify.Text = "Modify";
            this.button_modify.UseVisualStyleBackColor = false;
            this.button_modify.Click += new System.EventHandler(this.button_modify_Click);
            // 
            // button_delete
            // 
            this.button_delete.BackColor = System.Drawing.Color.SlateGray;
            this.button_delete.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_delete.Location = new System.Drawing.Point(181, 19);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(75, 31);
            this.button_delete.TabIndex = 12;
            this.button_delete.Text = "Delete";
            this.button_delete.UseVisualStyleBackColor = false;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // splitContainer_Main
            // 
            this.splitContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Main.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Main.Name = "splitContainer_Main";
            this.splitContainer_Main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Main.Panel1
            // 
            this.splitContainer_Main.Panel1.Controls.Add(this.groupBox_Save);
            this.splitContainer_Main.Panel1.Controls.Add(this.panel4);
            this.splitContainer_Main.Panel1.Controls.Add(this.groupBox_ListType);
            this.splitContainer_Main.Panel1.Controls.Add(this.label_ListName);
            this.splitContainer_Main.Panel1.Controls.Add(this.textBox_ListName);
            this.splitContainer_Main.Panel1.Controls.Add(this.textBox_chstring);
            this.splitContainer_Main.Panel1.Controls.Add(this.label_chstring);
            // 
            // splitContainer_Main.Panel2
            // 
            this.splitContainer_Main.Panel2.Controls.Add(this.splitContainer_Lists);
            this.splitContainer_Main.Size = new System.Drawing.Size(734, 553);
            this.splitContainer_Main.SplitterDistance = 220;
            this.splitContainer_Main.TabIndex = 14;
            // 
            // groupBox_Save
            // 
            this.groupBox_Save.Controls.Add(this.textBox_SaveHint);
            this.groupBox_Save.Controls.Add(this.button_xratio);
            this.groupBox_Save.ForeColor = System.Drawing.Color.White;
            this.groupBox_Save.Location = new System.Drawing.Point(151, 148);
            this.groupBox_Save.Name = "groupBox_Save";
            this.groupBox_Save.Size = new System.Drawing.Size(203, 59);
            this.groupBox_Save.TabIndex = 16;
            this.groupBox_Save.TabStop = false;
            this.groupBox_Save.Text = "New";
            // 
            // textBox_SaveHint
            // 
            this.textBox_SaveHint.BackColor = System.Drawing.Color.DimGray;
            this.textBox_SaveHint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_SaveHint.ForeColor = System.Drawing.Color.White;
            this.textBox_SaveHint.Location = new System.Drawing.Point(7, 19);
            this.textBox_SaveHint.Multiline = true;
            this.textBox_SaveHint.Name = "textBox_SaveHint";
            this.textBox_SaveHint.Size = new System.Drawing.Size(109, 34);
            this.textBox_SaveHint.TabIndex = 1;
            this.textBox_SaveHint.Text = "Enter a name, select the fields and save";
            // 
            // button_xratio
            // 
            this.button_xratio.BackColor = System.Drawing.Color.SlateBlue;
            this.button_xratio.ForeColor = System.Drawing.Color.White;
            this.button_xratio.Location = new System.Drawing.Point(122, 20);
            this.button_xratio.Name = "button_xratio";
            this.button_xratio.Size = new System.Drawing.Size(75, 31);
            this.button_xratio.TabIndex = 0;
            this.button_xratio.Text = "Save";
            this.button_xratio.UseVisualStyleBackColor = false;
            this.button_xratio.Click += new System.EventHandler(this.button_xratio_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DimGray;
            this.panel4.Controls.Add(this.button_Copy_Databases);
            this.panel4.Controls.Add(this.button_save);
            this.panel4.Controls.Add(this.button_modify);
            this.panel4.Controls.Add(this.button_delete);
            this.panel4.ForeColor = System.Drawing.Color.White;
            this.panel4.Location = new System.Drawing.Point(360, 148);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(367, 60);
            this.panel4.TabIndex = 15;
            this.panel4.TabStop = false;
            this.panel4.Text = "Edit";
            // 
            // button_Copy_Databases
            // 
            this.button_Copy_Databases.BackColor = System.Drawing.Color.SlateGray;
            this.button_Copy_Databases.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Copy_Databases.Location = new System.Drawing.Point(267, 19);
            this.button_Copy_Databases.Name = "button_Copy_Databases";
            this.button_Copy_Databases.Size = new System.Drawing.Size(75, 31);
            this.button_Copy_Databases.TabIndex = 13;
            this.button_Copy_Databases.Text = "Copy";
            this.button_Copy_Databases.UseVisualStyleBackColor = false;
            this.button_Copy_Databases.Click += new System.EventHandler(this.button_Copy_Databases_Click);
            // 
            // groupBox_ListType
            // 
            this.groupBox_ListType.Controls.Add(this.radioButton_NET);
            this.groupBox_ListType.Controls.Add(this.radioButton_CL);
            this.groupBox_ListType.ForeColor = System.Drawing.Color.White;
            this.groupBox_ListType.Location = new System.Drawing.Point(3, 148);
            this.groupBox_ListType.Name = "groupBox_ListType";
            this.groupBox_ListType.Size = new System.Drawing.Size(142, 59);
            this.groupBox_ListType.TabIndex = 14;
            this.groupBox_ListType.TabStop = false;
            this.groupBox_ListType.Text = "List type";
            // 
            // splitContainer_Lists
            // 
            this.splitContainer_Lists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Lists.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Lists.Name = "splitContainer_Lists";
            // 
            // splitContainer_Lists.Panel1
            // 
            this.splitContainer_Lists.Panel1.Controls.Add(this.listBox_Lists);
            // 
            // splitContainer_Lists.Panel2
            // 
            this.splitContainer_Lists.Panel2.Controls.Add(this.checkedListBox_MeasurementList);
            this.splitContainer_Lists.Size = new System.Drawing.Size(734, 329);
            this.splitContainer_Lists.SplitterDistance = 342;
            this.splitContainer_Lists.TabIndex = 0;
            // 
            // sclEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(734, 553);
            this.Controls.Add(this.splitContainer_Main);
            this.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "sclEditor";
            this.Text = "sclEditor";
            this.Load += new System.EventHandler(this.sclEditor_Load);
            this.splitContainer_Main.Panel1.ResumeLayout(false);
            this.splitContainer_Main.Panel1.PerformLayout();
            this.splitContainer_Main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Main)).EndInit();
            this.splitContainer_Main.ResumeLayout(false);
            this.groupBox_Save.ResumeLayout(false);
            this.groupBox_Save.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.groupBox_ListType.ResumeLayout(false);
            this.groupBox_ListType.PerformLayout();
            this.splitContainer_Lists.Panel1.ResumeLayout(false);
            this.splitContainer_Lists.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Lists)).EndInit();
            this.splitContainer_Lists.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListBox listBox_Lists;
        private System.Windows.Forms.RadioButton radioButton_CL;
        private System.Windows.Forms.RadioButton radioButton_NET;
        private System.Windows.Forms.Label label_ListName;
        private System.Windows.Forms.TextBox textBox_ListName;
        private System.Windows.Forms.Label label_chstring;
        private System.Windows.Forms.TextBox textBox_chstring;
        private System.Windows.Forms.CheckedListBox checkedListBox_MeasurementList;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_modify;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.SplitContainer splitContainer_Main;
        private System.Windows.Forms.GroupBox groupBox_ListType;
        private System.Windows.Forms.SplitContainer splitContainer_Lists;
        private System.Windows.Forms.GroupBox groupBox_Save;
        private System.Windows.Forms.Button button_xratio;
        private System.Windows.Forms.GroupBox panel4;
        private System.Windows.Forms.Button button_Copy_Databases;
        private System.Windows.Forms.TextBox textBox_SaveHint;
    }
}
