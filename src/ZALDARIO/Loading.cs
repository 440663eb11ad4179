using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using App.Bootstrap;
using StringTable = Resources2.StringTable;

namespace ZALDARIO
{
    public class Loading : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label LoadingMessage;
        private System.Windows.Forms.Label OperationMessage;
        private System.ComponentModel.IContainer components;

        public Loading()
        {
            Bootstrapper.Initialize();
            InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            if (StringTable.Check(0x24))
            {
                var resources = new System.ComponentModel.ComponentResourceManager(typeof(Loading));

                this.LoadingMessage = new System.Windows.Forms.Label();
                this.OperationMessage = new System.Windows.Forms.Label();
                this.SuspendLayout();

                this.LoadingMessage.AutoSize = true;
                this.LoadingMessage.BackColor = System.Drawing.Color.Transparent;
                this.LoadingMessage.Font = new System.Drawing.Font(StringTable.Get(0x1072), 14.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.LoadingMessage.ForeColor = System.Drawing.Color.Black;

                this.LoadingMessage.Location = new System.Drawing.Point(19, 9);

                this.LoadingMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                this.LoadingMessage.Name = StringTable.Get(0x2F8);
                this.LoadingMessage.Size = new System.Drawing.Size(388, 198);
                this.LoadingMessage.TabIndex = 0;
                this.LoadingMessage.Text = StringTable.Get(0x1084);
                this.LoadingMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.LoadingMessage.UseWaitCursor = true;

                this.OperationMessage.AutoSize = true;
                this.OperationMessage.Font = new System.Drawing.Font(StringTable.Get(0x1072), 15.75F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.OperationMessage.ForeColor = System.Drawing.Color.BlueViolet;

                this.OperationMessage.Location = new System.Drawing.Point(44, 222);
                this.OperationMessage.Name = StringTable.Get(0x372);
                this.OperationMessage.Size = new System.Drawing.Size(342, 25);
                this.OperationMessage.TabIndex = 1;
                this.OperationMessage.Text = StringTable.Get(0x1112);
                this.OperationMessage.UseWaitCursor = true;

                this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.White;
                this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(0x115C))));
                this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;

                this.ClientSize = new System.Drawing.Size(430, 266);
                this.ControlBox = false;
                this.Controls.Add(this.OperationMessage);
                this.Controls.Add(this.LoadingMessage);
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.DoubleBuffered = true;
                this.Font = new System.Drawing.Font(StringTable.Get(0x1072), 9F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(0x59A))));
                this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
                this.MaximumSize = new System.Drawing.Size(446, 282);
                this.MinimumSize = new System.Drawing.Size(446, 282);
                this.Name = StringTable.Get(0x118A);

                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.UseWaitCursor = true;

                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }
    }
}
