/// <summary>
/// String codec with Encrypt and Decrypt, plus IsEncrypted to test a value first.
/// </summary>
public interface IStringSettings
{
	string Decrypt(string value);

	string Encrypt(string value);

	bool IsEncrypted(string value);
}
