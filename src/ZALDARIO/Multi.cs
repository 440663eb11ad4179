/*
 * Windows Forms dialog that lets a user pick a folder, sort its files by content into a Normal
 * list and an Extended list, and import them into the database. Browse fills lbComplete and the
 * parallel `files` array. Clicking an entry classifies it with typefile and appends its full path
 * to the list of the chosen mode, and clicking a listed entry removes it. Every list change resets
 * the counters, recounts with archive_list_count and reruns normalcheck or extendedcheck, whose
 * shared flags gate the Start Import button. Import passes each listed file to normalgrid with
 * suffix "" for Normal or "1" for Extended.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using ZALDARIO;
using Microsoft.VisualBasic;
using Subsystem;

namespace ZALDARIO
{
    /// <summary>
    /// Form holding both import lists; its state lives in the fields below and in the counter text
    /// boxes, which the check methods read back as numbers.
    /// </summary>
    public class Multi : System.Windows.Forms.Form
    {
        /// <summary>
        /// fBad holds the combined result of the last check and is read by btnCommit_Click;
        /// fBadNormal and fBadExtended keep each list's own result so a check of one list can merge
        /// it with the other list's last result.
        /// </summary>
        bool fBad = false;
        bool fBadNormal = false, fBadExtended = false;
        /// <summary>
        /// Shared between Browse and getselectedfiles, which copies the source folder text into
        /// SelectedPath.
        /// </summary>
        FolderBrowserDialog FileSelectionDialog = new FolderBrowserDialog();
        Subsystem.SqlLib db = new Subsystem.SqlLib();
        ReportService SVC = new ReportService();
        /// <summary>
        /// A Main instance created so normalgrid can call its getFFTData parser for kinds 5 and 6.
        /// </summary>
        Main Mainfrm = new Main();
        /// <summary>
        /// Substrings loaded at construction; readJTFAfile keeps only lines whose first field
        /// contains one of them, so an empty list makes every read return no rows.
        /// </summary>
        List<string> filelist = new List<string>();

        /// <summary>
        /// Per-kind file counts for the Normal list (CH) and the Extended list (MT);
        /// archive_list_count only increments them, so the initialize methods must zero them before
        /// each recount.
        /// </summary>
        int CH100CC, CH80CC, CH100JPMM, CH80JPMM, CH100SDR, CH80SDR, CH100TB;
        int MT100CC, MT80CC, MT100JPMM, MT80JPMM, MT100SDR, MT80SDR, MT100TB;

        /// <summary>
        /// Full paths of the browsed folder in file-name order; until Browse succeeds it holds 255
        /// null entries. checkFileType looks entries up by lbComplete's selected index, so this
        /// order has to match the order lbComplete shows.
        /// </summary>
        string[] files = new string[255] ;

        public Multi()
        {
            InitializeComponent();
            // The filter list is read once here; later changes to it in the database are not seen
            // by this form instance.
            filelist = db.sql_column_to_list("TEMPZDATARXTXTB", "select text from filelist");
            // Import stays disabled until Browse finds a non-empty folder with nothing flagged, or
            // until a check passes.
            this.btImport.Enabled = false;
            this.rbCharac.Checked = true;
            this.Text = "Multi-Select Import";
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            // Drops the old names first; if the dialog is then cancelled the list stays empty
            // while `files` keeps the previous folder.
            lbComplete.Items.Clear();
            //select import folder
            FileSelectionDialog.ShowNewFolderButton = false;
            FileSelectionDialog.Description = "Select Target";
            FileSelectionDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            // Starts the dialog at the most recently saved path, the importType row with the
            // highest rowid that has a path; getselectedfiles writes those rows.
            FileSelectionDialog.SelectedPath = db.ExecuteScalar("SRC", "select path from importType where path is not null order by rowid desc");

            // Falls back to the C drive root when the saved path does not exist.
            if (System.IO.Directory.Exists(FileSelectionDialog.SelectedPath) == false)
            {
                FileSelectionDialog.SelectedPath = "c:\\";
            }

            if (FileSelectionDialog.ShowDialog() == DialogResult.OK)
            {
                // GetFiles returns full paths of files directly in the folder, not in subfolders.
                // Sorting by file name alone keeps the array aligned with lbComplete, which is a
                // sorted list of those names.
                files = System.IO.Directory.GetFiles(FileSelectionDialog.SelectedPath);
                Array.Sort(files, (a, b) => string.Compare(Path.GetFileName(a), Path.GetFileName(b)));
                // btnFile_Click_1 parses this box right after this method returns, so it must hold
                // a number for the import button to be enabled.
                tbNumCommitted.Text = files.Length.ToString();
                // Setting this text raises TextChanged, so getselectedfiles stores the chosen
                // folder for the next Browse.
                tbSourceFolder.Text = FileSelectionDialog.SelectedPath;
                foreach (string file in System.IO.Directory.GetFiles(FileSelectionDialog.SelectedPath))
                {
                    // Only names are listed; the full path is recovered through `files` by index.
                    lbComplete.Items.Add(System.IO.Path.GetFileName(file));
                }

            }
        }

        /// <summary>
        /// Classifies a file by content. It returns the index (0 to 4) of the first line that, once
        /// trimmed, equals one of the five tab-separated headers exactly. Failing that, it returns
        /// 5 or 6 for a file of exactly 71820 or 95760 lines, else 99. Example: a file whose third
        /// line is the first header plus "\tLots in use" returns 1; a header-less file of 71820
        /// lines returns 5. The whole file is read on each call.
        /// </summary>
        private int typefile(string filename)
        {
            int i = 0;
            string headerline = "";
            List<string> header = new List<string>();
            header.Add("Tool ID\tData Item\tTX/RX\tProc.Ctl (EPC)\tFrequency\tTest Durat. (m)\tTP (All/Any)\t% Out Ref Lim");
            header.Add("Tool ID\tData Item\tTX/RX\tProc.Ctl (EPC)\tFrequency\tTest Durat. (m)\tTP (All/Any)\t% Out Ref Lim\tLots in use");
            header.Add("Tool ID\tData Item\tTX/RX\tProc.Ctl (EPC)\tFrequency\tTest Durat. (m)\tTP (All/Any)\t% Out Ref Lim\tLot in use");
            header.Add("Tool ID\tData Item\tTX/RX\tProc.Ctl (EPC)\tFrequency\tTest Durat. (m)\tTP (All/Any)\t% Out Ref Lim\tLot\tused");
            header.Add("Tool ID\tData Item\tTX/RX\tProc.Ctl (EPC)\tFrequency\tTest Durat. (m)\tTP (All/Any)\t% Out Ref Lim\tLots\tused");
            using (StreamReader sr = File.OpenText(filename))
            {
                while ((headerline = sr.ReadLine()) != null)
                {
                    // The match is exact after Trim, so surrounding spaces are ignored but an
                    // extra or missing column changes the result.
                    if (header.Contains(headerline.Trim()))
                    {
                        return(header.IndexOf(headerline.Trim()));

                    }
                   // i counts only lines without a match; since a match returns early, at the end
                   // it equals the total line count.
                   i += 1;
                }
             
            }
            // Only an exact line count picks 5 or 6; one line more or less yields 99.
            if (i == 71820)
            {
                return 5;
            } else if (i == 95760)
            {
                return 6;
            }
            return 99;
        }

        /// <summary>
        /// Marks every Normal-mode count above 1 in salmon and the rest in green. It then enables
        /// import only if neither this list nor the Extended list, as of its last check, has a
        /// flagged count. Example: two files of header kind 1 make tbNumFunc read 2, so that box
        /// turns salmon and import is disabled. Convert.ToInt16 throws if a box holds non-numeric
        /// text.
        /// </summary>
        private void normalcheck()
        {
            // Reset here because fBad also carries the combined result later read by
            // btnCommit_Click.
            fBad = false;

            if (Convert.ToInt16(tbNumExt.Text) > 1)
            {
                tbNumExt.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNumExt.BackColor = Color.PaleGreen;
            }

            if (Convert.ToInt16(tbNumPar.Text) > 1)
            {
                tbNumPar.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNumPar.BackColor = Color.PaleGreen;
            }
            if (Convert.ToInt16(tbNumFunc.Text) > 1)
            {
                tbNumFunc.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNumFunc.BackColor = Color.PaleGreen;
            }
            if (Convert.ToInt16(tbNumIns.Text) > 1)
            {
                tbNumIns.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNumIns.BackColor = Color.PaleGreen;
            }
            if (Convert.ToInt16(tbNumRegression.Text) > 1)
            {
                tbNumRegression.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNumRegression.BackColor = Color.PaleGreen;
            }
            if (Convert.ToInt16(tbNumWar.Text) > 1)
            {
                tbNumWar.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNumWar.BackColor = Color.PaleGreen;
            }
            if (Convert.ToInt16(tbNumStao.Text) > 1)
            {
                tbNumStao.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNumStao.BackColor = Color.PaleGreen;
            }
            // Stores this list's own result before merging, so extendedcheck can combine with it
            // later.
            fBadNormal = fBad;
            fBad = fBad || fBadExtended;
            if (fBad == true)
            {
                btImport.Enabled = false;
            }
            else
            {
                btImport.Enabled = true;
            }

        }

        /// <summary>
        /// Mirror of normalcheck for the seven Extended-mode boxes; it stores fBadExtended and
        /// merges it with the last fBadNormal.
        /// </summary>
        private void extendedcheck()
        {
            fBad = false;

            if (Convert.ToInt16(tbNum44Ins80.Text) > 1)
            {
                tbNum44Ins80.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNum44Ins80.BackColor = Color.PaleGreen;
            }
            if (Convert.ToInt16(tbNum44Warm80.Text) > 1)
            {
                tbNum44Warm80.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNum44Warm80.BackColor = Color.PaleGreen;
            }
            if (Convert.ToInt16(tbNum44Stao80.Text) > 1)
            {
                tbNum44Stao80.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNum44Stao80.BackColor = Color.PaleGreen;
            }
            if (Convert.ToInt16(tbNum44Func80.Text) > 1)
            {
                tbNum44Func80.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNum44Func80.BackColor = Color.PaleGreen;
            }
            if (Convert.ToInt16(tbNum44Stao.Text) > 1)
            {
                tbNum44Stao.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNum44Stao.BackColor = Color.PaleGreen;
            }
            if (Convert.ToInt16(tbNum44JPMM.Text) > 1)
            {
                tbNum44JPMM.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNum44JPMM.BackColor = Color.PaleGreen;
            }
            if (Convert.ToInt16(tbNum44TB.Text) > 1)
            {
                tbNum44TB.BackColor = Color.Salmon;
                fBad = true;
            }
            else
            {
                tbNum44TB.BackColor = Color.PaleGreen;
            }
            fBadExtended = fBad;
            fBad = fBad || fBadNormal;
            if (fBad == true)
            {
                btImport.Enabled = false;
            }
            else
            {
                btImport.Enabled = true;
            }
        }



        /// <summary>
        /// Zeroes the Normal counters and boxes; checkFileType and btnAdd_Click call it before
        /// archive_list_count because counting only adds to the fields.
        /// </summary>
        private void initializecounter()
        {
            //normal
            CH100CC = 0;
            CH80CC = 0;
            CH100JPMM = 0;
            CH80JPMM = 0;
            CH100SDR = 0;
            CH80SDR = 0;
            CH100TB = 0;
            tbNumStao.BackColor = Color.White;
            tbNumIns.BackColor = Color.White;
            tbNumWar.BackColor = Color.White;
            tbNumFunc.BackColor = Color.White;
            tbNumRegression.BackColor = Color.White;
            tbNumPar.BackColor = Color.White;
            tbNumExt.BackColor = Color.White;
            tbNumStao.Text = "0";
            tbNumIns.Text = "0";
            tbNumWar.Text = "0";
            tbNumFunc.Text = "0";
            tbNumRegression.Text = "0";
            tbNumPar.Text = "0";
            tbNumExt.Text = "0";
        }

        /// <summary>
        /// Same reset for the Extended counters and boxes, called before lbFileSample is recounted.
        /// </summary>
        private void initializeextendedcounter()
        {
            //extended
            MT100CC = 0;
            MT80CC = 0;
            MT100JPMM = 0;
            MT80JPMM = 0;
            MT100SDR = 0;
            MT80SDR = 0;
            MT100TB = 0;
            tbNum44Stao.BackColor = Color.White;
            tbNum44JPMM.BackColor = Color.White;
            tbNum44TB.BackColor = Color.White;
            tbNum44Ins80.BackColor = Color.White;
            tbNum44Stao80.BackColor = Color.White;
            tbNum44Func80.BackColor = Color.White;
            tbNum44Warm80.BackColor = Color.White;
            tbNum44Stao.Text = "0";
            tbNum44JPMM.Text = "0";
            tbNum44TB.Text = "0";
            tbNum44Ins80.Text = "0";
            tbNum44Stao80.Text = "0";
            tbNum44Func80.Text = "0";
            tbNum44Warm80.Text = "0";
        }

        /// <summary>
        /// Fires on every text change, including each keystroke typed into the box, and each one
        /// saves a path row.
        /// </summary>
        private void tbSourceFolder_TextChanged(object sender, EventArgs e)
        {
            getselectedfiles();
        }

        /// <summary>
        /// Counts the files in a list by kind, using the last four characters as the extension and
        /// typefile for the kind. Only .txt files of kinds 0 to 4 and .csv files of kinds 5 and 6
        /// are counted; a .txt of kind 5 or a .csv with a header match adds nothing. The radio
        /// button, not the list passed in, decides which counter set and boxes are used.
        /// </summary>
        private void archive_list_count(ListBox listbox)
        {
            if (listbox.Items.Count > 0)
            {
                for (int i = 0; i < listbox.Items.Count; i++)
                {
                    string item = listbox.Items[i].ToString();
                    // The case-insensitive comparison also accepts ".TXT" or ".Csv".
                    string extension = item.Substring(item.Length - 4, 4);
                    if (extension.Equals(".txt", StringComparison.InvariantCultureIgnoreCase))
                    {
                        int filetype = typefile(item);
                        if (rbCharac.Checked == true)
                        {
                            if (filetype == 0) CH80CC++;
                            if (filetype == 1) CH100JPMM++;
                            if (filetype == 2) CH80JPMM++;
                            if (filetype == 3) CH80SDR++;
                            if (filetype == 4) CH100SDR++;
                        }
                        if (rb44.Checked == true)
                        {
                            if (filetype == 0) MT80CC++;
                            if (filetype == 1) MT100JPMM++;
                            if (filetype == 2) MT80JPMM++;
                            if (filetype == 3) MT80SDR++;
                            if (filetype == 4) MT100SDR++;
                        }
                    }
                    if (extension.Equals(".csv", StringComparison.InvariantCultureIgnoreCase))
                    {
                        int filetype = typefile(item);
                        if (rbCharac.Checked == true)
                        {
                            if (filetype == 5) CH100CC++;
                            if (filetype == 6) CH100TB++;
                        }
                        if (rb44.Checked == true)
                        {
                            if (filetype == 5) MT100CC++;
                            if (filetype == 6) MT100TB++;
                        }
                    }
                }
                // Post-increment yields the value before the increment, so each box shows the
                // count while the field is left one higher; the next recount relies on the
                // initialize methods zeroing it first. Normal mapping: kind 0 to tbNumWar, 1 to
                // tbNumFunc, 2 to tbNumRegression, 3 to tbNumPar, 4 to tbNumExt, 5 to tbNumStao, 6
                // to tbNumIns.
                if (rbCharac.Checked == true)
                {
                    tbNumWar.Text = (CH80CC++).ToString();
                    tbNumFunc.Text = (CH100JPMM++).ToString();
                    tbNumRegression.Text = (CH80JPMM++).ToString();
                    tbNumPar.Text = (CH80SDR++).ToString();
                    tbNumExt.Text = (CH100SDR++).ToString();
                    tbNumStao.Text = (CH100CC++).ToString();
                    tbNumIns.Text = (CH100TB++).ToString();
                }
                if (rb44.Checked == true)
                {
                    // Extended mapping: kind 0 to tbNum44TB, 1 to tbNum44Ins80, 2 to
                    // tbNum44Stao80, 3 to tbNum44Func80, 4 to tbNum44Warm80, 5 to tbNum44Stao, 6
                    // to tbNum44JPMM.
                    tbNum44TB.Text = (MT80CC++).ToString();
                    tbNum44Ins80.Text = (MT100JPMM++).ToString();
                    tbNum44Stao80.Text = (MT80JPMM++).ToString();
                    tbNum44Func80.Text = (MT80SDR++).ToString();
                    tbNum44Warm80.Text = (MT100SDR++).ToString();
                    tbNum44Stao.Text = (MT100CC++).ToString();
                    tbNum44JPMM.Text = (MT100TB++).ToString();
                }
            }
        }

        /// <summary>
        /// Routes one file to the database according to its typefile kind. verfiletype is "" for
        /// Normal and "1" for Extended and is appended to table and key names, so each kind lands
        /// in separate targets per mode. crunlot is the file name and fullpath the file to read.
        /// Kinds 5 and 6 are parsed by Mainfrm.getFFTData, kinds 0 to 4 by readJTFAfile; kind 99
        /// matches no branch and writes nothing.
        /// </summary>
        private void normalgrid(int iType, string verfiletype, string crunlot, string fullpath)
        {
            string sourcetype = "";
            if (verfiletype == "1")
            {
                sourcetype = "source(GOLD TABLE-ZDATA)";
            }
            if (iType == 5)//zdata2
            {
                // Kind 5 writes, in this order, the import-type row, the parsed data, a metrics
                // row made of the file name followed by fixed zero and label values, and then
                // insertLORZ. Only after that do the metricsplus form and the SVC calls run.
                db.insertJTFAfilename("SRC", "importType", "ZDATA2", verfiletype);
                db.insertZdata2(Mainfrm.getFFTData(fullpath, 5), "TEMPZDATARXTXTB", verfiletype);
                db.insertJTFAfilename("SRC", "importType", "metrics" + verfiletype, crunlot + $",0,0,0,0,0,0,0,0,0,'CAR','Charac',0,0,0,0,0,0,0,0,'0.00','0.00','0.00','0.00','0.00','0.00'");               
                db.insertLORZ("SRC", "SourceZDATA" + verfiletype, verfiletype);
                loadmp_dashzdata();
                SVC.getMetrics(verfiletype);
                SVC.CopyDataGridToReports(verfiletype);
            }
            if (iType == 6) //rawdata
            {
                db.insertJTFAfilename("SRC", "importType", "ZDATA2", verfiletype);
                // Same sequence as kind 5, but with insertRawData2, the 'Repeats' label,
                // insertLORR and the Raw form, and without CopyDataGridToReports.
                db.insertRawData2(Mainfrm.getFFTData(fullpath,6), "TEMPZDATARXTXTB", verfiletype);
                db.insertJTFAfilename("SRC", "importType", "metrics" + verfiletype, crunlot + $",0,0,0,0,0,0,0,0,0,'CAR','Repeats',0,0,0,0,0,0,0,0,'0.00','0.00','0.00','0.00','0.00','0.00'");
                db.insertLORR("SRC", "SourceRAW" + verfiletype, verfiletype);
                loadmp_dashswr();
                SVC.getMetricsR(verfiletype);
            }
            if (iType == 4)//lockzdata
            {
                DataTable zlockdata = readJTFAfile(fullpath);
                // Example target: kind 4 in Extended mode loads into "ZLock1", while kind 3 in the
                // same mode loads into "ZLock81".
                db.loadZLockmetrics(zlockdata, "Metrics", "ZLock" + verfiletype);
                db.insertJTFAfilename("SRC", "importType", "metrics" + verfiletype, crunlot);
            }
            if (iType == 3)// 80 lockzdata
            {
                DataTable zlockdata = readJTFAfile(fullpath);
                db.loadZLockmetrics(zlockdata, "Metrics", "ZLock8" + verfiletype);
                db.insertJTFAfilename("SRC", "importType", "metrics" + verfiletype, crunlot);
            }
            if (iType == 2) // ralvenia20
            {
                DataTable ralvenia20data = readJTFAfile(fullpath);
                if (verfiletype == "1")
                {
                    sourcetype = "source(GOLD TABLE-ZDATA)";
                }
                // Kinds 2 and 0 both load into GOLDZDATA plus the suffix; only the name recorded
                // in importType tells them apart.
                db.ImportRalveniaTable(ralvenia20data, "TEMPZDATARXTXTB", "GOLDZDATA" + verfiletype);
                db.insertJTFAfilename("SRC", "importType", "ralvenia20" + verfiletype, crunlot);
            }
            if (iType == 1) // raw500
            {
                DataTable raw500data = readJTFAfile(fullpath);
                if (verfiletype == "1")
                {
                    sourcetype = "source(GOLD TABLE-ZDATA)";
                }
                db.ImportRalveniaTable(raw500data, "TEMPZDATARXTXTB", "GOLDRAW" + verfiletype);
                db.insertJTFAfilename("SRC", "importType", "raw500" + verfiletype, crunlot);
            }

            if (iType == 0) // ralvenia500
            {
                DataTable ralvenia500data = readJTFAfile(fullpath);
                if (verfiletype == "1")
                {
                    sourcetype = "source(GOLD TABLE-ZDATA)";
                }
                db.ImportRalveniaTable(ralvenia500data, "TEMPZDATARXTXTB", "GOLDZDATA" + verfiletype);
                db.insertJTFAfilename("SRC", "importType", "ralvenia500" + verfiletype, crunlot);
            }
        }

        /// <summary>
        /// Creates a new metricsplus.Form1, shows it and closes it at once, so the work that form
        /// does when shown runs once per call without leaving a window open.
        /// </summary>
        private void loadmp_dashzdata()
        {
            string fname = "metricsplus.Form1";
            var already_open = System.Windows.Forms.Application.OpenForms[fname];

            var newform1 = new metricsplus.Form1();
            newform1.BringToFront();
            newform1.Show();
            newform1.Close();
        }

        /// <summary>
        /// Same show-and-close pass for metricsplus.Raw, used after a kind 6 import.
        /// </summary>
        private void loadmp_dashswr()
        {
            string fname = "metricsplus.Raw";
            var already_open = System.Windows.Forms.Application.OpenForms[fname];

            var newform1 = new metricsplus.Raw();
            newform1.BringToFront();
            newform1.Show();
            newform1.Close();
        }

        /// <summary>
        /// Reads a tab-separated file into a table of nine string columns. Each line is trimmed and
        /// split on tabs, and lines with more than nine fields are skipped. A line is kept only if
        /// its first field is longer than one character and contains a filelist entry. Rows.Add
        /// leaves columns beyond the supplied fields at their default. Example: with "AB" in
        /// filelist, "AB12\tx\ty" becomes a row with Tool "AB12", Strt "x", Stop "y".
        /// </summary>
        public DataTable readJTFAfile(string fileName)
        {
            DataTable dataTable = new DataTable();
            string line = null;
            dataTable.Columns.Add("Tool", typeof(string));
            dataTable.Columns.Add("Strt", typeof(string));
            dataTable.Columns.Add("Stop", typeof(string));
            dataTable.Columns.Add("cLots", typeof(String));
            dataTable.Columns.Add("Cav", typeof(String));
            dataTable.Columns.Add("Eq", typeof(String));
            dataTable.Columns.Add("Sym", typeof(String));
            dataTable.Columns.Add("P/F", typeof(String));
            dataTable.Columns.Add("Crit", typeof(String));
            using (StreamReader sr = File.OpenText(fileName))
            {


                while ((line = sr.ReadLine()) != null)
                {

                    var items = line.Trim().Split('\t');

                    //skip other tempblock files server to user
                    if (items.Length > 9)
                    {
                        continue;
                    }
                    // The `&` evaluates both sides; Split always returns at least one element, so
                    // items[0] exists even for a blank line.
                    if (filelist.Any(s => items[0].Contains(s)) & items[0].Length > 1)
                    {
                        dataTable.Rows.Add(items);
                    }
                    
                  
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Keeps the dialog's starting folder in step with the text box and appends the path as a
        /// new importType row, which btnFile_Click reads back by highest rowid.
        /// </summary>
        private void getselectedfiles()
        {
            FileSelectionDialog.SelectedPath = tbSourceFolder.Text;
            db.insertJTFAfilename("SRC", "importType", "path", this.tbSourceFolder.Text); 
        }

        /// <summary>
        /// Handles selection in lbComplete. The selected index picks the full path from `files`,
        /// and the file is added to the current mode's list only if typefile recognises it (not 99)
        /// and it is not already there. Adding triggers a full reset, recount and check of that
        /// list, so typefile reads the file here and again for every listed item.
        /// </summary>
        private void checkFileType(object sender, EventArgs e)
        {
            // Index -1 means nothing is selected, so there is no entry to look up.
            if (lbComplete.SelectedIndex < 0)
            {
                return;
            }
            if (rbCharac.Checked == true && typefile(lbComplete.GetItemText(files[lbComplete.SelectedIndex])) != 99 && !alreadylisted(lbCommitted))
            {
                lbCommitted.Items.Add(lbComplete.GetItemText(files[lbComplete.SelectedIndex]));
                initializecounter();
                archive_list_count(lbCommitted);
                normalcheck();
            }
            if (rb44.Checked == true && typefile(lbComplete.GetItemText(files[lbComplete.SelectedIndex])) != 99 && !alreadylisted(lbFileSample))
            {
                lbFileSample.Items.Add(lbComplete.GetItemText(files[lbComplete.SelectedIndex]));
                initializeextendedcounter();
                archive_list_count(lbFileSample);
                extendedcheck();
            }
        }

        /// <summary>
        /// True when the selected file's full path equals any entry in the given list; the
        /// comparison is exact and case-sensitive.
        /// </summary>
        private bool alreadylisted(ListBox listbox)
        {
            bool found = false;
            for (int i = 0; i < listbox.Items.Count; i++)
            {
                if (lbComplete.GetItemText(files[lbComplete.SelectedIndex]).Equals(listbox.Items[i].ToString()))
                {
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Browse button handler. It recombines fBad from both lists' last results, runs the folder
        /// selection, and enables import only if nothing is flagged and the folder held at least
        /// one file. Any exception shows the prompt instead, including the FormatException raised
        /// when the first Browse is cancelled and the count box is still empty.
        /// </summary>
        private void btnFile_Click_1(object sender, EventArgs e)
        {
            try
            {
                fBad= fBadNormal || fBadExtended;
                btnFile_Click(sender, e);
                if (fBad==false && Convert.ToInt16(tbNumCommitted.Text) != 0)
                {
                    btImport.Enabled = true;
                }

            }
            catch
            {
                MessageBox.Show("Choose Folder 1st");
            }
        }

        /// <summary>
        /// Wired to lbCommitted's SelectedIndexChanged, so selecting an entry in Normal mode
        /// removes it and recounts and rechecks the Normal list; in Extended mode the click does
        /// nothing.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (rbCharac.Checked == true)
            {
                lbCommitted.Items.Remove(this.lbCommitted.SelectedItem);
                initializecounter();
                archive_list_count(lbCommitted);
                normalcheck();
            }
          
        }

        /// <summary>
        /// Wired to lbFileSample's SelectedIndexChanged: in Extended mode a selected entry is
        /// removed and the Extended counts are rebuilt and checked.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (rb44.Checked == true)
            {
                lbFileSample.Items.Remove(this.lbFileSample.SelectedItem);
                this.initializeextendedcounter();
                archive_list_count(lbFileSample);
                extendedcheck();
            }
        }
    

        /// <summary>
        /// Start Import handler. It first imports every Normal entry with suffix "" and then every
        /// Extended entry with suffix "1", each classified by typefile and passed to normalgrid.
        /// Both loops depend on fBad as left by the last check. The final message counts all
        /// entries in both lists.
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            //method to transfer list of files from listboxes to database
            Loading wait = new Loading();
            wait.Show();
            // The import runs on the UI thread, so this gives the Loading form a chance to draw
            // before the loops block it.
            Application.DoEvents();
            if (lbCommitted.Items.Count > 0 & fBad == false)
            {

                for (int i = 0; i < lbCommitted.Items.Count; i++)
                {
                    string fullpath = lbCommitted.Items[i].ToString();
                    // The file name without its folder, passed as crunlot and recorded in the
                    // metrics and import-type rows.
                    string filename = System.IO.Path.GetFileName(lbCommitted.Items[i].ToString());
                    int filetype = typefile(lbCommitted.Items[i].ToString());
                    normalgrid(filetype, "", filename, fullpath);
                }
            }
            if (lbFileSample.Items.Count > 0 & fBad == false)
            {

                for (int i = 0; i < lbFileSample.Items.Count; i++)
                {
                    string fullpath = lbFileSample.Items[i].ToString();
                    string filename = System.IO.Path.GetFileName(lbFileSample.Items[i].ToString());
                    int filetype = typefile(lbFileSample.Items[i].ToString());
                    normalgrid(filetype, "1", filename, fullpath);
                }
            }
            wait.Close();
            if (lbCommitted.Items.Count > 0 || lbFileSample.Items.Count > 0)
            {
                MessageBox.Show((lbCommitted.Items.Count + lbFileSample.Items.Count) + " file(s) has(ve) been imported");
            }
        }


        /// <summary>
        /// Standard form disposal: releases the designer container if present, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Multi));
            this.btnFile = new System.Windows.Forms.Button();
            this.tbNumCommitted = new System.Windows.Forms.TextBox();
            this.lblcommittedFiles = new System.Windows.Forms.Label();
            this.lbComplete = new System.Windows.Forms.ListBox();
            this.tbSourceFolder = new System.Windows.Forms.TextBox();
            this.tbNumStao = new System.Windows.Forms.TextBox();
            this.tbNumIns = new System.Windows.Forms.TextBox();
            this.tbNumWar = new System.Windows.Forms.TextBox();
            this.tbNumFunc = new System.Windows.Forms.TextBox();
            this.tbNumRegression = new System.Windows.Forms.TextBox();
            this.labelRegression = new System.Windows.Forms.Label();
            this.tbNumPar = new System.Windows.Forms.TextBox();
            this.tbNumExt = new System.Windows.Forms.TextBox();
            this.labelPorc = new System.Windows.Forms.Label();
            this.labelExt = new System.Windows.Forms.Label();
            this.labelStab = new System.Windows.Forms.Label();
            this.labelIns = new System.Windows.Forms.Label();
            this.labelWarm = new System.Windows.Forms.Label();
            this.labelFunc = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbl2533 = new System.Windows.Forms.Label();
            this.lbl1901 = new System.Windows.Forms.Label();
            this.tbNum44Warm80 = new System.Windows.Forms.TextBox();
            this.tbNum44Func80 = new System.Windows.Forms.TextBox();
            this.tbNum44Stao80 = new System.Windows.Forms.TextBox();
            this.tbNum44Ins80 = new System.Windows.Forms.TextBox();
            this.tbNum44TB = new System.Windows.Forms.TextBox();
            this.tbNum44JPMM = new System.Windows.Forms.TextBox();
            this.tbNum44Stao = new System.Windows.Forms.TextBox();
            this.btImport = new System.Windows.Forms.Button();
            this.lblNormalModetype = new System.Windows.Forms.Label();
            this.lbCommitted = new System.Windows.Forms.ListBox();
            this.lbFileSample = new System.Windows.Forms.ListBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rb44 = new System.Windows.Forms.RadioButton();
            this.rbCharac = new System.Windows.Forms.RadioButton();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFile
            // 
            this.btnFile.BackColor = System.Drawing.Color.SteelBlue;
            this.btnFile.Location = new System.Drawing.Point(750, 299);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(158, 36);
            this.btnFile.TabIndex = 0;
            this.btnFile.Text = "Browse";
            this.btnFile.UseVisualStyleBackColor = false;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click_1);
            // 
            // tbNumCommitted
            // 
            this.tbNumCommitted.BackColor = System.Drawing.Color.Gray;
            this.tbNumCommitted.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbNumCommitted.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumCommitted.ForeColor = System.Drawing.Color.White;
            this.tbNumCommitted.Location = new System.Drawing.Point(103, 21);
            this.tbNumCommitted.Name = "tbNumCommitted";
            this.tbNumCommitted.Size = new System.Drawing.Size(35, 14);
            this.tbNumCommitted.TabIndex = 2;
            this.tbNumCommitted.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblcommittedFiles
            // 
            this.lblcommittedFiles.AutoSize = true;
            this.lblcommittedFiles.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcommittedFiles.Location = new System.Drawing.Point(2, 22);
            this.lblcommittedFiles.Name = "lblcommittedFiles";
            this.lblcommittedFiles.Size = new System.Drawing.Size(90, 14);
            this.lblcommittedFiles.TabIndex = 5;
            this.lblcommittedFiles.Text = "Committed Files";
            this.lblcommittedFiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbComplete
            // 
            this.lbComplete.BackColor = System.Drawing.Color.Gray;
            this.lbComplete.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbComplete.ForeColor = System.Drawing.Color.White;
            this.lbComplete.FormattingEnabled = true;
            this.lbComplete.HorizontalScrollbar = true;
            this.lbComplete.ItemHeight = 16;
            this.lbComplete.Location = new System.Drawing.Point(15, 53);
            this.lbComplete.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.lbComplete.Name = "lbComplete";
            this.lbComplete.Size = new System.Drawing.Size(251, 340);
            this.lbComplete.Sorted = true;
            this.lbComplete.TabIndex = 8;
            this.lbComplete.SelectedIndexChanged += new System.EventHandler(this.checkFileType);
            // 
            // tbSourceFolder
            // 
            this.tbSourceFolder.BackColor = System.Drawing.Color.Gray;
            this.tbSourceFolder.ForeColor = System.Drawing.Color.White;
            this.tbSourceFolder.Location = new System.Drawing.Point(80, 10);
            this.tbSourceFolder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbSourceFolder.Name = "tbSourceFolder";
            this.tbSourceFolder.Size = new System.Drawing.Size(658, 22);
            this.tbSourceFolder.TabIndex = 9;
            this.tbSourceFolder.TextChanged += new System.EventHandler(this.tbSourceFolder_TextChanged);
            // 
            // tbNumStao
            // 
            this.tbNumStao.BackColor = System.Drawing.Color.Gray;
            this.tbNumStao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNumStao.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumStao.Location = new System.Drawing.Point(77, 69);
            this.tbNumStao.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbNumStao.Name = "tbNumStao";
            this.tbNumStao.Size = new System.Drawing.Size(35, 21);
            this.tbNumStao.TabIndex = 10;
            this.tbNumStao.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbNumIns
            // 
            this.tbNumIns.BackColor = System.Drawing.Color.Gray;
            this.tbNumIns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNumIns.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumIns.Location = new System.Drawing.Point(77, 92);
            this.tbNumIns.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbNumIns.Name = "tbNumIns";
            this.tbNumIns.Size = new System.Drawing.Size(35, 21);
            this.tbNumIns.TabIndex = 11;
            this.tbNumIns.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbNumWar
            // 
            this.tbNumWar.BackColor = System.Drawing.Color.Gray;
            this.tbNumWar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNumWar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumWar.Location = new System.Drawing.Point(77, 115);
            this.tbNumWar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbNumWar.Name = "tbNumWar";
            this.tbNumWar.Size = new System.Drawing.Size(35, 21);
            this.tbNumWar.TabIndex = 12;
            this.tbNumWar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbNumFunc
            // 
            this.tbNumFunc.BackColor = System.Drawing.Color.Gray;
            this.tbNumFunc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNumFunc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumFunc.Location = new System.Drawing.Point(77, 138);
            this.tbNumFunc.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbNumFunc.Name = "tbNumFunc";
            this.tbNumFunc.Size = new System.Drawing.Size(35, 21);
            this.tbNumFunc.TabIndex = 16;
            this.tbNumFunc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbNumRegression
            // 
            this.tbNumRegression.BackColor = System.Drawing.Color.Gray;
            this.tbNumRegression.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNumRegression.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumRegression.Location = new System.Drawing.Point(77, 161);
            this.tbNumRegression.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbNumRegression.Name = "tbNumRegression";
            this.tbNumRegression.Size = new System.Drawing.Size(35, 21);
            this.tbNumRegression.TabIndex = 18;
            this.tbNumRegression.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelRegression
            // 
            this.labelRegression.AutoSize = true;
            this.labelRegression.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRegression.Location = new System.Drawing.Point(6, 142);
            this.labelRegression.Name = "labelRegression";
            this.labelRegression.Size = new System.Drawing.Size(62, 14);
            this.labelRegression.TabIndex = 17;
            this.labelRegression.Text = "Regression:";
            this.labelRegression.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumPar
            // 
            this.tbNumPar.BackColor = System.Drawing.Color.Gray;
            this.tbNumPar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNumPar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumPar.Location = new System.Drawing.Point(77, 184);
            this.tbNumPar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbNumPar.Name = "tbNumPar";
            this.tbNumPar.Size = new System.Drawing.Size(35, 21);
            this.tbNumPar.TabIndex = 19;
            this.tbNumPar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbNumExt
            // 
            this.tbNumExt.BackColor = System.Drawing.Color.Gray;
            this.tbNumExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNumExt.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumExt.Location = new System.Drawing.Point(77, 207);
            this.tbNumExt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbNumExt.Name = "tbNumExt";
            this.tbNumExt.Size = new System.Drawing.Size(35, 21);
            this.tbNumExt.TabIndex = 20;
            this.tbNumExt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelPorc
            // 
            this.labelPorc.AutoSize = true;
            this.labelPorc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPorc.Location = new System.Drawing.Point(5, 95);
            this.labelPorc.Name = "labelPorc";
            this.labelPorc.Size = new System.Drawing.Size(56, 14);
            this.labelPorc.TabIndex = 14;
            this.labelPorc.Text = "Par/Nom:";
            this.labelPorc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelExt
            // 
            this.labelExt.AutoSize = true;
            this.labelExt.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExt.Location = new System.Drawing.Point(6, 119);
            this.labelExt.Name = "labelExt";
            this.labelExt.Size = new System.Drawing.Size(59, 14);
            this.labelExt.TabIndex = 15;
            this.labelExt.Text = "Ext. PreOp:";
            this.labelExt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStab
            // 
            this.labelStab.AutoSize = true;
            this.labelStab.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStab.Location = new System.Drawing.Point(6, 72);
            this.labelStab.Name = "labelStab";
            this.labelStab.Size = new System.Drawing.Size(71, 14);
            this.labelStab.TabIndex = 13;
            this.labelStab.Text = "Stabilization:";
            this.labelStab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelIns
            // 
            this.labelIns.AutoSize = true;
            this.labelIns.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIns.Location = new System.Drawing.Point(6, 164);
            this.labelIns.Name = "labelIns";
            this.labelIns.Size = new System.Drawing.Size(61, 14);
            this.labelIns.TabIndex = 21;
            this.labelIns.Text = "Insertion:";
            this.labelIns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelWarm
            // 
            this.labelWarm.AutoSize = true;
            this.labelWarm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarm.Location = new System.Drawing.Point(5, 187);
            this.labelWarm.Name = "labelWarm";
            this.labelWarm.Size = new System.Drawing.Size(71, 14);
            this.labelWarm.TabIndex = 22;
            this.labelWarm.Text = "Warm Start:";
            this.labelWarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFunc
            // 
            this.labelFunc.AutoSize = true;
            this.labelFunc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunc.Location = new System.Drawing.Point(6, 210);
            this.labelFunc.Name = "labelFunc";
            this.labelFunc.Size = new System.Drawing.Size(71, 14);
            this.labelFunc.TabIndex = 23;
            this.labelFunc.Text = "Func Check:";
            this.labelFunc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbl2533);
            this.groupBox3.Controls.Add(this.lbl1901);
            this.groupBox3.Controls.Add(this.tbNum44Warm80);
            this.groupBox3.Controls.Add(this.tbNum44Func80);
            this.groupBox3.Controls.Add(this.tbNum44Stao80);
            this.groupBox3.Controls.Add(this.tbNum44Ins80);
            this.groupBox3.Controls.Add(this.tbNum44TB);
            this.groupBox3.Controls.Add(this.tbNum44JPMM);
            this.groupBox3.Controls.Add(this.tbNum44Stao);
            this.groupBox3.Controls.Add(this.labelPorc);
            this.groupBox3.Controls.Add(this.labelFunc);
            this.groupBox3.Controls.Add(this.tbNumCommitted);
            this.groupBox3.Controls.Add(this.labelWarm);
            this.groupBox3.Controls.Add(this.labelIns);
            this.groupBox3.Controls.Add(this.tbNumExt);
            this.groupBox3.Controls.Add(this.lblcommittedFiles);
            this.groupBox3.Controls.Add(this.tbNumPar);
            this.groupBox3.Controls.Add(this.tbNumRegression);
            this.groupBox3.Controls.Add(this.labelRegression);
            this.groupBox3.Controls.Add(this.tbNumStao);
            this.groupBox3.Controls.Add(this.tbNumFunc);
            this.groupBox3.Controls.Add(this.tbNumIns);
            this.groupBox3.Controls.Add(this.labelExt);
            this.groupBox3.Controls.Add(this.tbNumWar);
            this.groupBox3.Controls.Add(this.labelStab);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(750, 4);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Size = new System.Drawing.Size(158, 236);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "File Summary";
            // 
            // lbl2533
            // 
            this.lbl2533.AutoSize = true;
            this.lbl2533.Location = new System.Drawing.Point(123, 49);
            this.lbl2533.Name = "lbl2533";
            this.lbl2533.Size = new System.Drawing.Size(14, 14);
            this.lbl2533.TabIndex = 32;
            this.lbl2533.Text = "1";
            // 
            // lbl1901
            // 
            this.lbl1901.AutoSize = true;
            this.lbl1901.Location = new System.Drawing.Point(86, 49);
            this.lbl1901.Name = "lbl1901";
            this.lbl1901.Size = new System.Drawing.Size(15, 14);
            this.lbl1901.TabIndex = 31;
            this.lbl1901.Text = "2";
            // 
            // tbNum44Warm80
            // 
            this.tbNum44Warm80.BackColor = System.Drawing.Color.Gray;
            this.tbNum44Warm80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNum44Warm80.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNum44Warm80.Location = new System.Drawing.Point(115, 207);
            this.tbNum44Warm80.Name = "tbNum44Warm80";
            this.tbNum44Warm80.Size = new System.Drawing.Size(36, 21);
            this.tbNum44Warm80.TabIndex = 30;
            // 
            // tbNum44Func80
            // 
            this.tbNum44Func80.BackColor = System.Drawing.Color.Gray;
            this.tbNum44Func80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNum44Func80.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNum44Func80.Location = new System.Drawing.Point(115, 184);
            this.tbNum44Func80.Name = "tbNum44Func80";
            this.tbNum44Func80.Size = new System.Drawing.Size(36, 21);
            this.tbNum44Func80.TabIndex = 29;
            // 
            // tbNum44Stao80
            // 
            this.tbNum44Stao80.BackColor = System.Drawing.Color.Gray;
            this.tbNum44Stao80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNum44Stao80.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNum44Stao80.Location = new System.Drawing.Point(115, 161);
            this.tbNum44Stao80.Name = "tbNum44Stao80";
            this.tbNum44Stao80.Size = new System.Drawing.Size(36, 21);
            this.tbNum44Stao80.TabIndex = 28;
            // 
            // tbNum44Ins80
            // 
            this.tbNum44Ins80.BackColor = System.Drawing.Color.Gray;
            this.tbNum44Ins80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNum44Ins80.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNum44Ins80.Location = new System.Drawing.Point(115, 138);
            this.tbNum44Ins80.Name = "tbNum44Ins80";
            this.tbNum44Ins80.Size = new System.Drawing.Size(36, 21);
            this.tbNum44Ins80.TabIndex = 27;
            // 
            // tbNum44TB
            // 
            this.tbNum44TB.BackColor = System.Drawing.Color.Gray;
            this.tbNum44TB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNum44TB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNum44TB.Location = new System.Drawing.Point(115, 115);
            this.tbNum44TB.Name = "tbNum44TB";
            this.tbNum44TB.Size = new System.Drawing.Size(36, 21);
            this.tbNum44TB.TabIndex = 26;
            // 
            // tbNum44JPMM
            // 
            this.tbNum44JPMM.BackColor = System.Drawing.Color.Gray;
            this.tbNum44JPMM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNum44JPMM.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNum44JPMM.Location = new System.Drawing.Point(115, 92);
            this.tbNum44JPMM.Name = "tbNum44JPMM";
            this.tbNum44JPMM.Size = new System.Drawing.Size(36, 21);
            this.tbNum44JPMM.TabIndex = 25;
            // 
            // tbNum44Stao
            // 
            this.tbNum44Stao.BackColor = System.Drawing.Color.Gray;
            this.tbNum44Stao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNum44Stao.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNum44Stao.Location = new System.Drawing.Point(115, 69);
            this.tbNum44Stao.Name = "tbNum44Stao";
            this.tbNum44Stao.Size = new System.Drawing.Size(36, 21);
            this.tbNum44Stao.TabIndex = 24;
            // 
            // btImport
            // 
            this.btImport.BackColor = System.Drawing.Color.SlateGray;
            this.btImport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btImport.Location = new System.Drawing.Point(750, 343);
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(158, 36);
            this.btImport.TabIndex = 25;
            this.btImport.Text = "Start Import";
            this.btImport.UseVisualStyleBackColor = false;
            this.btImport.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // lblNormalModetype
            // 
            this.lblNormalModetype.AutoSize = true;
            this.lblNormalModetype.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNormalModetype.Location = new System.Drawing.Point(12, 12);
            this.lblNormalModetype.Name = "lblNormalModetype";
            this.lblNormalModetype.Size = new System.Drawing.Size(62, 14);
            this.lblNormalModetype.TabIndex = 27;
            this.lblNormalModetype.Text = "Source Type:";
            // 
            // lbCommitted
            // 
            this.lbCommitted.BackColor = System.Drawing.Color.Gray;
            this.lbCommitted.ForeColor = System.Drawing.Color.White;
            this.lbCommitted.FormattingEnabled = true;
            this.lbCommitted.HorizontalScrollbar = true;
            this.lbCommitted.ItemHeight = 14;
            this.lbCommitted.Location = new System.Drawing.Point(272, 53);
            this.lbCommitted.Name = "lbCommitted";
            this.lbCommitted.Size = new System.Drawing.Size(466, 172);
            this.lbCommitted.TabIndex = 28;
            this.lbCommitted.SelectedIndexChanged += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbFileSample
            // 
            this.lbFileSample.BackColor = System.Drawing.Color.Gray;
            this.lbFileSample.ForeColor = System.Drawing.Color.White;
            this.lbFileSample.FormattingEnabled = true;
            this.lbFileSample.HorizontalScrollbar = true;
            this.lbFileSample.ItemHeight = 14;
            this.lbFileSample.Location = new System.Drawing.Point(272, 221);
            this.lbFileSample.Name = "lbFileSample";
            this.lbFileSample.Size = new System.Drawing.Size(466, 172);
            this.lbFileSample.TabIndex = 29;
            this.lbFileSample.SelectedIndexChanged += new System.EventHandler(this.btnRemove_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rb44);
            this.groupBox4.Controls.Add(this.rbCharac);
            this.groupBox4.ForeColor = System.Drawing.Color.White;
            this.groupBox4.Location = new System.Drawing.Point(750, 249);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(158, 41);
            this.groupBox4.TabIndex = 30;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Normal Mode Type";
            // 
            // rb44
            // 
            this.rb44.AutoSize = true;
            this.rb44.Location = new System.Drawing.Point(80, 14);
            this.rb44.Name = "rb44";
            this.rb44.Size = new System.Drawing.Size(66, 18);
            this.rb44.TabIndex = 1;
            this.rb44.TabStop = true;
            this.rb44.Text = "Extended";
            this.rb44.UseVisualStyleBackColor = true;
            // 
            // rbCharac
            // 
            this.rbCharac.AutoSize = true;
            this.rbCharac.Location = new System.Drawing.Point(7, 14);
            this.rbCharac.Name = "rbCharac";
            this.rbCharac.Size = new System.Drawing.Size(66, 18);
            this.rbCharac.TabIndex = 0;
            this.rbCharac.TabStop = true;
            this.rbCharac.Text = "Normal";
            this.rbCharac.UseVisualStyleBackColor = true;
            // 
            // Multi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(920, 406);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.lbFileSample);
            this.Controls.Add(this.lbCommitted);
            this.Controls.Add(this.lblNormalModetype);
            this.Controls.Add(this.btImport);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.tbSourceFolder);
            this.Controls.Add(this.lbComplete);
            this.Controls.Add(this.btnFile);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(936, 445);
            this.Name = "Multi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Multi";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.TextBox tbNumCommitted;
        private System.Windows.Forms.Label lblcommittedFiles;
        private System.Windows.Forms.ListBox lbComplete;
        private System.Windows.Forms.TextBox tbSourceFolder;
        private System.Windows.Forms.TextBox tbNumStao;
        private System.Windows.Forms.TextBox tbNumIns;
        private System.Windows.Forms.TextBox tbNumWar;
        private System.Windows.Forms.Label labelStab;
        private System.Windows.Forms.Label labelPorc;
        private System.Windows.Forms.Label labelExt;
        private System.Windows.Forms.TextBox tbNumFunc;
        private System.Windows.Forms.Label labelRegression;
        private System.Windows.Forms.TextBox tbNumRegression;
        private System.Windows.Forms.TextBox tbNumPar;
        private System.Windows.Forms.TextBox tbNumExt;
        private System.Windows.Forms.Label labelIns;
        private System.Windows.Forms.Label labelWarm;
        private System.Windows.Forms.Label labelFunc;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Enabled or disabled by normalcheck, extendedcheck and btnFile_Click_1; clicking it runs
        /// btnCommit_Click.
        /// </summary>
        private System.Windows.Forms.Button btImport;
        private System.Windows.Forms.Label lblNormalModetype;
        /// <summary>
        /// Full paths of Normal-mode files, imported with suffix ""; selecting an entry removes it.
        /// </summary>
        private System.Windows.Forms.ListBox lbCommitted;
        /// <summary>
        /// Full paths of Extended-mode files, imported with suffix "1"; selecting an entry removes
        /// it.
        /// </summary>
        private System.Windows.Forms.ListBox lbFileSample;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Extended mode, while rbCharac is Normal mode and starts checked; both sit in groupBox4,
        /// so only one can be checked at a time.
        /// </summary>
        private System.Windows.Forms.RadioButton rb44;
        private System.Windows.Forms.RadioButton rbCharac;
        private System.Windows.Forms.Label lbl2533;
        private System.Windows.Forms.Label lbl1901;
        private System.Windows.Forms.TextBox tbNum44Warm80;
        private System.Windows.Forms.TextBox tbNum44Func80;
        private System.Windows.Forms.TextBox tbNum44Stao80;
        private System.Windows.Forms.TextBox tbNum44Ins80;
        private System.Windows.Forms.TextBox tbNum44TB;
        private System.Windows.Forms.TextBox tbNum44JPMM;
        private System.Windows.Forms.TextBox tbNum44Stao;
    }
}
