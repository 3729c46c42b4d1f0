/*
 * Sealed ItemGroup whose two constructors pass the same looked-up string and the given MenuNode
 * sequence or array to the base.
 */
using MongoDB.Bson; 
using System.Collections.Generic; 
using System.Runtime.CompilerServices; 
 
internal sealed class PipelineStage : ItemGroup 
{ 
	internal PipelineStage(IEnumerable<MenuNode> nodes) 
		: base(StringLookup.GetString(-1399655384), nodes) 
	{ 
	} 
 
	internal PipelineStage(MenuNode[] nodes) 
		: base(StringLookup.GetString(-1399655384), nodes) 
	{ 
	} 
} 
