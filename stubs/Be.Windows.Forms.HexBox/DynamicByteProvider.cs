// Stand-in for Be.Windows.Forms.HexBox: byte providers that hold the bytes the hex box shows and edits.
using System;
using System.Collections.Generic;

namespace Be.Windows.Forms
{
	public interface IByteProvider
	{
		long Length { get; }
		byte ReadByte(long index);
		void WriteByte(long index, byte value);
		void InsertBytes(long index, byte[] bs);
		void DeleteBytes(long index, long length);
		bool HasChanges();
		void ApplyChanges();
		event EventHandler Changed;
	}

	/// <summary>Keeps the bytes in a growable list; edits mark it changed until ApplyChanges.</summary>
	public class DynamicByteProvider : IByteProvider
	{
		private bool hasChanges;

		public DynamicByteProvider(byte[] data) : this(new List<byte>(data ?? new byte[0]))
		{
		}

		public DynamicByteProvider(List<byte> bytes)
		{
			Bytes = bytes ?? throw new ArgumentNullException(nameof(bytes));
		}

		public event EventHandler Changed;

		public List<byte> Bytes { get; }

		public long Length => Bytes.Count;

		public byte ReadByte(long index) => Bytes[(int)index];

		public void WriteByte(long index, byte value)
		{
			Bytes[(int)index] = value;
			OnChanged();
		}

		public void InsertBytes(long index, byte[] bs)
		{
			Bytes.InsertRange((int)index, bs);
			OnChanged();
		}

		public void DeleteBytes(long index, long length)
		{
			int i = (int)Math.Max(0, index);
			Bytes.RemoveRange(i, (int)Math.Min(Bytes.Count - i, length));
			OnChanged();
		}

		public bool HasChanges() => hasChanges;

		/// <summary>The list is the store, so applying only clears the changed flag.</summary>
		public void ApplyChanges()
		{
			hasChanges = false;
		}

		private void OnChanged()
		{
			hasChanges = true;
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
