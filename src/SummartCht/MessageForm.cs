using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Resources2;
using App.Bootstrap;

namespace SummartCht {
public class MessageForm : Form
{
    public MessageForm()
    {
        Bootstrapper.Initialize();
        InitializeComponent();
    }

    //Required by the Windows Form Designer
    private IContainer components;
	private Label messageLabel;

	//Form overrides dispose to clean up the component list.
	protected override void Dispose(bool disposing)
	{
		if (disposing && components !=null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	//NOTE: The following procedure is required by the Windows Form Designer
	//It can be modified using the Windows Form Designer.  
	//Do not modify it using the code editor.
	private void InitializeComponent()
	{
		if (StringTable.Check(1072)) {
		} else {
        this.messageLabel = new Label();
        this.SuspendLayout();
        this.messageLabel.AutoSize = true;
        this.messageLabel.BackColor = Color.White;
        this.messageLabel.Font = new Font(StringTable.Get(10334), 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        this.messageLabel.ForeColor = Color.SteelBlue;
        this.messageLabel.Location = new Point(12, 42);
        this.messageLabel.Name = StringTable.Get(760);
        this.messageLabel.Size = new Size(275, 23);
        this.messageLabel.TabIndex = 0;
        this.messageLabel.Text = StringTable.Get(59846);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        ClientSize = new Size(299, 112);
        ControlBox = false;
        this.Controls.Add(this.messageLabel);
        this.Name = StringTable.Get(59918);
        StartPosition = FormStartPosition.CenterScreen;
        this.ResumeLayout(false);
        this.PerformLayout();
		}
	}
}
}
