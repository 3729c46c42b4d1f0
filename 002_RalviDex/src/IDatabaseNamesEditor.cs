/*
 * A form layout that takes its database names through one setter.
 */
using System.Collections.Generic;

#nullable enable

internal interface IDatabaseNamesEditor : IFormLayout {
    void SetDatabaseNames( IEnumerable<string> roles );
}
