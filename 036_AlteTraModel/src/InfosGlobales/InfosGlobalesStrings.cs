using System.Resources;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
	/// <summary>
	/// Resource text class for this module; it adds nothing to the base strings class it derives
	/// from.
	/// </summary>
	public sealed class InfosGlobalesStrings : InfosGlobalesBaseStrings
	{
		/// <summary>
		/// Constructeur de la classe des ressources textes du module Paie Model InfosGlobales.
		/// </summary>
		public InfosGlobalesStrings()
		{
		}
	}
}
