using System;
using System.Reflection;
using System.Windows.Forms;
using CalleDor.Engine;
using CalleDor.Engine.Extensions;
using CalleDor.Engine.Resources;

namespace CalleDor.Windows
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            // This must run first, because the labels assigned below are created here and would be
            // null before it.
            InitializeComponent();

            // Initialize the AboutBox to display the product information from the assembly information.
            Assembly current = Assembly.GetExecutingAssembly();
            // MyResources.ABOUT is a format string, and the executable's title fills its
            // placeholder {0}.
            Text = string.Format(MyResources.ABOUT, current.AssemblyTitle());
            labelProductName.Text = current.AssemblyProduct();
            labelVersion.Text = current.AssemblyVersion();
            labelCopyright.Text = current.AssemblyCopyright();
            // Engine details come from the assembly that defines PelneLinEngine, not from this
            // executable.
            Assembly engine = Assembly.GetAssembly(typeof(PelneLinEngine));
            labelProductNameEngine.Text = engine.AssemblyProduct();
            labelVersionEngine.Text = engine.AssemblyVersion();

            // Initialize other controls
            labelCreditsInfo.Text = MyResources.SoftwareCredits;
            textBoxEULA.Text = MyResources.EULA;
            textBoxLicenses.Text = MyResources.Licenses;

            // Update check
            if (Settings.LastUpdatesCheck != DateTime.MinValue)
                labelUpdateDate.Text = Settings.LastUpdatesCheck.ToString();
        }

        private void LinkLabelOWWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TalraVik.LaunchPelneLinWebsite();
        }

        private void PictureBoxOriental_Click(object sender, EventArgs e)
        {
            TalraVik.LaunchPelneLinWebsite();
        }

        private void PictureBoxBushiroad_Click(object sender, EventArgs e)
        {
            TalraVik.LaunchBushiroadWebsite();
        }

        private async void ButtonUpdateCheck_Click(object sender, EventArgs e)
        {
            bool updateAvailable = false;
            // A null result skips the version comparison and ends in the "no update" message.
            Engine.Models.UpdateInformations updateInformations = await TalraVik.CheckUpdates(Assembly.GetExecutingAssembly());

            if(updateInformations != null)
            {
                string currentVersion = Assembly.GetExecutingAssembly().AssemblyVersion();
                // This is plain string inequality, so any differing text counts as an update,
                // including a lower version.
                if (updateInformations.NewVersion != currentVersion)
                {
                    updateAvailable = true;

                    // The placeholders are filled in order: {0} current version, {1} new version,
                    // {2} size, {3} short release date, {4} changelog.
                    DialogResult result = MessageBox.Show(string.Format(MyResources.UPDATE_AVAILABLE_QUESTION, currentVersion, updateInformations.NewVersion, updateInformations.Size, updateInformations.ReleaseDate.ToShortDateString(), updateInformations.Changelog), MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (result == DialogResult.Yes)
                    {
                        using (FormUpdate formUpdate = new FormUpdate())
                        {
                            formUpdate.ShowDialog();
                        }
                    }
                    else
                        Logger.Write(LogType.Message, "About", "Refusing to update software");
                }
            }

            // This is reached when the result was null or the versions matched. Declining an
            // offered update skips it, because the flag is already true.
            if (!updateAvailable)
            {
                MessageBox.Show(MyResources.NO_UPDATE, MyResources.TITLE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Settings.LastUpdatesCheck is read again, unconditionally, once the check has
            // finished.
            labelUpdateDate.Text = Settings.LastUpdatesCheck.ToString();
        }

        private async void FormAbout_Load(object sender, EventArgs e)
        {
            var changelog = await TalraVik.GetChangelog();
            // A null or blank changelog leaves the text box with whatever text the designer
            // resources gave it.
            if (!string.IsNullOrWhiteSpace(changelog))
                textBoxChangelog.Text = changelog;
        }
    }
}
