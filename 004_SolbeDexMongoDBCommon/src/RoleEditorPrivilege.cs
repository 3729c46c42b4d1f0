/*
 * Describes one privilege in a role: the resource it targets plus a list of action names.
 * Instances come only from the three factory methods, one per resource kind. The two string
 * methods render the resource and the actions in the shell-like text form that a role editor
 * shows.
 */
using System;
using System.Collections.Generic;

namespace SolbeDex.MongoDB.Common
{
    public class RoleEditorPrivilege
    {
        /// <summary>
        /// Defaults to a Database resource with empty names and an empty action list; the factory
        /// methods override only the fields they set.
        /// </summary>
        private RoleEditorPrivilege()
        {
            RoleResource = RoleEditorRoleResource.Database;
            Database = string.Empty;
            Collection = string.Empty;
            Actions = new List<string>();
        }

        public static RoleEditorPrivilege CreateClusterPrivilege()
        {
            return new RoleEditorPrivilege { RoleResource = RoleEditorRoleResource.Cluster };
        }

        public static RoleEditorPrivilege CreateAnyPrivilege()
        {
            return new RoleEditorPrivilege { RoleResource = RoleEditorRoleResource.Any };
        }

        /// <summary>
        /// Null names are rejected, but empty strings pass and render as empty quotes.
        /// </summary>
        public static RoleEditorPrivilege CreateDbPrivilege(string database, string collection)
        {
            if (database == null)
            {
                throw new ArgumentNullException(nameof(database));
            }

            if (collection == null)
            {
                throw new ArgumentNullException(nameof(collection));
            }

            return new RoleEditorPrivilege { RoleResource = RoleEditorRoleResource.Database, Database = database, Collection = collection };
        }

        /// <summary>
        /// Cluster and Any privileges ignore Database and Collection, which stay empty for them.
        /// </summary>
        public string GetResourceStr()
        {
            switch (RoleResource)
            {
                case RoleEditorRoleResource.Database:
                    return $"db: \"{Database}\", collection: \"{Collection}\"";
                case RoleEditorRoleResource.Cluster:
                    return "cluster: true";
                case RoleEditorRoleResource.Any:
                    return "anyResource: true";
                default:
                    // Reached only if RoleResource holds a value outside the enum's three named
                    // members.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Quotes each action and joins the results with ", ", so ["find", "insert"] gives
        /// "\"find\", \"insert\"". No actions give an empty string.
        /// </summary>
        public string GetActionsStr()
        {
            string result = string.Empty;
            foreach (var action in Actions)
            {
                if (result != string.Empty)
                {
                    result += ", ";
                }
                result += "\"" + action + "\"";
            }
            return result;
        }

        public RoleEditorRoleResource RoleResource { get; private set; }

        public string Database { get; private set; }

        public string Collection { get; private set; }

        /// <summary>
        /// Get-only, but the list itself can be changed, and callers add actions through it.
        /// </summary>
        public IList<string> Actions { get; }
    }
}
