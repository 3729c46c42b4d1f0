/*
 * Exception with a fixed message stating that MongoDB Enterprise servers are supported only by a
 * particular edition.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

internal class EnterpriseEditionRequiredException : Exception
{
    internal EnterpriseEditionRequiredException()
        : base("Only NoSQL Manager for MongoDB Professional supports MongoDB Enterprise server.")
    {
    }
}
