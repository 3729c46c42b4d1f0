/*
 * Follows the Try pattern with a bool result and an out list, which must be assigned even when
 * false.
 */
using System.Collections.Generic;

#nullable enable

internal interface IQueryFilter {

    bool TryFilter(
        IUserStore window,
        string connection,
        IReadOnlyList<string> addresses,
        string username,
        out IReadOnlyList<string> stopPrimaryAddresses
    );
}
