/*
 * Wraps ConnectionSettings together with per-entry data for a saved server: profile name, pinned
 * flag, tags, tag color and auto-connect. Clone makes an independent copy through the copy
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

public class ServerProperties : ICloneable
{
	private readonly ConnectionSettings settings;

	private IList<string> tags;

	internal ServerProperties()
	{
		this.settings = new ConnectionSettings();
		this.tags = new List<string>();
		this.AutoConnect = true;
		this.ProfileName = string.Empty;
		this.TagColor = SystemColors.WindowText;
	}

	/// <summary>
	/// The call to this() runs first and sets the defaults, then every value is overwritten.
	/// Settings and tags get new objects, so edits on the clone don't reach the source.
	/// </summary>
	internal ServerProperties(ServerProperties source) : this()
	{
		this.settings = new ConnectionSettings(source.Settings);
		this.AutoConnect = source.AutoConnect;
		this.ProfileName = source.ProfileName;
		this.IsPinned = source.IsPinned;
		this.tags = new List<string>(source.Tags);
		this.TagColor = source.TagColor;
	}

	public object Clone()
	{
		return new ServerProperties(this);
	}

	internal ConnectionSettings Settings
	{
		get
		{
			return this.settings;
		}
	}

	internal bool AutoConnect { get; set; }

	internal string ProfileName { get; set; }

	internal bool IsPinned { get; set; }

	internal Color TagColor { get; set; }

	internal IList<string> Tags
	{
		get
		{
			return this.tags;
		}
		set
		{
			// The setter stores a copy of the given list, so later changes to value don't reach
			// these tags. The getter hands out the stored list itself.
			this.tags = new List<string>(value);
		}
	}

	internal bool HasNoTags
	{
		get
		{
			return this.tags.Count == 0;
		}
	}
}
