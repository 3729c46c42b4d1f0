/*
 * Carries out create, update and drop of database users against an IDatabaseEngine, choosing the
 * mechanism from the definition's UserKind. Kinds const_0 and const_1 are handled by reading and
 * writing documents in the system.users collection directly, while const_2 goes through the
 * createUser, updateUser and dropUser server commands built around RoleListUser.WriteDocument.
 * Unknown kinds raise ArgumentOutOfRangeException.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;
namespace RalviDex.Class
{
    internal class UserCommandHandler : IOwnedLinker
    {
        private readonly IDatabaseEngine databaseEngine;
        internal UserCommandHandler(IDatabaseEngine databaseEngine)
        {
            if (databaseEngine == null)
            {
                throw new ArgumentNullException("databaseEngine");
            }
            this.databaseEngine = databaseEngine;
        }
        public void DropUser(IUserNode node)
        {
            UserKind kind = node.Definition.GetKind();
            switch (kind)
            {
                case UserKind.const_0:
                case UserKind.const_1:
                    {
                        // Removes every system.users document whose user field equals the node's
                        // title.
                        this.databaseEngine.GetCollection("system.users").Remove(BsonFilterFactory.FieldEquals("user", node.Title));
                        return;
                    }
                case UserKind.const_2:
                    {
                        // For const_2 the dropUser command takes the name from the definition
                        // rather than from the title.
                        BsonDocument bsonDocument = new BsonDocument
					{
						{
							"dropUser",
							node.Definition.GetName()
						}
					};
                        this.databaseEngine.RunDocumentCommand(bsonDocument);
                        return;
                    }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        public void UpdateUser(IUserNode node, UserDefinition definition)
        {
            switch (definition.GetKind())
            {
                case UserKind.const_0:
                case UserKind.const_1:
                    {
                        this.SaveLegacyUser(definition, false);
                        break;
                    }
                case UserKind.const_2:
                    {
                        // The cast assumes a const_2 definition is a RoleListUser, matching what
                        // RoleListUser.GetKind returns; any other type throws InvalidCastException
                        // here.
                        this.RunUpdateUserCommand((RoleListUser)definition);
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException();
                    }
            }
        }
        public void CreateUser(UserDefinition definition)
        {
            switch (definition.GetKind())
            {
                case UserKind.const_0:
                case UserKind.const_1:
                    {
                        this.SaveLegacyUser(definition, true);
                        break;
                    }
                case UserKind.const_2:
                    {
                        this.RunCreateUserCommand((RoleListUser)definition);
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException();
                    }
            }
        }
        private void SaveLegacyUser(UserDefinition definition, bool isNew)
        {
            MongoCollection<BsonDocument> mongoCollection = this.databaseEngine.GetCollection("system.users");
            // The existing document is looked up first so a create can refuse a duplicate name and
            // an update can keep its _id and any fields WriteDocument does not touch.
            BsonDocument bsonDocument = mongoCollection.FindOne(BsonFilterFactory.FieldEquals("user", definition.GetName()));
            if (isNew && bsonDocument != null)
            {
                throw new UserAlreadyExistsException(definition.GetName());
            }
            if (!isNew && bsonDocument == null)
            {
                throw new UserNotFoundException(definition.GetName());
            }
            // A new user starts from an empty document, which Save then inserts; for an update
            // Save writes back the loaded document under its existing _id.
            if (isNew)
            {
                bsonDocument = new BsonDocument();
            }
            definition.WriteDocument(bsonDocument);
            mongoCollection.Save(bsonDocument);
        }
        private void RunCreateUserCommand(RoleListUser user)
        {
            BsonDocument bsonDocument = new BsonDocument();
            // The command name has to be the first field of a MongoDB command document, so it is
            // added before WriteDocument, which removes only pwd, userSource, customData and roles
            // and leaves this field in first place.
            bsonDocument.Add("createUser", user.GetName());
            user.WriteDocument(bsonDocument);
            this.databaseEngine.RunDocumentCommand(bsonDocument);
        }
        private void RunUpdateUserCommand(RoleListUser user)
        {
            BsonDocument bsonDocument = new BsonDocument();
            bsonDocument.Add("updateUser", user.GetName());
            user.WriteDocument(bsonDocument);
            this.databaseEngine.RunDocumentCommand(bsonDocument);
        }
    }
}
