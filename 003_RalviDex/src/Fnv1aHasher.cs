/// <summary>
/// Computes the 32-bit FNV-1a hash over a string's UTF-16 chars, returning 0 for null.
/// </summary>
internal sealed class Fnv1aHasher
{
	internal static uint ComputeHash(string text)
	{
		uint hash = 0u;
		if (text != null)
		{
			hash = 2166136261u;
			for (int i = 0; i < text.Length; i++)
			{
				// The multiplication wraps silently in uint arithmetic.
				hash = (text[i] ^ hash) * 16777619u;
			}
		}
		return hash;
	}
}
