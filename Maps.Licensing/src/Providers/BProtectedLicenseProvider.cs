/*
 * Reads the local licence state for this product through the B'Protected LicenceServiceControl API
 * and maps it onto the base provider's state: registration, trial and expiry flags, expiry date,
 * error message and licensed options. DoValidation opens a control and an application access
 * object, starting the Windows service first when the control cannot be created, and disposes both
 * on every path. When the licence is valid, its raw flag word is cast to BProtectedOptions and
 * ConvertOptions expands it into LicenseOption entries. StartTrialLicense registers or re-keys the
 * product with the trial key and activates a trial. IsRestartRecommended is recomputed at the end
 * of each validation and cleared by Invalidate.
 */
using LicenceManagement.BProtected.Service;
using Maps.Licensing.Interfaces;
using Maps.LoggingService;
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceProcess = System.ServiceProcess;

namespace Maps.Licensing.Providers
{
    public class BProtectedLicenseProvider : BaseLicenseProvider, ICustomerOfficialProvider
    {
        /// <summary>
        /// Windows service name handed to ServiceController when the licensing service has to be
        /// started.
        /// </summary>
        const string BprotectedServiceName = "LicenceManagementService";

        /// <summary>
        /// Single shared instance, created lazily by GetProvider.
        /// </summary>
        private static BProtectedLicenseProvider instance;

        /// <summary>
        /// User identity passed together with ProductId when the application access object is
        /// created.
        /// </summary>
        private const string UserId = "NoUser";
        private const string UserPassword = null;
        private const string ActivationServer = "automatic.bprotected.nl";
        private const string ActivationWebsite = "www.licensing-portal.example/software/licensing";
        /// <summary>
        /// Product identifier used both to open application access and to find, register or
        /// activate the product in StartTrialLicense.
        /// </summary>
        public const string ProductId = "<PRODUCT_ID>";
        public const string ProductName = "Maps 3.0";
        /// <summary>
        /// Trial key and activation code applied by StartTrialLicense; the key is either set on an
        /// existing product or used to register a new one.
        /// </summary>
        private const string TrialProductKey = "<TRIAL_PRODUCT_KEY>";
        private const string TrialActivationCode = "<TRIAL_ACTIVATION_CODE>";

        /// <summary>
        /// Returns the shared instance; only the logging service passed on the first call is used,
        /// and arguments on later calls are ignored.
        /// </summary>
        public static BProtectedLicenseProvider GetProvider(IMixedLoggingService loggingService)
        {
            if (instance == null)
            {
                instance = new BProtectedLicenseProvider(loggingService);
            }

            return instance;
        }


        /// <summary>
        /// Checked by LicensingModule - if this is true, regardless of the license system's results we will present
        /// a message to the user recommending restarting the program - this is an intermediate state while the license system updates.
        /// </summary>
        public bool IsRestartRecommended { get; private set; }


        /// <summary>
        /// Private so that instances come only from GetProvider.
        /// </summary>
        private BProtectedLicenseProvider(IMixedLoggingService loggingService)
            : base(loggingService, "B'Protected Licensing")
        {}

        /// <summary>
        /// Clears the restart hint along with the base state so it is not carried into the next
        /// validation.
        /// </summary>
        public override void Invalidate()
        {
            base.Invalidate();
            IsRestartRecommended = false;
        }

