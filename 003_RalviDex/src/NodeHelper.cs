/*
 * Static helpers that walk from any tree node up to its database or connection, and that describe
 * a node as text. AsConnectionNode falls back on AsDatabaseNode, and BuildNodeSummary reads the
 * connection settings to build a multi-line summary.
 */
using System.Text;
using MongoDB.Bson;

internal static class NodeHelper
{
    // Get current database
    internal static IMongoRepository AsDatabaseNode(ITreeNode node)
    {
        if (!(node is IMongoRepository))
        {
            return node is IOwned ? ((IOwned)node).Owner() : null;
        }
        return (IMongoRepository)node;
    }

    // Get current connection
    internal static IServer AsConnectionNode(ITreeNode node)
    {
        if (node is IServer)
        {
            return (IServer)node;
        }
        if (node is IKeyedItem)
        {
            return ((IKeyedItem)node).Container();
        }
        IMongoRepository database = AsDatabaseNode(node);
        return database != null ? database.Server : null;
    }

    // Gets name of database or collection or view object
    internal static string GetNodeName(ITreeNode node)
    {
        return node is IMongoStore ? node.Title : string.Empty;
    }

    // Gets object specification
    internal static string BuildNodeSummary(IProcessorController controller)
    {
        var stringBuilder = new StringBuilder();

        IMongoRepository database = controller as IMongoRepository;

        IServer connection = database != null ? database.Server : controller as IServer;

        if (connection != null)
        {
            stringBuilder.AppendLine(string.Format("Connection: {0}", connection.Title));
            var settings = connection.Properties.Settings;
            // Standalone shows host and port; replica set and sharded profiles show the replica set;
            // None adds nothing.
            switch (settings.ClusterType)
            {
                case ConnectionKind.Standalone:
                    stringBuilder.AppendLine(string.Format("Host: {0}", settings.Host.Host));
                    stringBuilder.AppendLine(string.Format("Port: {0}", settings.Host.Port));
                    break;
                case ConnectionKind.ReplicaSet:
                case ConnectionKind.Sharded:
                    stringBuilder.AppendLine(string.Format("Replicaset: {0}", settings.ReplicaSetName));
                    break;
                case ConnectionKind.None:
                    break;
                default:
                    break;
            }

            stringBuilder.AppendLine(string.Format("Authentication: {0}", AuthMechanisms.GetMechanismDisplayName(settings.AuthMechanism)));
            // An empty user name leaves out the Login line.
            if (settings.Username != string.Empty)
            {
                stringBuilder.AppendLine(string.Format("Login: {0}", settings.Username));
            }
        }
        if (database != null)
        {
            stringBuilder.AppendLine(string.Format("Database: {0}", database.Title));
        }
        return stringBuilder.ToString();
    }
}
