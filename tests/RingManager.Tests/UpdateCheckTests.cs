/*
 * Starts the update service as a separate mono process on a free loopback port, points the web
 * service client at it, and checks both the version record it returns and how the main form reacts
 * to it. The service answers from a temporary XML file that Hold rewrites between calls, so one
 * running service can offer a newer and then an older version. UpdateWindowShown attaches the
 * form's private completion handler to the client, pumps WinForms messages until the asynchronous
 * call finishes, and has a timer close the SoftwareUpdate window if the handler opened one.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RingManagerGUI;
using RingManagerGUI.UpdateWebService;
using Xunit;

// Mono's WinForms and printer list are not safe for forms built on several test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RingManager.Tests
{
    public class UpdateCheckTests
    {
        [Fact]
        public void TheServiceAnswersTheVersionItHoldsAndOnlyANewerOneShowsTheUpdateWindow()
        {
            // Port 0 lets the system pick a free port, which is released again for the service to
            // bind.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string file = Path.GetTempFileName();
            Hold(file, "1.4.0");
            ProcessStartInfo start = new ProcessStartInfo("mono", "UpdateService.exe --port " + port + " --file " + file);
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process service = Process.Start(start))
            try
            {
                // Reading one line blocks until the service writes, which the test takes as the
                // sign that it is listening.
                service.StandardOutput.ReadLine();
                UpdateWebService client = new UpdateWebService();
                client.Url = "http://127.0.0.1:" + port + "/UpdateWebService.asmx";
                // Type 1 is the first entry Hold writes; the type 2 entry checks that the service
                // answers by type.
                SoftwareVersion held = client.CheckManagerVersion(1);
                Assert.Equal("1.4.0", held.Version);
                Assert.True(held.CriticalUpdate);
                Assert.Equal("http://127.0.0.1/RingManager_setup.exe", held.DownloadUrl);
                using (SoftwareUpdate window = new SoftwareUpdate(held))   // its link, with no program here to open it
                    GuiTests.Call(window, "linkDownload_LinkClicked", null, null);

                using (RingManager_MainForm form = new RingManager_MainForm(""))
                {
                    // 1.4.0 opens the update window; after the file is rewritten to 1.3.5, the
                    // same form opens none.
                    Assert.True(UpdateWindowShown(form, client));
                    Hold(file, "1.3.5");
                    Assert.False(UpdateWindowShown(form, client));
                }
            }
            finally
            {
                // In finally, so a failed assertion still stops the service and deletes the file.
                service.Kill();
                File.Delete(file);
            }
        }

        static void Hold(string file, string version)
        {
            File.WriteAllText(file, "<versions><product type=\"1\" version=\"" + version + "\" critical=\"true\" download=\"http://127.0.0.1/RingManager_setup.exe\" />"
                + "<product type=\"2\" version=\"0.9\" critical=\"false\" download=\"\" /></versions>");
        }

        // Runs the form's own completion handler on the client's asynchronous answer, as the form's start does,
        // and closes the modal SoftwareUpdate window if it opens.
        static bool UpdateWindowShown(RingManager_MainForm form, UpdateWebService client)
        {
            // The handler is private, so reflection binds it to the form and it is added next to a
            // second handler that only records completion.
            MethodInfo handler = typeof(RingManager_MainForm).GetMethod("upService_CheckManagerVersionCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
            CheckManagerVersionCompletedEventHandler completed = (CheckManagerVersionCompletedEventHandler)Delegate.CreateDelegate(typeof(CheckManagerVersionCompletedEventHandler), form, handler);
            bool shown = false, done = false;
            CheckManagerVersionCompletedEventHandler finished = (s, e) => done = true;
            EventHandler closeUpdate = (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open is SoftwareUpdate)
                    {
                        shown = true;
                        open.Close();
                        break;
                    }
            };
            client.CheckManagerVersionCompleted += completed;
            client.CheckManagerVersionCompleted += finished;
            // A WinForms timer ticks on this thread while DoEvents pumps, so it can close the
            // modal window the handler opens and let the handler return.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                timer.Tick += closeUpdate;
                timer.Start();
                client.CheckManagerVersionAsync(1);
                // After 20 seconds the loop gives up and Assert.True(done) fails instead of the
                // test hanging.
                DateTime until = DateTime.Now.AddSeconds(20);
                while (!done && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            // Detaching both handlers lets the client be reused for the next call without each
            // handler running twice.
            client.CheckManagerVersionCompleted -= completed;
            client.CheckManagerVersionCompleted -= finished;
            Assert.True(done);
            return shown;
        }
    }
}
