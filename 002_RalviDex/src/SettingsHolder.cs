using System;

internal sealed class SettingsHolder : IPlainTextSink
{
    private readonly IConverterRegistry converters;

    /// <summary>
    /// A null registry is refused up front, so the stored converters field is never null
    /// afterwards.
    /// </summary>
    public SettingsHolder(IConverterRegistry converters)
    {
        if (converters == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399426199));
        }
        this.converters = converters;
    }

    /// <summary>
    /// Puts the text into the script page's model, which shows it with its copy command.
    /// </summary>
    public void WriteText(string text)
    {
        this.converters.Resolve<IHandlePair<IStatusBar, IPageCatalog>>().GetFirst().SetCopiedText(text);
    }
}
