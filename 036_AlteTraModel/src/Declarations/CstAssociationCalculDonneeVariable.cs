namespace AlteTra.Model.Declarations
{
	/// <summary>
	/// Classe statique pour le métamodèle de l'attribut 
	/// </summary>
	public sealed class CstAssociationCalculDonneeVariable : CstDeclarations
	{
		#region Metamodel declaration


		/// <summary>
		/// Propriété dépréciée
		/// </summary>
		public static AssociationCalculDonneeVariableModel EntiteModel
		{
			get
			{
				// Returns null while the package model cannot be resolved, so callers must handle
				// null.
				return PaquetModel?.AssociationCalculDonneeVariableModel;
			}
		}

		/// <summary>
		/// Fonction dépréciée
		/// </summary>
		public static Valdera.Kernel.Meta.UbiIndex ByVariableIndex
		{
			get
			{
				// Null whenever the entity model is null, thanks to the propagation.
				return EntiteModel?.ByVariableIndex;
			}
		}
		
		#endregion
	} // Fin du CstAssociationCalculDonneeVariable
} // Fin du namespace
