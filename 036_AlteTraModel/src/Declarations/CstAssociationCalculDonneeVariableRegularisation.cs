namespace AlteTra.Model.Declarations
{
	/// <summary>
	/// Classe statique pour le métamodèle de l'attribut 
	/// </summary>
	public sealed class CstAssociationCalculDonneeVariableRegularisation : CstDeclarations
	{
		#region Metamodel declaration


		/// <summary>
		/// Propriété dépréciée
		/// </summary>
		public static AssociationCalculDonneeVariableRegularisationModel EntiteModel
		{
			get
			{
				// Yields null when the declarations package model is unavailable; callers must
				// check for it.
				return PaquetModel?.AssociationCalculDonneeVariableRegularisationModel;
			}
		}

		/// <summary>
		/// Fonction dépréciée
		/// </summary>
		public static Valdera.Kernel.Meta.UbiIndex ByVariableIndex
		{
			get
			{
				// Null propagates from the entity model, so an unresolved model gives a null index
				// rather than an exception.
				return EntiteModel?.ByVariableIndex;
			}
		}
		
		#endregion
	} // Fin du CstAssociationCalculDonneeVariableRegularisation
} // Fin du namespace
