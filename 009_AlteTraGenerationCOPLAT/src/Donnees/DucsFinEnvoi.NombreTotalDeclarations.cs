/*
 * Wraps a FIN end-of-send record as a tree node. NombreTotalDeclarations returns, as text, the
 * value of the record's property at index 1.
 */
using AlteTra.GenerationCOPLAT.Cahier;

namespace AlteTra.GenerationCOPLAT.Donnees
{
	#region Classe DucsFinEnvoi
	/// <summary>
	/// Classe DuccsFinEnvoi
	/// </summary>
	
	public sealed class DucsFinEnvoi : DucsComposite
	{
		#region Proprieté
		/// <summary>
		/// NombreTotalDeclarations 
		/// </summary>
		public string NombreTotalDeclarations
		{
			get
			{
				return EnregistrementCoplat.ListeProprietes[1].Valeur;
			}
		}

		#endregion Proprieté

		#region Constructeur 

		public DucsFinEnvoi(DucsComposite parent, FINFinEnvoi enreg) : base(parent, enreg)
		{
		}

		#endregion Constructeur 
	}
	#endregion Classe DuccsFinEnvoi
}
