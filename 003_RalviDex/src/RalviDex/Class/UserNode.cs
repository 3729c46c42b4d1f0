/*
 * Tree node for a single database user, wrapping a UserDefinition that supplies its title and
 * serves as its script object. The context menu varies with the server version and the user's
 * kind, and the Script As entries use the same three names that GetScriptFor maps to a ScriptKind
 * for UserScriptBuilder. UpdateDefinition copies new values into the held definition rather than
 * replacing it.
 */
using System;
using System.Drawing;
namespace RalviDex.Class
{
    internal class UserNode : DatabaseScopedNode, IUserNode, IItem, IBindable2
    {
        private readonly UserDefinition definition;
        private const string CreateUserCommandName = "db.createUser";
        private const string UpdateUserCommandName = "db.updateUser";
        private const string DropUserCommandName = "db.dropUser";
        private static Bitmap iconBitmap;
        internal UserNode(UserDefinition definition, IMongoRepository repository) : base("user", repository)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("properties");
            }
            this.definition = definition;
        }
        public void UpdateDefinition(UserDefinition definition)
        {
            // Copying in place keeps the same object that Definition and GetScriptObject already
            // handed out, so holders of it see the new values; the argument must be of the same
            // concrete type, since each CopyFrom casts it.
            this.definition.CopyFrom(definition);
        }
        public UserDefinition Definition
        {
            get
            {
                return this.definition;
            }
        }
        public override string Title
        {
            get
            {
                return this.definition.GetName();
            }
        }
        public override Image Icon
        {
            get
            {
                // The icon is loaded on first access and shared by every user node.
                if (UserNode.iconBitmap == null)
                {
                    UserNode.iconBitmap = ResourceImages.GetUserIcon();
                }
                return UserNode.iconBitmap;
            }
        }
        public override EntityBase GetScriptObject()
        {
            return this.definition;
        }
        protected override ItemCollection3 GetItems()
        {
            ItemCollection3 items = new ItemCollection3();
            items.Add(new PropertiesItem());
            // The edit entry, which is also the default action, is added only when the server
            // reports IsAtLeast2_4.
            if (this.GetDatabase.Server.ServerVersion.IsAtLeast2_4())
            {
                items.Add(new EditUserItem(this.Title)
                {
                    IsDefault = true
                });
            }
            items.Add(new DocumentNodeSelection(this.Title));
            this.AddScriptAsGroup(items);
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
        public override string GetScriptFor(string scriptName)
        {
            UserScriptBuilder builder = new UserScriptBuilder();
            // "db.createUser" maps to ScriptKind.const_0, "db.updateUser" to const_1 and
            // "db.dropUser" to const_2; any other name returns an empty string.
            if (!(scriptName == "db.createUser"))
            {
                if (!(scriptName == "db.updateUser"))
                {
                    if (!(scriptName == "db.dropUser"))
                    {
                        return string.Empty;
                    }
                    return builder.CreateUserScript(this.Definition, ScriptKind.const_2);
                }
                else
                {
                    return builder.CreateUserScript(this.Definition, ScriptKind.const_1);
                }
            }
            else
            {
                return builder.CreateUserScript(this.Definition, ScriptKind.const_0);
            }
        }
        private void AddScriptAsGroup(ItemCollection3 items)
        {
            // Users of kind const_0, the ReadOnlyUser type, get no Script As group at all.
            if (this.definition.GetKind() == UserKind.const_0)
            {
                return;
            }
            items.Add(new ScriptAsGroup(new ActionContext[]
			{
				new CommandItem("db.createUser", "db.createUser"),
				new CommandItem("db.updateUser", "db.updateUser"),
				new CommandItem("db.dropUser", "db.dropUser")
			}));
        }
    }
}
