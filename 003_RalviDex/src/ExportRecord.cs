/*
 * Builds a record holding a title, name, category, index, length and four flags. The static
 * factories go through a private constructor, which seeds empty strings and an index of -1, and
 * then set only the fields each variant needs. Every setter is private, so outside code can only
 * read a record after creation.
 */
using System;

public class ExportRecord
{
	public static ExportRecord Create(string title)
	{
		ExportRecord e = new ExportRecord();
		e.SetTitle(title);
		return e;
	}

	public static ExportRecord CreateEnabled(string title)
	{
		ExportRecord e = new ExportRecord();
		e.SetTitle(title);
		e.SetIsEnabled(true);
		return e;
	}

	public static ExportRecord CreateHidden(string title)
	{
		ExportRecord e = new ExportRecord();
		e.SetTitle(title);
		e.SetIsHidden(true);
		return e;
	}

	/// <summary>
	/// Also marks the record as default, while its title stays empty.
	/// </summary>
	public static ExportRecord CreateWithCategory(string name, string category)
	{
		ExportRecord e = new ExportRecord();
		e.SetName(name);
		e.SetCategory(category);
		e.SetIsDefault(true);
		return e;
	}

	/// <summary>
	/// Marks the record locked. Length comes before index here, so CreateSized("a", 10, 2) gives
	/// Length 10 and Index 2.
	/// </summary>
	public static ExportRecord CreateSized(string name, long length, long index)
	{
		ExportRecord e = new ExportRecord();
		e.SetName(name);
		e.SetIndex(index);
		e.SetLength(length);
		e.SetIsLocked(true);
		return e;
	}

	/// <summary>
	/// Only CreateSized replaces the -1 index.
	/// </summary>
	private ExportRecord()
	{
		this.SetName(string.Empty);
		this.SetTitle(string.Empty);
		this.SetCategory(string.Empty);
		this.SetIndex(-1L);
	}

	/// <summary>
	/// Skips the private constructor, so Name and Category return null and Index returns 0.
	/// </summary>
	public ExportRecord(string title, bool isEnabled)
	{
		this.SetTitle(title);
		this.SetIsEnabled(isEnabled);
	}

	public string Name() { return this.name; }

	private void SetName(string value)
	{
		this.name = value;
	}

	public long Index() { return this.index; }

	private void SetIndex(long value)
	{
		this.index = value;
	}

	public long Length() { return this.length; }

	private void SetLength(long value)
	{
		this.length = value;
	}

	public bool IsLocked() { return this.isLocked; }

	private void SetIsLocked(bool value)
	{
		this.isLocked = value;
	}

	public string Title() { return this.title; }

	private void SetTitle(string value)
	{
		this.title = value;
	}

	public bool IsHidden() { return this.isHidden; }

	private void SetIsHidden(bool value)
	{
		this.isHidden = value;
	}

	public bool IsEnabled() { return this.isEnabled; }

	private void SetIsEnabled(bool value)
	{
		this.isEnabled = value;
	}

	public string Category() { return this.category; }

	private void SetCategory(string value)
	{
		this.category = value;
	}

	public bool IsDefault() { return this.isDefault; }

	private void SetIsDefault(bool value)
	{
		this.isDefault = value;
	}

	/// <summary>
	/// Any field not set keeps its C# default: false, 0 or null.
	/// </summary>
	private string name;

	private long index;

	private long length;

	private bool isLocked;

	private string title;

	private bool isHidden;

	private bool isEnabled;

	private string category;

	private bool isDefault;
}
