/*
 * A page that takes IUserEditor objects in and gives user names out.
 */
using System.Collections.Generic;
using SolbeDex.MongoDB.Common;

#nullable enable

internal interface IUserNamesEditor : IPageActions {
    void SetUsers( IEnumerable<IUserEditor> roles );

    IEnumerable<string> GetUserNames();
}
