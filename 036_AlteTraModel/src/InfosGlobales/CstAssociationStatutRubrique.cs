/*
 * Publishes the names of the statut and rubrique id properties of the AssociationStatutRubrique
 * model; each is null if the model cannot be reached.
 */
namespace AlteTra.Model.InfosGlobales
{
	using AlteTra.Model.Main;

	public sealed class CstAssociationStatutRubrique : CstInfosGlobales
	{
		static AssociationStatutRubriqueModel EntiteModel
		{
			get
			{
				return PaquetModel?.AssociationStatutRubriqueModel;
			}
		}

		public static string IdStatutConventionnel
		{
			get
			{
				return EntiteModel?.IdStatutConventionnelProperty.Name;
			}
		}

		public static string IdRubrique
		{
			get
			{
				return EntiteModel?.IdRubriqueProperty.Name;
			}
		}
	}
}
