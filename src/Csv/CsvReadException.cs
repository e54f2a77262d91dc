/*
 * Signals malformed CSV; the line number is appended to the message and also kept in LineNumber.
 */
namespace Enterprise.Scanning.Common.Csv
{
    using System;

    [Serializable]
    public sealed class CsvReadException : Exception
    {
        public CsvReadException(string message, int lineNumber) : base(message + " on line " + lineNumber)
        {
            LineNumber = lineNumber;
        }

        public int LineNumber { get; private set; }
    }
}
