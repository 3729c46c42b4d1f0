/*
 * Exception that Connect throws when the server's major version is below 2.
 */
using System;


class UnsupportedVersionException : Exception
{
    internal UnsupportedVersionException()
        : base("MongoDB version 1.x is not supported.")
    {
    }
}
