// Stand-in for the Cryptlex LexActivator client (a licence-server client that is not served by
// any registry). It holds only the members the licence code calls and always refuses: no licence
// is ever genuine, activation and deactivation never succeed, and nothing passes it.
using System;

namespace Cryptlex
{
    public static class LexStatusCodes
    {
        public const int LA_OK = 0;
        public const int LA_EXPIRED = 1;
        public const int LA_SUSPENDED = 2;
    }

    public class LexActivatorException : Exception
    {
        public LexActivatorException(int code, string message) : base(message)
        {
            Code = code;
        }

        public int Code { get; private set; }
    }

    public static class LexActivator
    {
        public enum PermissionFlags : uint
        {
            LA_USER = 1
        }

        // The answer of a licence server that refuses every request.
        private const int Refused = -1;

        private static string licenseKey = "";
        private static string productData;
        private static string productId;

        public static void SetProductData(string data)
        {
            productData = data;
        }

        public static void SetProductId(string id, PermissionFlags flags)
        {
            productId = id;
        }

        public static void SetLicenseKey(string key)
        {
            licenseKey = key;
        }

        public static string GetLicenseKey()
        {
            return licenseKey;
        }

        public static int IsLicenseGenuine()
        {
            return Refused;
        }

        public static int ActivateLicense()
        {
            return Refused;
        }

        public static int DeactivateLicense()
        {
            return Refused;
        }

        public static string GetLicenseUserName()
        {
            throw NoLicense();
        }

        public static string GetLicenseOrganizationName()
        {
            throw NoLicense();
        }

        public static string GetLicenseType()
        {
            throw NoLicense();
        }

        public static string GetLicenseMetadata(string key)
        {
            throw NoLicense();
        }

        public static uint GetLicenseExpiryDate()
        {
            throw NoLicense();
        }

        private static LexActivatorException NoLicense()
        {
            return new LexActivatorException(Refused, "No licence is activated for product " + productId + ".");
        }
    }
}
