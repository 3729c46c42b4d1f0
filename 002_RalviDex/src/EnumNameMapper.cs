/*
 * Converts ModeKind2 values to display strings and back. Both directions use the same StringLookup
 * keys, so each of Mode1 to Mode7 round-trips. ToName throws InvalidOperationException for any
 * value outside the eight named members. FromName never throws: a string matching none of the
 * seven mode keys, including the None string itself, maps to ModeKind2.None.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraEditors.Repository;
using DevExpress.LookAndFeel;

internal static class EnumNameMapper
{
	public static string ToName(ModeKind2 kind)
	{
		string name;
		switch (kind)
		{
			case ModeKind2.None:
				name = StringLookup.GetString(-1399709637);
				break;
			case ModeKind2.Mode1:
				name = StringLookup.GetString(-1399709618);
				break;
			case ModeKind2.Mode2:
				name = StringLookup.GetString(-1399709615);
				break;
			case ModeKind2.Mode3:
				name = StringLookup.GetString(-1399709605);
				break;
			case ModeKind2.Mode4:
				name = StringLookup.GetString(-1399709585);
				break;
			case ModeKind2.Mode5:
				name = StringLookup.GetString(-1399709572);
				break;
			case ModeKind2.Mode6:
				name = StringLookup.GetString(-1399709312);
				break;
			case ModeKind2.Mode7:
				name = StringLookup.GetString(-1399709301);
				break;
			// Reached only by values cast from integers that are not declared members of
			// ModeKind2.
			default:
				throw new InvalidOperationException();
		}
		return name;
	}

	public static ModeKind2 FromName(string name)
	{
		ModeKind2 kind;
		// Checks run in enum order with string ==, so matching is ordinal and case-sensitive, and
		// the first match wins.
		if (name == StringLookup.GetString(-1399709618))
		{
			kind = ModeKind2.Mode1;
		}
		else if (name == StringLookup.GetString(-1399709615))
		{
			kind = ModeKind2.Mode2;
		}
		else if (name == StringLookup.GetString(-1399709605))
		{
			kind = ModeKind2.Mode3;
		}
		else if (name == StringLookup.GetString(-1399709585))
		{
			kind = ModeKind2.Mode4;
		}
		else if (name == StringLookup.GetString(-1399709572))
		{
			kind = ModeKind2.Mode5;
		}
		else if (name == StringLookup.GetString(-1399709312))
		{
			kind = ModeKind2.Mode6;
		}
		else if (name == StringLookup.GetString(-1399709301))
		{
			kind = ModeKind2.Mode7;
		}
		else
		{
			kind = ModeKind2.None;
		}
		return kind;
	}
}
