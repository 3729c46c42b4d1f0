/*
 * Exception with a fixed message saying that this edition cannot work with an Enterprise server.
 */
using System;


class EnterpriseNotSupportedException : Exception
{
    internal EnterpriseNotSupportedException()
        : base("Only NoSQL Manager for MongoDB Professional supports MongoDB Enterprise server.")
    {
    }
}
