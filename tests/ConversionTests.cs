/*
 * Drives the main window end to end through FormDriver on mbox files written into a fresh
 * temporary folder, then checks what lands on disk with the pdftoppm, pdftotext and pdfdetach
 * command-line tools. Each test gets its own tree, a source folder 'posta' with an 'alt' subfolder
 * and an empty destination parent, and Dispose removes it. Tests choose folders, press start, stop
 * and close, then compare PDF names, text, embedded attachments and watermark colour, and the
 * message-box texts that FormDriver recorded in order.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Mbox2Pst.Tests
{
    public class ConversionTests : IDisposable
    {
        /// <summary>
        /// The initializer runs before the constructor body, so root exists when the paths below
        /// are combined; xUnit builds a new instance, and so a new folder, for each test.
        /// </summary>
        private readonly string root = FormDriver.NewFolder();
        private readonly string source;
        private readonly string destinationParent;

        public ConversionTests()
        {
            source = Path.Combine(root, "posta");
            destinationParent = Path.Combine(root, "hedef");
            // Creating the subfolder also creates source, and some tests put mbox files in it to
            // show that subfolders are searched.
            Directory.CreateDirectory(Path.Combine(source, "alt"));
            Directory.CreateDirectory(destinationParent);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private void WriteMbox(string relativePath, string subject, bool withAttachment = false)
        {
            string body = "Merhaba dünya, " + subject;
            // The first line is the mbox 'From ' separator; 'bozuk.mbox' is written without one
            // and is the file expected to fail with a missing From marker.
            string text = "From ali@example.com Mon Dec  7 10:00:00 2026\n" +
                "From: Ali Veli <ali@example.com>\nTo: Ayse Kaya <ayse@example.com>\nCc: Can Demir <can@example.com>\n" +
                "Subject: " + subject + "\nDate: Mon, 07 Dec 2026 10:00:00 +0300\nMIME-Version: 1.0\n";
            if (withAttachment)
            {
                // With an attachment the message is multipart: a UTF-8 text part with the body,
                // then 'ek.txt' as base64, which the PDF must name in its attachment header and
                // embed.
                text += "Content-Type: multipart/mixed; boundary=\"sinir\"\n\n--sinir\nContent-Type: text/plain; charset=utf-8\n\n" + body +
                    "\n--sinir\nContent-Type: text/plain; name=\"ek.txt\"\nContent-Disposition: attachment; filename=\"ek.txt\"\n" +
                    "Content-Transfer-Encoding: base64\n\n" + System.Convert.ToBase64String(Encoding.UTF8.GetBytes("ekin içeriği")) + "\n--sinir--\n";
            }
            else text += "Content-Type: text/plain; charset=utf-8\n\n" + body + "\n";
            File.WriteAllText(Path.Combine(source, relativePath), text, new UTF8Encoding(false));
        }

        private static string Run(string program, string arguments)
        {
            // Standard output is read to the end before WaitForExit, so a child that writes more
            // than the pipe buffer holds cannot leave both processes waiting.
            ProcessStartInfo startInfo = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(startInfo))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        // The watermark must be seen: each page, drawn by pdftoppm, shows its blue.
        private bool WatermarkSeenOnEachPage(string pdf)
        {
            // A fresh prefix on each call keeps this PDF's page images apart from earlier renders
            // in the same root, because the demo test renders 25 PDFs there.
            string prefix = "sayfa" + Guid.NewGuid().ToString("N");
            Run("pdftoppm", "-r 20 -png \"" + pdf + "\" \"" + Path.Combine(root, prefix) + "\"");
            string[] pages = Directory.GetFiles(root, prefix + "*.png");
            return pages.Length > 0 && pages.All(page =>
            {
                using (Bitmap bitmap = new Bitmap(page))
                {
                    // Pixel p maps to column p % Width and row p / Width; a page passes if any
                    // pixel's blue exceeds its red by more than 60, so pure blue (0,0,255) counts,
                    // while white, black and greys such as (128,128,128) never do.
                    return Enumerable.Range(0, bitmap.Width * bitmap.Height).Select(p => bitmap.GetPixel(p % bitmap.Width, p / bitmap.Width)).Any(c => c.B > c.R + 60);
                }
            });
        }

        private static string[] FilesUnder(string folder)
        {
            // Strips the folder and one separator, then sorts, so 'dest/posta/a.pdf' under 'dest'
            // becomes 'posta/a.pdf' and comparisons do not depend on enumeration order.
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1)).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void SourceFolderCountsTheMboxFilesOfAllSubFolders()
        {
            WriteMbox("a.mbox", "Rapor");
            WriteMbox("alt/b.mbox", "Tutanak");
            File.WriteAllText(Path.Combine(source, "notlar.txt"), "mbox değil");
            using (FormDriver driver = new FormDriver())
            {
                driver.Folder = source;
                driver.Click("button1_Click");
                Assert.Equal("2 Mbox dosyası bulundu", driver.Get<Label>("label25").Text);
            }
        }

        [Fact]
        public void DestinationFolderGetsASubFolderNamedByDateAndTime()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Folder = destinationParent;
                driver.Click("button3_Click");
                string created = Directory.GetDirectories(destinationParent).Single();
                // The new folder's name is the date and time as six comma-separated numbers, with
                // the four-digit year first.
                Assert.Matches(@"^\d{4},\d\d,\d\d,\d\d,\d\d,\d\d$", Path.GetFileName(created));
                Assert.Equal(created, driver.Get<TextBox>("textBox1").Text.Replace('\\', '/'));
            }
        }

        [Fact]
        public void StartWritesAPdfForEachFileWithHeadersBodyAttachmentsAndWatermark()
        {
            WriteMbox("a.mbox", "Rapor", withAttachment: true);
            WriteMbox("alt/b.mbox", "Tutanak");
            File.WriteAllText(Path.Combine(source, "bozuk.mbox"), "posta kutusu degil");
            using (FormDriver driver = new FormDriver())
            {
                string destination = driver.Convert(source, destinationParent).Replace('\\', '/');

                // The output mirrors the source tree under a folder named after the source folder,
                // with .pdf in place of .mbox; the broken file leaves no PDF.
                Assert.Equal(new[] { "posta/a.pdf", "posta/alt/b.pdf" }, FilesUnder(destination));
                string text = Run("pdftotext", "\"" + destination + "/posta/a.pdf\" -").Replace('\n', ' ');
                // Joining the DateTime to a string formats it with the current culture, so the
                // expected Sent line shows the header's clock time of 10:00 in that culture's
                // format.
                foreach (string expected in new[] { "Sent / Gönderildi : " + new DateTime(2026, 12, 7, 10, 0, 0), "From / Gönderen: \"Ali Veli\" <ali@example.com>", "To / Kime: \"Ayse Kaya\" <ayse@example.com>",
                    "Cc / Cc:\"Can Demir\" <can@example.com>", "Subject: Rapor", "Attachmentes / Ekler: ek.txt;", "Merhaba dünya, Rapor" })
                {
                    Assert.Contains(expected, text);
                }
                Assert.Contains("ek.txt", Run("pdfdetach", "-list \"" + destination + "/posta/a.pdf\""));
                Assert.True(WatermarkSeenOnEachPage(destination + "/posta/a.pdf"));
                Assert.Contains("Merhaba dünya, Tutanak", Run("pdftotext", "\"" + destination + "/posta/alt/b.pdf\" -"));

                Assert.StartsWith("Procesiniz tamamlanmıştır", driver.Messages[0]);
                // The completion message must end with the failed file's path, written with
                // backslashes, followed by its error text.
                Assert.EndsWith("PDF'e dönüştürülemeyen dosyalar:\r\n" + source.Replace('/', '\\') + "\\bozuk.mbox: Failed to find mbox From marker.", driver.Messages[0]);
                Assert.Contains("25", driver.Messages[1]);
                // After the run the start button reads Başlat again, the destination box is empty
                // and button5 is enabled.
                Assert.Equal("Başlat", driver.Get<Button>("button2").Text);
                Assert.Equal(string.Empty, driver.Get<TextBox>("textBox1").Text);
                Assert.True(driver.Get<Button>("button5").Enabled);
            }
        }

        [Fact]
        public void StopEndsTheRunAfterTheCurrentFile()
        {
            WriteMbox("a.mbox", "Rapor");
            WriteMbox("alt/b.mbox", "Tutanak");
            using (FormDriver driver = new FormDriver())
            {
                Label progress = driver.Get<Label>("label42");
                // label42 holds the progress count; once it reads 1, button5_Click is invoked
                // again to stop the run.
                progress.TextChanged += (sender, e) => { if (progress.Text == "1") driver.Click("button5_Click"); };
                string destination = driver.Convert(source, destinationParent).Replace('\\', '/');

                Assert.Single(FilesUnder(destination));
                // The first box asks the user to confirm cancelling and gets Yes by default; the
                // second reports that the user cancelled.
                Assert.Contains("iptal", driver.Messages[0]);
                Assert.StartsWith("Procesiniz kullanıcı tarafından iptal edilmiştir", driver.Messages[1]);
            }
        }

        [Fact]
        public void StartWarnsWithoutSourceFilesOrDestinationAndWritesNothing()
        {
            WriteMbox("a.mbox", "Rapor");
            using (FormDriver driver = new FormDriver())
            {
                driver.Click("button5_Click");
                driver.Folder = source;
                driver.Click("button1_Click");
                driver.Click("button5_Click");

                // The first click warns that no source is chosen; after a source is chosen it
                // warns that no destination is chosen, and neither click starts a worker thread or
                // writes output.
                Assert.Equal(new[] { "Lütfen .mbox dosyalarının bulunduğu kaynak dizini seçin.", "Lütfen PDF dosyalarının kaydedileceği hedef dizini seçin." }, driver.Messages);
                Assert.Null(driver.Get<System.Threading.Thread>("__Thread"));
                Assert.Empty(Directory.GetFileSystemEntries(destinationParent));
            }
        }

        [Fact]
        public void ClosingAsksFirstAndNoKeepsTheWindowOpen()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Answer = DialogResult.No;
                // Closing raises the confirmation box; the answer No must leave the form visible,
                // with only that one box recorded.
                driver.Form.Close();

                Assert.Single(driver.Messages);
                Assert.True(driver.Form.Visible);
            }
        }

        [Fact]
        public void AboutOpensFromThePictureAndCloses()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Click("button4_Click");
                // About is the only dialog that FormDriver sees, and it is closed by clicking its
                // AcceptButton.
                Assert.IsType<About>(driver.Dialogs.Single());
            }
        }

        [Fact]
        public void NamingChoiceAndFlatChoiceNameAndPlaceEachPdf()
        {
            WriteMbox("a.mbox", "Rapor");
            WriteMbox("alt/b.mbox", "Tutanak");
            using (FormDriver driver = new FormDriver())
            {
                // With the second naming choice and checkBox2, each PDF is named from its subject
                // and message date as day_month_year and written straight into the destination
                // without source folders, so 'Rapor' dated 7 Dec 2026 becomes
                // 'Rapor-7_12_2026.pdf'.
                driver.Get<ComboBox>("comboBox1").SelectedIndex = 1;
                driver.Get<CheckBox>("checkBox2").Checked = true;
                string destination = driver.Convert(source, destinationParent).Replace('\\', '/');

                Assert.Equal(new[] { "Rapor-7_12_2026.pdf", "Tutanak-7_12_2026.pdf" }, FilesUnder(destination));
            }
        }

        [Fact]
        public void DemoConvertsOnlyTheFirst25FilesEachWatermarked()
        {
            for (int i = 0; i < 26; i++) WriteMbox("m" + i + ".mbox", "Mesaj " + i);
            using (FormDriver driver = new FormDriver())
            {
                string destination = driver.Convert(source, destinationParent).Replace('\\', '/');

                string[] pdfs = FilesUnder(destination);
                Assert.Equal(25, pdfs.Length);
                Assert.All(pdfs, pdf => Assert.True(WatermarkSeenOnEachPage(destination + "/" + pdf)));
            }
        }
    }
}
