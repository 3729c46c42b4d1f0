using System.Text;
using MongoDB.Bson;

internal static class NodeHelper
{
    // Get current database
    internal static IDatabaseSession AsDatabaseNode(ITreeNode node)
    {
        // Returns the node itself if it is a session, else its owner if it has one, else null.
        if (!(node is IDatabaseSession))
        {
            return node is IOwned ? ((IOwned)node).Owner() : null;
        }
        return (IDatabaseSession)node;
    }

    // Get current connection
    internal static IDocumentEntity AsConnectionNode(ITreeNode node)
    {
        // Checked in order: the node itself, the container of a keyed item, then the connection of
        // the owning session. Null when none applies.
        if (node is IDocumentEntity)
        {
            return (IDocumentEntity)node;
        }
        if (node is IKeyedItem)
        {
            return ((IKeyedItem)node).Container();
        }
        IDatabaseSession database = AsDatabaseNode(node);
        return database != null ? database.Connection : null;
    }

    // Gets name of database or collection or view object
    internal static string GetNodeName(ITreeNode node)
    {
        // Only collection-store nodes have a name here; every other node gives an empty string.
        return node is ICollectionStore ? node.Title : string.Empty;
    }

    // Gets object specification
    internal static string BuildNodeSummary(IProcessorController controller)
    {
        var stringBuilder = new StringBuilder();

        // A session gives both connection and database lines; a bare connection gives only the
        // connection lines.
        IDatabaseSession database = controller as IDatabaseSession;

        IDocumentEntity connection = database != null ? database.Connection : controller as IDocumentEntity;

        if (connection != null)
        {
            stringBuilder.AppendLine(string.Format("Connection: {0}", connection.Title));
            var settings = connection.Document.GetSettings();
            // Direct shows host and port; Group and Custom2 show the replica set; Stored shows
            // only the database name, with no label; Default2 adds nothing.
            switch (settings.GetConnectionTopology())
            {
                case ClusterKind.Direct:
                    stringBuilder.AppendLine(string.Format("Host: {0}", settings.GetPrimaryHost().Host));
                    stringBuilder.AppendLine(string.Format("Port: {0}", settings.GetPrimaryHost().Port));
                    break;
                case ClusterKind.Group:
                case ClusterKind.Custom2:
                    stringBuilder.AppendLine(string.Format("Replicaset: {0}", settings.GetReplicaSetName()));
                    break;
                case ClusterKind.Stored:
                    stringBuilder.AppendLine(settings.GetDatabaseName());
                    break;
                case ClusterKind.Default2:
                    break;
                default:
                    break;
            }

            stringBuilder.AppendLine(string.Format("Authentication: {0}", AuthMechanisms.GetMechanismDisplayName(settings.GetAuthMechanism())));
            // The login line is left out only for an empty username; a null username still prints
            // "Login: ".
            if (settings.GetUsername() != string.Empty)
            {
                stringBuilder.AppendLine(string.Format("Login: {0}", settings.GetUsername()));
            }
        }
        if (database != null)
        {
            stringBuilder.AppendLine(string.Format("Database: {0}", database.Title));
        }
        return stringBuilder.ToString();
    }
}
