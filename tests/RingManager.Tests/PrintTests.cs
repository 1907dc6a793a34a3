/*
 * Prints the phonebook through the main form's PrintDocument to a PDF queue started by a shell
 * script. It polls the queue's output folder, turns the new PDF into text with pdftotext, and
 * checks that live users are printed and the removed one is not. Run starts each outside command
 * and returns its trimmed output.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using RingManagerCore;
using RingManagerGUI;
using Xunit;

namespace RingManager.Tests
{
    public class PrintTests
    {
        [Fact]
        public void PrintWritesTheProjectsUsersToThePdfPrinter()
        {
            // The script prints the output folder. Here gives this source file's path, so the
            // script is found from the source tree and not from the build folder.
            string pdfFolder = Run("bash", Path.Combine(Path.GetDirectoryName(Here()), "../../stubs/printer/start-printer.sh"));
            Assert.True(pdfFolder != null, "the stand-in printer (CUPS with cups-pdf) could not be started: see stubs/printer/start-printer.sh");
            PhoneBook pb = new PhoneBook();
            pb.AddUser(new User("+39123", "default", "Anna", "Rossi", "", UserState.New, PhoneBook.MaxExpirationDate, true));
            pb.AddUser(new User("+39124", "default", "Marco", "Bianchi", "", UserState.New, PhoneBook.MaxExpirationDate, true));
            pb.AddUser(new User("+39125", "default", "Gino", "Tolto", "", UserState.New, PhoneBook.MaxExpirationDate, true));
            // The removed user must not appear in the printout.
            pb.RemoveUser(pb.getUserByPhone("+39125"));
            // Backdated one second so a PDF written within the same second still counts, while
            // older PDFs are ignored by their write time.
            DateTime start = DateTime.Now.AddSeconds(-1);
            using (RingManager_MainForm form = new RingManager_MainForm(""))
            {
                typeof(RingManager_MainForm).GetField("phoneBook", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, pb);
                PrintDocument document = GuiTests.Field<PrintDocument>(form, "printDocument");
                // StandardPrintController prints without the progress dialog that the default
                // controller shows.
                document.PrintController = new StandardPrintController();
                // Mono's printer Graphics places text at 100/72 of its place (shapes are right), so a
                // 4-inch bottom margin, as Page Setup can set, keeps every line on the sheet.
                document.DefaultPageSettings.Margins = new Margins(100, 100, 100, 400);
                GuiTests.Call(form, "CreateListString");
                document.Print();
            }
            string pdf = null, text = null;
            // Polls up to 60 times at 500 ms, about 30 seconds. Text is read only once a new PDF
            // exists and lpstat lists no pending jobs on the PDF queue, so the file is complete.
            for (int i = 0; i < 60 && text == null; i++)
            {
                Thread.Sleep(500);
                pdf = Directory.Exists(pdfFolder) ? Directory.GetFiles(pdfFolder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= start) : null;
                if (pdf != null && Run("lpstat", "-o PDF") == "")
                    text = Run("pdftotext", "\"" + pdf + "\" -");
            }
            // The PDF is deleted before the assertions, so a failing test leaves no file behind.
            if (pdf != null) File.Delete(pdf);
            Assert.NotNull(text);
            Assert.Contains("Anna Rossi", text);
            Assert.Contains("Marco Bianchi", text);
            Assert.DoesNotContain("Gino Tolto", text);
        }

        static string Here([CallerFilePath] string path = "")
        {
            return path;
        }

        // The command's output, trimmed, or null when it fails.
        static string Run(string command, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            // The child command does not inherit the library preloaded into the test process.
            start.EnvironmentVariables.Remove("LD_PRELOAD");
            using (Process process = Process.Start(start))
            {
                // Output is read to the end before WaitForExit, so a child that fills the pipe
                // cannot block both sides.
                string output = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                return process.ExitCode == 0 ? output : null;
            }
        }
    }
}
