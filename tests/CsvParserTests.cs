/*
 * Checks CsvParser on text streams: dropped headers and blank lines, quoting, custom delimiters,
 * and the line numbers it reports for malformed input.
 */
namespace Enterprise.Scanning.Common.Tests
{
    using System.IO;
    using System.Linq;
    using System.Text;
    using Csv;
    using Xunit;

    public sealed class CsvParserTests
    {
        [Fact]
        public void Parse_DropsHeaderAndBlankLinesAndKeepsQuotedText()
        {
            // The input mixes CRLF and LF, an empty line, a whitespace-only line, a quoted field
            // that spans a line break, and doubled quotes. The space before b is expected to be
            // trimmed.
            var rows = Parse(new CsvParser(), "h1,h2\r\n\r\na, b\n  \n\"x,\ny\",\"say \"\"hi\"\"\"\n");

            Assert.Equal(new[] { new[] { "a", "b" }, new[] { "x,\ny", "say \"hi\"" } }, rows);
        }

        [Fact]
        public void Parse_WithCustomDelimiterAndHeaderKept()
        {
            var rows = Parse(new CsvParser(';', false), "h1;h2\na,b;c");

            Assert.Equal(new[] { new[] { "h1", "h2" }, new[] { "a,b", "c" } }, rows);
        }

        [Theory]
        [InlineData("h\na,b\n\"c\"x\n", 3)]
        [InlineData("h\n\"unclosed", 2)]
        [InlineData("h\na\rb", 2)]
        public void Parse_MalformedInput_ThrowsWithLineNumber(string text, int lineNumber)
        {
            var exception = Assert.Throws<CsvReadException>(() => Parse(new CsvParser(), text));

            Assert.Equal(lineNumber, exception.LineNumber);
        }

        private static string[][] Parse(CsvParser parser, string text)
        {
            // ToArray enumerates every row, so a parse error thrown during enumeration surfaces
            // inside Assert.Throws.
            return parser.Parse(new MemoryStream(Encoding.UTF8.GetBytes(text))).ToArray();
        }
    }
}
