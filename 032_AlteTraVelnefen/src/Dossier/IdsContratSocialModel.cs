using AlteTra.Model.Dossier;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{

	/// <summary>
	/// Gère l'historisation du rattachement multiple d'un Etablissement à des Organismes.
	/// </summary>
	public class AssociationEtablissementOrganismeHistorique : IEquatable<AssociationEtablissementOrganismeHistorique>
	{
		/// <summary>
		/// Object AssociationEtablissementOrganismeHistorique.
		/// </summary>
		public AssociationEtablissementOrganismeHistorique(string codeOrganisme, bool defaultOrganisme, string numeroAffiliation)
		{
			CodeOrganisme = codeOrganisme;
			DefaultOrganisme = defaultOrganisme;
			NumeroAffiliation = numeroAffiliation;
		}

		/// <summary>
		/// Object AssociationEtablissementOrganismeHistorique.
		/// </summary>
		public AssociationEtablissementOrganismeHistorique()
		{
		}

		/// <summary>
		/// Récupère l'organisme à partir du code organisme.
		/// </summary>
        /// <param name="mainManager"></param>
        /// <returns></returns>
		public IOrganisme GetOrganisme(AlteTra.Model.Main.IPaieMainManager mainManager)
		{
			// The body is looked up by its code on every call; no reference is kept.
			return mainManager.DossierManager.GetOrganismeBySK(CodeOrganisme);
		}

		#region Implémentation de l'interface

		/// <summary>
		/// Retourne true si les deux AssociationEtablissementOrganismeHistorique sont égaux.
		/// </summary>
		public bool Equals(AssociationEtablissementOrganismeHistorique other)
		{
			// Equality ignores NumeroAffiliation: two attachments to the same body with the same
			// default flag are equal even when their affiliation numbers differ, so a change of
			// number alone is not seen as a change of attachment. GetHashCode is not overridden,
			// so do not use these objects as keys in hashed collections.
			return other != null && 
				CodeOrganisme == other.CodeOrganisme &&
				DefaultOrganisme == other.DefaultOrganisme;
		}
		#endregion

		public string CodeOrganisme { get; set; }

		public bool DefaultOrganisme { get; set; }

		public string NumeroAffiliation { get; set; }
	}

	/// <summary>
	/// Gère l'historisation des AssociationEtablissementOrganismeHistorique.
	/// </summary>
	public class AssociationEtablissementOrganismeHistoriques : IEquatable<AssociationEtablissementOrganismeHistoriques>
	{
        /// <summary>
        /// Object AssociationEtablissementOrganismeHistoriques.
        /// </summary>
        public AssociationEtablissementOrganismeHistoriques(IEnumerable<IAssociationEtablissementOrganisme> etablissementOrganismes)
		{
            // Each attachment is copied into a new list, so later changes to the source collection
            // are not reflected in this snapshot, and the snapshot can be compared with a later
            // one.
            List<AssociationEtablissementOrganismeHistorique> associations = new List<AssociationEtablissementOrganismeHistorique>();
            foreach (var val in etablissementOrganismes)
            {
                var association = new AssociationEtablissementOrganismeHistorique(val.CodeOrganisme, val.Defaut, val.NoAffiliation);
                associations.Add(association);
            }
            EtablissementOrganismes = associations;
		}
        

		/// <summary>
		/// Object AssociationEtablissementOrganismeHistoriques.
		/// </summary>
		public AssociationEtablissementOrganismeHistoriques()
		{
		}

	    /// <summary>
	    /// Récupère les organismes.
	    /// </summary>
        /// <param name="mainManager"></param>
	    /// <returns></returns>
	    public IEnumerable<IOrganisme> GetOrganismes(AlteTra.Model.Main.IPaieMainManager mainManager)
	    {
	        // Deferred: each enumeration looks the bodies up again by CodeOrganisme. An unknown
	        // code yields whatever GetOrganismeBySK returns for it.
	        return EtablissementOrganismes.Select(x => x.GetOrganisme(mainManager));
	    }

		#region Implémentation de l'interface

		/// <summary>
		/// Retourne true si les deux métiers sont égaux.
		/// </summary>
        public bool Equals(AssociationEtablissementOrganismeHistoriques other)
		{
		    // A null or count mismatch returns false at once. The counts are taken on the lazy
		    // sequences, so a null EtablissementOrganismes (parameterless constructor) throws
		    // here.
		    if (other == null || EtablissementOrganismes.Count() != other.EtablissementOrganismes.Count()) return false;
    
            // Both sides are sorted by CodeOrganisme, so the order in which bodies were attached
            // does not matter. Duplicate codes must occur the same number of times on each side,
            // e.g. {A, A, B} is not equal to {A, B, B}. Items with the same code are then paired
            // in their original order, which OrderBy keeps stable.
            return this.EtablissementOrganismes.OrderBy(p=>p.CodeOrganisme).SequenceEqual(other.EtablissementOrganismes.OrderBy(p => p.CodeOrganisme));
        }
		#endregion

        /// <summary>
        /// Référence des values historiques.
        /// </summary>
        public IEnumerable<AssociationEtablissementOrganismeHistorique> EtablissementOrganismes { get; set; }
	}
}
