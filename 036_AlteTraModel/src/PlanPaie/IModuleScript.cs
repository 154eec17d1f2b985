/*
 * Declares a named script module holding its source text and a TypeScriptEnum kind.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    public interface IModuleScript : IPaieTransactable, UbiScriptable
	{
		string Nom {get; set;}
		string Script {get; set;}
		TypeScriptEnum TypeScript {get; set;}
	}
	
} 
