/*
 * Offers a method of an object as a completion, matching only fragments that contain a dot.
 * Compare stores the object name as typed, which GetTextForReplace reuses, so a replace depends on
 * a preceding Compare.
 */
using System;
using System.Drawing;
using FastColoredTextBoxNS;

internal class KeywordItem : AutocompleteItem
{
    private Color color;
    private string enteredObjectName;
    private readonly string methodName;
    private readonly string objectName;

    internal KeywordItem(string objectName, string methodName) : base(methodName, -1, methodName + "()")
    {
        this.objectName = objectName;
        this.methodName = methodName;
        color = base.ForeColor;
    }

    public override CompareResult Compare(string fragment)
    {
        // Splits at the last dot. With object "db" and method "find", "db.fi" starts the name and
        // is selected, "db.in" only contains it and is shown unselected, and "db." shows the item.
        int length = fragment.LastIndexOf('.');
        if (length == -1)
        {
            return CompareResult.Hidden;
        }
        enteredObjectName = fragment.Substring(0, length);
        // An empty object name accepts any prefix before the dot.
        if ((objectName != string.Empty) && (string.Compare(enteredObjectName, objectName, StringComparison.InvariantCultureIgnoreCase) != 0))
        {
            return CompareResult.Hidden;
        }
        string text = fragment.Substring(length + 1);
        if (text == string.Empty)
        {
            return CompareResult.Visible;
        }
        if (methodName.StartsWith(text, StringComparison.InvariantCultureIgnoreCase))
        {
            return CompareResult.VisibleAndSelected;
        }
        if (methodName.ToLowerInvariant().Contains(text.ToLowerInvariant()))
        {
            return CompareResult.Visible;
        }
        return CompareResult.Hidden;
    }

    public override string GetTextForReplace()
    {
        return enteredObjectName + "." + methodName + "()";
    }

    public override Color ForeColor
    {
        get { return color; }
        set { color = value; }
    }
}
