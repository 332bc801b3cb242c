// Stand-in for the B'Protected Windows licence service ("Licence Management Service") and its COM
// interop, LicenceManagement.BProtected.Service. It holds no licence and grants none: no product is
// registered and active, properties of an unregistered product fail as the service does, and every
// activation is refused. Members are those that MLWS's LicenseChecker and Maps.Licensing's
// BProtectedLicenseProvider call.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace LicenceManagement.BProtected.Service
{
    public enum enmLicenceState
    {
        NotActivated = 0,
        LicenceTrial = 1,
        LicenceCommercial = 2,
        LicenceSuspended = 3,
        Active = 4
    }

    public struct LicenceProperties
    {
        public enmLicenceState m_LicenceState;
        public bool m_Expired;
        public DateTime m_ExpiryDate;
        public int m_Flags;
    }

    public class LicenceServiceControl : IDisposable
    {
        /// <summary>HRESULT the service gives for a product that is not registered.</summary>
        public const int ProductNotRegistered = -2147214454;

        // Products registered with the service in this process; each starts not activated.
        internal static readonly List<LicenceAdministrator.Product> Products = new List<LicenceAdministrator.Product>();

        public LicenceAdministrator CreateLicenceAdministrator(bool lockedToThisPc, string password = "")
        {
            return new LicenceAdministrator();
        }

        public ApplicationAccess CreateApplicationAccess(string productId, string userId)
        {
            return new ApplicationAccess(productId);
        }

        public LicenceActivator CreateLicenceActivator(string productId)
        {
            return new LicenceActivator(productId);
        }

        internal static LicenceAdministrator.Product? Find(string productId)
        {
            lock (Products)
            {
                var index = Products.FindIndex(p => p.m_ProductID == productId);
                return index < 0 ? (LicenceAdministrator.Product?)null : Products[index];
            }
        }

        public void Dispose()
        {
        }
    }

    public class LicenceAdministrator
    {
        public struct Product
        {
            public string m_ProductID;
            public string m_ProductName;
            public string m_ProductKey;
            public LicenceProperties m_Properties;
        }

        private int _next;

        public bool GetNextProduct(out Product product)
        {
            lock (LicenceServiceControl.Products)
            {
                if (_next < LicenceServiceControl.Products.Count)
                {
                    product = LicenceServiceControl.Products[_next++];
                    return true;
                }
            }

            product = default(Product);
            return false;
        }

        public void RegisterProduct(string productId, string productName, string productKey, string activationServer, string activationWebsite)
        {
            lock (LicenceServiceControl.Products)
            {
                LicenceServiceControl.Products.RemoveAll(p => p.m_ProductID == productId);
                LicenceServiceControl.Products.Add(new Product { m_ProductID = productId, m_ProductName = productName, m_ProductKey = productKey });
            }
        }

        public void SetProductKey(string productId, string productKey)
        {
            lock (LicenceServiceControl.Products)
            {
                var index = LicenceServiceControl.Products.FindIndex(p => p.m_ProductID == productId);
                if (index < 0)
                    throw new COMException("Product not registered.", LicenceServiceControl.ProductNotRegistered);
                var product = LicenceServiceControl.Products[index];
                product.m_ProductKey = productKey;
                LicenceServiceControl.Products[index] = product;
            }
        }
    }

    public class ApplicationAccess : IDisposable
    {
        private readonly string _productId;

        internal ApplicationAccess(string productId)
        {
            _productId = productId;
        }

        public bool LicenceCheckedOut { get; private set; }

        public LicenceProperties GetLicenceProperties()
        {
            var product = LicenceServiceControl.Find(_productId);
            if (product == null)
                throw new COMException("Product not registered.", LicenceServiceControl.ProductNotRegistered);
            return product.Value.m_Properties;
        }

        public void CheckOutLicence(short licenceNumber)
        {
            var state = GetLicenceProperties().m_LicenceState;
            if (state != enmLicenceState.LicenceTrial && state != enmLicenceState.LicenceCommercial)
                throw new COMException("No licence to check out.");
            LicenceCheckedOut = true;
        }

        public void CheckInLicence()
        {
            LicenceCheckedOut = false;
        }

        public void Dispose()
        {
        }
    }

    public class LicenceActivator
    {
        private readonly string _productId;

        internal LicenceActivator(string productId)
        {
            _productId = productId;
        }

        /// <summary>This service activates nothing: every trial code is refused.</summary>
        public void Trial(string activationCode)
        {
            if (LicenceServiceControl.Find(_productId) == null)
                throw new COMException("Product not registered.", LicenceServiceControl.ProductNotRegistered);
            throw new COMException("Activation refused: no activation server is reachable from this licence service.");
        }
    }
}
