/*
 * Concrete parameterless string-resource class extending DeclarationMSABaseStrings.
 */
using System.Resources;

namespace AlteTra.Model.DeclarationMSA
{
public sealed class DeclarationMSAStrings : DeclarationMSABaseStrings
{

	public DeclarationMSAStrings()
	{
	}

}

}
