/*
 * Pairs two references that can never be null. The protected constructor rejects a null in either
 * slot with ArgumentNullException, and the private setters keep both values fixed once a subclass
 * has built the pair.
 */
using System;

internal class RequiredPair<TFirst, TSecond> : IBindingSource<TFirst, TSecond> where TFirst : class where TSecond : class
{
	private TFirst first;

	private TSecond second;

	public TFirst GetFirst()
	{
		return first;
	}

	private void SetFirst(TFirst value)
	{
		first = value;
	}

	public TSecond GetSecond()
	{
		return second;
	}

	private void SetSecond(TSecond value)
	{
		second = value;
	}

	protected RequiredPair(TFirst firstValue, TSecond secondValue)
	{
		if (firstValue == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399657991));
		}
		if (secondValue == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399658228));
		}
		SetFirst(firstValue);
		SetSecond(secondValue);
	}
}
