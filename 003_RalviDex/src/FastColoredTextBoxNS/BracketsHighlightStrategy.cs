using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

using MPoint = System.Drawing.Point;

namespace FastColoredTextBoxNS
{
    /// <summary>
    /// A highlighting style for brackets
    /// </summary>
    internal enum BracketsHighlightStrategy
    {
        /// <summary>
        /// First and second brackets are highlighted if CaretPosition is between them
        /// </summary>
        Strategy1,
        /// <summary>
        /// Second and first brackets are highlighted if CaretPosition after them
        /// </summary>
        Strategy2
    }
}
