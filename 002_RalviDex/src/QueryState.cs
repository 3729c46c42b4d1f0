using System.Collections.Generic;
using MongoDB.Bson;

/// <summary>
/// Holds one index definition.
/// </summary>
internal sealed class QueryState
{
	private string name;
	private bool background;
	private bool unique;
	private bool sparse;
	private int version;
	private bool dropDuplicates;
	private bool expireEnabled;
	private int expireAfterSeconds;
	private IndexKind indexKind;
	private IList<BsonFieldView> keys;
	private CursorState textOptions;
	private TimeoutSetting bucketSize;
	private ExtremaTracker geoOptions;
	private PriorityHolder sphereOptions;
	private BsonDocument extraOptions;

	/// <summary>
	/// Every collection and helper object is created here, so none of them is null after
	/// construction; the version and the flags keep their default values.
	/// </summary>
	internal QueryState()
	{
		name = string.Empty;
		keys = new List<BsonFieldView>();
		indexKind = default;
		textOptions = new CursorState();
		bucketSize = new TimeoutSetting();
		geoOptions = new ExtremaTracker();
		sphereOptions = new PriorityHolder();
		extraOptions = new BsonDocument();
		expireEnabled = false;
		expireAfterSeconds = 0;
	}

	internal string GetName() => name;

	internal void SetName(string value) => name = value;

	internal bool GetBackground() => background;

	internal void SetBackground(bool value) => background = value;

	internal bool GetUnique() => unique;

	internal void SetUnique(bool value) => unique = value;

	internal bool GetSparse() => sparse;

	internal void SetSparse(bool value) => sparse = value;

	internal int GetVersion() => version;

	internal void SetVersion(int value) => version = value;

	internal bool GetDropDuplicates() => dropDuplicates;

	internal void SetDropDuplicates(bool value) => dropDuplicates = value;

	internal bool GetExpireEnabled() => expireEnabled;

	internal void SetExpireEnabled(bool value) => expireEnabled = value;

	internal int GetExpireAfterSeconds() => expireAfterSeconds;

	internal void SetExpireAfterSeconds(int value) => expireAfterSeconds = value;

	/// <summary>
	/// This compares the name exactly with a fixed string, so any change in whitespace or
	/// case makes it false.
	/// </summary>
	internal bool IsDefaultIndex() => name == StringLookup.GetString(-1399454916);

	internal IndexKind GetIndexKind() => indexKind;

	internal void SetKind(IndexKind value) => indexKind = value;

	/// <summary>
	/// The keys and the option objects cannot be replaced; callers change their contents.
	/// </summary>
	internal IList<BsonFieldView> GetKeys() => keys;

	internal CursorState GetTextOptions() => textOptions;

	internal TimeoutSetting GetBucketSize() => bucketSize;

	internal ExtremaTracker GetGeoOptions() => geoOptions;

	internal PriorityHolder GetSphereOptions() => sphereOptions;

	internal BsonDocument GetExtraOptions() => extraOptions;

	internal void SetExtraOptions(BsonDocument value) => extraOptions = value;
}
