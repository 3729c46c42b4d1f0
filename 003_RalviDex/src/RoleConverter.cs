/*
 * Translates between MongoDB role names and two enums. RoleFlags covers nine roles that are tested
 * bit by bit, and BuiltInRoles covers sixteen named roles plus an empty value. The two enums
 * number the same role differently; for example, "userAdmin" is RoleFlags.flag_4 but
 * BuiltInRoles.flag_5, so values must not be mixed between them.
 */
using System.Collections.Generic;

//internal class to convert string array of roles into RoleFlags value
internal static class RoleConverter
{
    #region public members     
    internal static RoleFlags ParseRole(string role)
    {
        // Matching is exact and case-sensitive, so any unlisted name, such as "Read" or "dbOwner",
        // falls through to flag_0.
        switch(role)
        {

            case "dbAdmin":
                return RoleFlags.flag_3;
            case "read":
                return RoleFlags.flag_1;
            case "readWrite":
                return RoleFlags.flag_2;                
            case "userAdmin":
                return RoleFlags.flag_4;
            case "clusterAdmin":
                return RoleFlags.flag_5;
            case "readAnyDatabase":
                return RoleFlags.flag_6;
            case "readWriteAnyDatabase":
                return RoleFlags.flag_7;
            case "userAdminAnyDatabase":
                return RoleFlags.flag_8;
            case "dbAdminAnyDatabase":
                return RoleFlags.flag_9;

        }
        return RoleFlags.flag_0;
    }
    /// <summary>
    /// For each of the nine names, RoleToString(ParseRole(name)) returns the same name. flag_0, and
    /// any value that matches no case, give an empty string.
    /// </summary>
    internal static string RoleToString(RoleFlags role)
    {
        switch(role)
        {
            case RoleFlags.flag_3:
                return "dbAdmin";
            case RoleFlags.flag_1:
                return "read";
            case RoleFlags.flag_2:
                return "readWrite";
            case RoleFlags.flag_4:
                return "userAdmin";
            case RoleFlags.flag_5:
                return "clusterAdmin";

            case RoleFlags.flag_6:
                return "readAnyDatabase";
            case RoleFlags.flag_7:
                return "readWriteAnyDatabase";
            case RoleFlags.flag_8:
                return "userAdminAnyDatabase";
            case RoleFlags.flag_9:
                return "dbAdminAnyDatabase";
        }
        return string.Empty;
    }
    internal static string[] RolesToStrings(RoleFlags roles)
    {
        System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
        // A flag is included when all its bits are present in roles, and flag_0 is skipped
        // explicitly. Names come out in AllRoleFlags order, not in the order flags were set, so a
        // value holding dbAdmin (flag_3) and read (flag_1) lists "read" before "dbAdmin".
        foreach(RoleFlags flag in AllRoleFlags())
        {
            if((flag != RoleFlags.flag_0) && ((flag & roles) == flag))
            {
                names.Add(RoleToString(flag));
            }
        }
        return names.ToArray();
    }
    internal static RoleFlags[] AllRoleFlags()
    {
        // A new array is returned on each call, with flag_0 listed first, so callers that want
        // only real roles must skip it, as RolesToStrings does.
        return new RoleFlags[]
        {
            RoleFlags.flag_0,
            RoleFlags.flag_1,
            RoleFlags.flag_2,
            RoleFlags.flag_3,
            RoleFlags.flag_4,
            RoleFlags.flag_5,
            RoleFlags.flag_6,
            RoleFlags.flag_7,
            RoleFlags.flag_8,
            RoleFlags.flag_9
        };
    }

    internal static string DatabaseRoleToString(BuiltInRoles role)
    {
        switch (role)
        {

            case BuiltInRoles.flag_3:
                return "dbAdmin";
            case BuiltInRoles.flag_1:
                return "read";
            case BuiltInRoles.flag_2:
                return "readWrite";
            case BuiltInRoles.flag_4:
                return "dbOwner";
            case BuiltInRoles.flag_5:
                return "userAdmin";
            case BuiltInRoles.flag_6:
                return "clusterAdmin";
            case BuiltInRoles.flag_7:
                return "clusterManager";
            case BuiltInRoles.flag_8:
                return "clusterMonitor";
            case BuiltInRoles.flag_9:
                return "hostMonitor";
            case BuiltInRoles.flag_10:
                return "backup";
            case BuiltInRoles.flag_11:
                return "restore";
            case BuiltInRoles.flag_12:
                return "readAnyDatabase";
            case BuiltInRoles.flag_13:
                return "readWriteAnyDatabase";
            case BuiltInRoles.flag_14:
                return "userAdminAnyDatabase";
            case BuiltInRoles.flag_15:
                return "dbAdminAnyDatabase";
            case BuiltInRoles.flag_16:
                return "root";
            // flag_0 maps to an empty string, while a value outside flag_0 to flag_16 throws
            // ArgumentOutOfRangeException instead of returning empty.
            case BuiltInRoles.flag_0 :
                return "";

            default:
                throw new System.ArgumentOutOfRangeException("role");
        }
    }
    internal static string[] AllRoleNames()
    {
        System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
        foreach(BuiltInRoles role in AllDatabaseRoles())
        {
            string str;
            // Dropping the empty string removes only flag_0, leaving sixteen names in enum listing
            // order, from "read" to "root".
            if((str = DatabaseRoleToString(role)) != string.Empty)
            {
                names.Add(str);
            }
        }
        return names.ToArray();
    }
    private static BuiltInRoles[] AllDatabaseRoles()
    {
        return new BuiltInRoles[]
        {
            BuiltInRoles.flag_0,
            BuiltInRoles.flag_1,
            BuiltInRoles.flag_2,
            BuiltInRoles.flag_3,
            BuiltInRoles.flag_4,
            BuiltInRoles.flag_5,
            BuiltInRoles.flag_6,
            BuiltInRoles.flag_7,
            BuiltInRoles.flag_8,
            BuiltInRoles.flag_9,
            BuiltInRoles.flag_10,
            BuiltInRoles.flag_11,
            BuiltInRoles.flag_12,
            BuiltInRoles.flag_13,
            BuiltInRoles.flag_14,
            BuiltInRoles.flag_15,
            BuiltInRoles.flag_16
        };
    }
    #endregion
}
