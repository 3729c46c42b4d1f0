/*
 * Raised by UserCommandHandler when creating a user whose name is already in system.users.
 */
using System;
namespace RalviDex.Class
{
    internal class UserAlreadyExistsException : Exception
    {
        internal UserAlreadyExistsException(string userName) : base(string.Format("User '{0}' already exists!", userName))
        {
        }
    }
}
