/*
 * A modal WPF dialog that shows the current license state and lets the user activate or deactivate
 * a key through LexActivator. On load and after activation, the status code drives
 * ShowLicenseInfo, which fills the labels for the matching case and colours the status label
 * through SetLicenseStatus. The expiry date and modules come from LicManager; the other details
 * come straight from LexActivator. SetAppName must be called before the window loads, because the
 * name is only copied into its label in Window_Loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Cryptlex;
using System.Reflection;
using System.Resources;
using SELDAREX.Authorize;


namespace SELDAREX.Authorize
{
    /// <summary>
    /// Interaction logic for LicenseInfo.xaml
    /// </summary>
    public partial class LicenseInfo : Window
    {
        private string appname;

        public LicenseInfo()
        {
            this.Left = this.Top = 100;

            InitializeComponent();
        }

        public void SetAppName(string appName)
        {
            this.appname = appName;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            lblAppName.Content = appname;

            // Prefills the box with the key LexActivator already holds, so reopening the dialog
            // shows the current key.
            txtAKey.Text = LexActivator.GetLicenseKey();
            int status = LexActivator.IsLicenseGenuine();
            var rm = new ResourceManager("Project.Properties.Resources", this.GetType().Assembly);
            
            ShowLicenseInfo(status);

        }

        private void butActivate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The trimmed key from the box is set before activating, so activation uses
                // whatever the user typed.
                LexActivator.SetLicenseKey(txtAKey.Text.Trim());
                int status = LexActivator.ActivateLicense();
                ShowLicenseInfo(status);
            }
            catch (LexActivatorException ex)
            {
                // Library errors appear in the status label instead of closing the dialog.
                SetLicenseStatus(ex.Message, false);

            }
        }

        private void ShowLicenseInfo(int status)
        {
            if (status == LexStatusCodes.LA_OK)
            {
                SetLicenseStatus("License is activated.", true);
                lblLicType.Content = LexActivator.GetLicenseType();
                // An expiry timestamp of 0 converts to 1 January 1970 and is shown as no expiry.
                if (LicManager.GetExpireDate() == new DateTime(1970, 1, 1))
                {
                    lblLicED.Content = "Never expire";
                }
                else
                {
                    lblLicED.Content = LicManager.GetExpireDate().ToString("dd.MM.yyyy");

                }
                // Only the valid case disables Activate. Modules are listed one per line, so
                // metadata "A,B" shows "A\nB\n".
                butActivate.IsEnabled = false;
                lblLicTo.Content = LexActivator.GetLicenseUserName();
                lblLicComp.Content = LexActivator.GetLicenseOrganizationName();
                lblModules.Content = "";
                foreach (string mod in LicManager.GetModules())
                {
                    lblModules.Content += mod + "\n";
                }
           }
            else if (status == LexStatusCodes.LA_EXPIRED)
            {
                SetLicenseStatus("License is expired.", false);
                lblLicType.Content = LexActivator.GetLicenseType();
                lblLicTo.Content = LexActivator.GetLicenseUserName();
                lblLicComp.Content = LexActivator.GetLicenseOrganizationName();
                if (LicManager.GetExpireDate() == new DateTime(1970, 1, 1))
                {
                    lblLicED.Content = "Never expire";
                }
                else
                {
                    lblLicED.Content = LicManager.GetExpireDate().ToString("dd.MM.yyyy");
                }
            }
            else if (status == LexStatusCodes.LA_SUSPENDED)
            {
                SetLicenseStatus("License is suspended.", false);
                lblLicType.Content = LexActivator.GetLicenseType();
                lblLicTo.Content = LexActivator.GetLicenseUserName();
                lblLicComp.Content = LexActivator.GetLicenseOrganizationName();
            }
            else
            {
                // Any other status code only sets a generic error text; the detail labels keep
                // whatever they held before.
                SetLicenseStatus("License error.", false);
            }
        }

        private void SetLicenseStatus(string licenseStatus, bool isValid)
        {
            lblLicStatus.Content = licenseStatus;
            if (isValid)
            {
                lblLicStatus.Background =
                    (SolidColorBrush)new BrushConverter().ConvertFromString("#56EA8F");
            }
            else
            {
                lblLicStatus.Background =
                   (SolidColorBrush)new BrushConverter().ConvertFromString("#FF7575");
            }
        }

        private void butDeactivate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                LexActivator.SetLicenseKey(txtAKey.Text.Trim());
                int status = LexActivator.DeactivateLicense();
                if (status == LexStatusCodes.LA_OK)
                {
                    SetLicenseStatus("License was deactivated.", false);
                    // Only the type, date and modules are cleared; the user and company labels
                    // keep their values, and Activate is enabled again.
                    lblLicType.Content = "";
                    lblLicED.Content = "";
                    lblModules.Content = "";
                    butDeactivate.IsEnabled = false;
                    butActivate.IsEnabled = true;
                }
                else
                {
                    MessageBox.Show("Deactivation license failed.\nCheck it again or contact EVNORIA Software.",
                                    "Deactivation license", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (LexActivatorException ex)
            {
                SetLicenseStatus(ex.Message, false);
            }
        }



        private void butOK_Click(object sender, RoutedEventArgs e)
        {
            // Because LicManager shows this window with ShowDialog, closing it returns control
            // there, and LicManager checks the license again.
            Close();
        }

    }
}
