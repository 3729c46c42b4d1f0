/*
 * Exception whose message names the user that could not be found.
 */
using System;

internal class UserNotFoundException : Exception
{
    #region constructors
    internal UserNotFoundException(string userName) : base(string.Format("User '{0}' doesn't exist!", userName)) { }
    #endregion
}
