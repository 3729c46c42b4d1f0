/*
 * Entity that records a named location: folder, file name, line number and an optional offset,
 * where -1 means no offset. Clone builds a record from the constructor fields, then CopyFrom
 * brings over the base state and the offset; IsEqualTo compares the four fields on top of the base
 * comparison.
 */
using System;
using System.Globalization;

namespace RalviDex
{
	internal sealed class SnapshotRecord : EntityBase, ICloneable
	{
		private string folder;

		private string fileName;

		private int lineNumber;

		private long offset;

		internal SnapshotRecord(string name, string folderName, string file, int line)
			: base(name)
		{
			// The base constructor has already received the name by the time this check runs.
			if (name == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399451799));
			}
			if (folderName == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399451780));
			}
			SetFolder(folderName);
			// Unlike name and folder, the file name is not null-checked.
			SetFileName(file);
			SetLineNumber(line);
			SetOffset(-1L);
		}

		public object Clone()
		{
			SnapshotRecord copy = new SnapshotRecord(GetName(), GetFolder(), GetFileName(), GetLineNumber());
			copy.CopyFrom(this);
			return copy;
		}

		public override bool IsEqualTo(EntityBase other)
		{
			// The argument must be a SnapshotRecord; any other EntityBase makes this cast throw.
			SnapshotRecord record = (SnapshotRecord)other;
			return base.IsEqualTo(other) && GetFolder() == record.GetFolder() && GetFileName() == record.GetFileName() && GetLineNumber() == record.GetLineNumber() && GetOffset() == record.GetOffset();
		}

		public override void CopyFrom(EntityBase other)
		{
			SnapshotRecord record = (SnapshotRecord)other;
			base.CopyFrom(other);
			SetFolder(record.GetFolder());
			SetFileName(record.GetFileName());
			SetLineNumber(record.GetLineNumber());
			SetOffset(record.GetOffset());
		}

		public bool HasName()
		{
			return GetName() != string.Empty;
		}

		public string GetFolder()
		{
			return folder;
		}

		private void SetFolder(string value)
		{
			folder = value;
		}

		public string GetFileName()
		{
			return fileName;
		}

		private void SetFileName(string value)
		{
			fileName = value;
		}

		public int GetLineNumber()
		{
			return lineNumber;
		}

		private void SetLineNumber(int value)
		{
			lineNumber = value;
		}

		public long GetOffset()
		{
			return offset;
		}

		public void SetOffset(long value)
		{
			offset = value;
		}

		public bool HasOffset()
		{
			return GetOffset() >= 0;
		}

		/// <summary>
		/// With folder "logs", the folder and a looked-up separator go in front of the formatted
		/// file and line; an empty folder leaves only the formatted part.
		/// </summary>
		public string Describe()
		{
			string text = string.Format(CultureInfo.InvariantCulture, StringLookup.GetString(-1399772661), GetFileName(), GetLineNumber());
			if (GetFolder() != string.Empty)
			{
				text = GetFolder() + StringLookup.GetString(-1399411690) + text;
			}
			return text;
		}
	}
}
