namespace AlteTra.Model.Declarations
{
	/// <summary>
	/// Classe statique pour le métamodèle de l'attribut 
	/// </summary>
	public sealed class CstAssociationCalculDonneeRubriqueRegularisation : CstDeclarations
	{
		#region Metamodel declaration


		/// <summary>
		/// Propriété dépréciée
		/// </summary>
		public static AssociationCalculDonneeRubriqueRegularisationModel EntiteModel
		{
			get
			{
				// Yields null when the declarations package model is unavailable; callers must
				// check for it.
				return PaquetModel?.AssociationCalculDonneeRubriqueRegularisationModel;
			}
		}

		/// <summary>
		/// Fonction dépréciée
		/// </summary>
		public static Valdera.Kernel.Meta.UbiIndex ByRubriqueIndex
		{
			get
			{
				// Null propagates from the entity model, so an unresolved model gives a null index
				// rather than an exception.
				return EntiteModel?.ByRubriqueIndex;
			}
		}
		
		#endregion
	} // Fin du CstAssociationCalculDonneeRubriqueRegularisation
} // Fin du namespace
