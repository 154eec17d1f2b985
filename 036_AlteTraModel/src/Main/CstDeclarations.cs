using AlteTra.Model.Declarations;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstDeclarations"/>.
	/// </summary>
	public class CstDeclarations : CstClasse
	{
		/// <summary>
		/// Le paquet qui regroupe tous les modèles du paquetage contenant l'entité.
		/// </summary>
		protected static DeclarationsManagerModel PaquetModel
		{
			// This is evaluated on each access, and every declaration constant depends on it.
			get
			{
				// Failures reading PaieModel.Instance are turned into null and not rethrown.
				try
				{
					return PaieModel.Instance.DeclarationsModel;
				}
				catch
				{
					// With a null package, EntiteModel and the index properties below return null.
					// Callers must handle a null index.
					return null;
				}
			}
		}
	}

	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstAssociationCalculDonneeRubrique"/>.
	/// </summary>
	public sealed class CstAssociationCalculDonneeRubrique : CstDeclarations
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		public static AssociationCalculDonneeRubriqueModel EntiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationCalculDonneeRubriqueModel; } }


		/// <summary>
		/// Index utilisé pour trouver une association calcul donnée rubrique en fonction de l'idRubrique et de l'idElement.
		/// </summary>
		public static Valdera.Kernel.Meta.UbiIndex ByRubriqueIndex { get { return EntiteModel == null ? null : EntiteModel.ByRubriqueIndex; } }

	}

	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstAssociationCalculDonneeVariable"/>.
	/// </summary>
	public sealed class CstAssociationCalculDonneeVariable : CstDeclarations
	{

		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		public static AssociationCalculDonneeVariableModel EntiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationCalculDonneeVariableModel; } }


		/// <summary>
		/// Index utilisé pour trouver une association calcul donnée variable en fonction de l'idVariable et de l'idElement.
		/// </summary>
		public static Valdera.Kernel.Meta.UbiIndex ByVariableIndex { get { return EntiteModel == null ? null : EntiteModel.ByVariableIndex; } }
	}

	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstTiersDeclarant"/>.
	/// </summary>
	public sealed class CstTiersDeclarant : CstDeclarations
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static TiersDeclarantModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.TiersDeclarantModel; } }

		/// <summary>
		/// Propriété InstanceName.
		/// </summary>
		public static string InstanceName { get { return _entiteModel == null ? null : _entiteModel.Name; } }
	}
}