        /// <summary>
        /// Returns IsValid after refreshing all licence properties. A COMException with one
        /// specific error code marks the product as unregistered and trial-startable. An
        /// InvalidOperationException whose message names the licence service sets an explanatory
        /// message. Any other exception of those two types is rethrown, and the finally block still
        /// disposes the objects.
        /// </summary>
        protected override bool DoValidation()
        {
            LicenceServiceControl control = null;
            ApplicationAccess app = null;

            try
            {
                string state = "Unknown";

                try
                {
                    // Constructing the control throws FileNotFoundException when the service
                    // cannot be reached. That triggers one start attempt and one retry; a second
                    // failure is not caught here and propagates.
                    control = new LicenceServiceControl();
                }
                catch (System.IO.FileNotFoundException ex)
                {
                    // B-Protected service is not running, try starting it.
                    loggingService.LogError(GetType(), "B'Protected license service not running, attempting to start.", ex);

                    StartBprotectedService();

                    control = new LicenceServiceControl();
                }

                app = control.CreateApplicationAccess(ProductId, UserId);

                // Cleared before the properties are read so that a message from an earlier run
                // does not survive; only the suspended branch below or the service catch sets it
                // again.
                NotValidErrorMessage = string.Empty;
                var licProperties = app.GetLicenceProperties();

                IsRegistered = true;

                IsTrialLicense = licProperties.m_LicenceState == enmLicenceState.LicenceTrial; // value 1;
                var bIsLicenseSuspended = licProperties.m_LicenceState == enmLicenceState.LicenceSuspended; // value 3;

                // Because trial precedes suspended in priority, this will only show suspended for a trial license.  This is okay.
                if (bIsLicenseSuspended)
                {
                    NotValidErrorMessage = "The license is suspended due to a hardware change. Please re-activate the license as detailed in the Automation Software Licensing Instructions, chapter titled Upgrade Hardware, document PN 1025762.";
                }

                ExpiryDate = licProperties.m_ExpiryDate;
                
                state = licProperties.m_LicenceState.ToString();
                IsExpired = licProperties.m_Expired;

                // && binds tighter than ||, so this reads as (trial and not expired) or
                // commercial. For example, a trial with m_Expired true gives false, while a
                // commercial state gives true whatever the expired flag says.
                IsValid = IsTrialLicense && !IsExpired || licProperties.m_LicenceState == enmLicenceState.LicenceCommercial; // value 2

                // A trial may be started only when there is no valid licence, nothing has expired
                // and the licence is not suspended. For example, a suspended state gives false
                // even when it is not expired.
                CanStartTrialLicense = !IsValid && !IsExpired && !bIsLicenseSuspended;

                BProtectedOptions options = BProtectedOptions.None;

                if (IsValid)
                {
                    // The licence is checked out while the options are read, and it is checked
                    // back in below only if the checkout actually took effect.
                    app.CheckOutLicence((short) 0);

                    var flags = licProperties.m_Flags;
                    loggingService.LogTrace(GetType(), "Raw flag returned from B'Protected is: " + flags);
                    // The raw flag word is reinterpreted bit for bit as BProtectedOptions; bits
                    // with no named member survive the cast, but ConvertOptions ignores them.
                    options = (BProtectedOptions) flags;

                    // Options are appended to the existing LicensedOptions list rather than
                    // replacing it.
                    LicensedOptions.AddRange(ConvertOptions(options, IsTrialLicense, ExpiryDate));

                    // special case this option because it is always enabled
                    LicensedOptions.Add(new LicenseOption(LicenseOptionName.Editing, true, IsTrialLicense, IsTrialLicense ? ExpiryDate : (DateTime?) null));

                    // Set only on the valid path; this method never sets it to false.
                    CanCreateProjects = true;

                    // do this only if it is checked out
                    if (app.LicenceCheckedOut)
                    {
                        app.CheckInLicence();
                    }
                }
                
                // Uses the raw state name and the cast options; options stays None when the
                // licence is not valid.
                LicenseInfoDescription = $"License State - IsValid: {IsValid}, IsTrial: {IsTrialLicense}, IsExpired: {IsExpired}, State: {state}, OptionFlags: {options}";
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                IsValid = false;
                // Only this COM error code is handled, as an unregistered product for which a
                // trial may be started; other COM errors propagate.
                if (e.ErrorCode == -2147214454)
                {
                    IsRegistered = false;
                    CanStartTrialLicense = true;
                    loggingService.LogWarning(GetType(), "Product not registered.");
                }
                else
                {
                    throw;
                }
            }
            catch(InvalidOperationException ex)
            {
                // The message is lower-cased before the prefix comparison, so the match does not
                // depend on the casing of the service's message text.
                if (ex.Message.ToLower().StartsWith("cannot open licencemanagementservice service"))
                {
                    // licensing service is not available, report a license problem so the user doesn't try to run the app.
                    NotValidErrorMessage = "Cannot connect to licensing service to determine license state. Required service \"Licence Management Service\" is not running.  Restart the service or contact IT.";
                }
                else
                {
                    throw;
                }
            }

            finally
            {
                // Either object may still be null if its creation failed, hence the
                // null-conditional calls.
                control?.Dispose();
                app?.Dispose();
            }

            // A restart is recommended only when the product is registered and a trial can still
            // be started. The unregistered COM path sets IsRegistered to false, so that path never
            // recommends one.
            IsRestartRecommended = CanStartTrialLicense && IsRegistered;

            return IsValid;
        }

