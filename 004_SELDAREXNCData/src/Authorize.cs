/*
 * Points the license manager at the WinForms product name and fixed product data and id, then
 * checks the license; a null result asks the application to exit, any other caches the licensed
 * modules.
 */
using SELDAREX.Authorize;
using System.Collections.Generic;

namespace SELDAREX.NCData
{
   public static partial class Authorize
    {
        public static List<string> modules=null;
        private const string APP_DAT = "<PRODUCT_DATA>";
        private const string APP_ID = "<APP_ID>";
    
        private static string licenceMsg="";

        public static string CheckLicence(int force_show)
        {
            LicManager.SetAppData(System.Windows.Forms.Application.ProductName);
            LicManager.SetProductData(APP_DAT);
            LicManager.SetProductId(APP_ID);
            licenceMsg = LicManager.CheckLicence(force_show);
            // Exit returns here, so the caller still gets the null message.
            if (licenceMsg == null) System.Windows.Forms.Application.Exit();
            else
            {
                modules = LicManager.GetModules();
            }
            return licenceMsg;
        }

        public static void DeactivateLicence()
        {
            SELDAREX.Authorize.LicManager.DeactivateLicense();
        }
    }
}
