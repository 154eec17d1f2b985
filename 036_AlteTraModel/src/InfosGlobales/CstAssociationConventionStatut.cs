/*
 * Builds script equality tests on the association's convention id and statut id, using property
 * names read from the AssociationConventionStatut model.
 */
namespace AlteTra.Model.InfosGlobales
{
	using AlteTra.Model.Main;

	public sealed class CstAssociationConventionStatut : CstInfosGlobales
	{
		static AssociationConventionStatutModel EntiteModel
		{
			get
			{
				return PaquetModel?.AssociationConventionStatutModel;
			}
		}

		internal static string IdConvention
		{
			get
			{
				return EntiteModel?.IdConventionCollectiveProperty.Name;
			}
		}

		internal static string IdStatut
		{
			get
			{
				return EntiteModel?.IdStatutConventionnelProperty.Name;
			}
		}

		/// <summary>
		/// When the model is unavailable, IdConvention is null and is passed as null to
		/// CstClasse.ScriptEgalGuid.
		/// </summary>
		public static string ScriptEgalIdConvention(System.Guid id)
		{
			return CstClasse.ScriptEgalGuid(IdConvention, id);
		}

		public static string ScriptEgalIdStatut(System.Guid id)
		{
			return CstClasse.ScriptEgalGuid(IdStatut, id);
		}
	}
}
