/*
 * Wraps the Cryptlex LexActivator calls that gate the application behind a license, and caches
 * what the rest of the program reads afterwards. Setup calls pass in the app name, product data
 * and product ID. CheckLicence then either accepts an already genuine license or opens the
 * LicenseInfo dialog modally and checks again once it closes. On success it fills the shared
 * static fields for modules, days to expiry and user name, which the getters return later; before
 * that they keep their initial values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;


namespace SELDAREX.Authorize
{
    public static class LicManager
    {
        #region variables

        /// <summary>
        /// Holds -1 both before any successful check and once the expiry date has passed; otherwise
        /// it holds the whole days left.
        /// </summary>
        private static int expireDays = -1;
        private static string appData;
        private static string userName = "";
        private static string productData;
        private static string productId;
        private static List<string> modules;
        /// <summary>
        /// Raw comma-separated text from the last metadata read; GetModulesStr returns it without
        /// splitting.
        /// </summary>
        private static string modulesStr;
        
        #endregion variables

        #region public


        /// <summary>
        /// force_show picks the path. Below 1 with a genuine license, the cached fields are filled
        /// without a window. At 0 or more otherwise, the dialog opens, so 1 always shows it. A
        /// negative value with no genuine license returns null and shows nothing. A LexActivator
        /// exception returns the error text after asking WPF to shut down.
        /// </summary>
        public static string CheckLicence(int force_show)
        {
            string status = null;
            
            try
            {
                if (Cryptlex.LexActivator.IsLicenseGenuine() == Cryptlex.LexStatusCodes.LA_OK && force_show < 1)
                {
                    status = "License is activated.";
                    modules=GetModules();
                    CalcExpireDays();
                    userName = Cryptlex.LexActivator.GetLicenseUserName();
                }
                else if (force_show >= 0)
                {
                    return CheckInLicenseWindow();
                }
            }
            catch (Cryptlex.LexActivatorException e)
            {
                status = "Error code: " + e.Code + " Error message: " + e.Message;
                ShutdownApplication();
            }
            return status;
        }

        // The licence window and the WPF calls stay in these two methods, so CheckLicence itself
        // also runs where WPF cannot be loaded (under Mono): there only opening the window fails.
        private static string CheckInLicenseWindow()
        {
            string status = null;
            LicenseInfo licinfo = new LicenseInfo();
            licinfo.SetAppName(appData);
            licinfo.ShowDialog();
            if (Cryptlex.LexActivator.IsLicenseGenuine() == Cryptlex.LexStatusCodes.LA_OK)
            {
                status = "License is activated.";
                modules=GetModules();
                CalcExpireDays();
                userName = Cryptlex.LexActivator.GetLicenseUserName();
            }
            else
            {
                MessageBox.Show("You don't have license for the " + appData + " application.\n Contact EVNORIA Software.",
             "Program license error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return status;
        }

        private static void ShutdownApplication()
        {
            System.Windows.Application.Current.Shutdown();
        }

        public static int DeactivateLicense()
        {
            // The cached modules, expiry days and user name are not reset here, whatever the
            // result.
            int status = Cryptlex.LexActivator.DeactivateLicense();
            if (status != Cryptlex.LexStatusCodes.LA_OK)
            {
                MessageBox.Show("Deactivation license failed.\nCheck it again or contact EVNORIA Software.",
                    "Deactivation license", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            return status;
        }
        
        public static List<string> GetModules()
        {
            List<string> mods = new List<string>();
            try
            {
            modulesStr = Cryptlex.LexActivator.GetLicenseMetadata("Modules");
            // Split does not trim, so metadata "A, B" gives "A" and " B". Any exception is
            // swallowed and yields an empty list, leaving modulesStr at its previous value.
            if (modulesStr != null) mods = (modulesStr.Split(',')).ToList();
            }
            catch(Exception)
            {
                
            }
            return mods;
        }

        public static string GetModulesStr()
        {
            return modulesStr;
        }

        public static DateTime GetExpireDate()
        {
            return ToDateTime(Cryptlex.LexActivator.GetLicenseExpiryDate());
        }

        public static int GetExpireDays()
        {
            return expireDays;
        }

        public static string GetUserName()
        {
            return userName;
        }

        public static void SetAppData(string appdata)
        {
            appData = appdata.Trim();
        }

        public static void SetProductData(string productdata)
        {
            productData = productdata.Trim();
            Cryptlex.LexActivator.SetProductData(productData);
        }
        public static void SetProductId(string productid)
        {
            productId = productid.Trim();
            Cryptlex.LexActivator.SetProductId(productId, Cryptlex.LexActivator.PermissionFlags.LA_USER);
        }

        #endregion public

        #region private

        public static void CalcExpireDays()
        {

            // TimeSpan.Days truncates, so 36 hours left gives 1. An expiry value of 0 maps to 1970
            // and lands in the -1 branch.
            TimeSpan ts = GetExpireDate() - DateTime.Now;
            if (ts < TimeSpan.Zero)
            { expireDays = -1; return; }
            expireDays = ts.Days;
        }

        private static DateTime ToDateTime(UInt32 value)
        {
            // Treats the value as seconds since the Unix epoch; for example, 86400 gives 2 January
            // 1970.
            var dt = new DateTime(1970, 1, 1);
            dt = dt.AddSeconds(value);
            return dt;
        }
        #endregion private
    }
}
