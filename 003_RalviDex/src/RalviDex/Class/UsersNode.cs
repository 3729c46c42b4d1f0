/*
 * Folder node titled "Users" for one database's users; it has no script object, a fixed context
 * menu of properties, disconnect, refresh, expand, list, edit and export entries, and an icon
 * loaded once and shared across instances.
 */
using System.Drawing;
namespace RalviDex.Class
{
    internal class UsersNode : DatabaseScopedNode
    {
        private static Bitmap iconBitmap;
        internal UsersNode(IMongoRepository repository) : base("users", repository)
        {
        }
        public override EntityBase GetScriptObject()
        {
            // A folder has no entity behind it, so no script object is offered.
            return null;
        }

        protected override ItemCollection3 GetItems()
        {
            // The menu is the same on every call and depends neither on server version nor on the
            // folder's contents.
            ItemCollection3 items = new ItemCollection3();
            items.Add(new PropertiesItem());
            items.Add(new DisconnectCommand
            {
                BeginGroup = true
            });
            items.Add(new RefreshCommand());
            items.Add(new ExpandFeature
            {
                BeginGroup = true
            });
            items.Add(new ListCommand
            {
                BeginGroup = true
            });
            items.Add(new EditItem());
            items.Add(new ExportCommand());
            return items;
        }
        public override string Title
        {
            get
            {
                return "Users";
            }
        }
        public override Image Icon
        {
            get
            {
                if (UsersNode.iconBitmap == null)
                {
                    UsersNode.iconBitmap = ResourceImages.GetUsersFolderIcon();
                }
                return UsersNode.iconBitmap;
            }
        }
    }
}
