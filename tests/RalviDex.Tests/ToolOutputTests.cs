using System.Collections.Generic;
using Xunit;

namespace RalviDex.Tests
{
    public class ToolOutputTests
    {
        // mongotop right-aligns each value under the end of its header word.
        private static string Row(string ns, string total, string read, string write)
        {
            return string.Format("{0,22}{1,9}{2,8}{3,9}", ns, total, read, write);
        }

        // The mongotop job cuts each row by the columns its header fixes; rows of the first block
        // show as they come, later blocks once the next header or a blank line ends them.
        [Fact]
        public void MongotopBlocksAreCutByTheirHeader()
        {
            var parser = new TopOutputParser(false);
            List<TopRow> rows;
            Assert.True(parser.TryParseLine("                    ns    total    read    write    2026-12-13T12:00:01Z", out rows));
            Assert.Null(rows);
            Assert.True(parser.TryParseLine(Row("admin.system.roles", "1ms", "1ms", "0ms"), out rows));
            Assert.Equal("admin.system.roles", rows[0].NamespaceName);
            Assert.Equal("1ms", rows[0].TotalTime);
            Assert.Equal("0ms", rows[0].WriteTime);
            Assert.Equal("2026-12-13T12:00:01Z", parser.LastRefresh());

            Assert.True(parser.TryParseLine("", out rows));
            Assert.True(parser.TryParseLine("                    ns    total    read    write    2026-12-13T12:00:02Z", out rows));
            Assert.True(parser.TryParseLine(Row("test.orders", "12ms", "4ms", "8ms"), out rows));
            Assert.Null(rows);
            Assert.True(parser.TryParseLine("", out rows));
            Assert.Equal("test.orders", Assert.Single(rows).NamespaceName);
            Assert.Equal("4ms", rows[0].ReadTime);
        }

        [Fact]
        public void MongotopLinesOutsideTheTableAreNotTaken()
        {
            var parser = new TopOutputParser(true);
            List<TopRow> rows;
            Assert.False(parser.TryParseLine("2026-12-13T12:00:00.000+0000\tconnected to: 127.0.0.1", out rows));
            Assert.True(parser.TryParseLine("    db    total    read    write    2026-12-13T12:00:01Z", out rows));
            Assert.False(parser.TryParseLine("  x", out rows));
        }
    }
}
