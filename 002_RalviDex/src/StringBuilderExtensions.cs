/*
 * Appends the part of text that runs from startIndex to its end. A startIndex equal to text.Length
 * appends nothing.
 */
using System.Text;

internal static class StringBuilderExtensions
{
    internal static StringBuilder AppendTail(StringBuilder builder, string text, int startIndex)
    {
        return builder.Append(text, startIndex, text.Length - startIndex);
    }
}
