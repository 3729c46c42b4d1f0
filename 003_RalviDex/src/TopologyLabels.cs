/*
 * Converts ConnectionTopology values to display labels and back, and lists every label. Both
 * conversions throw ArgumentOutOfRangeException with parameter name "value" on anything they do
 * not know. The two directions and the list repeat the same four strings, so they round-trip only
 * while all of them stay in step.
 */
using System;
using System.Collections.Generic;

internal static class TopologyLabels {
    /// <summary>
    /// The methods below use literal strings, not these constants, so a text change must be made in
    /// each place.
    /// </summary>
    private const string StandaloneHostLabel = "Standalone Host";

    private const string ReplicaSetLabel = "Replica Set";

    private const string ShardedClusterLabel = "Sharded Cluster";

    private const string DnsSeedlistLabel = "DNS-based Seedlist";

    internal static string ToLabel(ConnectionTopology topology) {
        string result;
        switch (topology) {
            case ConnectionTopology.Standalone: {
                result = "Standalone Host";
                break;
            }
            case ConnectionTopology.ReplicaSet: {
                result = "Replica Set";
                break;
            }
            case ConnectionTopology.ShardedCluster: {
                result = "Sharded Cluster";
                break;
            }
            case ConnectionTopology.DnsSeedlist: {
                result = "DNS-based Seedlist";
                break;
            }
            default: {
                throw new ArgumentOutOfRangeException("value", topology, null);
            }
        }
        return result;
    }

    /// <summary>
    /// Uses exact, case-sensitive matching. "replica set" throws, and so does null.
    /// </summary>
    internal static ConnectionTopology ParseLabel(string label) {
        ConnectionTopology result;
        if (!(label == "Standalone Host")) {
            if (!(label == "Replica Set")) {
                if (!(label == "Sharded Cluster")) {
                    if (!(label == "DNS-based Seedlist")) {
                        throw new ArgumentOutOfRangeException("value", label, null);
                    }
                    result = ConnectionTopology.DnsSeedlist;
                } else {
                    result = ConnectionTopology.ShardedCluster;
                }
            } else {
                result = ConnectionTopology.ReplicaSet;
            }
        } else {
            result = ConnectionTopology.Standalone;
        }
        return result;
    }

    /// <summary>
    /// Yields lazily, in the same order as the cases in ToLabel, so each item parses back with
    /// ParseLabel.
    /// </summary>
    internal static IEnumerable<string> GetAllLabels() {
        yield return "Standalone Host";
        yield return "Replica Set";
        yield return "Sharded Cluster";
        yield return "DNS-based Seedlist";
    }
}
