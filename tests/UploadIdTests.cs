using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Subsystem;
using Xunit;
using ZALDARIO;

namespace Tests
{
    // Upload Run ID, opened from the ZALDARIO window: the file written, sent by FTP and mailed (servers of stubs/servers.py).
    public class UploadIdTests
    {
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // Starts the local FTP and SMTP servers in `folder` and points the settings at them.
        static Process Servers(string folder)
        {
            int ftp = FreePort(), smtp = FreePort();
            var p = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-W ignore \"" + Path.Combine(TestDb.Root, "stubs", "servers.py") + "\" \"" + folder + "\" " + ftp + " " + smtp)
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            p.BeginErrorReadLine();
            Assert.Equal("ready", p.StandardOutput.ReadLine());
            Globals.ftpAddress = "ftp://127.0.0.1:" + ftp + "/";
            Globals.smtpHost = "127.0.0.1";
            Globals.smtpPort = smtp;
            return p;
        }

        static UploadID Open(string description, string sample, string mail)
        {
            Main main = TestDb.Open<Main>(new Fenvetra.Selections(), "ZALDARIO");
            UploadID form = TestDb.Open<UploadID>(main, "Upload Run ID");
            ZaldarioTests.Field<TextBox>(form, "Line1Txt").Text = description;
            ZaldarioTests.Field<TextBox>(form, "Line2Txt").Text = sample;
            ZaldarioTests.Field<TextBox>(form, "mailBox").Text = mail;
            return form;
        }

        static string[] Submit(UploadID form)
        {
            return TestDb.WithMessageBoxes(() => ZaldarioTests.Field<Button>(form, "StartBtn").PerformClick());
        }

        [Fact]
        public void SubmitWritesUploadsAndMailsTheRunId()
        {
            string dir = TestDb.NewFolder();
            string id = App.Licensing.MachineId.Compute(true, true, false, true, true, false);
            string text = id + "\nRun one\nS-42\nme@lab.example";
            Process servers = Servers(dir + "servers");
            try
            {
                UploadID form = Open("Run one", "S-42", "me@lab.example");
                Assert.Equal(id, ZaldarioTests.Field<Label>(form, "IDLbl").Text);
                Assert.Contains("Sent encrypted", Assert.Single(Submit(form)));
                Assert.True(form.IsDisposed);
            }
            finally { servers.Kill(); }

            Assert.Equal(text, File.ReadAllText(dir + id + ".txt"));
            Assert.Equal(text, File.ReadAllText(Path.Combine(dir + "servers", "ftp", id + ".txt")));
            string mail = File.ReadAllText(Path.Combine(dir + "servers", "mail", "0.eml")).Replace("\r\n", "\n");
            string[] parts = mail.Split(new[] { "\n\n" }, 2, StringSplitOptions.None);
            Assert.Contains("\nSubject: DraneTro ZALDARIO Run one S-42 Request\n", "\n" + parts[0] + "\n");
            Assert.Contains("\nTo: requests@mail.example\n", "\n" + parts[0] + "\n");
            Assert.Equal(text, parts[1].TrimEnd('\n'));
        }

        [Fact]
        public void AnEmptyFieldIsRefusedAndNothingIsWritten()
        {
            string dir = TestDb.NewFolder();
            foreach (string[] fields in new[] { new[] { "", "S-42", "a@b.example" }, new[] { "Run", "", "a@b.example" }, new[] { "Run", "S-42", "" } })
            {
                UploadID form = Open(fields[0], fields[1], fields[2]);
                Assert.Contains("Plese fill in all fields", Assert.Single(Submit(form)));
                Assert.False(form.IsDisposed);
                form.Close();
            }
            Assert.Empty(Directory.GetFiles(dir));
        }
    }
}
