/*
 * Saves an IEntityWriter as XML under one root key, to a file or a stream, and loads it back
 * through matching reader methods. All four methods share the same key and the optional string
 * transformer.
 */
#nullable disable
using System.Text;

internal sealed class PageWriter
{
  /// <summary>
  /// Defaults to UTF-8. Only the writing methods use it.
  /// </summary>
  private Encoding encoding;
  /// <summary>
  /// Null when the parameterless constructor is used, and passed unchanged to the writer and reader
  /// helpers.
  /// </summary>
  private readonly IStringSettings transformer;

  public PageWriter()
  {
    this.SetEncoding(Encoding.UTF8);
  }

  public PageWriter(IStringSettings transformer)
  {
    this.transformer = transformer;
    this.SetEncoding(Encoding.UTF8);
  }

  /// <summary>
  /// Calls Show on the writer, writes the parameters under the shared root key, then calls Hide.
  /// The helpers are used in that order.
  /// </summary>
  public void SaveToFile(string filePath, IEntityWriter parameters)
  {
    XmlDocumentWriter writer = new XmlDocumentWriter(filePath, this.GetEncoding());
    writer.Show();
    new ArgumentWriter(writer, this.transformer).SetParameter(StringLookup.GetString(-1399678397), parameters);
    writer.Hide();
  }

  public void SaveToStream(System.IO.Stream inputStream, IEntityWriter parameters)
  {
    XmlDocumentWriter writer = new XmlDocumentWriter(inputStream, this.GetEncoding());
    writer.Show();
    new ArgumentWriter(writer, this.transformer).SetParameter(StringLookup.GetString(-1399678397), parameters);
    writer.Hide();
  }

  /// <summary>
  /// Despite the name, this reads: it loads the file's settings into the given parameters under the
  /// same root key that the save methods write.
  /// </summary>
  public void SaveToFileWithCleanup<T>(string filePath, T parameters) where T : IEntityWriter
  {
    XPathReader reader = new XPathReader(filePath);
    reader.Reset();
    try
    {
      new SettingsReader(reader, this.transformer).ReadNested(parameters, StringLookup.GetString(-1399678397), false);
    }
    finally
    {
      // Advance runs even when ReadNested throws, so the reader is always moved on.
      reader.Advance();
    }
  }

  /// <summary>
  /// This is the stream version of the loading method above, with the same key and the same
  /// cleanup.
  /// </summary>
  public void SaveToStreamWithCleanup<T>(System.IO.Stream inputStream, T parameters) where T : IEntityWriter
  {
    XPathReader reader = new XPathReader(inputStream);
    reader.Reset();
    try
    {
      new SettingsReader(reader, this.transformer).ReadNested(parameters, StringLookup.GetString(-1399678397), false);
    }
    finally
    {
      reader.Advance();
    }
  }

  public Encoding GetEncoding()
  {
    return this.encoding;
  }

  public void SetEncoding(Encoding value)
  {
    this.encoding = value;
  }
}
