/*
 * Maps each PrivilegeAction value to its action name string and builds the full list of names.
 * GetPrivilegeActionName is a plain switch with one case per value from const_0 to const_82.
 * GetPrivilegeActionNames runs every value of the enum through it. Adding a value to
 * PrivilegeAction therefore needs a matching case here, or listing the names throws.
 */
using System;
using System.Collections.Generic;

internal static class PrivilegeActions
{
	/// <summary>
	/// The returned strings keep the exact spelling and casing of the server's action names. That
	/// includes all-lowercase ones such as "emptycapped", "inprog" and "killop" beside camel-cased
	/// ones such as "killCursors". Changing the case gives a different name.
	/// </summary>
	internal static string GetPrivilegeActionName(PrivilegeAction action)
	{
		switch (action)
		{
			// The cases run from the basic read and write actions, through management,
			// replication, sharding and administration actions, to diagnostic ones, ending with
			// "anyAction" and "internalAction".
			case PrivilegeAction.const_0: return "find";
			case PrivilegeAction.const_1: return "insert";
			case PrivilegeAction.const_2: return "remove";
			case PrivilegeAction.const_3: return "update";
			case PrivilegeAction.const_4: return "changeCustomData";
			case PrivilegeAction.const_5: return "changeOwnCustomData";
			case PrivilegeAction.const_6: return "changeOwnPassword";
			case PrivilegeAction.const_7: return "changePassword";
			case PrivilegeAction.const_8: return "createCollection";
			case PrivilegeAction.const_9: return "createIndex";
			case PrivilegeAction.const_10: return "createRole";
			case PrivilegeAction.const_11: return "createUser";
			case PrivilegeAction.const_12: return "dropCollection";
			case PrivilegeAction.const_13: return "dropRole";
			case PrivilegeAction.const_14: return "dropUser";
			case PrivilegeAction.const_15: return "emptycapped";
			case PrivilegeAction.const_16: return "enableProfiler";
			case PrivilegeAction.const_17: return "grantRole";
			case PrivilegeAction.const_18: return "killCursors";
			case PrivilegeAction.const_19: return "revokeRole";
			case PrivilegeAction.const_20: return "unlock";
			case PrivilegeAction.const_21: return "viewRole";
			case PrivilegeAction.const_22: return "viewUser";
			case PrivilegeAction.const_23: return "authSchemaUpgrade";
			case PrivilegeAction.const_24: return "cleanupOrphaned";
			case PrivilegeAction.const_25: return "cpuProfiler";
			case PrivilegeAction.const_26: return "inprog";
			case PrivilegeAction.const_27: return "invalidateUserCache";
			case PrivilegeAction.const_28: return "killop";
			case PrivilegeAction.const_29: return "planCacheRead";
			case PrivilegeAction.const_30: return "planCacheWrite";
			case PrivilegeAction.const_31: return "storageDetails";
			case PrivilegeAction.const_32: return "appendOplogNote";
			case PrivilegeAction.const_33: return "replSetConfigure";
			case PrivilegeAction.const_34: return "replSetGetStatus";
			case PrivilegeAction.const_35: return "replSetHeartbeat";
			case PrivilegeAction.const_36: return "replSetStateChange";
			case PrivilegeAction.const_37: return "resync";
			case PrivilegeAction.const_38: return "addShard";
			case PrivilegeAction.const_39: return "enableSharding";
			case PrivilegeAction.const_40: return "flushRouterConfig";
			case PrivilegeAction.const_41: return "getShardMap";
			case PrivilegeAction.const_42: return "getShardVersion";
			case PrivilegeAction.const_43: return "listShards";
			case PrivilegeAction.const_44: return "moveChunk";
			case PrivilegeAction.const_45: return "removeShard";
			case PrivilegeAction.const_46: return "shardingState";
			case PrivilegeAction.const_47: return "splitChunk";
			case PrivilegeAction.const_48: return "splitVector";
			case PrivilegeAction.const_49: return "applicationMessage";
			case PrivilegeAction.const_50: return "closeAllDatabases";
			case PrivilegeAction.const_51: return "collMod";
			case PrivilegeAction.const_52: return "compact";
			case PrivilegeAction.const_53: return "connPoolSync";
			case PrivilegeAction.const_54: return "convertToCapped";
			case PrivilegeAction.const_55: return "dropDatabase";
			case PrivilegeAction.const_56: return "dropIndex";
			case PrivilegeAction.const_57: return "fsync";
			case PrivilegeAction.const_58: return "getParameter";
			case PrivilegeAction.const_59: return "hostInfo";
			case PrivilegeAction.const_60: return "logRotate";
			case PrivilegeAction.const_61: return "reIndex";
			case PrivilegeAction.const_62: return "renameCollectionSameDB";
			case PrivilegeAction.const_63: return "repairDatabase";
			case PrivilegeAction.const_64: return "setParameter";
			case PrivilegeAction.const_65: return "shutdown";
			case PrivilegeAction.const_66: return "touch";
			case PrivilegeAction.const_67: return "collStats";
			case PrivilegeAction.const_68: return "connPoolStats";
			case PrivilegeAction.const_69: return "cursorInfo";
			case PrivilegeAction.const_70: return "dbHash";
			case PrivilegeAction.const_71: return "dbStats";
			case PrivilegeAction.const_72: return "diagLogging";
			case PrivilegeAction.const_73: return "getCmdLineOpts";
			case PrivilegeAction.const_74: return "getLog";
			case PrivilegeAction.const_75: return "indexStats";
			case PrivilegeAction.const_76: return "listDatabases";
			case PrivilegeAction.const_77: return "netstat";
			case PrivilegeAction.const_78: return "serverStatus";
			case PrivilegeAction.const_79: return "validate";
			case PrivilegeAction.const_80: return "top";
			case PrivilegeAction.const_81: return "anyAction";
			case PrivilegeAction.const_82: return "internalAction";
		}
		// Reached by any value with no case, for example an integer cast to PrivilegeAction that
		// matches no named value.
		throw new ArgumentOutOfRangeException("privilegeAction");
	}

	/// <summary>
	/// Returns the names in the order Enum.GetValues gives them, which is sorted by the enum's
	/// underlying values, not by the order of the switch cases.
	/// </summary>
	internal static string[] GetPrivilegeActionNames()
	{
		var names = new List<string>();
		// Every enum value goes through GetPrivilegeActionName, so one value without a case makes
		// this whole call throw instead of skipping that value.
		foreach (PrivilegeAction action in Enum.GetValues(typeof(PrivilegeAction)))
		{
			string name = GetPrivilegeActionName(action);
			if (name != string.Empty)
			{
				names.Add(name);
			}
		}
		// A fresh array is built on each call, so a caller changing it affects no other caller.
		return names.ToArray();
	}
}
