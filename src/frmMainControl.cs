/*
 * Converts mailbox (mbox) files found under a chosen folder into a Unicode PST, into per-mailbox
 * PDFs, or into per-message MSG/EML files, all from one Windows Forms window. The user picks a
 * source folder, whose matching files fill fList, and a destination folder with a timestamp in its
 * name. The start button then runs one conversion routine on a background thread. That thread
 * reads fList, iIndx, bIsUnlicensed and bCancel and reports progress through ProgressBarHandler,
 * which hands the work to the UI thread. It ends by calling CleanUp, which resets the form and
 * clears bCancel. On load the form picks licensed or trial mode; trial mode caps the work at 25
 * items and stamps PDFs with a watermark.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Data;
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using NReco.PdfGenerator;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Mbox2Pst
{
    public partial class frmMainControl : Form
    {
        #region Fields

        /// <summary>
        /// Starts as true and becomes false only when LoadLicenseShowLicenseStatus finds the
        /// registry marker. While it is true, each conversion routine stops after 25 items and
        /// MakeItPDF watermarks every page.
        /// </summary>
        private bool bIsUnlicensed;
        /// <summary>
        /// Stop flag set on the UI thread in button5_Click and checked by the worker between files
        /// and between messages; CleanUp sets it back to false at the end of a run.
        /// </summary>
        private bool bCancel;
        /// <summary>
        /// The one worker thread; a new one is created on each start and suspended and resumed
        /// while the cancel question is shown.
        /// </summary>
        private Thread __Thread;
        /// <summary>
        /// Copy of comboBox1.SelectedIndex that the worker reads in MakeItPDF and getResultName. 0
        /// names PDFs after the mbox file; 1 to 10 select a getResultName pattern.
        /// </summary>
        private int iIndx;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button buttonBuy;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label lbStatusMess;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private string sMessPoint = string.Empty;
        /// <summary>
        /// Name of a registry key under HKEY_CLASSES_ROOT, set by LoadLicenseShowLicenseStatus and
        /// also passed as the argument when the license page is opened.
        /// </summary>
        private string sFileLicense = string.Empty;
        private string sCaption = string.Empty;
        /// <summary>
        /// Source root with '/' changed to '\\'. MakeItPDF uses its length to cut each file path
        /// down to the part below the root and its last segment to name the output subfolder.
        /// </summary>
        private string sSourceFolder = string.Empty;
        private string sMsgDestFile = string.Empty;
        private string sOutputFormat = string.Empty;
        /// <summary>
        /// Chooses the routine in button5_Click: sEmptyText starts MakeItPDF, sNameDefaultPDF
        /// starts MakeItPST, and any other value starts nothing. button3_Click sets it to
        /// sEmptyText.
        /// </summary>
        private string sNameUnire = string.Empty;
        /// <summary>
        /// Full paths of the files to convert, in scan order. Filled by button1_Click or
        /// processPath, read by the worker, and cleared by CleanUp.
        /// </summary>
        private ArrayList fList = new ArrayList();
        public string GlobalFolderName = string.Empty;
        /// <summary>
        /// Grid rows of FileListItem built up by processPath; CleanUp clears them.
        /// </summary>
        private ArrayList aList2 = new ArrayList();
        private int counter = 1;
        /// <summary>
        /// Paths processPath has already given a grid row, so a path passed twice gets only one
        /// row. CleanUp does not clear it.
        /// </summary>
        private ArrayList fList2 = new ArrayList();

        #endregion

        /// <summary>
        /// Control handlers are wired in InitializeComponent. FormClosing is attached separately,
        /// so closing the window always goes through the confirmation in
        /// frmMainControl_FormClosing.
        /// </summary>
        public frmMainControl()
        {
            InitializeComponent();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainControl_FormClosing);
        }

        #region Private Void

        /// <summary>
        /// Binds the grid to the single blank row from CreateFileList. Columns[0] is generated from
        /// the bound FileListItem property, so the header text and width can only be set after the
        /// data source is assigned.
        /// </summary>
        private void FileListDataBind()
        {
            dataGridView1.DataSource = CreateFileList();
            dataGridView1.Columns[0].HeaderText = "Bulunan Dizindeki dosyalar";
            dataGridView1.Columns[0].Width = 1000;
        }
        private void linkLabel1_LinkClicked(object sender, EventArgs e)
        {
            // Process.Start with a URL hands it to the shell, which opens the default browser.
            System.Diagnostics.Process.Start("http://www.vendor.example/");
        }
        /// <summary>
        /// The small folder button (button5) is wired to this handler. It searches the chosen
        /// folder and all its subfolders and keeps files whose lowercased name ends with sExtMbox.
        /// fList gets the paths for the worker, aList gets the grid rows, and progressBar1.Maximum
        /// becomes the file count. Directory.GetFiles returns the whole list at once, so an
        /// unreadable subfolder throws before the loop and leaves fList empty after the Clear.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList aList = new ArrayList();
                FileListItem info = null;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    textBox2.Text = folderBrowserDialog1.SelectedPath;
                    // The '\\' form matters because MakeItPDF splits paths on '\\' and uses this
                    // string's length as an offset into each file path.
                    sSourceFolder = folderBrowserDialog1.SelectedPath.Replace('/', '\\');
                    fList.Clear();

                    foreach (var sFile in Directory.GetFiles(textBox2.Text.Trim(), "*.*", SearchOption.AllDirectories))
                    {
                        // Comparing the lowercased path makes the extension match
                        // case-insensitive, as long as sExtMbox is itself lowercase.
                        if (sFile.ToLower().EndsWith(sExtMbox))
                        {
                            fList.Add(sFile.Replace('/', '\\'));
                            info = new FileListItem();
                            info.FileName = sFile;
                            aList.Add(info);
                        }
                    }

                    if (fList.Count != 0)
                    {
                        label25.Text = fList.Count.ToString() + " Mbox dosyası bulundu";
                    }
                    else
                    {
                        label25.Text = fList.Count.ToString() + " Mbox dosyası bulundu";
                    }

                    // Clearing DataSource first drops the old binding so the grid rebuilds from
                    // the new list.
                    this.dataGridView1.DataSource = null;
                    this.dataGridView1.DataSource = aList;
                    progressBar1.Maximum = fList.Count;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Creates a subfolder under the chosen destination named by the current time in the
        /// "yyyy,MM,dd,HH,mm,ss" pattern (six comma-separated fields), so each run writes to its
        /// own folder. textBox1 is emptied first, so cancelling the dialog leaves no destination
        /// and button5_Click then refuses to start. Setting sNameUnire to sEmptyText sends the next
        /// start to MakeItPDF.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            textBox1.Text = string.Empty;
            folderBrowserDialog1.SelectedPath = string.Empty;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string sDateTimeFolder;
                string newDirName;
                DateTime Dtm = DateTime.Now;
                sDateTimeFolder = Dtm.ToString("yyyy,MM,dd,HH,mm,ss");
                newDirName = folderBrowserDialog1.SelectedPath;
                newDirName += "\\" + sDateTimeFolder;
                Directory.CreateDirectory(newDirName);
                textBox1.Text = newDirName;
                sNameUnire = sEmptyText;
            }
        }
        /// <summary>
        /// Wired to the start/stop button (button2). While a run is active, button2 shows sStop and
        /// a click only asks whether to cancel. Otherwise the click checks the source list and
        /// destination and then starts the worker.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                if (button2.Text == sStop)
                {
                    // The worker is frozen while the question is open. Every Suspend here is
                    // paired with a Resume below; without that pairing the thread would stay
                    // stopped.
                    if (__Thread != null) __Thread.Suspend();

                    string sMess = sCancel;
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    DialogResult result = MessageBox.Show(sMess, sCaption, buttons, MessageBoxIcon.Question);
                    // Answering No writes false, so only the most recent answer counts.
                    if (result == DialogResult.Yes) bCancel = true;
                    else bCancel = false;

                    if (__Thread != null) __Thread.Resume();
                    return;
                }
                else
                {
                    // An empty fList means the scan found nothing, so there is nothing to convert.
                    if (fList.Count == 0)
                    {
                        string sMess = sEmptyFolder;
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(sMess, sCaption, buttons, MessageBoxIcon.Exclamation);
                        return;
                    }

                    if (!textBox1.Text.Trim().Equals(string.Empty))
                    {
                        __Thread = null;
                        // The PDF branch also disables checkBox2, because MakeItPDF reads
                        // checkBox2.Checked for every file during the run.
                        if (sNameUnire.Equals(sEmptyText))
                        {
                            __Thread = new Thread(new ThreadStart(MakeItPDF));
                            if (__Thread != null)
                            {
                                checkBox2.Enabled = false;
                                button2.Text = sStop;
                                button5.Enabled = false;
                                button3.Enabled = false;
                            }
                            __Thread.Start();
                        }
                        else if (sNameUnire.Equals(sNameDefaultPDF))
                        {
                            __Thread = new Thread(new ThreadStart(MakeItPST));
                            if (__Thread != null)
                            {
                                button2.Text = sStop;
                                button5.Enabled = false;
                                button3.Enabled = false;
                            }
                            __Thread.Start();
                        }
                    }
                    else
                    {
                        string sMess = sDestinationFolderIsEmpty;
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(sMess, sCaption, buttons, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Asks for confirmation. On Yes, it kills every running process whose lowercased name
        /// contains "msg2pdfwizzard", which includes this process if its name matches, and lets the
        /// close go ahead. On No, it cancels the close.
        /// </summary>
        private void frmMainControl_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            string sMess = sCancel;
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result = MessageBox.Show(sMess, sCaption, buttons, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                Process[] processCollection = Process.GetProcesses();
                foreach (Process prce in processCollection)
                {
                    string sPrs = prce.ProcessName.ToLower();
                    if (sPrs.Contains("msg2pdfwizzard")) prce.Kill();
                }
                return;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Same confirmation and process sweep as the closing handler, but it does not close the
        /// form itself.
        /// </summary>
        private void ExitApplication_Click(object sender, EventArgs e)
        {
            string sMess = sCancel;
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result = MessageBox.Show(sMess, sCaption, buttons, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                Process[] processCollection = Process.GetProcesses();
                foreach (Process prce in processCollection)
                {
                    string sPrs = prce.ProcessName.ToLower();
                    if (sPrs.Contains("msg2pdfwizzard")) prce.Kill();
                }
            }
        }

        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
        }

        private void linkLabel1_LinkClicked_1(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/");
        }
        private void button2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/hizli_mbox_pdf_aspose");
        }

        /// <summary>
        /// Pads the window title with leading spaces until its text starts near the middle of the
        /// form.
        /// </summary>
        private void CenterFormTitle()
        {
            Graphics g = this.CreateGraphics();
            // Width / 2 is integer division, so an odd width loses half a pixel.
            float fCenter = this.Width / 2;
            SizeF size = g.MeasureString(this.Text.Trim(), this.Font);
            double dStart = fCenter - size.Width / 2f;
            size = g.MeasureString(" ", this.Font);
            double dSpace = size.Width;
            string sPad = " ";
            // Example: Width 600 gives fCenter 300; a 200-pixel title gives dStart 200; with
            // 4-pixel spaces the loop runs for d = 0, 4, …, 192, adding 49 spaces to the initial
            // one, 50 in all.
            for (double d = 0d; d + dSpace < dStart; d += dSpace) sPad += " ";
            this.Text = sPad + this.Text.Trim();
        }

        /// <summary>
        /// The license state is loaded first because it sets the caption, title and button
        /// visibility and resets comboBox1 to 0. Then the Aspose.Email license is applied, and then
        /// the placeholder grid row is bound.
        /// </summary>
        private void frmMainControl_Load(object sender, EventArgs e)
        {
            LoadLicenseShowLicenseStatus();
            SetLicense();
            FileListDataBind();
        }
        private void button4_Click(object sender, EventArgs e)
        {
            new About().ShowDialog();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/");
        }
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/index.php/draromex_asposefiletools_contact");
        }
        /// <summary>
        /// Opens the local page with sFileLicense as its argument and blocks until the started
        /// process exits. It then checks the license again so the form switches mode without a
        /// restart. LoadLicenseShowLicenseStatus disables this picture once the program is
        /// licensed.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            if (File.Exists("HtmlToPdf_QCLGD\\index.html"))
            {
                System.Diagnostics.Process pr = System.Diagnostics.Process.Start("HtmlToPdf_QCLGD\\index.html", sFileLicense);
                pr.WaitForExit();
                LoadLicenseShowLicenseStatus();
            }
        }

        /// <summary>
        /// The worker reads iIndx rather than the control, so the user's choice is copied here.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            iIndx = comboBox1.SelectedIndex;
        }

        #endregion

        #region IThread Void

        /// <summary>
        /// Builds one Unicode PST at the destination path with one top-level folder per mbox file.
        /// Each message is converted with MapiMessage.FromMailMessage and added to that folder.
        /// After all files, standard folders that are still missing are added. The method then
        /// resets the form through CleanUp, shows the result dialogs and opens the destination's
        /// parent folder.
        /// </summary>
        private void MakeItPST()
        {
            try
            {
                // Create an instance of PersonalStorage class
                PersonalStorage pst = PersonalStorage.Create(textBox1.Text.Trim(), FileFormatVersion.Unicode);

                System.Collections.ArrayList arFold = new System.Collections.ArrayList();
                arFold.Add("Inbox");
                arFold.Add("Spam");
                arFold.Add("Junk E-Mail");
                arFold.Add("Deleted Items");
                arFold.Add("Archives");
                arFold.Add("Interesting Sites");
                arFold.Add("Family");

                // This local counter hides the field of the same name. It counts messages across
                // all files, so the progress label keeps rising from one mbox to the next.
                int counter = 0;

                System.Collections.ArrayList aFold = new System.Collections.ArrayList();
                FolderInfo FldrInfoParent = null;



                for (int y = 0; y < fList.Count; y++)
                {
                    if (bCancel)
                    {
                        break;
                    }

                    aFold.Clear();
                    FileStream mbox = new FileStream(fList[y].ToString(), FileMode.Open, FileAccess.Read);

                    //Instantiate MBOX Storage Reader
                    Aspose.Email.Formats.Mbox.MboxrdStorageReader ptrReader = new Aspose.Email.Formats.Mbox.MboxrdStorageReader(mbox, false);

                    Aspose.Email.Mail.MailMessage MM = ptrReader.ReadNextMessage();
                    // The folder name is the file name after the last '\\', lowercased, with
                    // ".eml" and ".msg" removed, then title-cased. For example, "C:\\mail\\my
                    // inbox" becomes "My Inbox". Files whose names map to the same string share
                    // one folder because GetSubFolder is tried before AddSubFolder.
                    string sF = getFolderFromFileName(fList[y].ToString());
                    sF = sF.ToLower();
                    sF = sF.Replace(".eml", string.Empty);
                    sF = sF.Replace(".msg", string.Empty);
                    sF = ToTitlize(sF);
                    FldrInfoParent = pst.RootFolder.GetSubFolder(sF);
                    if (FldrInfoParent == null) FldrInfoParent = pst.RootFolder.AddSubFolder(sF);

                    int i = 0;
                    while (MM != null)
                    {
                        try
                        {
                            if (bCancel)
                            {
                                break;
                            }

                            // Because of short-circuit evaluation, i only advances in trial mode.
                            // It takes the values 0 to 24, so 25 messages per file are added and
                            // the 26th stops the file.
                            if (bIsUnlicensed && i++ >= 25)
                            {
                                break;
                            }

                            counter++;
                            ProgressBarHandler(counter);

                            MapiMessage oMessage = MapiMessage.FromMailMessage(MM);
                            FldrInfoParent.AddMessage(oMessage);

                            MM = ptrReader.ReadNextMessage();
                        }
                        catch
                        {
                            // A message that fails to convert or add is skipped by reading the
                            // next one. If the read itself fails, MM becomes null and the rest of
                            // this file is abandoned.
                            try
                            {
                                MM = ptrReader.ReadNextMessage();
                            }
                            catch
                            {
                                MM = null;
                            }
                        }
                    }
                    ptrReader.Dispose();
                    mbox.Close();
                }

                // Runs after the mbox folders exist, so the GetSubFolder check stops a standard
                // name already made from a file, such as "Inbox", from being added twice.
                foreach (string sfld in arFold)
                {
                    if (pst.RootFolder.GetSubFolder(sfld) == null) pst.RootFolder.AddSubFolder(sfld);
                }
                // Disposing the PST finishes writing it; this happens before the user is shown the
                // path.
                pst.Dispose();

                string sMess;
                if (bCancel) sMess = "Procesiniz kullanıcı tarafından iptal edilmiştir, aşadaki dizine muhtelil PST içeriğiniz mevcuttur: " + "\r\n\r\n";
                else sMess = "Procesiniz tamamlanmıştır, aşadaki dizine PST içeriğiniz eklenmiştir: " + "\r\n\r\n";
                sMess += "Otomatik oluşan PST içeriğini okumak için lütfen Outlook’u başlatın ve; Dosya -> Aç ve Export -> Outlook Veri Dosyası Aç -> " + "\r\n";
                sMess += textBox1.Text.Trim();

                string sPdfDir = string.Empty;
                // Keeps the path up to and including its last backslash; for example,
                // "D:\\out\\run1" becomes "D:\\out\\". With no backslash sPdfDir stays empty,
                // which does not exist as a directory, so Explorer is not started.
                int indxPdfDir = textBox1.Text.LastIndexOf('\\');
                if (indxPdfDir != -1)
                {
                    sPdfDir = textBox1.Text.Remove(indxPdfDir + 1);
                }

                // CleanUp runs on the UI thread and clears textBox1, so any later read of textBox1
                // returns an empty string; sMess has already captured the path.
                CleanUp();
                TopMostMessageBox.Show(sMess, sCaption);
                if (bIsUnlicensed)
                {
                    sMess = sMergeMaybeLicense;
                    TopMostMessageBox.Show(sMess, sCaption);
                }

                if (Directory.Exists(sPdfDir)) System.Diagnostics.Process.Start("explorer", sPdfDir);
                // Also asks the shell to open the destination's parent folder; any failure is
                // ignored.
                try
                {
                    System.Diagnostics.Process.Start(getFolderFromFilePath(textBox1.Text.Trim()));
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// For each mbox file, saves only its first message as HTML with Aspose.Email and puts a
        /// header block in front (date, sender, recipients, subject, attachment names). NReco then
        /// converts the HTML to PDF, and iTextSharp embeds the attachments and, in trial mode, a
        /// watermark. Output mirrors the source tree under a folder named after the source root,
        /// unless checkBox2 is checked, in which case every PDF goes straight into the destination.
        /// Errors for a single file are collected in sFailed and listed at the end.
        /// </summary>
        private void MakeItPDF()
        {
            try
            {


                // Example: sSourceFolder "C:\\mail" has length 7, so Substring(Index + 1) turns
                // "C:\\mail\\2020\\a.mbox" into "2020\\a.mbox".
                int Index = sSourceFolder.Length;
                string sFailed = string.Empty;
                for (int y = 0; y < fList.Count; y++)
                {
                    if (bCancel)
                    {
                        break;
                    }


                    string sFileTitle = string.Empty;
                    // sFileTitle is the file name without its last extension, for example "a" from
                    // "C:\\mail\\2020\\a.mbox"; it names the HTML file and the default PDF.
                    int idxSeparator = fList[y].ToString().LastIndexOf('\\');
                    if (idxSeparator != -1)
                    {
                        sFileTitle = fList[y].ToString().Substring(idxSeparator + 1);
                        idxSeparator = sFileTitle.LastIndexOf('.');
                        if (idxSeparator != -1) sFileTitle = sFileTitle.Substring(0, idxSeparator);
                    }

                    string PDFFile = string.Empty;
                    string sUnireDir = string.Empty;
                    idxSeparator = sSourceFolder.LastIndexOf('\\');
                    // Unless checkBox2 is checked, output goes into a folder named after the
                    // source root's last segment ("mail" in the example), created if needed;
                    // creation errors are ignored.
                    if (idxSeparator != -1 && !checkBox2.Checked)
                    {
                        sUnireDir = sSourceFolder.Substring(idxSeparator + 1);
                        PDFFile = sUnireDir;
                        try
                        {
                            PDFFile = textBox1.Text + '\\' + PDFFile;
                            if (!Directory.Exists(PDFFile))
                            {
                                Directory.CreateDirectory(PDFFile);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        PDFFile = textBox1.Text;
                    }

                    if (!checkBox2.Checked)
                    {
                        // Walks the relative path one directory at a time and creates each level
                        // under PDFFile. In the example, "2020" is appended and then "a.mbox" has
                        // no separator, which ends the loop with PDFFile at <dest>\\mail\\2020.
                        string sEmlDir = fList[y].ToString().Substring(Index + 1);
                        idxSeparator = sSourceFolder.LastIndexOf('\\');
                        if (idxSeparator != -1)
                        {
                            while (idxSeparator != -1)
                            {
                                idxSeparator = sEmlDir.IndexOf('\\');
                                if (idxSeparator == -1)
                                {
                                    break;
                                }
                                string sNewDir = sEmlDir.Substring(0, idxSeparator);
                                if (!Directory.Exists(PDFFile + '\\' + sNewDir))
                                {
                                    PDFFile = PDFFile + '\\' + sNewDir;
                                    Directory.CreateDirectory(PDFFile);
                                }
                                else PDFFile = PDFFile + '\\' + sNewDir;
                                sEmlDir = sEmlDir.Remove(0, idxSeparator + 1);
                            }
                        }
                    }

                    // y counts files, so trial mode converts at most 25 files (y = 0 to 24). The
                    // check comes after the folders for file 26 have been created.
                    if (bIsUnlicensed && y >= 25)
                    {
                        break;
                    }


                    try
                    {
                        Aspose.Email.Mail.MailMessage MM;
                        // Only one ReadNextMessage call is made and the reader is disposed right
                        // away, so later messages in the same mbox are not converted.
                        using (Aspose.Email.Formats.Mbox.MboxrdStorageReader ptrReader = new Aspose.Email.Formats.Mbox.MboxrdStorageReader(new FileStream(fList[y].ToString(), FileMode.Open, FileAccess.Read), false))
                        {
                            MM = ptrReader.ReadNextMessage();
                        }
                        string sOutFile = PDFFile + "\\" + sFileTitle + ".html";
                        MM.Save(sOutFile, SaveOptions.DefaultHtml);
                        // The HTML from Aspose is read back as bytes so it can be appended after
                        // the header block written below.
                        Byte[] data = System.IO.File.ReadAllBytes(sOutFile);

                        Aspose.Email.Outlook.MapiMessage Msg = Aspose.Email.Outlook.MapiMessage.FromMailMessage(MM);

                        string sAttach = string.Empty;
                        // An attachment's name comes from FileName, then LongFileName, then
                        // DisplayName; nameless attachments are left out. Names are joined with ";
                        // ".
                        foreach (Aspose.Email.Outlook.MapiAttachment attachment in Msg.Attachments)
                        {
                            string sAttachmentFileName = string.Empty;

                            if (attachment.FileName != null) sAttachmentFileName = attachment.FileName;
                            else if (attachment.LongFileName != null) sAttachmentFileName = attachment.LongFileName;
                            else if (attachment.DisplayName != null) sAttachmentFileName = attachment.DisplayName;

                            if (sAttachmentFileName.Length > 0)
                            {
                                sAttach += sAttachmentFileName;
                                sAttach += "; ";
                            }
                        }
                        string sBody = string.Empty;

                        sBody = "<HTML>" + sBody + "</HTML>";
                        // Each header field has its own try, so a missing property, such as a null
                        // From whose ToString throws, drops only that line.
                        try
                        {
                            if (MM.Date.ToString().Length > 0) sBody = sBody + "<TD>" + "Sent / Gönderildi : " + MM.Date.ToString() + "</TD></TR>";
                        }
                        catch
                        {
                        }
                        try
                        {
                            // HtmlEncode escapes characters such as '<' and '>', so angle brackets
                            // around an address appear as text instead of being read as tags.
                            if (MM.From.ToString().Length > 0) sBody = sBody + "<TD>" + "From / Gönderen: " + System.Net.WebUtility.HtmlEncode(MM.From.ToString()) + "</TD></TR>";
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (MM.To.ToString().Length > 0) sBody = sBody + "<TD>" + "To / Kime: " + System.Net.WebUtility.HtmlEncode(MM.To.ToString()) + "</TD></TR>";
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (MM.CC.Count > 0) sBody = sBody + "<TD>" + "Cc / Cc:" + System.Net.WebUtility.HtmlEncode(MM.CC.ToString()) + "</TD></TR>";
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (MM.Bcc.Count > 0) sBody = sBody + "<TD>" + "Bcc / Bcc:" + System.Net.WebUtility.HtmlEncode(MM.Bcc.ToString()) + "</TD></TR>";
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (MM.Subject.Length > 0) sBody = sBody + "<TD>" + "Konu / Subject: " + System.Net.WebUtility.HtmlEncode(MM.Subject) + "</TD></TR>";
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (sAttach.Length > 0) sBody = sBody + "<TD>" + "Attachmentes / Ekler: " + sAttach + "</TD></TR>";

                        }
                        catch
                        {
                        }
                        sBody += "</TABLE>";
                        sBody += "</BODY>";
                        // The saved HTML is decoded as UTF-8 and placed after the header block.
                        // The whole file is rewritten as UTF-8, so the converter sees the header
                        // first.
                        sBody += System.Text.Encoding.UTF8.GetString(data);
                        sBody += "</HTML>";
                        System.IO.File.WriteAllBytes(sOutFile, System.Text.Encoding.UTF8.GetBytes(sBody));

                        string sResult = string.Empty;
                        string sFileOut = string.Empty;
                        // A non-zero combo choice names the PDF with getResultName. Otherwise the
                        // mbox title is used.
                        if (iIndx != 0)
                        {
                            sResult = getResultName(MM, y);
                            sFileOut = PDFFile + "\\" + sResult + ".pdf";
                            if (File.Exists(sFileOut))
                            {
                                // On a name collision the file index is added, for example
                                // "name-3.pdf" for the file at y = 3.
                                sFileOut = PDFFile + "\\" + sResult + "-" + y.ToString() + ".pdf";
                            }

                            try
                            {
                                // Tests whether the file system accepts the generated name by
                                // creating the file. A name it rejects throws, the file does not
                                // exist afterwards, and the title-based name is used instead.
                                using (FileStream fs = File.Create(sFileOut))
                                {
                                    File.Create(sFileOut).Close();
                                }
                            }
                            catch
                            {
                            }

                            // When the test succeeded, the empty file is removed so the converter
                            // writes a new one under that name.
                            if (File.Exists(sFileOut)) File.Delete(sFileOut);
                            else sFileOut = PDFFile + "\\" + sFileTitle + ".pdf";
                        }
                        else
                        {
                            sFileOut = PDFFile + "\\" + sFileTitle + ".pdf";
                            if (File.Exists(sFileOut))
                            {
                                sFileOut = PDFFile + "\\" + sFileTitle + "-" + y.ToString() + ".pdf";
                            }
                        }


                        string sFileOutWim = sFileOut;
                        // With attachments, the PDF is rendered first to TEMP.pdf and the stamped
                        // copy becomes the final file. Without attachments, the render goes
                        // straight to the final name.
                        if (Msg.Attachments.Count > 0) sFileOutWim = PDFFile + "\\" + "TEMP" + ".pdf";

                        var htmlToPdf = new HtmlToPdfConverter();



                        try
                        {
                            // Errors here are ignored; success is judged by File.Exists below.
                            htmlToPdf.GeneratePdfFromFile(sOutFile, null, sFileOutWim);
                        }
                        catch
                        { }

                        // Second attempt: the HTML is copied to fixed names in the system temp
                        // folder, converted there, and the PDF is copied back to the intended
                        // path. Both temp files are then deleted.
                        if (!File.Exists(sFileOutWim))
                        {
                            string sFileWim = Path.GetTempPath();
                            string sFileOutTemp = Path.GetTempPath();
                            sFileOutTemp = sFileOutTemp + "TEMP" + ".pdf";
                            sFileWim = sFileWim + "TEMP" + ".html";

                            if (File.Exists(sOutFile)) File.Copy(sOutFile, sFileWim, true);
                            htmlToPdf.GeneratePdfFromFile(sFileWim, null, sFileOutTemp);
                            if (File.Exists(sFileOutTemp)) File.Copy(sFileOutTemp, sFileOutWim, true);
                            File.Delete(sFileWim);
                            File.Delete(sFileOutTemp);
                        }

                        // Fixed name in the output folder that receives the stamped copy made by
                        // PdfStamper.
                        string sFileOutWithAtt = PDFFile + "\\" + "innerTemp" + ".pdf";
                        PdfReader reader = new PdfReader(sFileOutWim);

                        FileStream fileStream = new FileStream(sFileOutWithAtt, FileMode.Create);
                        PdfStamper stamper = new PdfStamper(reader, fileStream);
                        PdfWriter writer = stamper.Writer;

                        foreach (Aspose.Email.Outlook.MapiAttachment attachment in Msg.Attachments)
                        {
                            string sAttachmentFileName = string.Empty;

                            if (attachment.FileName != null) sAttachmentFileName = attachment.FileName;
                            else if (attachment.LongFileName != null) sAttachmentFileName = attachment.LongFileName;
                            else if (attachment.DisplayName != null) sAttachmentFileName = attachment.DisplayName;

                            try
                            {
                                // GetFileName removes any directory parts from the attachment
                                // name, and "." and ".." are rejected, so each attachment is
                                // written directly into PDFFile.
                                sAttachmentFileName = Path.GetFileName(sAttachmentFileName);
                                if (!string.IsNullOrEmpty(sAttachmentFileName) && sAttachmentFileName != "." && sAttachmentFileName != "..")
                                {
                                    attachment.Save(PDFFile + '\\' + sAttachmentFileName);
                                    string sPdfEmbedFile = PDFFile + '\\' + sAttachmentFileName;

                                    // FileEmbedded reads the file saved on disk just above; the
                                    // copy on disk is deleted once it is embedded.
                                    PdfFileSpecification pdfFileSpec = PdfFileSpecification.FileEmbedded(writer, sPdfEmbedFile, sPdfEmbedFile, null);
                                    writer.AddFileAttachment(sPdfEmbedFile, pdfFileSpec);

                                    if (File.Exists(sPdfEmbedFile)) File.Delete(sPdfEmbedFile);
                                }
                            }
                            catch
                            {
                            }
                        }

                        if (bIsUnlicensed)
                        {
                            // Stamps every page with 40-point Helvetica at 40% opacity, rotated 45
                            // degrees and centred. For example, a 595×842 page puts the text at
                            // (297.5, 421).
                            for (int i = 1; i <= reader.NumberOfPages; i++)
                            {
                                iTextSharp.text.Rectangle rect = reader.GetPageSizeWithRotation(i);
                                {
                                    PdfContentByte cb = stamper.GetOverContent(i);
                                    cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.WINANSI, false), 40);
                                    PdfGState draftGRState = new PdfGState();
                                    draftGRState.FillOpacity = 0.4f;
                                    cb.SetGState(draftGRState);
                                    cb.SetColorFill(BaseColor.Blue);
                                    cb.BeginText();
                                    cb.ShowTextAligned(Element.ALIGN_CENTER, "DEMO (UNLICENSED)", rect.Width / 2, rect.Height / 2, 45);
                                    cb.EndText();
                                }
                            }

                        }
                        // Closing the stamper writes innerTemp.pdf.
                        stamper.Close();


                        if (bIsUnlicensed)
                        {
                            if (File.Exists(sFileOutWithAtt))
                            {
                                // The rendered file is deleted before the copy because File.Copy
                                // without overwrite throws if the target exists. Without
                                // attachments sFileOutWim is sFileOut itself.
                                if (File.Exists(sFileOutWim))
                                    File.Delete(sFileOutWim);
                                File.Copy(sFileOutWithAtt, sFileOut);
                                File.Delete(sFileOutWithAtt);


                            }
                        }
                        else
                        {
                            // Licensed runs without attachments throw the stamped copy away; the
                            // rendered PDF is already the final file.
                            if (File.Exists(sFileOutWithAtt) && Msg.Attachments.Count > 0)
                            {
                                if (File.Exists(sFileOutWim))
                                    File.Delete(sFileOutWim);
                                File.Copy(sFileOutWithAtt, sFileOut);
                                File.Delete(sFileOutWithAtt);
                            }
                            else if (File.Exists(sFileOutWithAtt)) File.Delete(sFileOutWithAtt);
                        }
                        // The intermediate HTML is removed only on success; an exception jumps to
                        // the catch first and leaves the HTML in place.
                        if (File.Exists(sOutFile)) File.Delete(sOutFile);

                    }
                    catch (Exception ex)
                    {
                        // Records the failure and carries on with the next file.
                        sFailed += "\r\n" + fList[y].ToString() + ": " + ex.Message;
                    }

                    // Progress counts files, including those that failed.
                    ProgressBarHandler(y + 1);
                }



                string sMess;
                if (bCancel) sMess = "Procesiniz kullanıcı tarafından iptal edilmiştir, aşadaki dizine muhtelil PST içeriğiniz mevcuttur: " + "\r\n\r\n";
                else sMess = "Procesiniz tamamlanmıştır, aşadaki dizine PST içeriğiniz eklenmiştir: " + "\r\n\r\n";
                sMess += "Otomatik oluşan PST içeriğini okumak için lütfen Outlook’u başlatın ve; Dosya -> Aç ve Export -> Outlook Veri Dosyası Aç -> " + "\r\n";
                sMess += textBox1.Text.Trim();
                if (sFailed.Length > 0) sMess += "\r\n\r\nPDF'e dönüştürülemeyen dosyalar:" + sFailed;
                string sPdfDir = textBox1.Text;


                CleanUp();
                TopMostMessageBox.Show(sMess, sCaption);
                if (bIsUnlicensed)
                {
                    sMess = sMergeMaybeLicense;
                    TopMostMessageBox.Show(sMess, sCaption);
                }

                if (Directory.Exists(sPdfDir)) System.Diagnostics.Process.Start("explorer", sPdfDir);
            }
            catch
            {
                CleanUp();
            }
        }
        /// <summary>
        /// Splits each mbox into numbered Unicode MSG files (1.msg, 2.msg, …) inside a folder under
        /// the destination named after the full mbox file name, extension included. The numbering
        /// and the progress value restart for each file. Trial mode stops each file after 25
        /// messages.
        /// </summary>
        private void MakeItMsg()
        {
            try
            {
                int idx = 0;

                for (int y = 0; y < fList.Count; y++)
                {
                    if (bCancel)
                    {
                        break;
                    }
                    idx = 0;
                    string sFileTitle = string.Empty;
                    int idxSeparator = fList[y].ToString().LastIndexOf('\\');
                    if (idxSeparator != -1)
                    {
                        sFileTitle = fList[y].ToString().Substring(idxSeparator + 1);
                    }


                    string sMsgFile = textBox1.Text + '\\' + sFileTitle;
                    Directory.CreateDirectory(sMsgFile);
                    FileStream mbox = new FileStream(fList[y].ToString(), FileMode.Open, FileAccess.Read);

                    //Instantiate MBOX Storage Reader
                    Aspose.Email.Formats.Mbox.MboxrdStorageReader ptrReader = new Aspose.Email.Formats.Mbox.MboxrdStorageReader(mbox, false);

                    Aspose.Email.Mail.MailMessage MM = ptrReader.ReadNextMessage();

                    int i = 0;
                    while (MM != null)
                    {
                        if (bCancel)
                        {
                            break;
                        }

                        // i only advances in trial mode; it takes the values 0 to 24, so 25
                        // messages per file are saved.
                        if (bIsUnlicensed && i++ >= 25)
                        {
                            break;
                        }

                        idx++;

                        string sFileEmlIn = sMsgFile + '\\' + idx.ToString() + ".msg";
                        MM.Save(sFileEmlIn, SaveOptions.DefaultMsgUnicode);
                        MM = ptrReader.ReadNextMessage();
                        ProgressBarHandler(idx);
                    }
                    ptrReader.Dispose();
                    mbox.Close();

                }
                string sMess;
                if (bCancel) sMess = "Procesiniz kullanıcı tarafından iptal edilmiştir, aşadaki dizine muhtelil PST içeriğiniz mevcuttur: " + "\r\n\r\n";
                else sMess = "Procesiniz tamamlanmıştır, aşadaki dizine eml içeriğiniz eklenmiştir: " + "\r\n\r\n";
                sMess += textBox1.Text.Trim();


                CleanUp();
                TopMostMessageBox.Show(sMess, sCaption);
                if (bIsUnlicensed)
                {
                    sMess = sMergeMaybeLicense;
                    TopMostMessageBox.Show(sMess, sCaption);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Starts in trial mode and switches to licensed only if the HKEY_CLASSES_ROOT subkey named
        /// by sFileLicense exists and holds a "DefaultIcon" value; any registry error keeps trial
        /// mode. The key name is stored XOR-ed with 10 and recovered through GetBytes. The method
        /// also sets the title, caption and button visibility, resets the naming option to 0, and
        /// returns true on every path.
        /// </summary>
        private bool LoadLicenseShowLicenseStatus()
        {
            bIsUnlicensed = true;
            string legacyCmp = "009jp(h}";
            byte[] byCm = System.Text.Encoding.UTF8.GetBytes(legacyCmp);
            byte[] byERtp = GetBytes(byCm, 10);
            sFileLicense = System.Text.Encoding.UTF8.GetString(byERtp);

            try
            {
                Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sFileLicense);
                if (null != registryKey)
                {
                    object maybeAvailable = registryKey.GetValue("DefaultIcon");
                    if (null != maybeAvailable) bIsUnlicensed = false;
                }
            }
            catch (Exception) { /* assume we don't have it */ }

            if (bIsUnlicensed)
            {
                sCaption = Msg2PdfWizzardForm.AccessText;
                sMessPoint = bIsUnlicenseBase;
                button8.Visible = false;
            }
            else
            {
                sCaption = Msg2PdfWizzardForm.AccessText;
                sMessPoint = sHasLicense;
                buttonBuy.Visible = false;
                button8.Visible = true;
                pictureBox3.Enabled = false;
            }

            this.Text = sMessPoint;
            iIndx = 0;
            // Setting SelectedIndex raises SelectedIndexChanged, which also writes iIndx. The
            // combo has 11 entries, indexes 0 to 10, matching the cases in getResultName.
            comboBox1.SelectedIndex = 0;
            return true;
        }
        /// <summary>
        /// Returns a list with one blank FileListItem, so the grid has a column to title before any
        /// scan.
        /// </summary>
        private ArrayList CreateFileList()
        {
            FileListItem info = new FileListItem();
            info.FileName = string.Empty;
            ArrayList list = new ArrayList();
            list.Add(info);
            return list;
        }

        /// <summary>
        /// Returns the text after the last backslash, for example "Inbox.mbox" from
        /// "C:\\m\\Inbox.mbox". With no backslash, the whole string is returned.
        /// </summary>
        private string getFolderFromFileName(string emlFileName)
        {
            int Index = emlFileName.LastIndexOf("\\");
            if (Index != -1)
            {
                string sFolderName = emlFileName.Substring(Index + 1, emlFileName.Length - Index - 1);
                return sFolderName;
            }
            return emlFileName;
        }
        /// <summary>
        /// Returns the text before the last backslash, for example "C:\\out" from "C:\\out\\x.pst".
        /// With no backslash, the input is returned unchanged.
        /// </summary>
        private string getFolderFromFilePath(string emlFileName)
        {
            int Index = emlFileName.LastIndexOf("\\");
            return Index != -1 ? emlFileName.Substring(0, Index) : emlFileName;
        }

        /// <summary>
        /// The string is lowercased first because ToTitleCase leaves words that are entirely
        /// uppercase as they are; "SPAM" becomes "Spam" only after ToLower.
        /// </summary>
        private string ToTitlize(string s)
        {
            var ci = System.Globalization.CultureInfo.CurrentCulture;
            return ci.TextInfo.ToTitleCase(s.ToLower());
        }

        /// <summary>
        /// Same flow as pictureBox3_Click: opens the license page, waits for the process to exit,
        /// then reloads the license state.
        /// </summary>
        private void licenseFileInput_Click(object sender, EventArgs e)
        {
            Process p = Process.Start("HtmlToPdf_QCLGD\\index.html", sFileLicense);
            p.WaitForExit();
            LoadLicenseShowLicenseStatus();
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Delegate types for Control.Invoke: ProgressBarHandlerText is used by ProgressBarHandler
        /// and ProgressBarVis by CleanUp.
        /// </summary>
        private delegate void ProgressBarHandlerText(int Total);
        private delegate void ProgressBarCountHandler(int Total);
        private delegate void ProgressBarVis();

        #endregion

        #region ServiceFunctions

        /// <summary>
        /// Called from a worker thread, it calls itself on the UI thread through Invoke, which is
        /// synchronous, so the worker waits until the labels are updated. label42 shows the raw
        /// count. In lbStatusMess, 0 and 1 give an empty text, -2 leaves the text unchanged, and
        /// any other value shows the number. Exceptions are ignored so a closing form does not stop
        /// the worker.
        /// </summary>
        private void ProgressBarHandler(int Total)
        {
            try
            {
                if (!label42.InvokeRequired)
                {
                    label42.Text = "" + Total.ToString();
                    progressBar2.Visible = true;
                    lbStatusMess.Visible = true;
                }
                else
                {
                    ProgressBarHandlerText handler = new ProgressBarHandlerText(ProgressBarHandler);
                    this.Invoke(handler, new object[] { Total });
                }
            }
            catch
            {
            }

            try
            {
                if (lbStatusMess.InvokeRequired)
                {
                    ProgressBarHandlerText handler = new ProgressBarHandlerText(ProgressBarHandler);
                    this.Invoke(handler, new object[] { Total });
                }
                else if (Total == 0)
                {
                    lbStatusMess.Visible = true;
                    lbStatusMess.Text = "";
                }
                else if (Total == 1)
                {
                    lbStatusMess.Visible = true;
                    string sStatus = string.Empty;
                    sStatus = sStatus + "" + "";
                    lbStatusMess.Text = sStatus;
                }
                else if (Total != -2)
                {
                    lbStatusMess.Visible = true;
                    string sStatus = string.Empty;
                    sStatus = sStatus + "" + Total.ToString() + "";
                    lbStatusMess.Text = sStatus;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any change empties the box and restores the placeholder grid.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            textBox2.Text = string.Empty;
            FileListDataBind();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread (calling itself through Invoke otherwise) and returns the form to
        /// its state before a run. It clears fList, aList2, both path boxes and the progress
        /// controls, restores the start label, re-enables the buttons and clears bCancel. Because
        /// textBox1 is cleared, a new destination must be picked before the next run. fList2 is not
        /// touched.
        /// </summary>
        private void CleanUp()
        {
            try
            {
                if (!textBox2.InvokeRequired)
                {
                    aList2.Clear();
                    fList.Clear();
                    textBox2.Text = string.Empty;
                    textBox1.Text = string.Empty;
                    FileListDataBind();
                    progressBar1.Value = 0;
                    progressBar1.Visible = false;
                    label41.Visible = false;
                    progressBar2.Visible = false;
                    lbStatusMess.Visible = false;
                    label43.Text = string.Empty;
                    label25.Text = string.Empty;
                    label42.Text = string.Empty;
                    radioButton1.Checked = true;
                    button2.Text = sStart;
                    button5.Enabled = true;
                    button3.Enabled = true;
                    bCancel = false;
                    checkBox2.Enabled = true;
                    return;
                }
                else
                {
                    this.Invoke(new ProgressBarVis(CleanUp));
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a PDF base name from subject, sender and date according to iIndx. Characters that
        /// Windows file names reject (: * ? &lt; &gt; | " \\ /), plus tab and newline, become '_';
        /// for example, "Re: a/b" becomes "Re_ a_b". Values 0 or above 10 return an empty string.
        /// </summary>
        private string getResultName(Aspose.Email.Mail.MailMessage MM, int idx)
        {
            string sResult = string.Empty;
            string sSubject = string.Empty;
            string sFrom = string.Empty;
            string sDay = string.Empty;
            string sMonth = string.Empty;
            string sYear = string.Empty;
            string sHour = string.Empty;
            string sMinute = string.Empty;
            string sSecond = string.Empty;

            try
            {
                if (MM.Subject.Length > 0)
                {
                    sSubject = MM.Subject;
                    sSubject.Trim();
                    sSubject = sSubject.Replace(':', '_');
                    sSubject = sSubject.Replace('*', '_');
                    sSubject = sSubject.Replace('?', '_');
                    sSubject = sSubject.Replace('>', '_');
                    sSubject = sSubject.Replace('<', '_');
                    sSubject = sSubject.Replace('|', '_');
                    sSubject = sSubject.Replace('"', '_');
                    sSubject = sSubject.Replace('\\', '_');
                    sSubject = sSubject.Replace('/', '_');
                    sSubject = sSubject.Replace('\t', '_');
                    sSubject = sSubject.Replace('\n', '_');
                }
            }
            catch
            {
            }

            try
            {
                if (MM.From.ToString().Length > 0)
                {
                    sFrom = MM.From.ToString();
                    sFrom = sFrom.Replace(':', '_');
                    sFrom = sFrom.Replace('*', '_');
                    sFrom = sFrom.Replace('?', '_');
                    sFrom = sFrom.Replace('>', '_');
                    sFrom = sFrom.Replace('<', '_');
                    sFrom = sFrom.Replace('|', '_');
                    sFrom = sFrom.Replace('"', '_');
                    sFrom = sFrom.Replace('\\', '_');
                    sFrom = sFrom.Replace('/', '_');
                    sFrom = sFrom.Replace('\t', '_');
                    sFrom = sFrom.Replace('\n', '_');
                }
            }
            catch
            {
            }
            // Date parts have no zero padding; for example, day 5 and month 3 give "5_3_" at the
            // start of pattern 4. If reading Date throws, all parts stay empty, and pattern 1
            // yields "Subject-__".
            try
            {
                sDay = MM.Date.Day.ToString();
                sMonth = MM.Date.Month.ToString();
                sYear = MM.Date.Year.ToString();
                sHour = MM.Date.Hour.ToString();
                sMinute = MM.Date.Minute.ToString();
                sSecond = MM.Date.Second.ToString();
            }
            catch
            {
            }

            if (iIndx == 1)
            {
                sResult = sSubject + "-" + sDay + "_" + sMonth + "_" + sYear;
            }
            else if (iIndx == 2)
            {
                sResult = sFrom + "-" + sSubject + "-" + sYear + "_" + sMonth + "_" + sDay;
            }
            else if (iIndx == 3)
            {
                sResult = sFrom + "-" + sSubject + "-" + sDay + "_" + sMonth + "_" + sYear;
            }
            else if (iIndx == 4)
            {
                sResult = sDay + "_" + sMonth + "_" + sYear + "-" + sFrom + "-" + sSubject;
            }
            else if (iIndx == 5)
            {
                sResult = sYear + "_" + sMonth + "_" + sDay + " " + sHour + "-" + sMinute + "-" + sSecond + "-" + sFrom + "-" + sSubject;
            }
            else if (iIndx == 6)
            {
                sResult = sYear + "_" + sMonth + "_" + sDay + "_" + sHour + sMinute;
            }
            else if (iIndx == 7)
            {
                sResult = sFrom + "-" + sYear + "_" + sMonth + "_" + sDay + "_" + sHour + sMinute;
            }
            else if (iIndx == 8)
            {
                sResult = sMonth + "_" + sDay + "_" + sYear + "-" + sSubject + "-" + sFrom;
            }
            else if (iIndx == 9)
            {
                sResult = sYear + "_" + sMonth + "_" + sDay + "-" + sFrom + "-" + sSubject;
            }
            else if (iIndx == 10)
            {
                // Pattern 10 uses only the file index passed in, for example "7" for the file at y
                // = 7.
                sResult = idx.ToString();
            }

            return sResult;
        }

        /// <summary>
        /// Rebuilds fList from one of two sources. When filePath is non-empty, it searches
        /// textBox2's folder recursively and keeps files whose names end with neither sExtMbox nor
        /// ".msg"; filePath itself is only tested for emptiness. Otherwise every entry in folders
        /// goes into fList, but only paths not yet in fList2 get a grid row. The grid is rebound to
        /// aList2, which grows across calls until CleanUp, and Rows[0] needs at least one row.
        /// </summary>
        private void processPath(string filePath, string[] folders)
        {
            string sFolderNew;

            fList.Clear();
            if (filePath != string.Empty)
            {
                foreach (var fl in Directory.GetFiles(textBox2.Text.Trim(), "*.*", SearchOption.AllDirectories))
                {
                    sFolderNew = fl;
                    if (!sFolderNew.ToLower().EndsWith(sExtMbox) && !sFolderNew.ToLower().EndsWith(".msg"))
                    {
                        fList.Add(sFolderNew);
                        FileListItem info = new FileListItem();
                        info.FileName = sFolderNew;
                        this.counter++;
                        aList2.Add(info);
                    }
                }
            }
            else
            {
                foreach (string folder in folders)
                {
                    sFolderNew = folder;
                    fList.Add(sFolderNew);
                    if (!fList2.Contains(sFolderNew))
                    {
                        FileListItem info = new FileListItem();
                        info.FileName = sFolderNew;
                        this.counter++;
                        aList2.Add(info);
                        fList2.Add(sFolderNew);
                    }
                }
            }


            if (fList.Count != 0)
            {
                label25.Text = fList.Count.ToString() + " Mbox dosyası bulundu";
            }
            else
            {
                label25.Text = fList.Count.ToString() + " Mbox dosyası bulundu";
            }

            this.dataGridView1.DataSource = null;
            this.dataGridView1.DataSource = aList2;
            this.dataGridView1.Columns[0].HeaderText = "Bulunan Dizindeki dosyalar";
            this.dataGridView1.Columns[0].Width = 1000;
            this.dataGridView1.Rows[0].Selected = true;
            progressBar1.Maximum = fList.Count;
        }

        /// <summary>
        /// Like MakeItMsg, but the extension depends on radioButton3: ".msg" when it is checked and
        /// ".eml" otherwise. Both are written with SaveOptions.DefaultEml. Numbering and progress
        /// restart per file, and trial mode stops after 25 messages per file.
        /// </summary>
        private void ProcessAllEml()
        {
            try
            {
                int idx = 0;
                for (int y = 0; y < fList.Count; y++)
                {
                    if (bCancel)
                    {
                        break;
                    }
                    idx = 0;
                    string sFileTitle = string.Empty;
                    int idxSeparator = fList[y].ToString().LastIndexOf('\\');
                    if (idxSeparator != -1)
                    {
                        sFileTitle = fList[y].ToString().Substring(idxSeparator + 1);
                    }

                    string sEmlFolder = textBox1.Text + '\\' + sFileTitle;
                    Directory.CreateDirectory(sEmlFolder);
                    FileStream mbox = new FileStream(fList[y].ToString(), FileMode.Open, FileAccess.Read);

                    //Instantiate MBOX Storage Reader
                    Aspose.Email.Formats.Mbox.MboxrdStorageReader ptrReader = new Aspose.Email.Formats.Mbox.MboxrdStorageReader(mbox, false);

                    Aspose.Email.Mail.MailMessage MM = ptrReader.ReadNextMessage();

                    int i = 0;
                    while (MM != null)
                    {
                        if (bCancel)
                        {
                            break;
                        }

                        if (bIsUnlicensed && i++ >= 25)
                        {
                            break;
                        }

                        string sFileEmlIn = string.Empty;
                        if (!radioButton3.Checked)
                        {
                            idx++;
                            sFileEmlIn = sEmlFolder + '\\' + idx.ToString() + ".eml";
                        }
                        else
                        {
                            idx++;
                            sFileEmlIn = sEmlFolder + '\\' + idx.ToString() + ".msg";
                        }

                        MM.Save(sFileEmlIn, SaveOptions.DefaultEml);
                        MM = ptrReader.ReadNextMessage();
                        ProgressBarHandler(idx);
                    }
                    mbox.Close();

                }

                string sMess;
                if (bCancel) sMess = "Procesiniz kullanıcı tarafından iptal edilmiştir, aşadaki dizine muhtelil PST içeriğiniz mevcuttur: " + "\r\n\r\n";
                else sMess = "Procesiniz tamamlanmıştır, aşadaki dizine eml içeriğiniz eklenmiştir: " + "\r\n\r\n";
                sMess += textBox1.Text.Trim();

                CleanUp();
                TopMostMessageBox.Show(sMess, sCaption);
                if (bIsUnlicensed)
                {
                    sMess = sMergeMaybeLicense;
                    TopMostMessageBox.Show(sMess, sCaption);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Free Eml Attachment

        /// <summary>
        /// XORs each byte with iValue and returns an array of the same length; applying it twice
        /// with the same value gives back the input. For example, 0x41 ^ 10 = 0x4B. If iValue is
        /// above 255, results can exceed 255, and Convert.ToByte then throws OverflowException.
        /// </summary>
        public byte[] GetBytes(byte[] szData, int iValue)
        {
            byte[] GetBytes = new byte[szData.Length];
            for (int i = 0; i < szData.Length; i++)
                GetBytes[i] = System.Convert.ToByte(szData[i] ^ iValue);
            return GetBytes;
        }

        /// <summary>
        /// Applies an Aspose.Email license from the XML in sLicense by wrapping its UTF-8 bytes in
        /// a MemoryStream. frmMainControl_Load calls it before any conversion can start.
        /// </summary>
        private void SetLicense()
        {
            string sLicense = "ASPOSE_LICENSE_XML_PLACEHOLDER";

            MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(sLicense));
            Aspose.Email.License lic = new Aspose.Email.License();
            lic.SetLicense(ms);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and wiring, which is crossed relative to the handler names. button5
        /// opens button1_Click (source folder), button2 opens button5_Click (start/stop), button3
        /// picks the destination, buttonBuy opens the link handler and pictureBox4 shows About. The
        /// radio buttons share the empty checkBox1_CheckedChanged handler, and comboBox1 has 11
        /// entries that match iIndx 0 to 10.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainControl));
            this.button3 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.buttonBuy = new System.Windows.Forms.Button();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label42 = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.label41 = new System.Windows.Forms.Label();
            this.lbStatusMess = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.button8 = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(516, 207);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(28, 26);
            this.button3.TabIndex = 13;
            this.button3.Text = "";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(422, 71);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(39, 11);
            this.progressBar1.TabIndex = 51;
            this.progressBar1.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(331, 211);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(171, 20);
            this.textBox1.TabIndex = 12;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // buttonBuy
            // 
            this.buttonBuy.BackColor = System.Drawing.Color.White;
            this.buttonBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBuy.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBuy.ForeColor = System.Drawing.Color.Red;
            this.buttonBuy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBuy.Location = new System.Drawing.Point(18, 301);
            this.buttonBuy.Name = "buttonBuy";
            this.buttonBuy.Size = new System.Drawing.Size(87, 27);
            this.buttonBuy.TabIndex = 55;
            this.buttonBuy.Text = "";
            this.buttonBuy.UseVisualStyleBackColor = false;
            this.buttonBuy.Click += new System.EventHandler(this.linkLabel1_LinkClicked);
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(0, 0);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(104, 24);
            this.radioButton5.TabIndex = 0;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.White;
            this.textBox2.Location = new System.Drawing.Point(211, 99);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(184, 20);
            this.textBox2.TabIndex = 43;
            this.textBox2.Visible = false;
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.White;
            this.button5.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button5.Location = new System.Drawing.Point(514, 143);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(29, 28);
            this.button5.TabIndex = 41;
            this.button5.Text = "";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button1_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(349, 148);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(0, 16);
            this.label25.TabIndex = 48;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(16, 652);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(0, 15);
            this.label43.TabIndex = 47;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Red;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(448, 383);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(118, 33);
            this.button2.TabIndex = 46;
            this.button2.Text = sStart;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button5_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(413, 652);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(0, 16);
            this.label42.TabIndex = 57;
            // 
            // progressBar2
            // 
            this.progressBar2.BackColor = System.Drawing.Color.Red;
            this.progressBar2.ForeColor = System.Drawing.Color.Red;
            this.progressBar2.Location = new System.Drawing.Point(134, 360);
            this.progressBar2.MarqueeAnimationSpeed = 1;
            this.progressBar2.Maximum = 5;
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(430, 11);
            this.progressBar2.Step = 1;
            this.progressBar2.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar2.TabIndex = 59;
            this.progressBar2.Visible = false;
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.Filter = "";
            this.openFileDialog2.Multiselect = true;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(367, 83);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(100, 13);
            this.label41.TabIndex = 66;
            this.label41.Text = "";
            this.label41.Visible = false;
            // 
            // lbStatusMess
            // 
            this.lbStatusMess.AutoSize = true;
            this.lbStatusMess.BackColor = System.Drawing.Color.Transparent;
            this.lbStatusMess.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatusMess.ForeColor = System.Drawing.Color.Black;
            this.lbStatusMess.Location = new System.Drawing.Point(133, 343);
            this.lbStatusMess.Name = "lbStatusMess";
            this.lbStatusMess.Size = new System.Drawing.Size(97, 13);
            this.lbStatusMess.TabIndex = 67;
            this.lbStatusMess.Text = "";
            this.lbStatusMess.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(28, 99);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(216, 10);
            this.dataGridView1.TabIndex = 49;
            this.dataGridView1.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(569, 361);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(22, 13);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "";
            this.groupBox1.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Location = new System.Drawing.Point(26, 203);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(76, 60);
            this.pictureBox4.TabIndex = 72;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.button4_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(28, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(65, 63);
            this.pictureBox1.TabIndex = 73;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Location = new System.Drawing.Point(23, 117);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(77, 64);
            this.pictureBox2.TabIndex = 74;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Location = new System.Drawing.Point(134, 390);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(192, 24);
            this.pictureBox3.TabIndex = 75;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.White;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button8.Enabled = false;
            this.button8.FlatAppearance.BorderSize = 0;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.ForeColor = System.Drawing.Color.White;
            this.button8.Location = new System.Drawing.Point(131, 386);
            this.button8.Margin = new System.Windows.Forms.Padding(4);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(211, 32);
            this.button8.TabIndex = 79;
            this.button8.UseVisualStyleBackColor = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.ForeColor = System.Drawing.Color.Purple;
            this.radioButton1.Location = new System.Drawing.Point(184, 253);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(51, 18);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "";
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.Visible = false;
            this.radioButton1.Click += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.ForeColor = System.Drawing.Color.Purple;
            this.radioButton2.Location = new System.Drawing.Point(367, 253);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(61, 18);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "";
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.Visible = false;
            this.radioButton2.Click += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.BackColor = System.Drawing.Color.Transparent;
            this.radioButton3.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton3.ForeColor = System.Drawing.Color.Purple;
            this.radioButton3.Location = new System.Drawing.Point(306, 253);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(52, 18);
            this.radioButton3.TabIndex = 1;
            this.radioButton3.Text = "";
            this.radioButton3.UseVisualStyleBackColor = false;
            this.radioButton3.Visible = false;
            this.radioButton3.Click += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.BackColor = System.Drawing.Color.Transparent;
            this.radioButton4.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton4.ForeColor = System.Drawing.Color.Purple;
            this.radioButton4.Location = new System.Drawing.Point(245, 253);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(55, 18);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.Text = "";
            this.radioButton4.UseVisualStyleBackColor = false;
            this.radioButton4.Visible = false;
            this.radioButton4.Click += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.comboBox1.Location = new System.Drawing.Point(282, 276);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(263, 22);
            this.comboBox1.TabIndex = 85;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.checkBox2.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox2.Location = new System.Drawing.Point(137, 320);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(131, 17);
            this.checkBox2.TabIndex = 86;
            this.checkBox2.Text = "";
            this.checkBox2.UseVisualStyleBackColor = false;
            // 
            // frmMainControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(587, 437);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton4);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.lbStatusMess);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonBuy);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMainControl";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Msg2PdfWizzardForm.AccessText;
            this.Load += new System.EventHandler(this.frmMainControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
