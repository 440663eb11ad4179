using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZALDARIO
{
    // The ZALDARIO window: one button per ZALDARIO tool. Every Multi builds one to read its import files, so the constructor stays light.
    public class Main : System.Windows.Forms.Form
    {
        private FlowLayoutPanel tools;

        public Main()
        {
            InitializeComponent();
            AddTool("Multi-Select Import", () => new Multi().Show());
            AddTool("List Editor", () => new sclEditor().Show());
            AddTool("Upload Run ID", () => new UploadID(App.Licensing.MachineId.Compute(true, true, false, true, true, false)).Show());
            AddTool("Lock File Import", () => new LockMetricsReports.LockMetricsReportBuilder().ImportLockFile(Resources2.StringTable.GetString(1882)));
        }

        void InitializeComponent()
        {
            this.tools = new FlowLayoutPanel();
            this.tools.Dock = DockStyle.Fill;
            this.tools.FlowDirection = FlowDirection.TopDown;
            this.tools.BackColor = Color.Transparent;
            this.Controls.Add(this.tools);
            this.BackgroundImage = Properties.Resources.NFTMain;
            this.Text = "ZALDARIO";
            this.ClientSize = new System.Drawing.Size(320, 240);
        }

        void AddTool(string text, Action open)
        {
            Button button = new Button();
            button.Text = text;
            button.AutoSize = true;
            button.Click += delegate { open(); };
            this.tools.Controls.Add(button);
        }

        // Reads a comma-separated import file into one row per line, columns by position:
        // type 5 (ZDATA2) the 31 columns insertZdata2 writes (PN .. AIRFUELRATIO), type 6 (raw) the 46 columns insertRawData2 writes (Hue .. Bs).
        public DataTable getFFTData(string path, int type)
        {
            DataTable dt = new DataTable();
            for (int i = 0; i < (type == 5 ? 31 : 46); i++)
            {
                dt.Columns.Add();
            }
            foreach (string line in File.ReadLines(path))
            {
                dt.Rows.Add(line.Split(','));
            }
            return dt;
        }
    }
}
