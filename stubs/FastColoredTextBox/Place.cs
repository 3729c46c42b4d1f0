// Stand-in for FastColoredTextBox (FastColoredTextBoxNS): a place in the text (column, line).
using System;

namespace FastColoredTextBoxNS
{
	public struct Place : IEquatable<Place>
	{
		public int iChar;
		public int iLine;

		public Place(int iChar, int iLine)
		{
			this.iChar = iChar;
			this.iLine = iLine;
		}

		public bool Equals(Place other) => iChar == other.iChar && iLine == other.iLine;
		public override bool Equals(object obj) => obj is Place p && Equals(p);
		public override int GetHashCode() => iChar ^ (iLine << 16);
		public override string ToString() => "(" + iChar + "," + iLine + ")";

		public static bool operator ==(Place a, Place b) => a.Equals(b);
		public static bool operator !=(Place a, Place b) => !a.Equals(b);
		public static bool operator <(Place a, Place b) => a.iLine < b.iLine || (a.iLine == b.iLine && a.iChar < b.iChar);
		public static bool operator >(Place a, Place b) => b < a;
		public static bool operator <=(Place a, Place b) => !(b < a);
		public static bool operator >=(Place a, Place b) => !(a < b);
	}
}
