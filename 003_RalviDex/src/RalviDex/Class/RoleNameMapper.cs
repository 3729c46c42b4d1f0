/*
 * Translates between MongoDB built-in role names and two enums: RoleFlag, a combinable set used by
 * RoleFlagUser, and RoleKind, a list of single roles. ParseRole and FormatFlag map one name to one
 * RoleFlag member and back, GetRoleNames expands a combined RoleFlag into names, and
 * GetAllRoleNames lists every non-empty RoleKind name.
 */
using System;
using System.Collections.Generic;
namespace RalviDex.Class
{
    internal static class RoleNameMapper
    {
        /// <summary>
        /// Matching is exact and case-sensitive; any unlisted name, including null, returns flag_0.
        /// </summary>
        internal static RoleFlag ParseRole(string roleName)
        {
            switch (roleName)
            {
                case "read":
                    return RoleFlag.flag_1;
                case "readWrite":
                    return RoleFlag.flag_2;
                case "dbAdmin":
                    return RoleFlag.flag_3;
                case "userAdmin":
                    return RoleFlag.flag_4;
                case "clusterAdmin":
                    return RoleFlag.flag_5;
                case "readAnyDatabase":
                    return RoleFlag.flag_6;
                case "readWriteAnyDatabase":
                    return RoleFlag.flag_7;
                case "userAdminAnyDatabase":
                    return RoleFlag.flag_8;
                case "dbAdminAnyDatabase":
                    return RoleFlag.flag_9;
                default:
                    return RoleFlag.flag_0;
            }
        }
        /// <summary>
        /// Only a single listed member gets a name, so ParseRole("dbAdmin") followed by FormatFlag
        /// gives back "dbAdmin"; flag_0 or a value matching none of the cases returns an empty
        /// string.
        /// </summary>
        internal static string FormatFlag(RoleFlag flag)
        {
            switch (flag)
            {
                case RoleFlag.flag_1:
                    return "read";
                case RoleFlag.flag_2:
                    return "readWrite";
                case RoleFlag.flag_3:
                    return "dbAdmin";
                case RoleFlag.flag_4:
                    return "userAdmin";
                case RoleFlag.flag_5:
                    return "clusterAdmin";
                case RoleFlag.flag_6:
                    return "readAnyDatabase";
                case RoleFlag.flag_7:
                    return "readWriteAnyDatabase";
                case RoleFlag.flag_8:
                    return "userAdminAnyDatabase";
                case RoleFlag.flag_9:
                    return "dbAdminAnyDatabase";
                default:
                    return string.Empty;
            }
        }
        internal static string[] GetRoleNames(RoleFlag flags)
        {
            List<string> list = new List<string>();
            RoleFlag[] allRoles = RoleNameMapper.GetAllRoles();
            for (int i = 0; i < allRoles.Length; i++)
            {
                RoleFlag flag = allRoles[i];
                // A member is included when all of its bits are set in flags; the member equal to
                // zero is skipped, since its test would always pass. For example, flags equal to
                // flag_2 yields "readWrite" plus the name of any other listed member whose bits
                // lie inside flag_2, in GetAllRoles order.
                if (flag != default(RoleFlag) && (flag & flags) == flag)
                {
                    list.Add(RoleNameMapper.FormatFlag(flag));
                }
            }
            return list.ToArray();
        }
        internal static RoleFlag[] GetAllRoles()
        {
            // The order of this array sets the output order of GetRoleNames.
            return new RoleFlag[]
			{
				RoleFlag.flag_0,
				RoleFlag.flag_1,
				RoleFlag.flag_2,
				RoleFlag.flag_3,
				RoleFlag.flag_4,
				RoleFlag.flag_5,
				RoleFlag.flag_6,
				RoleFlag.flag_7,
				RoleFlag.flag_8,
				RoleFlag.flag_9
			};
        }
        /// <summary>
        /// Unlike FormatFlag, an unknown value throws ArgumentOutOfRangeException instead of
        /// returning an empty string; flag_0 maps to the empty string.
        /// </summary>
        internal static string FormatRole(RoleKind role)
        {
            switch (role)
            {
                case RoleKind.flag_0:
                    return string.Empty;
                case RoleKind.flag_1:
                    return "read";
                case RoleKind.flag_2:
                    return "readWrite";
                case RoleKind.flag_3:
                    return "dbAdmin";
                case RoleKind.flag_4:
                    return "dbOwner";
                case RoleKind.flag_5:
                    return "userAdmin";
                case RoleKind.flag_6:
                    return "clusterAdmin";
                case RoleKind.flag_7:
                    return "clusterManager";
                case RoleKind.flag_8:
                    return "clusterMonitor";
                case RoleKind.flag_9:
                    return "hostMonitor";
                case RoleKind.flag_10:
                    return "backup";
                case RoleKind.flag_11:
                    return "restore";
                case RoleKind.flag_12:
                    return "readAnyDatabase";
                case RoleKind.flag_13:
                    return "readWriteAnyDatabase";
                case RoleKind.flag_14:
                    return "userAdminAnyDatabase";
                case RoleKind.flag_15:
                    return "dbAdminAnyDatabase";
                case RoleKind.flag_16:
                    return "root";
                default:
                    throw new ArgumentOutOfRangeException("role");
            }
        }
        internal static string[] GetAllRoleNames()
        {
            List<string> list = new List<string>();
            RoleKind[] allRoleKinds = RoleNameMapper.GetAllRoleKinds();
            for (int i = 0; i < allRoleKinds.Length; i++)
            {
                RoleKind role = allRoleKinds[i];
                string text = RoleNameMapper.FormatRole(role);
                // Dropping the empty name of flag_0 leaves sixteen names, from "read" to "root",
                // in GetAllRoleKinds order.
                if (text != string.Empty)
                {
                    list.Add(text);
                }
            }
            return list.ToArray();
        }
        private static RoleKind[] GetAllRoleKinds()
        {
            // Every RoleKind listed here has a case in FormatRole, so GetAllRoleNames never
            // reaches its exception.
            return new RoleKind[]
			{
				RoleKind.flag_0,
				RoleKind.flag_1,
				RoleKind.flag_2,
				RoleKind.flag_3,
				RoleKind.flag_4,
				RoleKind.flag_5,
				RoleKind.flag_6,
				RoleKind.flag_7,
				RoleKind.flag_8,
				RoleKind.flag_9,
				RoleKind.flag_10,
				RoleKind.flag_11,
				RoleKind.flag_12,
				RoleKind.flag_13,
				RoleKind.flag_14,
				RoleKind.flag_15,
				RoleKind.flag_16
			};
        }
    }
}
