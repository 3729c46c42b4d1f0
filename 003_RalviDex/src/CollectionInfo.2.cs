/*
 * Holds the options of a collection definition on top of the name kept by EntityBase. Clone and
 * CopyFrom build an independent copy, and IsEqualTo compares every option. The numeric limits use
 * -1 to mean "not set", so a new instance has no TTL and no capped size until a caller assigns
 * one.
 */
using MongoDB.Bson;
using System;

public class CollectionInfo : EntityBase, ICloneable
{
	internal CollectionInfo() : this(string.Empty)
	{
	}

	/// <summary>
	/// Both limits start unset at -1 and AutoIndex starts on. ExtraOptions and Collation start as
	/// empty objects, so after construction they are not null.
	/// </summary>
	internal CollectionInfo(string name) : base(name)
	{
		this.TtlSeconds = -1L;
		this.CappedSize = -1L;
		this.AutoIndex = true;
		this.Mode = StorageMode.Default;
		this.ExtraOptions = new BsonDocument();
		this.Direction = CollectionType.Ascending;
		this.Kind = CollectionLocation.Default;
		this.Collation = new CollationOptions();
	}

	public object Clone()
	{
		// The name passed here is copied again by base.CopyFrom inside CopyFrom, which then takes
		// every option from the source.
		CollectionInfo copy = new CollectionInfo(this.GetName());
		copy.CopyFrom(this);
		return copy;
	}

	public override bool IsEqualTo(EntityBase entity)
	{
		// The cast throws InvalidCastException if entity is another EntityBase subtype.
		// PartialFilter may be null, and two nulls count as equal. ExtraOptions and Collation are
		// compared directly through their Equals.
		CollectionInfo other = (CollectionInfo)entity;
		return base.IsEqualTo(entity) && this.IsSparse == other.IsSparse && this.TtlSeconds == other.TtlSeconds && this.CappedSize == other.CappedSize && this.AutoIndex == other.AutoIndex && this.IsBackground == other.IsBackground && ((this.PartialFilter == null && other.PartialFilter == null) || (this.PartialFilter != null && this.PartialFilter.Equals(other.PartialFilter))) && this.Mode == other.Mode && this.ExtraOptions.Equals(other.ExtraOptions) && this.Direction == other.Direction && this.Kind == other.Kind && this.Collation.Equals(other.Collation);
	}

	public override void CopyFrom(EntityBase entity)
	{
		base.CopyFrom(entity);
		CollectionInfo other = (CollectionInfo)entity;
		this.IsSparse = other.IsSparse;
		this.TtlSeconds = other.TtlSeconds;
		this.CappedSize = other.CappedSize;
		this.AutoIndex = other.AutoIndex;
		this.IsBackground = other.IsBackground;
		// Each document and the collation get a new object. Adding or removing elements on the
		// copy's ExtraOptions or PartialFilter then leaves the source's documents unchanged.
		this.PartialFilter = (other.PartialFilter != null) ? new BsonDocument(other.PartialFilter) : null;
		this.Mode = other.Mode;
		this.ExtraOptions = new BsonDocument(other.ExtraOptions);
		this.Direction = other.Direction;
		this.Kind = other.Kind;
		this.Collation = new CollationOptions(other.Collation);
	}

	internal bool IsSparse { get; set; }

	internal long TtlSeconds { get; set; }

	internal bool HasTtlSeconds
	{
		get
		{
			// Zero counts as set. Only negative values, such as the -1 default, mean there is no
			// TTL.
			return this.TtlSeconds >= 0L;
		}
	}

	internal void ResetTtlSeconds(bool value)
	{
		this.TtlSeconds = -1L;
	}

	internal long CappedSize { get; set; }

	internal bool HasCappedSize
	{
		get
		{
			return this.CappedSize >= 0L;
		}
	}

	internal void ResetCappedSize(bool value)
	{
		// Puts back the unset value -1, so HasCappedSize becomes false.
		this.CappedSize = -1L;
	}

	internal bool AutoIndex { get; set; }

	internal bool IsBackground { get; set; }

	internal BsonDocument PartialFilter { get; set; }

	internal BsonDocument ExtraOptions { get; set; }

	internal CollectionType Direction { get; set; }

	internal CollectionLocation Kind { get; set; }

	internal StorageMode Mode { get; set; }

	internal CollationOptions Collation { get; set; }
}