        /// <summary>
        /// Maps each set bit of the B'Protected flag word to a LicenseOption that carries the trial
        /// flag and the expiry date; the date is passed even for non-trial licences. Phenom is
        /// special: PhenomOnline together with Analytics yields PhenomEDS instead of PhenomOnline,
        /// and Analytics is still added on its own, so flags PhenomOnline|Analytics produce
        /// PhenomEDS and Analytics.
        /// </summary>
        private List<LicenseOption> ConvertOptions(BProtectedOptions legacyOptions, bool isTrial, DateTime expirationDate)
        {
            var options = new List<LicenseOption>();
            
            if (legacyOptions.HasFlag(BProtectedOptions.BigSnapshot))
            {
                options.Add(new LicenseOption(LicenseOptionName.BigSnapshot, true, isTrial, expirationDate));
            }
            if (legacyOptions.HasFlag(BProtectedOptions.XtOnline))
            {
                options.Add(new LicenseOption(LicenseOptionName.XtOnline, true, isTrial, expirationDate));
            }
            if (legacyOptions.HasFlag(BProtectedOptions.LaOnline))
            {
                options.Add(new LicenseOption(LicenseOptionName.LaOnline, true, isTrial, expirationDate));
            }
            if (legacyOptions.HasFlag(BProtectedOptions.TemOnline))
            {
                options.Add(new LicenseOption(LicenseOptionName.TemOnline, true, isTrial, expirationDate));
            }
            if (legacyOptions.HasFlag(BProtectedOptions.PhenomOnline) && legacyOptions.HasFlag(BProtectedOptions.Analytics))
            {
                options.Add(new LicenseOption(LicenseOptionName.PhenomEDS, true, isTrial, expirationDate));
            }
            else if (legacyOptions.HasFlag(BProtectedOptions.PhenomOnline))
            {
                options.Add(new LicenseOption(LicenseOptionName.PhenomOnline, true, isTrial, expirationDate));
            }

            if (legacyOptions.HasFlag(BProtectedOptions.ExternalImageImport))
            {
                options.Add(new LicenseOption(LicenseOptionName.ExternalImageImport, true, isTrial, expirationDate));
            }
            if (legacyOptions.HasFlag(BProtectedOptions.StageCorrelation))
            {
                options.Add(new LicenseOption(LicenseOptionName.StageCorrelation, true, isTrial, expirationDate));
            }
            if (legacyOptions.HasFlag(BProtectedOptions.ColorCorrelation))
            {
                options.Add(new LicenseOption(LicenseOptionName.ColorCorrelation, true, isTrial, expirationDate));
            }
            if (legacyOptions.HasFlag(BProtectedOptions.Stitching))
            {
                options.Add(new LicenseOption(LicenseOptionName.Stitching, true, isTrial, expirationDate));
            }
            if (legacyOptions.HasFlag(BProtectedOptions.ArrayTomography))
            {
                options.Add(new LicenseOption(LicenseOptionName.ArrayTomography, true, isTrial, expirationDate));
            }
            if (legacyOptions.HasFlag(BProtectedOptions.Analytics))
            {
                options.Add(new LicenseOption(LicenseOptionName.Analytics, true, isTrial, expirationDate));
            }
            if (legacyOptions.HasFlag(BProtectedOptions.Mineralogy))
            {
                options.Add(new LicenseOption(LicenseOptionName.Mineralogy, true, isTrial, expirationDate));
            }

            return options;
        }

        /// <summary>
        /// Starts the licensing service and blocks for up to 30 seconds until it reaches Running;
        /// ServiceController.WaitForStatus throws System.ServiceProcess.TimeoutException if it does
        /// not.
        /// </summary>
        private static void StartBprotectedService()
        {
            ServiceProcess.ServiceController sc = new ServiceProcess.ServiceController(BprotectedServiceName);
            TimeSpan serviceStartTimeout = TimeSpan.FromSeconds(30);
            
            // Start the service, and wait until its status is "Running".
            sc.Start();
            sc.WaitForStatus(ServiceProcess.ServiceControllerStatus.Running, serviceStartTimeout);
        }

        /// <summary>
        /// Registers the product with the trial key if the licence administrator does not list it,
        /// and otherwise replaces its product key. It then activates a trial with the trial
        /// activation code. Any failure is logged and rethrown, and the control is disposed either
        /// way.
        /// </summary>
        public override void StartTrialLicense()
        {
            LicenceServiceControl control = null;
            try
            {
                loggingService.LogTrace(GetType(), "Activating Trial License...");
                control = new LicenceServiceControl();

                LicenceAdministrator admin = control.CreateLicenceAdministrator(true); // true means that you are on the PC upon which the licence is locked
                bool productFound = false;
                LicenceAdministrator.Product currentProduct;
                // Walks the administrator's product list until ProductId is found or the list runs
                // out; the loop stops at the first match.
                while (!productFound && admin.GetNextProduct(out currentProduct))
                {
                    if (currentProduct.m_ProductID == ProductId)
                    {
                        productFound = true;
                    }
                }
                
                if (productFound)
                {
                    admin.SetProductKey(ProductId, TrialProductKey);
                }
                else
                {
                    admin.RegisterProduct(ProductId, ProductName, TrialProductKey, ActivationServer, ActivationWebsite);
                }
                // Activation runs after the key has been set in either branch, so the product is
                // known to the administrator before it is activated.
                var activation = control.CreateLicenceActivator(ProductId);
                activation.Trial(TrialActivationCode);

                loggingService.LogWarning(GetType(), "Activation of Trial License Success.");
            }
            catch (Exception ex)
            {
                loggingService.LogError(GetType(), "Error while activating trial license", ex);
                throw;
            }
            finally
            {
                control?.Dispose();
            }
        }
    }
}
