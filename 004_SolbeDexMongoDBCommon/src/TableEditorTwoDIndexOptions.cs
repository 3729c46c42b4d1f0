/*
 * Holds the options of a 2d index, starting at 26 bits and a range of -180 to 180, which are
 * MongoDB's own 2d defaults.
 */
namespace SolbeDex.MongoDB.Common
{
    public class TableEditorTwoDIndexOptions
    {
        public TableEditorTwoDIndexOptions()
        {
            Bits = 26;
            Min = -180;
            Max = 180;
        }

        public double Bits { get; set; }

        public double Min { get; set; }

        public double Max { get; set; }
    }
}
