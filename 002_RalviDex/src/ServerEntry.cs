/*
 * ReplaceItem with a fixed looked-up first argument; the other values pass straight through.
 */
using MongoDB.Bson;

internal sealed class ServerEntry : ReplaceItem {
	internal ServerEntry(string name, bool isDefault, string address, string description) : base(StringLookup.GetString(-1399813356), name, isDefault, address, description) {
	}
}
