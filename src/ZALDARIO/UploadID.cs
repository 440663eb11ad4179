namespace ZALDARIO {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Net.Mail;
    using System.Windows.Forms;
    using Subsystem;

    public class UploadID : Form {
        private IContainer components;
        private string ID;
        private TextBox Line1Txt;
        private TextBox Line2Txt;
        private TextBox mailBox;
        private Label Label1;
        private Label Label2;
        private Label Label3;
        private Label IDLbl;
        private Button StartBtn;

        public UploadID(string ID) {
            this.ID = "";
            this.InitializeComponent();
            this.IDLbl.Text = ID;
            this.ID = ID;
            this.Text = "Upload Run ID";
        }

        private void StartBtn_Click(object sender, EventArgs e) {
            if (this.mailBox.Text == "" || this.Line1Txt.Text == "" || this.Line2Txt.Text == "") {
                MessageBox.Show("Plese fill in all fields");
            }
            else {
                string fileName = this.ID + ".txt";
                File.WriteAllText(Globals.dbPath + fileName, this.ID + "\n" + this.Line1Txt.Text + "\n" + this.Line2Txt.Text + "\n" + this.mailBox.Text);
                using (WebClient client = new WebClient()) {
                    try {
                        client.Credentials = new NetworkCredential(Globals.ftpUser, Globals.ftpPassword);
                        client.UploadFile(Globals.ftpAddress + fileName, WebRequestMethods.Ftp.UploadFile, Globals.dbPath + fileName);
                    }
                    catch (WebException exception) {
                        MessageBox.Show(exception.Message);
                    }
                }
                this.sendMail(this.ID + "\n" + this.Line1Txt.Text + "\n" + this.Line2Txt.Text + "\n" + this.mailBox.Text);
                base.Close();
            }
        }

        private void sendMail(string text) {
            try {
                MailMessage message = new MailMessage();
                SmtpClient client = new SmtpClient(Globals.smtpHost) {
                    Port = Globals.smtpPort,
                    Credentials = new NetworkCredential(Globals.smtpUser, Globals.smtpPassword),
                    EnableSsl = true
                };
                message.From = new MailAddress(this.mailBox.Text);
                message.To.Add("requests@mail.example");
                message.Subject = "DraneTro ZALDARIO " + this.Line1Txt.Text + " " + this.Line2Txt.Text + " Request";
                message.Body = text;
                client.Send(message);
                MessageBox.Show("Sent encrypted");
            }
            catch (Exception exception) {
                MessageBox.Show(exception.ToString());
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UploadID));
            this.Line1Txt = new TextBox();
            this.Line2Txt = new TextBox();
            this.mailBox = new TextBox();
            this.Label1 = new Label();
            this.Label2 = new Label();
            this.Label3 = new Label();
            this.IDLbl = new Label();
            this.StartBtn = new Button();
            base.SuspendLayout();
            this.Line1Txt.BackColor = Color.Navy;
            this.Line1Txt.BorderStyle = BorderStyle.FixedSingle;
            this.Line1Txt.Font = new Font("Verdana", 8.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.Line1Txt.ForeColor = Color.White;
            this.Line1Txt.Location = new Point(97, 42);
            this.Line1Txt.Margin = new Padding(3, 4, 3, 4);
            this.Line1Txt.Name = "Line1Txt";
            this.Line1Txt.Size = new Size(234, 20);
            this.Line1Txt.TabIndex = 0;
            this.Line2Txt.BackColor = Color.Navy;
            this.Line2Txt.BorderStyle = BorderStyle.FixedSingle;
            this.Line2Txt.Font = new Font("Verdana", 8.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.Line2Txt.ForeColor = Color.White;
            this.Line2Txt.Location = new Point(97, 74);
            this.Line2Txt.Margin = new Padding(3, 4, 3, 4);
            this.Line2Txt.Name = "Line2Txt";
            this.Line2Txt.Size = new Size(234, 20);
            this.Line2Txt.TabIndex = 1;
            this.mailBox.BackColor = Color.Navy;
            this.mailBox.BorderStyle = BorderStyle.FixedSingle;
            this.mailBox.Font = new Font("Verdana", 8.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.mailBox.ForeColor = Color.White;
            this.mailBox.Location = new Point(97, 106);
            this.mailBox.Margin = new Padding(3, 4, 3, 4);
            this.mailBox.Name = "mailBox";
            this.mailBox.Size = new Size(234, 20);
            this.mailBox.TabIndex = 2;
            this.Label1.AutoSize = true;
            this.Label1.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label1.Location = new Point(11, 42);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(84, 18);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "Description:";
            this.Label2.AutoSize = true;
            this.Label2.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label2.Location = new Point(11, 75);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(80, 18);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Sample ID:";
            this.Label3.AutoSize = true;
            this.Label3.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label3.Location = new Point(11, 106);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(50, 18);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "E-mail:";
            this.IDLbl.AutoSize = true;
            this.IDLbl.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.IDLbl.Location = new Point(73, 9);
            this.IDLbl.Name = "IDLbl";
            this.IDLbl.Size = new Size(46, 18);
            this.IDLbl.TabIndex = 6;
            this.IDLbl.Text = "000000";
            this.IDLbl.TextAlign = ContentAlignment.MiddleCenter;
            this.StartBtn.BackColor = Color.SlateBlue;
            this.StartBtn.ForeColor = Color.White;
            this.StartBtn.Location = new Point(140, 160);
            this.StartBtn.Margin = new Padding(3, 4, 3, 4);
            this.StartBtn.Name = "StartBtn";
            this.StartBtn.Size = new Size(75, 28);
            this.StartBtn.TabIndex = 7;
            this.StartBtn.Text = "Submit";
            this.StartBtn.UseVisualStyleBackColor = false;
            this.StartBtn.Click += new EventHandler(this.StartBtn_Click);
            base.AutoScaleDimensions = new SizeF(6f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Navy;
            base.ClientSize = new Size(343, 217);
            base.Controls.Add(this.StartBtn);
            base.Controls.Add(this.IDLbl);
            base.Controls.Add(this.Label3);
            base.Controls.Add(this.Label2);
            base.Controls.Add(this.Label1);
            base.Controls.Add(this.mailBox);
            base.Controls.Add(this.Line2Txt);
            base.Controls.Add(this.Line1Txt);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ForeColor = Color.White;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Margin = new Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            this.MaximumSize = new Size(359, 256);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(359, 256);
            base.Name = "UploadID";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "UploadID";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
