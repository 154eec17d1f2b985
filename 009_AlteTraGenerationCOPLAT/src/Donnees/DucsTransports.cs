/*
 * Container node for transports, attached to its parent with no record of its own, so only its
 * children carry data.
 */
using AlteTra.GenerationCOPLAT.Cahier;
namespace AlteTra.GenerationCOPLAT.Donnees
{

	#region Classe DducsTransports
	/// <summary>
	/// Classe DucsTransports
	/// </summary>
	
	public sealed class DucsTransports : DucsComposite
	{
		#region Constructeur 

		public DucsTransports(DucsComposite parent) : base(parent, null)
		{
		}

		#endregion Constructeur 
	}
	#endregion Classe DducsTransports
}
