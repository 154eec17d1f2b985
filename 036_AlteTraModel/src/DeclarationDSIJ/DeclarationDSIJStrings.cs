/*
 * Sealed, instantiable strings class that adds nothing to DeclarationDSIJBaseStrings.
 */
using System.Resources;

namespace AlteTra.Model.DeclarationDSIJ;

public sealed class DeclarationDSIJStrings : DeclarationDSIJBaseStrings
{
	public DeclarationDSIJStrings()
	{
	}
}
