/*
 * Implements BouncyCastle's IPasswordFinder with a fixed password, handing out a fresh copy of its
 * characters on each request.
 */
using Org.BouncyCastle.OpenSsl;

internal sealed class PasswordFinder : IPasswordFinder
{
    private readonly char[] mPassword;

    public PasswordFinder(string password)
    {
        mPassword = password.ToCharArray();
    }

    public char[] GetPassword()
    {
        return (char[])mPassword.Clone();
    }
}
