/*
 * PropertyReader and PropertyWriter throw this when asked to decrypt or encrypt without a format.
 */
using System;

internal class CryptorNotDefinedException : ApplicationException
{
    // Methods
    public CryptorNotDefinedException() : base("Unable to crypt\\decrypt value: Cryptor isn't defined")
    {
    }
}
