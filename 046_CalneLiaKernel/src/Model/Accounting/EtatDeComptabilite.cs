/*
 * Resolves an accounting state's owning accounting object lazily from the site database, using a
 * root reference built from the leading part of its cluster name plus "compta". The status queries
 * and invalidation first map a requested date onto the period end implied by the state's
 * periodicity. That is the month end, the quarter end, or the fiscal year end when the accounting
 * object is an ExerciceComptable. They then read or write a long flag at that date. Value checking
 * sets a shared history conversion date only around the base pass. Currency, PDF export and URI
 * building also depend on the resolved object or the class hierarchy.
 */
using System;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.DatabaseSos;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Model.Accounting;

public class EtatDeComptabilite : Etat
{
	/// <summary>
	/// Shared class descriptor returned by ThisClass; its NewInstance creates instances of this
	/// type.
	/// </summary>
	public static EtatDeComptabiliteClass etatDeComptabiliteClass = new EtatDeComptabiliteClass();

	/// <summary>
	/// Cached reference; null means not yet resolved, and the Comptabilite getter rebuilds it on
	/// the next read.
	/// </summary>
	protected ReferenceEs? comptabilite;
	
	public override CoalaClass ThisClass => etatDeComptabiliteClass;
	public ObjetGOO? Comptabilite
	{
		get
		{
			// The path is built in the shared Coala.WS stream: Reset discards its earlier
			// contents, then the cluster name start (argument 1) and the "compta" filename segment
			// are appended.
			if (comptabilite == null)
			{
				Coala.WS.Reset();
				this.cluster.Name.DebutCheminEnTirant_sur_(1, Coala.WS);
				Coala.WS.NextPutFilename_("compta");
				comptabilite = SiteCoala.siteCoalaClass._LeSite()!.Database.RootReferenceFor_(Coala.WS.Contents());
			}
			// Setting any value only clears the cache, so the next read resolves the reference
			// again.
			return (ObjetGOO)comptabilite!.Get();
		}
		set
		{
			comptabilite = null;
		}
	} 
  
    public override ObjetGOO? ExerciceOuComptabilite()
    {
	    return Comptabilite ;
    }

    /// <summary>
    /// True only when the named variable reads exactly 1 at the mapped date; for a monthly state
    /// and a mid-month date, the read happens at that month's last day.
    /// </summary>
    private bool EstAu(string unNomDeVariable, int uneDate)
    {
	    var aCalculer = -1; 
	    if (EstMensuel())
	    {
		    aCalculer = CoalaDateTime.DernierJourDuMois_(uneDate);
	    }
	    else if (EstTrimestriel())
	    {
		    aCalculer = CoalaDateTime.DernierJourDuTrimestre_(uneDate);
	    }
	    else if (EstAnnuel())
	    {
		    if (Comptabilite is ExerciceComptable exercice)
		    {
			    aCalculer = exercice.DateFinExercice; 
		    }
		    else
		    {
			    // il peut arriver que l’on ait pas l’annee de l’exercice dans le nom de l’état
			    aCalculer = uneDate;  // on est au plus mauvais
		    }
	    }
	    else
	    {
		    // ce n'est pas un état normal (type compta, exercice_comptable...
		    aCalculer = uneDate;  // on est au plus mauvais
	    }

	    int etatAu = GetValueLongFor_date_(unNomDeVariable, aCalculer);
	    return etatAu == 1;
    }
    
    public override bool EstClotureAu_(int uneDate)
	{
		return EstAu("EstCloture", uneDate);
	}
	
	public override bool EstValideAu_(int uneDate)
	{
		return EstAu("EstCalcule", uneDate);
	}
	
	public override bool EstVerrouilleAu_(int uneDate)
	{
		return EstAu("EstVerrouille", uneDate);
	}
	
	public override bool EstDupliqueAu_(int uneDate)
	{
		return EstAu("EstDuplique", uneDate);
	}
	
	/// <summary>
	/// Uses the same date mapping as EstAu, then writes 0 to "EstCalcule", the flag EstValideAu_
	/// tests, at the mapped date.
	/// </summary>
	public override void InvaliderAu_(int uneDate)
	{
		var aCalculer = -1;
		if (EstMensuel())
		{
			aCalculer = CoalaDateTime.DernierJourDuMois_(uneDate);      // on prend dernier jour du mois de uneDate
		}
		else if (EstTrimestriel())
		{
			aCalculer = CoalaDateTime.DernierJourDuTrimestre_(uneDate);
		}
		else if (EstAnnuel())
		{
			if (Comptabilite is ExerciceComptable exercice)
			{
				aCalculer = exercice.DateFinExercice;
			}
			else
			{
				// il peut arriver que l’on ait pas l’annee de l’exercice dans le nom de l’état
				aCalculer = uneDate; // on est au plus mauvais
			}
		}
		else
		{
			// ce n'est pas un état normal (type compta, exercice_comptable...
			aCalculer = uneDate; // on est au plus mauvais
		}
		SetValueFor_withLong_type_date_noFuture_touch_("EstCalcule", 0, -30008, aCalculer, true, true);
	}

