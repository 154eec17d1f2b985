namespace AlteTra.Model.Declarations
{
	/// <summary>
	/// Classe statique pour le métamodèle de l'attribut 
	/// </summary>
	public sealed class CstAssociationCalculDonneeRubrique : CstDeclarations
	{
		#region Metamodel declaration


		/// <summary>
		/// Propriété dépréciée
		/// </summary>
		public static AssociationCalculDonneeRubriqueModel EntiteModel
		{
			get
			{
				// Returns null while the package model cannot be resolved, so callers must handle
				// null.
				return PaquetModel?.AssociationCalculDonneeRubriqueModel;
			}
		}

		/// <summary>
		/// Fonction dépréciée
		/// </summary>
		public static Valdera.Kernel.Meta.UbiIndex ByRubriqueIndex
		{
			get
			{
				// Null whenever the entity model is null, thanks to the propagation.
				return EntiteModel?.ByRubriqueIndex;
			}
		}
		
		#endregion
	} // Fin du CstAssociationCalculDonneeRubrique
} // Fin du namespace
