/*
 * Shows a dialog asking for a protocol name, cleans the typed text and returns it through
 * ReturnProtocolName with DialogResult.OK. The property is set only when the save button is
 * clicked, so closing the form any other way leaves it null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FFT_ProtocolEd
{
    public class CustomID : Form
    {
        public CustomID()
        {
            InitializeComponent();
        }

        public string ReturnProtocolName { get; set; }

        private void btn_guardar_Click(object sender, EventArgs e)
        {
            string text = txt_nombre_protocolo.Text;
            text = text.Replace(VRC.prot_nombre, "");
            // The filter string is removed as literal text wherever it occurs, not applied as a
            // pattern.
            text = text.Replace(VRC.openFileDialog_protocols.Filter, "");
            // Trimming comes after the removals so spaces left beside removed text are dropped
            // too.
            text = text.Trim();
            ReturnProtocolName = text;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var componentResourceManager = new ComponentResourceManager(typeof(CustomID));
            txt_nombre_protocolo = new TextBox();
            btn_guardar = new Button();
            lbl_info_save = new Label();
            SuspendLayout();
            txt_nombre_protocolo.BackColor = Color.Gainsboro;
            txt_nombre_protocolo.BorderStyle = BorderStyle.FixedSingle;
            txt_nombre_protocolo.Font = new Font(VRC.font_calibri, 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txt_nombre_protocolo.ForeColor = Color.Black;
            txt_nombre_protocolo.Location = new Point(15, 46);
            txt_nombre_protocolo.MaxLength = 40;
            txt_nombre_protocolo.Name = "txt_nombre_protocolo";
            txt_nombre_protocolo.Size = new Size(330, 23);
            txt_nombre_protocolo.TabIndex = 0;
            btn_guardar.BackColor = Color.SteelBlue;
            btn_guardar.Font = new Font(VRC.font_calibri, 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btn_guardar.Location = new Point(132, 84);
            btn_guardar.Name = "btn_guardar";
            btn_guardar.Size = new Size(97, 33);
            btn_guardar.TabIndex = 1;
            btn_guardar.Text = "Guardar";
            btn_guardar.UseVisualStyleBackColor = false;
            btn_guardar.Click += btn_guardar_Click;
            lbl_info_save.AutoSize = true;
            lbl_info_save.Font = new Font(VRC.font_calibri, 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl_info_save.Location = new Point(91, 9);
            lbl_info_save.Name = "lbl_info_save";
            lbl_info_save.Size = new Size(178, 23);
            lbl_info_save.TabIndex = 2;
            lbl_info_save.Text = "Nombre del Protocolo";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.DimGray;
            ClientSize = new Size(365, 136);
            Controls.Add(lbl_info_save);
            Controls.Add(btn_guardar);
            Controls.Add(txt_nombre_protocolo);
            ForeColor = Color.White;
            Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CustomID";
            StartPosition = FormStartPosition.CenterParent;
            Text = "CustomID";
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components;

        private TextBox txt_nombre_protocolo;

        private Button btn_guardar;

        private Label lbl_info_save;
    }
}
