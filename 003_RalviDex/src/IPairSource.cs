/// <summary>
/// A read-only pair of two reference-type values; both type parameters are covariant.
/// </summary>
public interface IPairSource<out T, out U> where T : class where U : class
{
	T First { get; }

	U Second { get; }
}
