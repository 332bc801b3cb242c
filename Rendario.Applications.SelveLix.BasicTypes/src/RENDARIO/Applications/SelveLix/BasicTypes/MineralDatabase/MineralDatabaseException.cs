/*
 * Exception types for mineral database failures. MineralEntryNotFoundException also keeps the
 * mineral and level it was raised for as properties, besides putting them in the message "Could
 * not find {mineral} at {level} level".
 */
using System;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    public class MineralDatabaseException : Exception
    {
        public MineralDatabaseException(string message) : base(message)
        {
        }

        public MineralDatabaseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class MineralEntryNotFoundException : MineralDatabaseException
    {
        public string Mineral { get; set; }
        public string Level { get; set; }

        public MineralEntryNotFoundException(string mineral, string level) : base($"Could not find {mineral} at {level} level")
        {
            Mineral = mineral;
            Level = level;
        }
    }
}
