/// <summary>Collation caseFirst option.</summary>
public enum CaseFirstMode
{
	Upper = 0, const_0 = 0,
	Lower = 1, const_1 = 1,
	Off = 2, const_2 = 2
}
