/*
 * User definition with a list of database roles, optional customData and a document of extra
 * options; its kind is UserKind.const_2. WriteDocument fills a command document that
 * UserCommandHandler has already started with createUser or updateUser, adding pwd unless
 * omitPassword is set, customData when present, and roles as an array of role and db pairs.
 * Equality compares roles by position, so their order matters.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
namespace RalviDex.Class
{
    internal class RoleListUser : UserDefinition
    {
        private string password;
        private BsonDocument customData;
        private BsonDocument extraOptions;
        private readonly List<DatabaseRole> roles;
        /// <summary>
        /// Fixed at construction and carried into clones; when true, WriteDocument never emits pwd.
        /// </summary>
        private readonly bool omitPassword;
        public RoleListUser(string name, bool omitPassword) : base(name)
        {
            this.omitPassword = omitPassword;
            this.SetPassword(string.Empty);
            this.roles = new List<DatabaseRole>();
            this.customData = null;
            this.extraOptions = new BsonDocument();
        }
        public override object Clone()
        {
            RoleListUser copy = new RoleListUser(this.GetName(), this.omitPassword);
            copy.CopyFrom(this);
            return copy;
        }
        internal override void WriteDocument(BsonDocument document)
        {
            // BsonDocument.Add rejects a name that is already present, so these keys are removed
            // before being added again.
            document.Remove("pwd");
            document.Remove("userSource");
            document.Remove("customData");
            document.Remove("roles");
            // Only a null password is skipped; an empty string is still written as pwd: "".
            if (!this.omitPassword && this.GetPassword() != null)
            {
                document.Add("pwd", this.GetPassword());
            }
            if (this.GetCustomData() != null)
            {
                document.Add("customData", this.GetCustomData());
            }
            document.Add("roles", this.BuildRolesArray());
        }
        public override bool IsEqualTo(EntityBase other)
        {
            RoleListUser user = (RoleListUser)other;
            bool sameFields = base.IsEqualTo(other) && this.GetPassword() == user.GetPassword() && ((this.customData == null && user.customData == null) || (this.customData != null && this.customData.Equals(user.customData))) && this.extraOptions.Equals(user.extraOptions);
            bool result = sameFields;
            if (sameFields)
            {
                // Roles must match one for one at the same index: two lists holding the same two
                // roles in opposite order compare unequal, while two empty lists are equal.
                result = (this.roles.Count == user.roles.Count);
                int index = 0;
                // The walk stops at the first pair IsSameAs rejects or after the last index.
                while (result)
                {
                    if (index >= this.roles.Count)
                    {
                        break;
                    }
                    result = this.roles[index].IsSameAs(user.roles[index]);
                    index++;
                }
            }
            return result;
        }
        public override void CopyFrom(EntityBase other)
        {
            base.CopyFrom(other);
            RoleListUser user = (RoleListUser)other;
            this.SetPassword(user.GetPassword());
            // SetRoles rebuilds this user's list from copies made by the DatabaseRole copy
            // constructor instead of sharing the other user's list.
            this.SetRoles(user.GetRoles());
            this.customData = ((user.customData != null) ? ((BsonDocument)user.customData.Clone()) : null);
            this.extraOptions = (BsonDocument)user.extraOptions.Clone();
        }
        private BsonValue BuildRolesArray()
        {
            BsonArray bsonArray = new BsonArray();
            foreach (DatabaseRole role in this.GetRoles())
            {
                BsonDocument bsonDocument = new BsonDocument();
                // Each entry becomes a document with role then db, e.g. { role: "read", db: "test"
                // } for a role whose DbRole is read on database test.
                bsonDocument.Add("role", role.DbRole);
                bsonDocument.Add("db", role.Database);
                bsonArray.Add(bsonDocument);
            }
            return bsonArray;
        }
        internal string GetPassword()
        {
            return this.password;
        }
        internal void SetPassword(string password)
        {
            this.password = password;
        }
        internal List<DatabaseRole> GetRoles()
        {
            return this.roles;
        }
        internal void SetRoles(List<DatabaseRole> roles)
        {
            // The list object itself is kept, since the field is readonly and GetRoles hands it
            // out; only its contents are replaced.
            this.roles.Clear();
            foreach (DatabaseRole role in roles)
            {
                this.roles.Add(new DatabaseRole(role));
            }
        }
        internal BsonDocument GetCustomData()
        {
            return this.customData;
        }
        internal void SetCustomData(BsonDocument customData)
        {
            this.customData = customData;
        }
        internal BsonDocument GetExtraOptions()
        {
            return this.extraOptions;
        }
        internal void SetExtraOptions(BsonDocument extraOptions)
        {
            // Unlike SetCustomData, which keeps the caller's document, this stores a clone.
            this.extraOptions = (BsonDocument)extraOptions.Clone();
        }
        internal override UserKind GetKind()
        {
            return UserKind.const_2;
        }
    }
}
