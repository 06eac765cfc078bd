/*
 * Each test opens a fresh form_downloader and sets its url and installfolder. It then clicks the
 * form's private buttons, which it reaches by reflection, and pumps the message loop until the
 * status label shows the expected text. A local HttpListener serves a zip built in a temporary
 * folder, at a chosen speed and with or without a content length. SetUp removes any desktop
 * shortcut, so the shortcut checks start from its absence. TearDown unhooks the form from the
 * static events before disposing it, then closes the listener and deletes the temporary folder.
 */
using NUnit.Framework;
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace WelriRex.Tests
{
    // The installer window as Program.Main opens it, driven through its private controls.
    [TestFixture]
    public class FormTests
    {
        /// <summary>
        /// A new random folder per test; it holds the zip sources and the served zip, and serves as
        /// the install folder.
        /// </summary>
        string temp;
        string shortcut;
        form_downloader form;
        /// <summary>
        /// Set only by Serve, so it stays null in tests that serve nothing, which TearDown checks.
        /// </summary>
        HttpListener listener;

        [SetUp]
        public void SetUp()
        {
            temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(temp);
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // CreateDirectory does nothing when the desktop folder exists and creates it where
            // there is none, so a shortcut can be written there.
            Directory.CreateDirectory(desktop);
            shortcut = Path.Combine(desktop, "SampleApp.lnk");
            // File.Delete ignores a missing file; this clears a shortcut left by an earlier run so
            // File.Exists reflects only this test.
            File.Delete(shortcut);
            form = new form_downloader();
            // Shown, because a child control reports Visible as true only while its parent is
            // visible, and Shows relies on Visible.
            form.Show();
        }

        [TearDown]
        public void TearDown()
        {
            // The events are static: a form that is done with must leave them to the next one.
            form_downloader.UpdateUserInterfaceEvent -= form.UpdateUserInterface;
            form_downloader.BeginExtractEvent -= form.ExtractAppZip;
            form_downloader.DeleteInstallerEvent -= form.DeleteInstaller;
            form.Dispose();
            if (listener != null) listener.Close();
            Directory.Delete(temp, true);
        }

        /// <summary>
        /// Reads a private instance field by name; a misspelt name makes GetField return null and
        /// the call throw.
        /// </summary>
        T Control<T>(string name)
        {
            return (T)typeof(form_downloader).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        void Invoke(string handler)
        {
            // Passes a null sender and null event arguments, so the handlers called this way must
            // not read them.
            typeof(form_downloader).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
        }

        /// <summary>
        /// DoEvents lets the form process its pending messages and timer ticks while the test
        /// waits. The loop gives up after 20 seconds, and the final check is returned so a success
        /// that lands at the deadline still counts.
        /// </summary>
        static bool PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
            return done();
        }

        static int FreePort()
        {
            // Port 0 lets the system choose a free port, and stopping the listener releases it for
            // the HttpListener.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        // Serves body once from 127.0.0.1, a kilobyte every msPerKb milliseconds, chunked when its length isn't sent.
        string Serve(byte[] body, int msPerKb, bool sendsLength = true)
        {
            string prefix = "http://127.0.0.1:" + FreePort() + "/";
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            // A background thread answers a single request and does not keep the process alive.
            // Errors from closing the listener in TearDown, or from a client that went away, are
            // swallowed.
            new Thread(() =>
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    if (sendsLength) context.Response.ContentLength64 = body.Length;
                    else context.Response.SendChunked = true;
                    // For example, a 200 KB body at 50 ms per kilobyte takes about ten seconds,
                    // while a 100-byte body is sent in one write.
                    for (int i = 0; i < body.Length; i += 1024)
                    {
                        context.Response.OutputStream.Write(body, i, Math.Min(1024, body.Length - i));
                        Thread.Sleep(msPerKb);
                    }
                    context.Response.Close();
                }
                catch { }
            }) { IsBackground = true }.Start();
            // HttpListener matches by prefix, so the appended file name reaches the same handler.
            return prefix + "SampleApp.zip";
        }

        byte[] SampleZip()
        {
            // The zip's root holds a SampleApp folder, so extracting into the install folder gives
            // installfolder/SampleApp/SampleApp.exe.
            string app = Path.Combine(temp, "zipped", "SampleApp");
            Directory.CreateDirectory(app);
            File.WriteAllText(Path.Combine(app, "SampleApp.exe"), "exe");
            File.WriteAllText(Path.Combine(app, "SampleApp.lnk"), "lnk");
            // The archive is written beside the zipped folder rather than inside it, so it does
            // not include itself.
            ZipFile.CreateFromDirectory(Path.Combine(temp, "zipped"), Path.Combine(temp, "SampleApp.zip"));
            return File.ReadAllBytes(Path.Combine(temp, "SampleApp.zip"));
        }

        /// <summary>
        /// A file that only an earlier install would hold; whether it survives shows whether the
        /// install folder was replaced or kept.
        /// </summary>
        string EarlierInstall()
        {
            Directory.CreateDirectory(Path.Combine(temp, "SampleApp"));
            File.WriteAllText(Path.Combine(temp, "SampleApp", "old.txt"), "old");
            return Path.Combine(temp, "SampleApp", "old.txt");
        }

        bool Shows(string text)
        {
            Label status = Control<Label>("lbl_mbs");
            // Requires the text, the label's visibility and a hidden download button together, so
            // an intermediate status never matches.
            return status.Text == text && status.Visible && !Control<Button>("btn_download").Visible;
        }

        [Test]
        public void StartShowsTheAppAndQuitClosesWhenIdle()
        {
            Assert.AreEqual("SAMPLE APP", Control<Label>("lbl_appname").Text);
            Assert.AreEqual("v1.0", Control<Label>("lbl_ver").Text);

            Control<Button>("btn_quit").PerformClick();
            // No pumping is needed: with no download running, quitting disposes the form at once.
            Assert.IsTrue(form.IsDisposed);
        }

        // Without a length, the download lasts past a timer tick.
        [TestCase(true, 0)]
        [TestCase(false, 1500)]
        public void DownloadInstallsTheAppPutsTheShortcutOnTheDesktopAndCleansUp(bool sendsLength, int msPerKb)
        {
            form.url = Serve(SampleZip(), msPerKb, sendsLength);
            // The trailing separator here contrasts with the next test's bare folder; both must
            // end in the same SampleApp folder.
            form.installfolder = temp + "/";
            Control<Button>("btn_download").PerformClick();

            Assert.IsTrue(PumpUntil(() => Shows("Installation Complete")));
            Assert.AreEqual("exe", File.ReadAllText(Path.Combine(temp, "SampleApp", "SampleApp.exe")));
            Assert.IsTrue(File.Exists(shortcut));
            // After success, the downloaded zip and the download folder are gone.
            Assert.IsFalse(File.Exists(form.zippath));
            Assert.IsFalse(Directory.Exists(form.downloadfolder));
        }

        [Test]
        public void WithoutDesktopIconAndSeparatorTheEarlierInstallIsReplaced()
        {
            string old = EarlierInstall();
            form.url = Serve(SampleZip(), 0);
            form.installfolder = temp;
            // One click leaves no shortcut afterwards, so the click turns the desktop icon option
            // off.
            Control<ToolStripMenuItem>("menu_adddesktopicon").PerformClick();
            Control<Button>("btn_download").PerformClick();

            Assert.IsTrue(PumpUntil(() => Shows("Installation Complete")));
            Assert.IsFalse(File.Exists(old));
            Assert.IsTrue(File.Exists(Path.Combine(temp, "SampleApp", "SampleApp.exe")));
            Assert.IsFalse(File.Exists(shortcut));
        }

        [Test]
        public void FailedDownloadKeepsTheEarlierInstallAndShowsTheFailure()
        {
            string old = EarlierInstall();
            // A freshly freed port with nothing listening, so the connection is refused and the
            // download fails.
            form.url = "http://127.0.0.1:" + FreePort() + "/SampleApp.zip";
            form.installfolder = temp;
            Control<Button>("btn_download").PerformClick();

            Assert.IsTrue(PumpUntil(() => Shows("Installation Failed")));
            Assert.IsTrue(File.Exists(old));
            Assert.IsFalse(Directory.Exists(form.downloadfolder));
        }

        [Test]
        public void CorruptArchiveShowsTheFailure()
        {
            // A hundred zero bytes download fine but are not a valid zip, so the failure comes
            // from extraction.
            form.url = Serve(new byte[100], 0);
            form.installfolder = temp;
            Control<Button>("btn_download").PerformClick();

            Assert.IsTrue(PumpUntil(() => Shows("Installation Failed")));
            Assert.IsFalse(Directory.Exists(form.downloadfolder));
        }

        [Test]
        public void QuitDuringDownloadCancelsCleansUpAndCloses()
        {
            // About ten seconds of transfer, so the quit lands mid-download once the zip file has
            // appeared.
            form.url = Serve(new byte[200 * 1024], 50);
            Control<Button>("btn_download").PerformClick();
            Assert.IsTrue(PumpUntil(() => File.Exists(form.zippath)));

            Control<Button>("btn_quit").PerformClick();
            // isError: the cancelled download has ended in the error mode, which cleans up too.
            Assert.IsTrue(PumpUntil(() => form.IsDisposed && form.isError && !Directory.Exists(form.downloadfolder)));
        }

        [Test]
        public void PanelsDragTheWindowAndTheHeaderChangesColourOnHover()
        {
            form.Location = new Point(100, 100);
            // The arguments are null, so the drag is measured from Cursor.Position: down at
            // (150,150), move to (200,170), an offset of (50,20) that moves the location from
            // (100,100) to (150,120).
            Cursor.Position = new Point(150, 150);
            Invoke("SidePanel_MouseDown");
            Cursor.Position = new Point(200, 170);
            Invoke("SidePanel_MouseMove");
            Invoke("SidePanel_MouseUp");
            Assert.AreEqual(new Point(150, 120), form.Location);

            Panel header = Control<SplitContainer>("scon_downloader").Panel1;
            Invoke("scon_downloader_Panel1_MouseEnter");
            // ToArgb compares only the colour value, leaving out the name state that Color
            // equality also compares.
            Assert.AreEqual(Color.FromArgb(75, 75, 74).ToArgb(), header.BackColor.ToArgb());
            Invoke("scon_downloader_Panel1_MouseLeave");
            Assert.AreEqual(Color.FromArgb(227, 4, 19).ToArgb(), header.BackColor.ToArgb());
        }
    }
}
