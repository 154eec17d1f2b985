using AlteTra.Model.Main;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Helper giving the tested domain value of a grid version.
	/// </summary>
	public sealed class GrilleVersionHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Constructeur de l'instance.
		/// </summary>
		public GrilleVersionHelperObject(IGrilleVersion grilleVersion) : base(grilleVersion) 
		{
		}

		/// <summary>
		/// Valeur testée.
		/// </summary>
		public long? ValeurDomaine
		{
			get
			{
				// Read from the parent grid, so every version of a grid shows the same value.
				return GrilleVersion.Grille.ValeurDomaine;
			}
		}
	
		
		/// <summary>
		/// Gives access to the business object;
		/// </summary>
		public IGrilleVersion GrilleVersion
		{
			get
			{
				return (IGrilleVersion) Transactable;
			}
		}
	}
}
