// Stand-in for NReco.PdfGenerator, which is not served here: the one member that frmMainControl
// calls, handed on to the wkhtmltopdf program (Debian's package of that name).
using System;
using System.Diagnostics;

namespace NReco.PdfGenerator
{
    public class HtmlToPdfConverter
    {
        // The child process maps no backslashes, so it gets the paths with '/'.
        public void GeneratePdfFromFile(string htmlFile, string coverHtml, string pdfFile)
        {
            string arguments = "--quiet --encoding utf-8 ";
            if (coverHtml != null) arguments += "cover " + Quote(coverHtml) + " ";
            arguments += Quote(htmlFile) + " " + Quote(pdfFile);
            ProcessStartInfo startInfo = new ProcessStartInfo("wkhtmltopdf", arguments) { UseShellExecute = false };
            using (Process process = Process.Start(startInfo))
            {
                process.WaitForExit();
                if (process.ExitCode != 0) throw new Exception("wkhtmltopdf failed with exit code " + process.ExitCode);
            }
        }

        private static string Quote(string path)
        {
            return "\"" + path.Replace('\\', '/') + "\"";
        }
    }
}
