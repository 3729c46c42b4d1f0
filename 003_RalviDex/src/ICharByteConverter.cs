/// <summary>
/// A one-byte character map: DefaultCharMap and Ebcdic500CharMap (ClassSocket.64.cs) implement it.
/// </summary>
internal interface ICharByteConverter
{
	char GetChar(byte c);

	byte GetByte(char c);
}
