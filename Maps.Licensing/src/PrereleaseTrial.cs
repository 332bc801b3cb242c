using System;
using System.Reflection;
using System.IO;

namespace Maps.Licensing
{
	public static class PrereleaseTrial
	{
    /// <summary>
    /// A pre-release version is one that has no build number.
    /// </summary>
		public static bool IsPrereleaseVersion = Assembly.GetAssembly(typeof(PrereleaseTrial)).GetName().Version.Build == 0;
		/// <summary>
		/// The build date is read from this file, which is expected to sit in the same folder as
		/// this assembly.
		/// </summary>
		private static string processName = "Maps.exe";

    // Timelimit Trials will last 60 days
    private static TimeSpan MaxTrialLength = TimeSpan.FromDays(60);
    // Opt out of timelimit Trials by using the following property
    public static bool NotifyUserOfExpiration = true;

		/// <summary>
		/// Release builds, those with a non-zero build number, never expire.
		/// </summary>
		public static bool AreWeAnExpiredPrereleaseVersion()
		{
			if ( !IsPrereleaseVersion )
			{
				return false;
			}

			if ( GetRemainingTime().TotalDays < 0 )
				return true;
			return false;
		}

    /// <summary>
    /// Force a Prerelease Build to be deemed expired
    /// </summary>
		public static void ForceExpiration()
		{
			// A negative length puts the expiry before the build date, so the remaining time is
			// always negative.
			MaxTrialLength = TimeSpan.FromDays( -10.0 );
			NotifyUserOfExpiration = false;
		}

		public static TimeSpan GetRemainingTime()
		{
			// Local time is used on both sides, since GetBuildDate_FileHeader converts to local
			// time.
			return GetExpirationDate() - DateTime.Now;
		}

    public static DateTime GetExpirationDate()
    {
      DateTime build = GetBuildDate_FileHeader();
      // For example, a build linked on 1 January gives an expiry around 2 March with the 60-day
      // limit.
      return build + MaxTrialLength;
    }

    private static DateTime GetBuildDate_FileHeader()
    {
      string fileName = Path.Combine( Path.GetDirectoryName( Assembly.GetAssembly( typeof( PrereleaseTrial ) ).Location ), processName );
      TimeZoneInfo winPacTime = null;

      // read PEHeader into buffer
      byte[] buffer = new byte[2048];
      using ( System.IO.FileStream fileStream = new System.IO.FileStream( fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read ) )
      {
        // Only the first 2048 bytes are read, so the COFF header offset must fall within them.
        fileStream.Read( buffer, 0, 2048 );
      }

      // number at offset 0x3c (60) indicates offset of coff header.
      int i_coffoffset = BitConverter.ToInt32( buffer, 60 );

      // at offset 8 from coff is a 4 byte (as stream) time value since 1970
      int i_linkstamp = BitConverter.ToInt32( buffer, i_coffoffset + 8 );

      // convert value to time
      DateTime linktime = new DateTime( 1970, 1, 1, 0, 0, 0, DateTimeKind.Utc ).AddSeconds( i_linkstamp );
      TimeZoneInfo pacTime = winPacTime ?? TimeZoneInfo.Local;
      return TimeZoneInfo.ConvertTimeFromUtc( linktime, pacTime );
    }
	}
}
