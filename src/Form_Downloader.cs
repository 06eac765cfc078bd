/*
 * Downloads a zip from the URL resource into a new folder beside the executable, extracts it into
 * the install folder, optionally copies a shortcut to the desktop, then deletes the download.
 * Progress moves through public fields: the WebClient callbacks store byte counts and a
 * percentage, and a one-second timer reads those fields and the state flags to drive the labels
 * and progress bars. State changes go through the static UpdateUserInterfaceEvent, whose handler
 * sets the flags and raises BeginExtractEvent or DeleteInstallerEvent. The constructor wires these
 * events, and Load creates the WebClient, so a download can only start after Load.
 */
using WelriRex.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace WelriRex
{
    public partial class form_downloader : Form
    {
        public double myFormX, myFormY; //Position of the form relative to the mouse while it is dragged.
        /// <summary>
        /// Raw byte counts and a 0–100 percentage, written by the progress callback and turned into
        /// label text by the timer.
        /// </summary>
        public double receivedBytes, totalBytes, percentage;
        public TimeSpan span;

        /// <summary>
        /// Trailing slashes are trimmed so the join never doubles them: an installfolder of "C:/"
        /// gives "C:\" followed by the folder name. The path is rebuilt on every read, so a new
        /// install location chosen from the menu takes effect at once.
        /// </summary>
        public string AppFolder { get { return installfolder.TrimEnd('\\', '/') + "\\" + Properties.Resources.appfoldername; } }
        public string AppExe { get { return AppFolder + "\\" + Properties.Resources.appexename; } }
        public string AppShortcut { get { return AppFolder + "\\" + Properties.Resources.appshortcutname; } }


        /// <summary>
        /// Flags polled by the timer; isComplete and isError act once, because the tick that shows
        /// the final message clears them.
        /// </summary>
        public bool isDownloading = false;
        public bool isUnzipping = false;
        public bool isComplete = false;
        public bool isError = false;

        /// <summary>
        /// Set by QuitApp while work is running; the next timer tick does the cancel, the cleanup
        /// and the close.
        /// </summary>
        public bool quitDownload = false;
        public bool quitUnzipping = false;

        public bool isMouseDown = false;

        /// <summary>
        /// The extraction bar runs on elapsed seconds up to this value, not on real extraction
        /// progress.
        /// </summary>
        public int totalSeconds = 10;
        public int curSeconds = 0;
        public bool addDesktopIcon = true;

        /// <summary>
        /// These defaults are replaced by resource values in the constructor; zippath and
        /// downloadfolder are set again by StartDownload.
        /// </summary>
        public string url = "";
        public string appname = "";
        public string version = "";
        public string zippath = @"C:\Autodesk\LocusEye.zip";
        public string downloadfolder = "";

        public string installfolder = "C:/";


        #region Methods
        public form_downloader()
        {
            InitializeComponent();

            url = Resources.appurl;
            appname = Resources.appname;
            version = Resources.appversion;
            // int.Parse throws if the resource text is not an integer, so the form would fail to
            // construct.
            totalSeconds = int.Parse(Resources.zipextractseconds);
            progress_download.Minimum = 0;
            progress_extract.Minimum = 0;
            progress_download.Maximum = 100;
            progress_extract.Maximum = totalSeconds;
            lbl_appname.Text = appname.ToUpper();
            installfolder = Resources.appinstalllocation;

            // An empty version blanks the label text set in the designer.
            if (!String.IsNullOrEmpty(version)) lbl_ver.Text = "v" + version;
            else lbl_ver.Text = "";


            // The events are static, so each construction adds another set of handlers at class
            // level.
            SubscribeToEvents();
        }

        private void form_downloader_Load(object sender, EventArgs e)
        {
            // Created here rather than in the constructor; StartDownload relies on it already
            // existing.
            webclient = new System.Net.WebClient();
            webclient.DownloadProgressChanged += WebClient_DownloadProgressChanged;
            webclient.DownloadFileCompleted += WebClient_DownloadFileCompleted;

            // Ticks every 1000 ms, as set in the designer, until the complete or error branch
            // stops it.
            timer_zip.Start();
        }

        #endregion


        #region Side Panel
        /// <summary>
        /// Stores the negated offset of the cursor from the form's origin. With the form at
        /// (100,200) and the cursor at (150,210), the offset is (-50,-10). The guard keeps the
        /// offset from the first press.
        /// </summary>
        private void SidePanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (!isMouseDown)
            {
                isMouseDown = true;
                myFormX = -(Control.MousePosition.X - this.Location.X);
                myFormY = -(Control.MousePosition.Y - this.Location.Y);
            }
        }
        private void SidePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // Continuing the example, a cursor at (300,400) places the form at (250,390), so
                // the grab point stays under the pointer.
                this.Location = new System.Drawing.Point(Control.MousePosition.X + (int)myFormX, Control.MousePosition.Y + (int)myFormY);
            }
        }
        private void SidePanel_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
        }
        #endregion


        #region Buttons
        private void btn_download_Click(object sender, EventArgs e)
        {
            StartDownload();
        }

        private void btn_settings_Click(object sender, EventArgs e)
        {
            // Opens the menu at the button's right edge, level with its top.
            cmenu_settings.Show(btn_settings, new Point(btn_settings.Width, 0));
        }

        private void btn_quit_Click(object sender, EventArgs e)
        {
            QuitApp();
        }

        private void menu_adddesktopicon_Click(object sender, EventArgs e)
        {
            addDesktopIcon = menu_adddesktopicon.Checked;
        }

        private void menu_setinstalllocation_Click(object sender, EventArgs e)
        {
            // The selection is kept only if that folder exists, so a cancelled or invalid choice
            // keeps the previous folder.
            string selectedFolder = LocusFolder.Select(installfolder, "Select Install Location");
            if (LocusFolder.Exists(selectedFolder)) installfolder = selectedFolder;
        }
        #endregion


        #region Methods
        public System.Net.WebClient webclient;

        private void StartDownload()
        {
            // Read again here so the check state at download time is what extraction uses.
            addDesktopIcon = menu_adddesktopicon.Checked;
            UpdateUserInterfaceEvent(eUImode.download);
            if (!String.IsNullOrEmpty(url))
            {
                // The worker makes a folder under the startup path named by GetNewID and saves the
                // file under the last segment of the URL path. For example, ".../files/app.zip"
                // becomes "<startup>\<id>\app.zip". DownloadFileAsync returns at once and reports
                // through the two WebClient handlers.
                Thread thread = new Thread(() =>
                {
                    Uri uri = new Uri(url);
                    string apppath = System.Windows.Forms.Application.StartupPath;
                    RandomIdGenerator idGenerator = new RandomIdGenerator(6, "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789");
                    downloadfolder = apppath + "\\" + idGenerator.GetNewID(new List<string>(), "");
                    Directory.CreateDirectory(downloadfolder);
                    string filename = Path.GetFileName(uri.AbsolutePath);
                    zippath = downloadfolder + "\\" + filename;
                    webclient.DownloadFileAsync(uri, zippath);
                });
                // Set before the thread starts, so the timer switches the layout on its next tick.
                isDownloading = true;
                thread.Start();
            }

        }




        private void QuitApp()
        {
            // During active work this only raises a flag, and the timer closes the form within
            // about a second.
            if (isDownloading) quitDownload = true;
            else if (isUnzipping) quitUnzipping = true;
            else this.Close();
        }
        #endregion

        #region Download WebClient
        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Success moves to extract mode, which runs the whole extraction inside this callback
            // through BeginExtractEvent.
            UpdateUserInterfaceEvent(e.Error != null || e.Cancelled ? eUImode.error : eUImode.extract);
        }



        private void WebClient_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            try
            {
                // Invoke runs the field writes on the UI thread. For example, 5,000,000 of
                // 20,000,000 bytes gives 25. A total of zero or less, such as an unknown length,
                // gives 0.
                this.Invoke((MethodInvoker)delegate
                {
                    receivedBytes = e.BytesReceived;
                    totalBytes = e.TotalBytesToReceive;
                    percentage = totalBytes > 0 ? receivedBytes / totalBytes * 100 : 0;
                });
            }
            catch
            {
                // A failed Invoke, for example after the form has closed, is treated as a request
                // to quit.
                QuitApp();
            }
        }


        #endregion

        #region Events
        public delegate void UpdateUserInterfaceHandler(eUImode mode);
        /// <summary>
        /// Raising any of these static events with no subscriber throws NullReferenceException, so
        /// SubscribeToEvents must run first.
        /// </summary>
        public static event UpdateUserInterfaceHandler UpdateUserInterfaceEvent;

        public delegate void BeginExtractHandler();
        public static event BeginExtractHandler BeginExtractEvent;

        public delegate void DeleteInstallerHandler();
        public static event DeleteInstallerHandler DeleteInstallerEvent;

        public void SubscribeToEvents()
        {
            UpdateUserInterfaceEvent += UpdateUserInterface;
            BeginExtractEvent += ExtractAppZip;
            DeleteInstallerEvent += DeleteInstaller;
        }

        public void DeleteInstaller()
        {
            // Removes the zip and then its folder. A non-recursive Directory.Delete fails if
            // anything else is in the folder, and any failure is ignored, leaving the files
            // behind.
            try
            {
                File.Delete(zippath);
                Directory.Delete(downloadfolder);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Both extractcomplete and error delete the downloaded files; none, and any other value,
        /// does nothing.
        /// </summary>
        public void UpdateUserInterface(eUImode mode)
        {
            if (mode == eUImode.download)
            {
                isDownloading = true;
            }
            else if (mode == eUImode.extract)
            {
                isDownloading = false;
                isUnzipping = true;
                curSeconds = 0;

                // Extraction runs synchronously inside this call, so it finishes before this
                // method returns.
                BeginExtractEvent();
            }
            else if (mode == eUImode.extractcomplete)
            {
                isUnzipping = false;
                isComplete = true;

                DeleteInstallerEvent();
            }
            else if (mode == eUImode.error)
            {
                isDownloading = false;
                isUnzipping = false;
                isError = true;
                DeleteInstallerEvent();
            }
            else
            {

            }
        }

        public void ExtractAppZip()
        {
            if (!LocusFile.Exists(zippath)) { UpdateUserInterfaceEvent(eUImode.error); return; }
            if (!LocusFolder.Exists(installfolder)) { UpdateUserInterfaceEvent(eUImode.error); return; }
            // Any earlier install is removed first, since ZipFile.ExtractToDirectory throws an
            // IOException when a file it would write already exists.
            if (LocusFolder.Exists(AppFolder))
            {
                LocusFolder.DeleteContents(AppFolder, "");
                LocusFolder.Delete(AppFolder);
            }
            try
            {
                // The archive is extracted into installfolder itself, so AppFolder and AppShortcut
                // exist only if the zip holds that folder at its top level.
                ZipFile.ExtractToDirectory(zippath, installfolder);

                if (addDesktopIcon) if (LocusFile.Exists(AppShortcut))
                    {
                        string desktopshortcut = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + Properties.Resources.appshortcutname;
                        // Any shortcut already on the desktop is deleted before the copy.
                        if (LocusFile.Exists(desktopshortcut)) LocusFile.Delete(desktopshortcut);
                        LocusFile.Copy(AppShortcut, Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                    }

                UpdateUserInterfaceEvent(eUImode.extractcomplete);
            }
            catch
            {
                // Any exception during extraction or the shortcut copy ends in error mode, which
                // also deletes the download.
                UpdateUserInterfaceEvent(eUImode.error);
            }
        }

        public enum eUImode
        {
            none,
            download,
            extract,
            extractcomplete,
            error
        }
        #endregion

        #region Prettify Controls
        private void scon_downloader_Panel1_MouseEnter(object sender, EventArgs e)
        {
            // Shows a hover color on the title strip; MouseLeave restores the designer's red.
            scon_downloader.Panel1.BackColor = Color.FromArgb(75, 75, 74);
        }

        private void scon_downloader_Panel1_MouseLeave(object sender, EventArgs e)
        {
            scon_downloader.Panel1.BackColor = Color.FromArgb(227, 4, 19);
        }
        #endregion

        #region Timer
        private void timer_zip_Tick(object sender, EventArgs e)
        {
            // On the first tick after work starts, the button and settings are swapped for the
            // labels and progress bars.
            if (btn_download.Visible == true && (isDownloading || isUnzipping || isComplete || isError))
            {
                btn_download.Visible = false;
                lbl_percentage.Visible = true;
                lbl_mbs.Visible = true;
                progress_download.Visible = true;
                progress_extract.Visible = true;
                btn_settings.Visible = false;
            }

            if (isDownloading)
            {
                lbl_percentage.Text = Math.Round(percentage, 1).ToString() + "%";
                // Bytes times 0.000001 gives decimal megabytes, so 12,345,678 of 20,000,000 bytes
                // shows "12 / 20MB".
                lbl_mbs.Text = Math.Round((receivedBytes * 0.000001), 0).ToString() + " / " + Math.Round((totalBytes * 0.000001), 0).ToString() + "MB";
                progress_download.Value = (int)percentage;
            }

            if (isUnzipping)
            {
                // With totalSeconds at 10, the bar runs 1 to 10, then drops to 0 and climbs again
                // until extraction ends.
                curSeconds++;
                if (curSeconds > progress_extract.Maximum)
                    curSeconds = 0;
                span = TimeSpan.FromSeconds(curSeconds);
                progress_extract.Value = curSeconds;

                lbl_percentage.Text = "";
                // Each tick adds one dot, cycling from none to three.
                if (lbl_mbs.Text == "Installing file") lbl_mbs.Text = "Installing file.";
                else if (lbl_mbs.Text == "Installing file.") lbl_mbs.Text = "Installing file..";
                else if (lbl_mbs.Text == "Installing file..") lbl_mbs.Text = "Installing file...";
                else lbl_mbs.Text = "Installing file";
            }

            if (isComplete)
            {
                isComplete = false;
                lbl_percentage.Visible = false;
                lbl_mbs.Text = "Installation Complete";
                progress_download.Visible = false;
                progress_extract.Visible = false;
                timer_zip.Stop();
            }

            if (isError)
            {
                isError = false;
                lbl_percentage.Visible = false;
                lbl_mbs.Text = "Installation Failed";
                progress_download.Visible = false;
                progress_extract.Visible = false;
                timer_zip.Stop();
            }

            // Cancels any pending download, deletes the files and closes; a quit during extraction
            // is only seen after the synchronous extraction returns.
            if (quitDownload || quitUnzipping)
            {
                quitDownload = false;
                quitUnzipping = false;
                webclient.CancelAsync();
                DeleteInstallerEvent();
                this.Close();
            }

        }

        #endregion


    }

}
