/*
 * User definition whose roles are held as a RoleFlag bit set, alongside a password, a userSource
 * and optional customData; its kind is UserKind.const_1. WriteDocument turns the flags into role
 * names through RoleNameMapper.GetRoleNames and writes either a password or a userSource, never
 * both. Clone, CopyFrom and IsEqualTo cover all four fields, with customData copied through
 * DeepClone.
 */
using MongoDB.Bson;
using System;
namespace RalviDex.Class
{
    internal class RoleFlagUser : UserDefinition
    {
        private string password;
        private string userSource;
        private RoleFlag roleFlags;
        private BsonDocument customData;
        public RoleFlagUser(string name) : base(name)
        {
            // A new user has empty strings for both credentials and RoleFlag.flag_0 as its role
            // set.
            this.SetPassword(string.Empty);
            this.SetUserSource(string.Empty);
            this.SetRoleFlags(RoleFlag.flag_0);
        }
        public override object Clone()
        {
            RoleFlagUser copy = new RoleFlagUser(this.GetName());
            copy.CopyFrom(this);
            return copy;
        }
        internal override void WriteDocument(BsonDocument document)
        {
            // Clearing these keys first stops a pwd or userSource from an earlier save from
            // surviving alongside the one written below.
            document.Remove("pwd");
            document.Remove("userSource");
            document.Remove("roles");
            document["user"] = this.GetName();
            // An empty password selects userSource instead, even when userSource is empty too; for
            // example password "" and userSource "admin" yield userSource: "admin" and no pwd key.
            if (this.GetPassword() != string.Empty)
            {
                document["pwd"] = this.GetPassword();
            }
            else
            {
                document["userSource"] = this.GetUserSource();
            }
            BsonArray bsonArray = new BsonArray();
            string[] roleNames = RoleNameMapper.GetRoleNames(this.GetRoleFlags());
            for (int i = 0; i < roleNames.Length; i++)
            {
                string value = roleNames[i];
                bsonArray.Add(new BsonString(value));
            }
            // roles is always written, as an empty array when none of the listed flags is set.
            document["roles"] = bsonArray;
        }
        public override bool IsEqualTo(EntityBase other)
        {
            RoleFlagUser user = (RoleFlagUser)other;
            // Two customData values match when both are null, or both are present and Equals
            // reports them equal; one null and one present differ.
            return base.IsEqualTo(other) && this.GetPassword() == user.GetPassword() && this.GetUserSource() == user.GetUserSource() && this.GetRoleFlags() == user.GetRoleFlags() && this.GetCustomData() == null == (user.GetCustomData() == null) && (this.GetCustomData() == null || this.GetCustomData().Equals(user.GetCustomData()));
        }
        public override void CopyFrom(EntityBase other)
        {
            base.CopyFrom(other);
            RoleFlagUser user = (RoleFlagUser)other;
            this.SetPassword(user.GetPassword());
            this.SetUserSource(user.GetUserSource());
            this.SetRoleFlags(user.GetRoleFlags());
            if (user.GetCustomData() != null)
            {
                // The deep clone gives this user its own customData document, so later edits to
                // either side stay separate.
                this.SetCustomData((BsonDocument)user.GetCustomData().DeepClone());
                return;
            }
            this.SetCustomData(null);
        }
        internal string GetPassword()
        {
            return this.password;
        }
        internal void SetPassword(string password)
        {
            this.password = password;
        }
        internal string GetUserSource()
        {
            return this.userSource;
        }
        internal void SetUserSource(string userSource)
        {
            this.userSource = userSource;
        }
        internal RoleFlag GetRoleFlags()
        {
            return this.roleFlags;
        }
        internal void SetRoleFlags(RoleFlag roleFlags)
        {
            this.roleFlags = roleFlags;
        }
        internal BsonDocument GetCustomData()
        {
            return this.customData;
        }
        internal void SetCustomData(BsonDocument customData)
        {
            this.customData = customData;
        }
        internal override UserKind GetKind()
        {
            return UserKind.const_1;
        }
    }
}
