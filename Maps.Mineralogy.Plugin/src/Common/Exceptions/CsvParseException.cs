/*
 * Exception that keeps its text in ParseError and passes none of it to the base Exception message.
 */
using System;

namespace Maps.Mineralogy.Plugin.Common.Exceptions
{
    public class CsvParseException : Exception
    {
        public string ParseError {get;}
        
        public CsvParseException(string message)
        {
            ParseError = message;
        }
    }
}
