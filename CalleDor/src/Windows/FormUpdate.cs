using CalleDor.Engine;
using CalleDor.Engine.Resources;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mime;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    /// <summary>
    /// Downloads the installer of the newest version from the update link into the temp folder,
    /// starts it and closes the program, so the installer can replace it.
    /// </summary>
    public class FormUpdate : Form
    {
        private ProgressBar progressBarDownload;
        private Label labelStatus;

        public FormUpdate()
        {
            InitializeComponent();
        }

        private async void FormUpdate_Shown(object sender, EventArgs e)
        {
            try
            {
                string path;
                using (var client = new WebClient())
                {
                    client.DownloadProgressChanged += (s, a) => progressBarDownload.Value = a.ProgressPercentage;
                    var installer = await client.DownloadDataTaskAsync(TalraVik.UpdateLink);
                    // The service names the installer file. Without a name it is saved as an exe.
                    var disposition = client.ResponseHeaders["Content-Disposition"];
                    path = Path.Combine(Path.GetTempPath(), disposition != null ? new ContentDisposition(disposition).FileName : "CalleDorSetup.exe");
                    File.WriteAllBytes(path, installer);
                }

                labelStatus.Text = path;
                Logger.Write(LogType.Message, "Update", "Installer downloaded to " + path);
                Process.Start(path);
                Application.Exit();
            }
            catch (Exception eX)
            {
                Logger.Write(LogType.Error, "Update", "Unable to download or start the installer: " + eX.Message);
                MessageBox.Show(eX.Message, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        private void InitializeComponent()
        {
            progressBarDownload = new ProgressBar { Dock = DockStyle.Top, Height = 23 };
            labelStatus = new Label { Dock = DockStyle.Fill, Text = TalraVik.UpdateLink };
            Controls.Add(labelStatus);
            Controls.Add(progressBarDownload);
            ClientSize = new System.Drawing.Size(420, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Padding = new Padding(10);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Update";
            Shown += FormUpdate_Shown;
        }
    }
}