    public override void VerifierEtCorrigerValeurs_(CoalaDictionary? setMarquage)  
    {
	    // States with no cluster, or whose cluster name matches the "local*" pattern, are left
	    // unchecked.
	    if (this.cluster == null
	        || "local*".Match(this.cluster.Name))
	    {
		    return;
	    }

	    // The shared conversion date is the fiscal year end when one exists, otherwise
	    // int.MinValue, and it is reset to int.MinValue after the base pass.
	    if (Comptabilite is ExerciceComptable exercice)
	    {
		    HistoriqueHelper.DateConversionHistorique = exercice.DateFinExercice;
		}
	    else
	    {
		    HistoriqueHelper.DateConversionHistorique = int.MinValue;
	    }
	    base.VerifierEtCorrigerValeurs_(setMarquage);
	    HistoriqueHelper.DateConversionHistorique = int.MinValue;
    }

    public override void PropagerMarquage_(ISosSerializer sos)
    {
	    base.PropagerMarquage_(sos);
    }

    public override string GetDeviseAu_(int uneDate)
    {
	    // Classes derived from "Liasse_SCI_apres10" report euros; every other class reports
	    // francs.
	    if (this._Classe().EstSousClasseDe_(SiteCoala.siteCoalaClass._LeSite()!.ClasseDeNom_("Liasse_SCI_apres10")))
	    {
		    return CoalaCurrency.Euro.Name;
	    }
	    else 
	    {
		    var _ = (string)GetValueIdFor_date_("devise", -1);
		    return CoalaCurrency.Franc.Name;
	    };
    }
    
    public override string GetDeviseStockage()
    {
	    if (this._Classe().EstSousClasseDe_(SiteCoala.siteCoalaClass._LeSite()!.ClasseDeNom_("Liasse_SCI_apres10")))
	    {
		    return CoalaCurrency.Euro.Name;
	    }
	    else
	    {
		    return base.GetDeviseStockage();
	    }
    }

    public override bool GeneratePdfIn_au_(CoalaFilename? aFilename, int dte)
	{
		// Returns false without printing when there is no fiscal year, no class, or no
		// "imprimerPDF" rubric.
		var exercice = Comptabilite as ExerciceComptable;
		if (exercice == null)
		{
			return false;
		}

		int uneDate;
		// A date of 0 selects the fiscal year end.
		if (dte == 0)
		{
			uneDate = exercice.DateFinExercice;
		}
		else
		{
			uneDate = dte;
		}
		GroupeDeClasses? c = this._Classe();
		if (c == null)
		{
			return false;
		}
		Rubrique? calculeur = c.FonctionDeNom_("imprimerPDF");
		if (calculeur == null)
		{
			return false;
		}
		// The rubric receives the directory, with a trailing backslash, followed by the file's
		// base name.
		ValueStack valeurs = new ValueStack();
		valeurs.PushString(aFilename!.Directory().AsString() + "\\");
		valeurs.PushString(aFilename.BaseName());
		this.BasicCalculerRubrique_au_valeurs_types_(calculeur, uneDate, valeurs);
		return true;
	}
    
	public override string GetUriAu_(int uneDate)
	{
		
		var dossier = Comptabilite as ExerciceComptable;
		if (dossier == null)
		{
			return String.Empty;
		}
		
		// Built as dossier name, "/compta/", the directory's base name, one separator character
		// and the state name; a positive date adds a "(date eq '…')" filter printed as day, month
		// and year.
		var uri = string.Empty.WriteStreamOn();
		
		uri.NextPutAll_(dossier._Dossier.Nom);
		uri.NextPutAll_("/compta/");
		uri.NextPutAll_(new CoalaFilename(dossier.Repertoire).BaseName());
		uri.NextPut_(47);
		uri.NextPutAll_(this.Nom);
		if (uneDate > 0)       // on ajoute le critere de date 
		{
			uri.NextPutAll_("(date eq '");
			uneDate.PrintJourMoisAnnee(uri);
			uri.NextPutAll_("')");
		}

		return uri.Contents();
	}

    public EtatDeComptabilite()
    {
    }
}

public class EtatDeComptabiliteClass : EtatClass
{
    /// <summary>
    /// Factory used through the class descriptor to create empty instances.
    /// </summary>
    public override Object NewInstance()
    {
	    return new EtatDeComptabilite();
    }
}
