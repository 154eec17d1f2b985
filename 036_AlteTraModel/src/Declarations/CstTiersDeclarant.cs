namespace AlteTra.Model.Declarations
{
	/// <summary>
	/// Classe statique pour le métamodèle de l'attribut 
	/// </summary>
	public sealed class CstTiersDeclarant : CstDeclarations
	{
		#region Metamodel declaration


		/// <summary>
		/// Propriété dépréciée
		/// </summary>
		private static TiersDeclarantModel EntiteModel
		{
			get
			{
				// Private: only the instance name is exposed outside this class.
				return PaquetModel?.TiersDeclarantModel;
			}
		}

		/// <summary>
		/// Propriété dépréciée
		/// </summary>
		public static string InstanceName
		{
			get
			{
				// Null whenever the package model cannot be resolved.
				return EntiteModel?.Name;
			}
		}
		
		#endregion
	} // Fin du CstTiersDeclarant
} // Fin du namespace
