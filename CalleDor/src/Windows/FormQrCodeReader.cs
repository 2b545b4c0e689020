/*
 * Scans a fighter QR code with a webcam and returns the decoded ID through PlayerId. The
 * constructor lists the video input devices. Selecting a combo entry stops any running capture and
 * starts that device, and each of its frames is tried for a code. The first decoded frame stores
 * the ID and queues a stop and a close with OK. Any other close also stops the camera, and
 * PlayerId stays null unless a code was read.
 */
using Accord.Controls;
using Accord.Video.DirectShow;
using CalleDor.Engine;
using CalleDor.Engine.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SkiaSharp.Views.Desktop;

namespace CalleDor.Windows
{
    public class FormQrCodeReader : Form
    {
        private readonly FilterInfoCollection Devices;
        private string fighterId;

        private IContainer components;
        private Panel panelBottom;
        private ComboBox comboBoxCamera;
        private Label labelCamera;
        private VideoSourcePlayer videoSourcePlayer;

        public string PlayerId => fighterId;

        public FormQrCodeReader()
        {
            InitializeComponent();
            try
            {
                Devices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                if (Devices.Count == 0) throw new Exception();

                for (int i = 1, l = Devices.Count; i <= l; ++i)
                {
                    // Entries are numbered from 1 for display, and entry i names Devices[i - 1],
                    // so a combo index equals its device index.
                    comboBoxCamera.Items.Add(i.ToString() + " : " + Devices[i - 1].Name);
                }

                // The combo's handler is attached during setup, so this selection already starts
                // the first camera.
                comboBoxCamera.SelectedIndex = 0;
                if (Devices.Count == 1) comboBoxCamera.Enabled = false;
            }
            catch
            {
                comboBoxCamera.Items.Add(MyResources.NoWebcam);
                comboBoxCamera.SelectedIndex = 0;
                comboBoxCamera.Enabled = false;
            }
        }

        private void FormQrCodeReader_FormClosing(object sender, FormClosingEventArgs e)
        {
            KillWebCam();
        }

        private void ComboBoxCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxCamera.SelectedIndex >= 0)
            {
                // Stopping first keeps only one device running when the user switches camera.
                KillWebCam();
                StartWebcam();
            }
        }

        private void VideoSourcePlayer_NewFrame(object sender, ref Bitmap image)
        {
            // A frame that reads no code, arriving before the queued close stops the camera, keeps
            // the ID already read.
            using (var frame = image?.ToSKBitmap())
            {
                if (frame != null && QrCodeParser.Parse(frame, QrCodeParser.QrType.FighterId, out string id))
                {
                    fighterId = id;
                    SignalToStop();
                }
            }
        }

        private void StartWebcam()
        {
            // Devices stays null when the enumeration failed and the "No webcam" item was selected.
            if (Devices?.Count > 0 && comboBoxCamera.SelectedIndex < Devices.Count)
            {
                VideoCaptureDevice videoSource = new VideoCaptureDevice(Devices[comboBoxCamera.SelectedIndex].MonikerString);
                videoSourcePlayer.VideoSource = videoSource;
                videoSourcePlayer.Start();
            }
        }

        private void KillWebCam()
        {
            // SignalToStop asks the capture to end and WaitForStop blocks until it has, so the
            // device is released before a new one starts or the form closes.
            videoSourcePlayer.SignalToStop();
            videoSourcePlayer.WaitForStop();
        }

        private void SignalToStop()
        {
            // Queues the work on the form's UI thread, so the frame handler returns without
            // waiting for the capture to stop.
            BeginInvoke(new Action(() =>
            {
                KillWebCam();
                DialogResult = DialogResult.OK;
                Close();
            }));

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormQrCodeReader));
            panelBottom = new Panel();
            comboBoxCamera = new ComboBox();
            labelCamera = new Label();
            videoSourcePlayer = new VideoSourcePlayer();
            panelBottom.SuspendLayout();
            SuspendLayout();
            // panelBottom
            panelBottom.Controls.Add(comboBoxCamera);
            panelBottom.Controls.Add(labelCamera);
            resources.ApplyResources(panelBottom, "panelBottom");
            panelBottom.Name = "panelBottom";
            // comboBoxCamera
            comboBoxCamera.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCamera.FormattingEnabled = true;
            resources.ApplyResources(comboBoxCamera, "comboBoxCamera");
            comboBoxCamera.Name = "comboBoxCamera";
            comboBoxCamera.SelectedIndexChanged += ComboBoxCamera_SelectedIndexChanged;
            // labelCamera
            resources.ApplyResources(labelCamera, "labelCamera");
            labelCamera.Name = "labelCamera";
            // videoSourcePlayer
            videoSourcePlayer.BorderColor = Color.Transparent;
            resources.ApplyResources(videoSourcePlayer, "videoSourcePlayer");
            videoSourcePlayer.Name = "videoSourcePlayer";
            videoSourcePlayer.VideoSource = null;
            videoSourcePlayer.NewFrame += VideoSourcePlayer_NewFrame;
            // FormQrCodeReader
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(videoSourcePlayer);
            Controls.Add(panelBottom);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormQrCodeReader";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += FormQrCodeReader_FormClosing;
            panelBottom.ResumeLayout(false);
            panelBottom.PerformLayout();
            ResumeLayout(false);
        }
    }
}
