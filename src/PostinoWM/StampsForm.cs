/*
 * Shows the device's stamp count, fetches it from the server on load and from the Refresh menu
 * item, and opens the purchase page in a browser. The caller must assign config before the form
 * loads, because both ReloadStamps and the buy button read it. ReloadStamps updates config through
 * Utility.UpdateStamps, then shows config.Stamps and saves config. A server failure shows "?
 * Stamps" and skips the save.
 */
using System;
using System.Windows.Forms;

namespace PostinoWM
{
    public partial class StampsForm : Form
    {
        public AppConfig config;

        public StampsForm()
        {
            InitializeComponent();
        }

        private void StampsForm_Load(object sender, EventArgs e)
        {
            // Image 0 is the normal button face and image 1 the pressed face, in the order the
            // designer loads them into ilButtons.
            this.btnBuyStamps.BackgroundImage = this.ilButtons.Images[0];
            this.btnBuyStamps.ActiveBackgroundImage = this.ilButtons.Images[1];
            ReloadStamps();
        }

        private void btnBuyStamps_Click(object sender, EventArgs e)
        {
            // GetDeviceID returns null when the device can't tell its ID, and the page needs it.
            String deviceID = Utility.GetDeviceID();
            if (deviceID == null)
            {
                MessageBox.Show("Unable to read the device ID.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // The page name is appended directly to PostinoServer, so that value must end with a
            // slash. Escaping keeps the device ID a single query value.
            String URI = config.PostinoServer + "BuyStamps_Mobile.aspx?clientid=" + System.Uri.EscapeDataString(deviceID);
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo = new System.Diagnostics.ProcessStartInfo(URI, "");
            // Mono can't shell-execute a web address: xdg-open hands it to the desktop's browser.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                proc.StartInfo = new System.Diagnostics.ProcessStartInfo("xdg-open", URI);
            proc.Start();

        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            ReloadStamps();
        }

        private void ReloadStamps()
        {
            try
            {
                Utility.UpdateStamps(this.config);
            }
            catch (Exception e)
            {
                lbStamps.Text = "? Stamps";
                MessageBox.Show("Unable to reach the server.\n" + e.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                // The label is set before Save, so a save failure still leaves the fresh count on
                // screen.
                lbStamps.Text = this.config.Stamps.ToString() + " stamps";
                this.config.Save();
            }
            catch (Exception e)
            {
                MessageBox.Show("Unable to save configuration.\n" + e.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

        }
    }
}
