/*
 * A mutable set of export options with a copy constructor. Clone goes through that constructor, so
 * all nine fields are copied. The string fields share references, which is harmless because
 * strings are immutable.
 */
using System;

  internal class ExportSettings : ICloneable
  {
    private uint startRow;
    private uint endRow;
    private string prefix;
    private uint maxLength;
    private string separator;
    private string terminator;
    private bool hasHeader;
    private string suffix;
    private string pattern;

    /// <summary>
    /// Defaults are empty strings, a maximum length of 22 and no header. StartRow and EndRow are
    /// not set here and so stay at 0.
    /// </summary>
    public ExportSettings()
    {
      this.SetPrefix(string.Empty);
      this.SetMaxLength(22U);
      this.SetSeparator(string.Empty);
      this.SetTerminator(string.Empty);
      this.SetHasHeader(false);
      this.SetSuffix(string.Empty);
      this.SetPattern(string.Empty);
    }

    /// <summary>
    /// other must be non-null, because its accessors are called without a check. Unlike the default
    /// constructor, this one also copies the row range.
    /// </summary>
    public ExportSettings(ExportSettings other)
    {
      this.SetPrefix(other.Prefix());
      this.SetMaxLength(other.MaxLength());
      this.SetSeparator(other.Separator());
      this.SetTerminator(other.Terminator());
      this.SetHasHeader(other.HasHeader());
      this.SetSuffix(other.Suffix());
      this.SetPattern(other.Pattern());
      this.SetStartRow(other.StartRow());
      this.SetEndRow(other.EndRow());
    }

    /// <summary>
    /// Returns a separate instance, so later setter calls on either object do not affect the other.
    /// </summary>
    public object Clone()
    {
      return new ExportSettings(this);
    }

    public uint StartRow()
    {
      return this.startRow;
    }

    public void SetStartRow(uint value)
    {
      this.startRow = value;
    }

    public uint EndRow()
    {
      return this.endRow;
    }

    public void SetEndRow(uint value)
    {
      this.endRow = value;
    }

    public string Prefix()
    {
      return this.prefix;
    }

    public void SetPrefix(string value)
    {
      this.prefix = value;
    }

    public uint MaxLength()
    {
      return this.maxLength;
    }

    public void SetMaxLength(uint value)
    {
      this.maxLength = value;
    }

    public string Separator()
    {
      return this.separator;
    }

    public void SetSeparator(string value)
    {
      this.separator = value;
    }

    public string Terminator()
    {
      return this.terminator;
    }

    public void SetTerminator(string value)
    {
      this.terminator = value;
    }

    public bool HasHeader()
    {
      return this.hasHeader;
    }

    public void SetHasHeader(bool value)
    {
      this.hasHeader = value;
    }

    public string Suffix()
    {
      return this.suffix;
    }

    public void SetSuffix(string value)
    {
      this.suffix = value;
    }

    public string Pattern()
    {
      return this.pattern;
    }

    public void SetPattern(string value)
    {
      this.pattern = value;
    }
  }
