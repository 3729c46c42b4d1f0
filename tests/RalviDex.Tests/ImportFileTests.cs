using System.IO;
using System.Text;
using Xunit;

namespace RalviDex.Tests
{
    public class ImportFileTests
    {
        private static CsvReader Reader(string text)
        {
            return new CsvReader(new MemoryStream(Encoding.UTF8.GetBytes(text)), Encoding.UTF8);
        }

        // The CSV import reads a line into fields; a quoted field keeps its separators and quotes.
        [Fact]
        public void QuotedFieldKeepsItsSeparator()
        {
            var reader = Reader("name,city\n\"Smith, J\",\"Lyon \"\"Centre\"\"\",\n");
            Assert.Equal(new[] { "name", "city" }, reader.ReadFields());
            Assert.Equal(new[] { "\"Smith, J\"", "\"Lyon \"\"Centre\"\"\"", "" }, reader.ReadFields());
            Assert.Null(reader.ReadFields());
            Assert.Equal(1, reader.PreviousFieldCount);
        }

        [Fact]
        public void OtherSeparatorSplitsOnlyOnIt()
        {
            var reader = Reader("a;b,c\n\n");
            reader.FieldSeparator = ';';
            Assert.Equal(new[] { "a", "b,c" }, reader.ReadFields());
            Assert.Empty(reader.ReadFields());
        }
    }
}
