/*
 * Associates a database name with a read-only list of role names and rejects null for either one
 * in the constructor. The public setters do not repeat those checks, so the rule holds only for
 * the values passed at construction.
 */
using System;
using System.Collections.Generic;

namespace SolbeDex.MongoDB.Common
{
    public class DatabaseRoles
    {
        public DatabaseRoles(string databaseName, IReadOnlyList<string> roles)
        {
            if (databaseName == null)
            {
                throw new ArgumentNullException(nameof(databaseName));
            }

            if (roles == null)
            {
                throw new ArgumentNullException(nameof(roles));
            }

            DatabaseName = databaseName;
            Roles = roles;
        }

        public string DatabaseName { get; set; }
        public IReadOnlyList<string> Roles { get; set; }
    }
}
