/*
 * Styled control that renders from an IMongoRepository, displays an IDatabaseSource, and holds
 * role and privilege lists plus string-array lookups.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface IRenderContext : IStyledControl
{
	void Render(IMongoRepository repository);

	void Display(IDatabaseSource source);

	[SpecialName]
	IToggleControl Scale2();

	[SpecialName]
	IToggleControl Offset2();

	[SpecialName]
	IToggleControl Rotation();

	[SpecialName]
	StringValue Tint2();

	[SpecialName]
	StringValue Glare();

	[SpecialName]
	BooleanValue Ratio();

	[SpecialName]
	IntSetting Mask();

	/// <summary>
	/// Layers and Effects are getter/setter pairs over List&lt;DbRole&gt; and
	/// List&lt;Privilege&gt;.
	/// </summary>
	[SpecialName]
	List<DbRole> Layers();

	[SpecialName]
	void Layers(List<DbRole> roles);

	[SpecialName]
	List<Privilege> Effects();

	[SpecialName]
	void Effects(List<Privilege> privileges);

	/// <summary>
	/// Resolve and Lookup take a name and return string arrays; Paths and Patterns return arrays
	/// with no input.
	/// </summary>
	string[] Resolve(string name);

	string[] Lookup(string name);

	[SpecialName]
	string[] Paths();

	[SpecialName]
	string[] Patterns();

	[SpecialName]
	string Theme();

	/// <summary>
	/// Ready and Ready2 take DatabaseSourceHandler; Failed and Failed2 take ActionHandler5.
	/// </summary>
	[SpecialName]
	void Ready(DatabaseSourceHandler handler);

	[SpecialName]
	void Ready2(DatabaseSourceHandler handler);

	[SpecialName]
	void Failed(ActionHandler5 handler);

	[SpecialName]
	void Failed2(ActionHandler5 handler);
}
