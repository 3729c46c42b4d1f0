/*
 * Holds an IConverterRegistry passed to the constructor and rejects null with
 * ArgumentNullException; nothing else reads it here.
 */
using System;
using MongoDB.Bson;

internal sealed class ContextHolder3
{
	private readonly IConverterRegistry converterRegistry;

	public ContextHolder3(IConverterRegistry registry)
	{
		if (registry == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399414992));
		}
		converterRegistry = registry;
	}
}
