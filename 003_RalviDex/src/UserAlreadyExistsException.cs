/*
 * Exception whose message names the user that already exists.
 */
using System;

internal class UserAlreadyExistsException : Exception
{
    #region constructors
    internal UserAlreadyExistsException(string userName) : base(string.Format("User '{0}' already exists!", userName)) { }
    #endregion
}
