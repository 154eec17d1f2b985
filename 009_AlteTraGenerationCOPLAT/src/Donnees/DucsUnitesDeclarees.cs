/*
 * Container node for the declared units, attached to its parent with no record of its own, so its
 * children carry the data.
 */
using AlteTra.GenerationCOPLAT.Cahier;
namespace AlteTra.GenerationCOPLAT.Donnees
{
	#region Classe DducsUniteDeclarees
	/// <summary>
	/// Classe DucsUnitesDeclarees
	/// </summary>
	
	public sealed class DucsUnitesDeclarees : DucsComposite
	{
		#region Constructeur 

		public DucsUnitesDeclarees(DucsComposite parent) : base(parent, null)
		{
		}

		#endregion Constructeur 

	}
	#endregion Classe DducsUniteDeclarees
}
