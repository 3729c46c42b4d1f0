/*
 * Describes the roles a user holds in one database, rejecting a null database name or role list in
 * the constructor. It also offers a comma-separated form of the role names, built by a static
 * helper that other code can call directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SolbeDex.MongoDB.Common
{
    public class RoleEditorDBRole
    {
        public RoleEditorDBRole(string database, IReadOnlyList<string> roles)
        {
            if (database == null)
            {
                throw new ArgumentNullException(nameof(database));
            }
            if (roles == null)
            {
                throw new ArgumentNullException(nameof(roles));
            }

            Database = database;
            Roles = roles;
        }

        /// <summary>
        /// Joins role names with ", ", for example ["read", "dbAdmin"] gives "read, dbAdmin", and
        /// an empty list gives an empty string. The separator is skipped while the builder is still
        /// empty, so ["", "a"] gives "a".
        /// </summary>
        public static string GetRolesAsString(IReadOnlyList<string> roles)
        {
            var strBld = new StringBuilder();
            foreach (var role in roles)
            {
                if (strBld.Length != 0)
                {
                    strBld.Append(", ");
                }
                strBld.Append(role);
            }
            return strBld.ToString();
        }

        public string Database { get; set; }

        public IReadOnlyList<string> Roles { get; set; }

        /// <summary>
        /// Rebuilt from Roles on every read, so it always reflects the current list.
        /// </summary>
        public string RolesAsString { get { return GetRolesAsString(Roles); } }
    }
}
