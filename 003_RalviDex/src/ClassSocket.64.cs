using System.Text;

internal class DefaultCharMap : ICharByteConverter
{
    /// <summary>
    /// 转换数据为Char
    /// </summary>
    /// <param name="c"></param>
    /// <returns></returns>
    public virtual char GetChar(byte c)
    {
        // Bytes 32–126 and 160–255 show as the character with the same number. Control ranges 0–31
        // and 127–159 show as '.'.
        return (c > 31 && c < 127 || c > 159) ? (char)c : '.';
    }

    /// <summary>
    /// 转换数据为Byte
    /// </summary>
    /// <param name="c"></param>
    /// <returns></returns>
    public virtual byte GetByte(char c)
    {
        // Only the low 8 bits are kept, so U+0141 becomes 0x41.
        return (byte)c;
    }

    /// <summary>
    /// 适配器说明
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
        return "Default";
    }
}

/// <summary>
/// CP500 EBCDIC
/// </summary>
internal class Ebcdic500CharMap : ICharByteConverter
{
    private Encoding _encoding = Encoding.GetEncoding(500);

    /// <summary>
    /// 转换数据为Char
    /// </summary>
    /// <param name="c"></param>
    /// <returns></returns>
    public virtual char GetChar(byte c)
    {
        string code = _encoding.GetString(new byte[] { c });
        // A byte that decodes to nothing is shown as '.'.
        return code.Length > 0 ? code[0] : '.';
    }

    /// <summary>
    /// 转换数据为Byte
    /// </summary>
    /// <param name="c"></param>
    /// <returns></returns>
    public virtual byte GetByte(char c)
    {
        byte[] b = _encoding.GetBytes(new char[] { c });
        // A character that encodes to no bytes gives 0.
        return b.Length == 0 ? (byte)0 : b[0];
    }

    /// <summary>
    /// 适配器说明
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
        return "EBCDIC (Code Page 500)";
    }
}
