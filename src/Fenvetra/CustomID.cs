/*
 * Shows a small modal dialog where the user types a protocol or session name. Clicking Ok removes
 * the .utest and .utx extensions and the surrounding whitespace, stores the result in
 * ReturnProtocolName and closes the dialog with DialogResult.OK, so callers read the name after
 * ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;



namespace Fenvetra
{
	public class CustomID : Form
	{
		
		private string ProtocolName;
        public string ReturnProtocolName
        {
            get { return ProtocolName; }
            set { ProtocolName=value;} 
        }
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox cmbBox;
		private System.Windows.Forms.Button button1;
		
		public CustomID()
		{
			
			InitializeComponent();
        }
        
        void ButtonClick(object sender, EventArgs e)
        {
        	
			
			 string protocol=cmbBox.Text;
            // Replace removes every occurrence, not just a trailing suffix: for example, "
            // run.utest " becomes " run ", and the Trim below then gives "run".
            protocol=protocol.Replace(".utest", "");
            protocol=protocol.Replace(".utx", "");
            protocol=protocol.Trim();
            
            ReturnProtocolName=protocol;
            
            this.DialogResult=DialogResult.OK;
			this.Close();
			
        }
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(CustomID));
			this.label1=new System.Windows.Forms.Label();
			this.cmbBox=new System.Windows.Forms.TextBox();
			this.button1=new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize=true;
			this.label1.Font=new System.Drawing.Font("MS Reference Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor=System.Drawing.Color.White;
			this.label1.Location=new System.Drawing.Point(92, 21);
			this.label1.Name="label1";
			this.label1.Size=new System.Drawing.Size(178, 23);
			this.label1.TabIndex=0;
			this.label1.Text="Protocol / Session";
			this.label1.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbBox
			// 
			this.cmbBox.Font=new System.Drawing.Font("MS Reference Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbBox.Location=new System.Drawing.Point(28, 62);
			this.cmbBox.Name="cmbBox";
			this.cmbBox.Size=new System.Drawing.Size(307, 22);
			this.cmbBox.TabIndex=1;
			// 
			// button1
			// 
			this.button1.BackColor=System.Drawing.Color.CornflowerBlue;
			this.button1.Font=new System.Drawing.Font("MS Reference Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button1.ForeColor=System.Drawing.Color.White;
			this.button1.Location=new System.Drawing.Point(136, 100);
			this.button1.Name="button1";
			this.button1.Size=new System.Drawing.Size(91, 33);
			this.button1.TabIndex=2;
			this.button1.Text="Ok";
			this.button1.UseVisualStyleBackColor=false;
			this.button1.Click+=new System.EventHandler(this.ButtonClick);
			// 
			// CustomID
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor=System.Drawing.Color.DimGray;
			this.ClientSize=new System.Drawing.Size(358, 155);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.cmbBox);
			this.Controls.Add(this.label1);
			this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name="CustomID";
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text="CustomID";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
