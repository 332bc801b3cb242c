/*
 * Builds a table from feature name to licensed flag once, during construction, from the products
 * the licence administration service lists, and answers IsLicensed from that table. Every mapped
 * feature starts as false. The flags of each unexpired, Active product are then matched against
 * the feature masks, and a match only ever sets a feature to true. If the service throws at any
 * point, the catch keeps whatever the table holds by then. GetEncryptedArgument builds a Fernet
 * token from a fixed message.
 */
using System.Collections.Generic;
using System.Text;
using LicenceManagement.BProtected.Service;
using System.Diagnostics;
using System;
using Fernet;

namespace MLWS.Licensing
{
    public class LicenseChecker : ILicenseChecker
    {
        private bool _isLicenseGood;
        /// <summary>
        /// Bit 16 of a product's flags, the only feature mask in _featureMaskMap.
        /// </summary>
        private const uint ObjectDetectionMask = 0x00010000;
        private LicenceServiceControl _licenseControl;

        private IDictionary<string, bool> _licenseStatus = new Dictionary<string, bool>();

        /// <summary>
        /// Adding an entry here adds a feature both to the initial false status and to the flag
        /// decoding.
        /// </summary>
        private IDictionary<string, uint> _featureMaskMap = new Dictionary<string, uint>
        {
            { "object-detection", ObjectDetectionMask }
        };

        public LicenseChecker()
        {
            Initialize();
        }

        public bool IsLicensed(string licenseKey)
        {
            // Any key missing from the table, such as one not in the mask map, returns false.
            if (_licenseStatus.TryGetValue(licenseKey, out var isLicensed))
            {
                return isLicensed;
            }

            return false;
        }

        private void Initialize()
        {
            try
            {
                // Runs first so every mapped feature has a false entry even when creating the
                // service throws.
                InitializeLicenseStatus();

                _licenseControl = new LicenceServiceControl();

                Trace.TraceInformation("Licensing Service: created Bergson service on UI thread.");
                var licenseAdministrator = _licenseControl.CreateLicenceAdministrator(false, string.Empty);

                Trace.TraceInformation("Licensing Service: Bergson CreateLicenseAdministrator.");
                // Expired products, and products in any state other than Active, contribute no
                // flags.
                while (licenseAdministrator.GetNextProduct(out LicenceAdministrator.Product product))
                {
                    var properties = product.m_Properties;
                    if (properties.m_Expired)
                    {
                        Trace.TraceInformation($"License expired for product {product.m_ProductName}");
                    }
                    else if (properties.m_LicenceState.Equals(enmLicenceState.Active))
                    {
                        DecodeFlag(properties.m_Flags);
                        Trace.TraceInformation($"License active for product {product.m_ProductName}");
                    }
                }
            }
            catch
            {
                Trace.TraceWarning("Unable to establish license service connection");
                _isLicenseGood = false;
            }
        }

        private void InitializeLicenseStatus()
        {
            // Set the initial license status to false
            foreach (KeyValuePair<string, uint> license in _featureMaskMap)
            {
                _licenseStatus[license.Key] = false;
            }
        }

        private void DecodeFlag(int flag)
        {
            foreach (KeyValuePair<string, uint> license in _featureMaskMap)
            {
                // If 'flag' equals int.MaxValue, it signifies that the user has a factory license.
                if (flag.Equals(int.MaxValue))
                {
                    _licenseStatus[license.Key] = true;
                }
                else if ((flag & license.Value) > 0)
                {
                    // A bit test: 0x00030000 & 0x00010000 is nonzero, so object-detection becomes
                    // true, while 0x00020000 leaves it unchanged.
                    _licenseStatus[license.Key] = true;
                }
            }
        }

        public string GetEncryptedArgument(string licenseKey)
        {
            const string key = "REPLACE_WITH_32_BYTE_SECRET_KEY_";
           
            var encryptionKey = Encoding.UTF8.GetBytes(key);

            // Creating a base64 encoded value out of plain text string, given that such value can be 
            // consumed by a url without any further/extra encoding.
            var message =  "mls.enable.object-detection".ToBase64String();

            return SimpleFernet.Encrypt(encryptionKey, message.UrlSafe64Decode());
        }
    }
}
