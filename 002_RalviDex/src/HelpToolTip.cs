using System.Windows.Forms;

internal sealed class HelpToolTip : ToolTipBase
{
    internal HelpToolTip(string text, bool firstOption, bool secondOption) : base(text, firstOption, secondOption)
    {
        ToolTipTitle = StringLookup.GetString(-1399602446);
        ToolTipText = StringLookup.GetString(-1399717551) + text + StringLookup.GetString(-1399736823);
    }
}
