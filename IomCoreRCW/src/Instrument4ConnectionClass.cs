namespace IomCoreRCW
{
    using System;
    using System.Configuration;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The connection object a client creates to reach the TEM server. The class ID and ProgID of
    /// the server's own connection object are not in the files, so this class creates the
    /// connection object whose type the application setting "IomCoreRCW.Instrument4Connection"
    /// names (assembly-qualified), for example a stand-in server on this machine. Without that
    /// setting there is no server to connect to and construction fails.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class Instrument4ConnectionClass : IInstrument4Connection
    {
        public const string ConnectionTypeSetting = "IomCoreRCW.Instrument4Connection";

        private readonly IInstrument4Connection connection;

        public Instrument4ConnectionClass()
        {
            var typeName = ConfigurationManager.AppSettings[ConnectionTypeSetting];
            if (string.IsNullOrEmpty(typeName))
            {
                throw new COMException($"No TEM server is registered: the setting '{ConnectionTypeSetting}' is missing.");
            }
            connection = (IInstrument4Connection)Activator.CreateInstance(Type.GetType(typeName, true));
        }

        public virtual void Connect() => connection.Connect();

        public virtual IInstrument4 Instrument => connection.Instrument;
    }
}
