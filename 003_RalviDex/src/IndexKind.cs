/// <summary>Kind of an index key; const_N are the ordinal names some callers use.</summary>
public enum IndexKind
{
	Ordinary = 0, None = 0, const_0 = 0, Ascending = 0,
	Text = 1, const_1 = 1,
	Geospatial = 2, const_2 = 2, Descending = 2,
	Hashed = 3, const_3 = 3,
	GeoHaystack = 4, const_4 = 4,
	TwoD = 5, Geo2D = 5, const_5 = 5,
	TwoDSphere = 6, Geo2DSphere = 6, const_6 = 6,
	Wildcard = 7
}
