/*
 * User definition with a name, a password and a read-only flag, written as the user, readOnly and
 * pwd fields of a document; its kind is UserKind.const_0. A new instance starts with an empty
 * password and a false flag.
 */
using MongoDB.Bson;
namespace RalviDex.Class
{
    internal class ReadOnlyUser : UserDefinition
    {
        private string password;
        private bool readOnly;
        public ReadOnlyUser(string name) : base(name)
        {
            this.SetPassword(string.Empty);
        }
        public override object Clone()
        {
            // A same-named instance is built first and then filled through CopyFrom, so base-class
            // state is copied as well.
            ReadOnlyUser copy = new ReadOnlyUser(this.GetName());
            copy.CopyFrom(this);
            return copy;
        }
        internal override void WriteDocument(BsonDocument document)
        {
            // Only these three keys are overwritten; other keys already in the document, such as
            // an _id loaded from the server, stay as they were.
            document["user"] = this.GetName();
            document["readOnly"] = this.IsReadOnly();
            document["pwd"] = this.GetPassword();
        }
        public override bool IsEqualTo(EntityBase other)
        {
            // other must be a ReadOnlyUser or the cast throws.
            ReadOnlyUser user = (ReadOnlyUser)other;
            return base.IsEqualTo(other) && this.GetPassword() == user.GetPassword() && this.IsReadOnly() == user.IsReadOnly();
        }
        public override void CopyFrom(EntityBase other)
        {
            base.CopyFrom(other);
            ReadOnlyUser user = (ReadOnlyUser)other;
            this.SetPassword(user.GetPassword());
            this.SetReadOnly(user.IsReadOnly());
        }
        internal string GetPassword()
        {
            return this.password;
        }
        internal void SetPassword(string password)
        {
            this.password = password;
        }
        internal bool IsReadOnly()
        {
            return this.readOnly;
        }
        internal void SetReadOnly(bool readOnly)
        {
            this.readOnly = readOnly;
        }
        internal override UserKind GetKind()
        {
            return UserKind.const_0;
        }
    }
}
