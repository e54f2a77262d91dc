/*
 * Reads a StreamReader one character at a time with one character of lookahead. It gives the CSV
 * parser the current character, a peek at the next one for doubled quotes, and a line count for
 * errors. Callers must call MoveNext once before reading Current, because construction only fills
 * the lookahead. The skip, match and expect methods all advance through MoveNext, and
 * ExpectCharacter turns any mismatch into a CsvReadException carrying the current line.
 */
namespace Enterprise.Scanning.Common.Csv
{
    using System.IO;
    using System;
    using System.Collections.Generic;
    using System.Text;

    internal sealed class CharEnumerator : IDisposable
    {
        public CharEnumerator(StreamReader streamReader)
        {
            _streamReader = streamReader;
            // Only the lookahead is filled here, and _current stays at InvalidReadValue until the
            // first MoveNext, so an empty stream is already at its end.
            _next = _streamReader.Read();
        }

        public char Current
        {
            get { return (char) _current; }
        }

        public bool IsEndOfStream
        {
            // Both slots must be exhausted: after reading "ab", the third MoveNext moves -1 into
            // _current while _next already holds -1.
            get { return _current == InvalidReadValue && _next == InvalidReadValue; }
        }

        public void MoveNext()
        {
            if (IsEndOfStream)
            {
                return;
            }

            _current = _next;
            _next = _streamReader.Read();

            // The count rises when the enumerator arrives on a newline, so an error raised while
            // Current is that newline carries the following line's number.
            if (_current == '\n')
            {
                _lineNumber++;
            }
        }

        public void SkipWhitespace()
        {
            while (!IsEndOfStream && Current == SpaceCharacter)
            {
                MoveNext();
            }
        }

        public void SkipEmptyLines()
        {
            // Loops because MatchEndOfLine consumes the line break, so a line holding only spaces
            // is skipped as a whole.
            do
            {
                SkipWhitespace();
            }
            while (!IsEndOfStream && MatchEndOfLine());
        }

        public string ReadString(HashSet<char> endStringChars, bool skipDoubleQuote)
        {
            var stringBuilder = new StringBuilder();

            while (!IsEndOfStream)
            {
                // A doubled quote stands for one quote: for `a""b"` with a quote end set, this
                // yields `a"b` and stops on the last quote without consuming it.
                if (skipDoubleQuote && Current == DoubleQuoteCharacter && _next == DoubleQuoteCharacter)
                {
                    stringBuilder.Append(DoubleQuoteCharacter);
                    ExpectCharacter(DoubleQuoteCharacter);
                    ExpectCharacter(DoubleQuoteCharacter);
                }
                else if (endStringChars.Contains(Current))
                {
                    break;
                }
                else
                {
                    stringBuilder.Append(Current);
                    MoveNext();
                }
            }

            return stringBuilder.ToString();
        }

        public bool MatchEndOfLine()
        {
            // A carriage return must be followed by a line feed, or ExpectCharacter throws; a bare
            // line feed is also accepted. Nothing is consumed when false is returned.
            if (Current == '\r')
            {
                ExpectCharacter('\r');
                ExpectCharacter('\n');
                return true;
            }

            if (Current == '\n')
            {
                ExpectCharacter('\n');
                return true;
            }

            return false;
        }

        public void ExpectCharacter(char expectedCharacter)
        {
            if (Current != expectedCharacter)
            {
                throw new CsvReadException(
                    String.Format("Unexpected character: '{0}'. Expected: '{1}'", Current, expectedCharacter),
                    _lineNumber);
            }

            MoveNext(); 
        }

        public void Dispose()
        {
            // Disposing the reader also closes the stream it wraps.
            _streamReader.Dispose();
        }

        private const int InvalidReadValue = -1;

        private const char SpaceCharacter = ' ';

        private const char DoubleQuoteCharacter = '"';

        private int _current = InvalidReadValue;
        
        private int _next;

        private int _lineNumber = 1;

        private readonly StreamReader _streamReader;
    }
}
