using System;
using System.Windows.Forms;

namespace Fenvetra
{
	// The main window: one button per tool, each creating the tool's own form and showing it.
	public class Selections : Form
	{
		private FlowLayoutPanel tools;

		public Selections()
		{
			InitializeComponent();
			AddTool("FFT Protocol Editor", () => new FFT_ProtocolEd.ProtocolEditorForm());
			AddTool("JTA Validation and Logic", () => new RALVENIA.JTFAselect());
			AddTool("Change Matrix", () => new RALVENIASessionChange.RALVENIAChange());
			AddTool("Session Change", () => new SessionChange.Change());
			AddTool("Correlation", () => new Correlation.Coor2());
			AddTool("Polar view", () => new Radar1.polarview());
			AddTool("Overlay", () => new SummartCht.Overlay());
			AddTool("ZALDARIO", () => new ZALDARIO.Main());
		}

		void InitializeComponent()
		{
			this.tools = new FlowLayoutPanel();
			this.tools.Dock = DockStyle.Fill;
			this.tools.FlowDirection = FlowDirection.TopDown;
			this.Controls.Add(this.tools);
			this.Text = "Fenvetra";
			this.ClientSize = new System.Drawing.Size(320, 400);
		}

		void AddTool(string text, Func<Form> create)
		{
			Button button = new Button();
			button.Text = text;
			button.AutoSize = true;
			button.Click += delegate { create().Show(); };
			this.tools.Controls.Add(button);
		}
	}
}
