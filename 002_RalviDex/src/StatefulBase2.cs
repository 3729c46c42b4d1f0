/*
 * Holds two text values and persists them through a settings writer and reads them back from a
 * settings store, using the same looked-up key for each value in SaveTo and LoadFrom so a saved
 * instance can be restored. Subclasses can override both methods to persist more state.
 */
using System.Data;
using System.Text;
using System.Xml.Serialization;
using MongoDB.Driver;
using MongoDB.Bson;
using System.Net.Http;

internal abstract class StatefulBase2 : IEntityWriter
{

	protected StatefulBase2()
	{
		// Both values start empty so the getters return non-null text before any load or set.
		primaryText = string.Empty;
		secondaryText = string.Empty;
	} // class initialize

	#region Save/Restore Data Methods

	public virtual void SaveTo(ISettingsWriter setter)
	{
		//  Save simple/local properties, fields and variables  
		setter.SetStringFlag(StringLookup.GetString(-1399677324), GetPrimaryText(), false);
		setter.SetStringFlags(StringLookup.GetString(-1399677319), GetSecondaryText(), true, false);
	} // SaveTo

	public virtual void LoadFrom(ISettingsStore reader, int index)
	{
		//  Restore simple/local properties, fields and variables
		primaryText = reader.GetString(StringLookup.GetString(-1399677324), false);
		secondaryText = reader.GetString(StringLookup.GetString(-1399677319), string.Empty, false);
	} // LoadFrom

	#endregion

	#region Local Variables

	private string primaryText;

	public string GetPrimaryText() => primaryText;
	public void SetPrimaryText(string value) => primaryText = value;

	private string secondaryText;

	public string GetSecondaryText() => secondaryText;
	public void SetSecondaryText(string value) => secondaryText = value;

	#endregion
} // StatefulBase2
