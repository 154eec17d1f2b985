/*
 * Container node for TAT transports, attached to its parent with no record of its own, so only its
 * children carry data.
 */
using AlteTra.GenerationCOPLAT.Cahier;
namespace AlteTra.GenerationCOPLAT.Donnees
{
	#region Classe DducsTransportsTat
	/// <summary>
	/// Classe DucsTransportsTat
	/// </summary>
	
	public sealed class DucsTransportsTat : DucsComposite
	{
		#region Constructeur 

		public DucsTransportsTat(DucsComposite parent) : base(parent, null)
		{
		}
		#endregion Constructeur 
	}
	#endregion Classe DducsTransportsTat
}
