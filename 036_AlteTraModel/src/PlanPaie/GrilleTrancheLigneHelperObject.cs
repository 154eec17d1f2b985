/*
 * Exposes a grille tranche line business object, reading the tested domain value from its parent
 * tranche and copying another line's values into it.
 */
using System;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.PlanPaie
{
	public sealed class GrilleTrancheLigneHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Constructeur de l'instance.
		/// </summary>
		public GrilleTrancheLigneHelperObject(IGrilleTrancheLigne grilleTrancheLigne) : base(grilleTrancheLigne) 
		{
		}
		public long? ValeurDomaine
		{
			get
			{
				return GrilleTrancheLigne.GrilleTranche.ValeurTesteeDomaine;
			}
		}
		/// <summary>
		/// Looks the source line up through the current line's manager and does nothing if none is
		/// found. IdGrilleTranche and GrilleTranche are the property names handed to Duplique with
		/// the copy.
		/// </summary>
		public void Recopie(Guid idGrilleTrancheLigne)
		{
			IGrilleTrancheLigne ligne = GrilleTrancheLigne.MainManager.PlanPaieManager.GetGrilleTrancheLigneByPK(idGrilleTrancheLigne);
			if(ligne != null)
			{
				System.Collections.Generic.List<string> proprieteROP = new System.Collections.Generic.List<string>();
				proprieteROP.Add("IdGrilleTranche");
				proprieteROP.Add("GrilleTranche");
				PaieHelperObject.Duplique(ligne, this.GrilleTrancheLigne, proprieteROP, true);
			}
		}
		
		/// <summary>
		/// Gives access to the business object;
		/// </summary>
		public IGrilleTrancheLigne GrilleTrancheLigne
		{
			get
			{
				return (IGrilleTrancheLigne) Transactable;
			}
		}
	}
}
