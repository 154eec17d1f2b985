/*
 * Container node for payments, attached to its parent with no record of its own, so only its
 * children carry data.
 */
using AlteTra.GenerationCOPLAT.Cahier;
namespace AlteTra.GenerationCOPLAT.Donnees
{

	#region Classe DducsPaiements
	/// <summary>
	/// Classe DucsPaiements
	/// </summary>
	
	public sealed class DucsPaiements : DucsComposite
	{
		#region Constructeur 

		public DucsPaiements(DucsComposite parent) : base(parent, null)
		{
		}

		#endregion Constructeur 
	}
	#endregion Classe DducsPaiements
}
