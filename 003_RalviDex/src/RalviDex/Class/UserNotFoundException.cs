using System;
namespace RalviDex.Class
{
    /// <summary>
    /// Thrown when updating a legacy user whose name is not stored.
    /// </summary>
    internal class UserNotFoundException : Exception
    {
        internal UserNotFoundException(string userName) : base(string.Format("User '{0}' doesn't exist!", userName))
        {
        }
    }
}
