/*
 * Adds grid information and copying to a grid result. ValeurDomaine and CodeGrille read through
 * the result's grid version to the grid itself. Recopie loads another result by key and duplicates
 * its properties onto this one, but keeps this result's own grid version and tranche-line links.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Cette classe permet d'enrichir le metier de l'entité GrilleResultat.
	/// </summary>
	public sealed class GrilleResultatHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Constructeur.
		/// 
		/// </summary>
		public GrilleResultatHelperObject(IGrilleResultat grilleResultat) : 
				base(grilleResultat)
		{}
		
		/// <summary>
		/// Value domain of the grid that owns this result's grid version; this assumes the version
		/// link is set.
		/// </summary>
		public long? ValeurDomaine {
			get {
				return GrilleResultat.GrilleVersion.Grille.ValeurDomaine;
			}
		}
		
		public string CodeGrille {
			get {
				if (GrilleResultat.IdGrilleVersion != Guid.Empty) {
					return GrilleResultat.GrilleVersion.Grille.Code;
				} else {
					return null;
				}
			}
		}
		
		/// <summary>
		/// Copies the properties of the result with the given key onto this one; when no result
		/// matches the key, nothing changes.
		/// </summary>
		public void Recopie(Guid idGrilleResultat)
		{
			IGrilleResultat grilleResultatSource = GrilleResultat.MainManager.PlanPaieManager.GetGrilleResultatByPK(idGrilleResultat);
			if (grilleResultatSource != null) {
				// The grid version and both tranche-line links are excluded, so the copy keeps
				// this result in its own grid and cell while taking the source's other values.
				List<string> excludeProperties = new List<string>();
				excludeProperties.Add("IdGrilleVersion");
				excludeProperties.Add("IdGrilleTrancheLigneHorizontale");
				excludeProperties.Add("IdGrilleTrancheLigneVerticale");
				excludeProperties.Add("GrilleVersion");
				Duplique(
					grilleResultatSource,
					GrilleResultat,
					excludeProperties,
					true
				);
			}
		}
		
		/// <summary>
		/// Récupération de l'entité par son type non nullable.
		/// </summary>
		public IGrilleResultat GrilleResultat { get { return (IGrilleResultat) Transactable; } }
	}
}
