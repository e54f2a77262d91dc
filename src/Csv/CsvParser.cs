/*
 * Parses CSV text from a stream into rows of string cells, lazily, one row per non-blank line.
 * ParseCore owns a CharEnumerator for the whole enumeration, skips blank lines and materializes
 * each row before moving on. ParseLine alternates cells and delimiters, and ParseCell picks quoted
 * or unquoted reading by the first character. Malformed input surfaces as a CsvReadException.
 */
namespace Enterprise.Scanning.Common.Csv
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public class CsvParser
    {
        public CsvParser(char? delimiter = null, bool skipHeaderLine = true)
        {
            _delimiter = delimiter ?? DefaultDelimiter;
            // Unquoted cells stop at a line break, the delimiter or a quote; a quote inside a cell
            // then fails the delimiter check in ParseLine.
            _unquotedCellEndChars = new HashSet<char> { CarriageReturnCharacter, LineFeedCharacter, DoubleQuoteCharacter, _delimiter };
            _skipHeaderLine = skipHeaderLine;
        }

        public IEnumerable<string[]> Parse(Stream stream)
        {
            // The header is the first row yielded, which is the first line that is not blank.
            return ParseCore(stream).Skip(_skipHeaderLine ? 1 : 0);
        }

        private IEnumerable<string[]> ParseCore(Stream stream)
        {
            using (var charEnumerator = new CharEnumerator(new StreamReader(stream)))
            {
                // Loads the first character into Current, which the constructor leaves empty.
                charEnumerator.MoveNext();

                while (true)
                {
                    charEnumerator.SkipEmptyLines();

                    if (charEnumerator.IsEndOfStream)
                    {
                        break;
                    }

                    // ToArray drains the lazy ParseLine before the next iteration reads further
                    // characters.
                    yield return ParseLine(charEnumerator).ToArray();
                }
            }
        }

        private IEnumerable<string> ParseLine(CharEnumerator enumerator)
        {
            yield return ParseCell(enumerator);

            // MatchEndOfLine consumes the line break and ends the row. Example: `a , "b""c"` gives
            // "a" and `b"c`, and `a,` yields a second, empty cell.
            while (!enumerator.IsEndOfStream && !enumerator.MatchEndOfLine())
            {
                enumerator.SkipWhitespace();
                enumerator.ExpectCharacter(_delimiter);
                enumerator.SkipWhitespace();

                yield return ParseCell(enumerator);
            }
        }

        private string ParseCell(CharEnumerator enumerator)
        {
            return enumerator.Current != DoubleQuoteCharacter ? ParseUnquotedCell(enumerator) : ParseQuotedCell(enumerator);
        }

        private string ParseUnquotedCell(CharEnumerator charEnumerator)
        {
            // Trailing spaces before the delimiter are trimmed, and leading ones were already
            // skipped.
            return charEnumerator.ReadString(_unquotedCellEndChars, false).TrimEnd(' ');
        }

        private string ParseQuotedCell(CharEnumerator charEnumerator)
        {
            charEnumerator.ExpectCharacter(DoubleQuoteCharacter);
            // Only a quote ends a quoted cell, so delimiters and line breaks inside quotes are
            // kept; an unclosed quote makes the next ExpectCharacter throw at end of stream.
            var result = charEnumerator.ReadString(_quotedCellEndChars, true);
            charEnumerator.ExpectCharacter(DoubleQuoteCharacter);

            return result;
        }

        private const char DefaultDelimiter = ',';

        private const char CarriageReturnCharacter = '\r';

        private const char LineFeedCharacter = '\n';

        private const char DoubleQuoteCharacter = '"';

        private const char CsvEscapeChar = '"';

        private readonly HashSet<char> _unquotedCellEndChars;

        private readonly HashSet<char> _quotedCellEndChars = new HashSet<char> { CsvEscapeChar };

        private readonly bool _skipHeaderLine;

        private readonly char _delimiter;
    }
}
