/*
 * Registers the application name, product data and product id with LicManager, runs its licence
 * check, stores the returned message in licenceMsg and returns it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SELDAREX.Authorize;


// - pri inicializacich volat "CheckLicence()"

namespace SELDAREX.NCData
{
	public static partial class Authorize
	{
		public static string CheckLicence()
        {
			LicManager.SetAppData(System.Windows.Forms.Application.ProductName);
			LicManager.SetProductData(APP_DAT);			
			LicManager.SetProductId(APP_ID);

			licenceMsg = LicManager.CheckLicence(-1);
			if (licenceMsg != null)
				modules = LicManager.GetModules();
            return licenceMsg;
		}
	}
}
