/*
 * Exception with a fixed message rejecting MongoDB 1.x servers; ServerSession.Connect throws it.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

internal class MongoVersionNotSupportedException : Exception
{
    internal MongoVersionNotSupportedException()
        : base("MongoDB version 1.x is not supported.")
    {
    }
}
