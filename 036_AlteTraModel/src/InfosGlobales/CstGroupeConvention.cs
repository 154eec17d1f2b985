/*
 * Only a private accessor for the GroupeConvention model; it exposes no names.
 */
namespace AlteTra.Model.InfosGlobales
{
	public sealed class CstGroupeConvention : CstInfosGlobales
	{
		static GroupeConventionModel EntiteModel
		{
			get
			{
				return PaquetModel?.GroupeConventionModel;
			}
		}
	}
}
