/*
 * Holds one collection's settings as an EntityBase with get/set pairs: capped flag, document and
 * size limits, padding, validation, compression, storage engine, collation and tags. Clone builds
 * a new instance from the name and system flag, then CopyFrom fills in every other field.
 * IsEqualTo compares all of these fields except the system flag, so a field added to one method
 * needs matching handling in the other. A limit of -1 means no limit is set.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;

internal sealed class CollectionOptions3 : EntityBase, ICloneable
{
	private bool isSystem;

	/// <summary>
	/// Created once in the constructor. CopyFrom and callers of GetTags change its contents but
	/// never replace the list itself.
	/// </summary>
	private readonly List<string> tags;

	private bool capped;

	/// <summary>
	/// -1 marks no limit; HasMaxDocuments treats any value of 0 or more as set.
	/// </summary>
	private long maxDocuments;

	private long maxSize;

	private CollectionKind paddingMode;

	private bool autoIndexed;

	private bool noPadding;

	/// <summary>
	/// Null means no validator; IsEqualTo and CopyFrom both handle the null case separately.
	/// </summary>
	private BsonDocument validator;

	private BsonDocument indexDefaults;

	private ValidationMode validationLevel;

	private LogLevel3 validationAction;

	private CompressionMode compressionMode;

	private ClientOptions storageEngine;

	private FieldSpec collation;

	/// <summary>
	/// Passes an empty name to the main constructor.
	/// </summary>
	internal CollectionOptions3(bool system)
		: this(string.Empty, system)
	{
	}

	internal CollectionOptions3(string name, bool system)
		: base(name)
	{
		paddingMode = default(CollectionKind);
		// Both limits start at -1, so HasMaxDocuments and HasMaxSize return false until a limit is
		// set.
		maxDocuments = -1L;
		maxSize = -1L;
		autoIndexed = true;
		compressionMode = default(CompressionMode);
		indexDefaults = new BsonDocument();
		validationLevel = ValidationMode.Strict;
		validationAction = LogLevel3.Error;
		storageEngine = new ClientOptions();
		collation = new FieldSpec();
		SetSystem(
			system
			);
		tags = new List<string>();
	}

	public object Clone()
	{
		// The name and system flag go through the constructor; CopyFrom then replaces the defaults
		// it set with the source's values.
		CollectionOptions3 copy = new CollectionOptions3(GetName(), IsSystem());
		copy.CopyFrom(
			this
			);
		return copy;
	}

	public override bool IsEqualTo(EntityBase other)
	{
		// Throws InvalidCastException if other is a different EntityBase subtype.
		CollectionOptions3 options = (CollectionOptions3)other;
		if (base.IsEqualTo(
			other
			) && capped == options.capped && maxDocuments == options.maxDocuments && maxSize == options.maxSize && paddingMode == options.paddingMode && autoIndexed == options.autoIndexed && noPadding == options.noPadding)
		{
			// Two null validators count as equal. A null validator here against a non-null one
			// fails the check, and a non-null one here is compared with the other's through
			// Equals.
			if (validator == null && options.validator == null || validator != null && validator.Equals(options.validator))
			{
				if (compressionMode == options.compressionMode && indexDefaults.Equals(options.indexDefaults) && validationLevel == options.validationLevel && validationAction == options.validationAction && storageEngine.IsSameAs(options.storageEngine) && collation.IsEqualTo(options.collation))
				{
					// Tags are compared only after every scalar and document setting has matched.
					return SequenceEquality.SequenceEquals<string>(GetTags(), options.GetTags());
				}
			}
		}
		return false;
	}

	public override void CopyFrom(EntityBase other)
	{
		base.CopyFrom(
		other
		);
		// This cast throws InvalidCastException for any other EntityBase subtype, but only after
		// base.CopyFrom has already changed this object.
		CollectionOptions3 options = (CollectionOptions3)other;
		capped = options.capped;
		maxDocuments = options.maxDocuments;
		maxSize = options.maxSize;
		paddingMode = options.paddingMode;
		autoIndexed = options.autoIndexed;
		noPadding = options.noPadding;
		// The validator, index defaults, storage engine and collation get new instances built from
		// the source's values instead of sharing the source's references.
		validator = ((options.validator == null) ? null : new BsonDocument(
		options.validator
		));
		compressionMode = options.compressionMode;
		indexDefaults = new BsonDocument(
		options.indexDefaults
		);
		validationLevel = options.validationLevel;
		validationAction = options.validationAction;
		storageEngine = new ClientOptions(
		options.storageEngine
		);
		collation = new FieldSpec(
		options.collation
		);
		SetSystem(
		options.IsSystem()
		);
		// The tags field is readonly, so the list is cleared and refilled in place rather than
		// replaced.
		GetTags().Clear();
		GetTags().AddRange(
		options.GetTags()
		);
	}

	private void EnsureLoaded()
	{
	}

	internal bool IsCapped()
	{
		EnsureLoaded();
		return capped;
	}

	internal void SetCapped(bool value)
	{
		capped = value;
	}

	internal bool HasTags()
	{
		return GetTags().Count != 0;
	}

	internal long GetMaxDocuments()
	{
		EnsureLoaded();
		return maxDocuments;
	}

	internal void SetMaxDocuments(long value)
	{
		maxDocuments = value;
	}

	internal bool HasMaxDocuments()
	{
		// For example, -1 gives false and 0 gives true.
		return GetMaxDocuments() >= 0L;
	}

	internal void ClearMaxDocuments(bool clear)
	{
		// Always sets the limit back to -1, so HasMaxDocuments then returns false.
		SetMaxDocuments(-1L);
	}

	internal long GetMaxSize()
	{
		EnsureLoaded();
		return maxSize;
	}

	internal void SetMaxSize(long value)
	{
		maxSize = value;
	}

	internal CollectionKind GetPaddingMode()
	{
		EnsureLoaded();
		return paddingMode;
	}

	internal void SetPaddingMode(CollectionKind value)
	{
		paddingMode = value;
	}

	internal bool HasMaxSize()
	{
		// A value of -1 (no limit) gives false; 0 or more gives true.
		return GetMaxSize() >= 0L;
	}

	internal void ClearMaxSize(bool clear)
	{
		// Always sets the limit back to -1, so HasMaxSize then returns false.
		SetMaxSize(-1L);
	}

	internal bool IsAutoIndexed()
	{
		EnsureLoaded();
		return autoIndexed;
	}

	internal void SetAutoIndexed(bool value)
	{
		autoIndexed = value;
	}

	internal bool IsNoPadding()
	{
		EnsureLoaded();
		return noPadding;
	}

	internal void SetNoPadding(bool value)
	{
		noPadding = value;
	}

	internal BsonDocument GetValidator()
	{
		EnsureLoaded();
		return validator;
	}

	internal void SetValidator(BsonDocument value)
	{
		// Stores the caller's document as it is, so later changes to that document also show here.
		validator = value;
	}

	internal BsonDocument GetIndexDefaults()
	{
		EnsureLoaded();
		return indexDefaults;
	}

	internal void SetIndexDefaults(BsonDocument value)
	{
		indexDefaults = value;
	}

	internal ValidationMode GetValidationLevel()
	{
		EnsureLoaded();
		return validationLevel;
	}

	internal void SetValidationLevel(ValidationMode value)
	{
		validationLevel = value;
	}

	internal LogLevel3 GetValidationAction()
	{
		EnsureLoaded();
		return validationAction;
	}

	internal void SetValidationAction(LogLevel3 value)
	{
		validationAction = value;
	}

	internal CompressionMode GetCompressionMode()
	{
		EnsureLoaded();
		return compressionMode;
	}

	internal void SetCompressionMode(CompressionMode value)
	{
		compressionMode = value;
	}

	internal ClientOptions GetStorageEngine()
	{
		EnsureLoaded();
		return storageEngine;
	}

	internal void SetStorageEngine(ClientOptions value)
	{
		storageEngine = value;
	}

	internal FieldSpec GetCollation()
	{
		EnsureLoaded();
		return collation;
	}

	internal void SetCollation(FieldSpec value)
	{
		collation = value;
	}

	internal bool IsSystem()
	{
		return isSystem;
	}

	internal void SetSystem(bool value)
	{
		isSystem = value;
	}

	/// <summary>
	/// Returns the live list, not a copy; HasTags, CopyFrom and IsEqualTo all work through it.
	/// </summary>
	internal List<string> GetTags()
	{
		return tags;
	}
}
