/*
 * Keeps the list of selectable Phenom microscopes and the single live connection to one of them.
 * The list merges the instruments saved in PhenomSettings, a simulator entry for internal
 * licenses, and instruments found on the network. The connect overloads build on each other: the
 * instrument-level one resolves credentials and then records the instrument in the settings, while
 * the address-level one opens the PhenomWorld.Net.Phenom and stores it as connectedPhenom.
 * Remembered passwords are encrypted with DPAPI for the current Windows user. Whether credentials
 * are sent is governed by ConnectWithCredentials, which is read from the app config and forced on
 * by ConnectToConfiguredPhenom.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Maps.LoggingService;
using Maps.Licensing.Interfaces;
using PhenomWorld.Net;
using PhenomWorld.Net.Extensions;

namespace Maps.Plugin.Phenom.Manager
{
  public class PhenomInstrumentsManager : IPhenomInstrumentsManager
  {
    private readonly ILicenseService licenseService;

    /// <summary>
    /// Used as the user when the caller passes none to the instrument-level ConnectToPhenom.
    /// </summary>
    public const string DefaultUser = "MAPS-ZP";
    /// <summary>
    /// If a trimmed password equals this constant and the instrument is known, the stored encrypted
    /// password is decrypted and used in its place.
    /// </summary>
    public const string KnownPasswordPlaceholder = "~~~~~~~ :)";

    /// <summary>
    /// FindPhenomInstruments rebuilds this list in place. AvailablePhenoms exposes the same
    /// instance, so callers see every change.
    /// </summary>
    readonly List<PhenomInstrument> phenomInstruments = new List<PhenomInstrument>();
    private readonly PhenomSettings phenomSettings;
    private PhenomWorld.Net.Phenom connectedPhenom;
    private ImageSource connectedImageSource;

    /// <summary>
    /// False unless the app config or ConnectToConfiguredPhenom turns it on. When false, the
    /// connect paths ignore any user or password.
    /// </summary>
    public bool ConnectWithCredentials { get; private set; }
    public IList<PhenomInstrument> AvailablePhenoms => phenomInstruments;
    public PhenomWorld.Net.Phenom ConnectedPhenom => connectedPhenom;
    public ImageSource ConnectedImageSource => connectedImageSource;

    public PhenomInstrumentsManager(PhenomSettings phenomSettings, ILicenseService licenseService)
    {
      this.phenomSettings = phenomSettings;
      this.licenseService = licenseService;

      // OpenExeConfiguration with a path opens that path plus ".config". The settings therefore
      // come from the config file beside this plugin's assembly, not from the host application's
      // config.
      var config = ConfigurationManager.OpenExeConfiguration(typeof(PhenomMicroscopeManager).Assembly.Location);
      var settings = (AppSettingsSection)config.GetSection("appSettings");
      var connectWithCredentials = settings.Settings["ConnectWithCredentials"]?.Value;
      // A missing key leaves the flag false. A value that bool.TryParse rejects is logged and also
      // leaves it false.
      if (connectWithCredentials is not null)
      {
        if (bool.TryParse(connectWithCredentials, out bool result))
        {
          this.ConnectWithCredentials = result;
        }
        else
        {
          Log.Error(this, $"Could not parse ConnectWithCredentials from the configuration file. Value = '{connectWithCredentials}'.");
        }
      }
    }

    public async Task FindPhenomInstruments()
    {
      // The list is cleared before refilling, so repeated calls do not pile up duplicates.
      phenomInstruments.Clear();
      foreach (var instrument in phenomSettings.KnownPhenomInstruments)
      {
        phenomInstruments.Add(instrument);
      }

      // The simulator entry uses SimulatorId as both address and ID. ConnectToPhenom recognizes
      // that address, and IsKnownInstrument treats that ID as known.
      if (licenseService.IsInternal
        && !phenomInstruments.Any(x => x.InstrumentID == Simulation.PhenomSimulation.SimulatorId))
      {
        phenomInstruments.Add(new PhenomInstrument(Simulation.PhenomSimulation.SimulatorId, Simulation.PhenomSimulation.SimulatorId, null, null));
      }
      try
      {
        // Discovery runs on the thread pool and adds to the list from there. Any exception is
        // logged, and the list keeps the known entries plus whatever was added before the failure.
        await Task.Run(() =>
        {
          foreach (var phenom in PhenomDiscoverRequest.FindPhenoms())
          {
            // Matching goes through Equals(object)'s PhenomIdentifier branch, comparing by IP. A
            // saved instrument, with its stored credentials, is kept instead of a discovered
            // duplicate.
            if (!phenomInstruments.Any(instrument => instrument.Equals(phenom)))
            {
              string model;
              // The device name minus the "Phenom-" prefix becomes the instrument ID; for example
              // "Phenom-XL" becomes "XL".
              if (phenom.Name.StartsWith("Phenom-"))
              {
                model = phenom.Name.Remove(0, "Phenom-".Length);
              }
              else
              {
                model = phenom.Name;
              }
              var instrument = new PhenomInstrument(phenom.Ip, model);
              phenomInstruments.Add(instrument);
            }
          }
        });
      }
      catch (Exception e)
      {
        Log.Error(this, $"Could not find Phenom instruments in the network.", e);
      }
    }

    /// <summary>
    /// Disconnects from the currently connected Phenom microscope
    /// </summary>
    public void Disconnect()
    {
      // This logs before disposing. IdentifyPhenom returns "N/A" when nothing is connected.
      Log.Info(this, "Disconnecting from " + this.IdentifyPhenom(this.connectedPhenom));

      if (connectedPhenom != null)
      {
        connectedPhenom.Dispose();
        connectedPhenom = null;
      }

      if (connectedImageSource != null)
      {
        connectedImageSource.Close();
        connectedImageSource.Dispose();
        connectedImageSource = null;
      }
    }

    /// <summary>
    /// Connects to a remote Phenom microscope using the given IP address of its control API and the user info
    /// </summary>
    public bool ConnectToPhenom(string instrumentAddress, string user = null, string password = null)
    {
      // Only the presence of a password is logged, never its value.
      Log.Info(this, $"Connecting to {instrumentAddress}, user = {(user ?? "-")}, psw = {(password != null ? "yes" : "no")})");
      try
      {
        // Credentials are sent only when both user and password are non-null; otherwise the
        // connection is made without them.
        if (user is not null && password is not null)
        {
          connectedPhenom = new PhenomWorld.Net.Phenom(instrumentAddress, user, password ?? "");
          Log.Info(this, "Connected to " + this.IdentifyPhenom(this.connectedPhenom) + $", user = {user}");
        }
        else
        {
          connectedPhenom = new PhenomWorld.Net.Phenom(instrumentAddress);
          Log.Info(this, "Connected to " + this.IdentifyPhenom(this.connectedPhenom));
        }
        // The simulator is woken and switched to SEM right after connecting. An exception here is
        // caught below and the method returns false.
        if (instrumentAddress == Simulation.PhenomSimulation.SimulatorId)
        {
          connectedPhenom.WakeUp();
          connectedPhenom.MoveToSem();
        }
        return true;
      }
      catch (Exception e)
      {
        Log.Error(this, "Could not connect to Phenom instrument.", e);
      }

      return false;
    }

    /// <summary>
    /// Trims the inputs, defaults the user to DefaultUser, and may swap in the stored password.
    /// After a successful connection it decides what to save: Last for remembered, persisted or
    /// already known instruments, a Known entry with the encrypted password when remembering or
    /// persisting, and Default only when persisting.
    /// </summary>
    public bool ConnectToPhenom(PhenomInstrument phenomInstrument, string user, string password, bool persistConnection = false, bool rememberConnection = false)
    {
      try
      {
        var psw = password?.Trim();
        var usr = user?.Trim() ?? DefaultUser;

        // If the stored password is null, Unprotect returns an empty array, so psw becomes "".
        if (psw == KnownPasswordPlaceholder && IsKnownInstrument(phenomInstrument))
        {
          var encoding = new UTF8Encoding();
          var pswEncrypted = Unprotect(phenomInstrument.PassWordEncrypted);
          psw = encoding.GetString(pswEncrypted);
        }

        bool connected;
        if (ConnectWithCredentials)
        {
          // The inner overload returns false instead of throwing, so its result is checked before
          // the remembering steps below.
          connected = ConnectToPhenom(phenomInstrument.IP, usr, psw);
        }
        else
        {
          // Without credentials, usr and psw are still passed to RememberConnection when
          // remembering is requested.
          connected = ConnectToPhenom(phenomInstrument.IP);
        }
        if (!connected)
        {
          return false;
        }

        if (rememberConnection || persistConnection || IsKnownInstrument(phenomInstrument))
        {
          phenomSettings.LastPhenomInstrument = phenomInstrument;
        }
        if (rememberConnection || persistConnection)
        {
          // The ID reported by the live connection replaces the instrument's ID before it is
          // saved.
          RememberConnection(phenomInstrument, connectedPhenom.InstrumentID, usr, psw);
        }
        if (persistConnection)
        {
          phenomSettings.DefaultPhenomInstrument = phenomInstrument;
        }
        return true;
      }
      catch (Exception e)
      {
        // This also catches decryption failures, which Unprotect logs and rethrows.
        Log.Error(this, "Could not connect to Phenom instrument.", e);
      }
      return false;
    }

    /// <summary>
    /// Reads AddressOrInstrumentId, User and Password from appSettings and connects only when the
    /// address is non-empty. It turns ConnectWithCredentials on before connecting, and the result
    /// of the connection is discarded.
    /// </summary>
    public void ConnectToConfiguredPhenom()
    {
      string instrumentAddress = null;
      string user = null;
      string password = null;
      var config = ConfigurationManager.OpenExeConfiguration(typeof(PhenomMicroscopeManager).Assembly.Location);
      var settings = (AppSettingsSection)config.GetSection("appSettings");

      var addressOrInstrumentId = settings.Settings["AddressOrInstrumentId"]?.Value;
      if (addressOrInstrumentId is not null && !String.IsNullOrEmpty(addressOrInstrumentId))
      {
        instrumentAddress = addressOrInstrumentId;
      }
      var userValue = settings.Settings["User"]?.Value;
      if (userValue is not null)
      {
        user = userValue;
      }
      var passwordValue = settings.Settings["Password"]?.Value;
      if (passwordValue is not null)
      {
        password = passwordValue;
      }
      if (!String.IsNullOrEmpty(instrumentAddress))
      {
        this.ConnectWithCredentials = true;
        this.ConnectToPhenom(instrumentAddress, user, password);
      }
    }

    /// <summary>
    /// Uses the instrument saved by a persisting connect. The saved credentials are used only when
    /// the flag is on and both a user and an encrypted password are stored; otherwise it connects
    /// by address alone.
    /// </summary>
    public void ConnectToDefaultPhenom()
    {
      var defaultPhenomInstrument = phenomSettings.DefaultPhenomInstrument;
      if (defaultPhenomInstrument is not null && !String.IsNullOrEmpty(defaultPhenomInstrument.IP))
      {
        if (this.ConnectWithCredentials && !String.IsNullOrEmpty(defaultPhenomInstrument.User) && defaultPhenomInstrument.PassWordEncrypted is not null)
        {
          var encoding = new UTF8Encoding();
          var pswEncrypted = Unprotect(defaultPhenomInstrument.PassWordEncrypted);
          ConnectToPhenom(defaultPhenomInstrument.IP, defaultPhenomInstrument.User, encoding.GetString(pswEncrypted));
        }
        else
        {
          ConnectToPhenom(defaultPhenomInstrument.IP);
        }
      }
      return;
    }

    /// <summary>
    /// Contains goes through the instrument's IP-based equality. The simulator counts as known by
    /// its ID even when it is not saved.
    /// </summary>
    public bool IsKnownInstrument(PhenomInstrument phenomInstrument)
    {
      return phenomSettings.KnownPhenomInstruments.Contains(phenomInstrument)
        || phenomInstrument?.InstrumentID == Simulation.PhenomSimulation.SimulatorId;
    }

    /// <summary>
    /// Changes the instrument object that was passed in, then hands it to the settings. A null
    /// password clears any previously stored one.
    /// </summary>
    private void RememberConnection(PhenomInstrument phenomInstrument, string instrumentID, string user, string password)
    {
      phenomInstrument.InstrumentID = instrumentID;
      phenomInstrument.User = user;
      if (password is not null)
      {
        var encoding = new UTF8Encoding();
        byte[] pswBytes = encoding.GetBytes(password);
        byte[] pswEncrypted = this.Protect(ref pswBytes);
        phenomInstrument.PassWordEncrypted = pswEncrypted;
      }
      else
      {
        phenomInstrument.PassWordEncrypted = null;
      }
      phenomSettings.AddOrUpdateKnownPhenomInstrument(phenomInstrument);
    }

    private string IdentifyPhenom(PhenomWorld.Net.Phenom phenom)
    {
      if (phenom is null)
        return "N/A";
      // Gives "ID (address, type, edition, software version)" for log lines.
      return $"{phenom.InstrumentID} ({phenom.Address}, {phenom.VersionInfo.InstrumentType}, {phenom.VersionInfo.Edition}, {phenom.VersionInfo.SoftwareVersion})";
    }

    /// <summary>
    /// Encrypts the data and nulls the parameter.
    /// </summary>
    private byte[] Protect(ref byte[] data)
    {
      try
      {
        return ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser);
      }
      catch (CryptographicException ex)
      {
        Log.Error(this, $"Unable to encrypt credentials.", exception: ex);
        throw;
      }
      finally
      {
        data = null;
      }
    }

    /// <summary>
    /// Null input gives an empty array, which decodes to "". Cryptographic failures are logged and
    /// rethrown to the caller.
    /// </summary>
    private byte[] Unprotect(byte[] data)
    {
      try
      {
        if (data is null)
          return new byte[0];
        return ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser);
      }
      catch (CryptographicException ex)
      {
        Log.Error(this, $"Unable to decrypt credentials.", exception: ex);
        throw;
      }
    }
  }
}
