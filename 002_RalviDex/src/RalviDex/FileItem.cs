/*
 * Menu node for one file whose title shows the file name, which WithSuffix then marks according to
 * the modified flag.
 */
using System;

namespace RalviDex
{
	internal sealed class FileItem : MenuNode
	{
		private readonly string fileName;

		private readonly bool modified;

		internal FileItem(string name, bool isModified)
			: base(StringLookup.GetString(-1399416147))
		{
			if (name == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399416133));
			}
			fileName = name;
			modified = isModified;
		}

		public override System.Drawing.Image GetImage()
		{
			return ImageResources7.LoadBitmap05();
		}

		/// <summary>
		/// Wraps the file name in two looked-up strings before WithSuffix applies the modified
		/// marker.
		/// </summary>
		public override string Title()
		{
			return MenuNode.WithSuffix(StringLookup.GetString(-1399416114) + fileName + StringLookup.GetString(-1399416109), modified);
		}
	}
}
