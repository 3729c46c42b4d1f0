/*
 * Lists the kinds of resource a privilege can target: a database and collection pair, the whole
 * cluster, or any resource.
 */
namespace SolbeDex.MongoDB.Common
{
    public enum RoleEditorRoleResource
    {
        Database,
        Cluster,
        Any
    }
}
