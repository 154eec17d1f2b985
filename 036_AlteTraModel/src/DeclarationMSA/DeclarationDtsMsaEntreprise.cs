/*
 * Models the PE11 company record of an MSA declaration: it owns the list of establishments, holds
 * company-level fields as current and initial pairs, and gathers employees and their child items
 * across establishments. Data comes in through InitFromObject from an ILigneMSAEntreprise line and
 * goes back out through CopyToObject. GetListeChampsFluxDTSMSA lays out the fields of one output
 * line in file order. Changing IdMSAEntreprise also tells the owning declaration to update its
 * header information. Reinitialise cascades from the base to every establishment.
 */
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Rubrique entreprise de la déclaration MSA
    /// </summary>
    [System.Serializable]
	public class DeclarationDtsMsaEntreprise : DeclarationDtsMsaBase
    {
        /// <summary>
        /// Fixed article code; GetListeChampsFluxDTSMSA writes it into a field whose length is
        /// taken from this string.
        /// </summary>
        public override string CodeArticle
        {
            get
            {
                return "PE11";
            }
        }

		/// <summary>
		/// The property is get-only, but the list itself is mutable; the gathering methods and
		/// Reinitialise walk it in insertion order.
		/// </summary>
		public List<DeclarationDtsMsaEtablissement> MSAEtablissements { get; } = new List<DeclarationDtsMsaEtablissement>();

	    /// <summary>
	    /// Returns the same list instance, not a copy, so changes made through either property are
	    /// shared.
	    /// </summary>
	    public List<DeclarationDtsMsaEtablissement> MSAEtablissementsUI => MSAEtablissements;

	    /// <summary>
	    /// Public fields so that the same field objects, not copies, can be placed in the field
	    /// lists built by AjouteChampsListe and GetListeChampsFluxDTSMSA.
	    /// </summary>
	    public ChampsMSAString ChampsRaisonSociale = new ChampsMSAString(20);
        public ChampsMSAString ChampsCodeDevise = new ChampsMSAString(1);
        public ChampsMSAString ChampsReelTest = new ChampsMSAString(1);
        public ChampsMSAString ChampsCodeOrganismeMSA = new ChampsMSAString(2);
        public ChampsMSAString ChampsTrimestreDeclaration = new ChampsMSAString(5);

        public override string IdMSAEntreprise
        {
            get
            {
                return ChampsIdMSAEntreprise.Valeur;
            }

            set
            {
                // The declaration is notified only on an actual change and before the field is
                // written, so during that call ChampsIdMSAEntreprise still holds the old
                // identifier.
                if (ChampsIdMSAEntreprise.Valeur != value)
                {
                    Declaration.MiseAJourInfosEnteteEntreprise(value, null);
                }

                ChampsIdMSAEntreprise.Valeur = value;
            }
        }

        public string RaisonSociale
        {
            get
            {
                return ChampsRaisonSociale.Valeur;
            }

            set
            {
                ChampsRaisonSociale.Valeur = value;
            }
        }

        public string RaisonSocialeInitiale
        {
            get
            {
                return ChampsRaisonSociale.ValeurInitiale;
            }

            set
            {
                ChampsRaisonSociale.ValeurInitiale = value;
            }
        }

        public string CodeDevise
        {
            get
            {
                return ChampsCodeDevise.Valeur;
            }

            set
            {
                ChampsCodeDevise.Valeur = value;
            }
        }

        public string CodeDeviseInitial
        {
            get
            {
                return ChampsCodeDevise.ValeurInitiale;
            }

            set
            {
                ChampsCodeDevise.ValeurInitiale = value;
            }
        }
        /// <summary>
        /// There is no initial-value property here; InitFromObject sets both values from the line's
        /// TypeFichier.
        /// </summary>
        public string ReelTest
        {
            get
            {
                return ChampsReelTest.Valeur;
            }

            set
            {
                ChampsReelTest.Valeur = value;
            }
        }
        public string CodeOrganismeMSA
        {
            get
            {
                return ChampsCodeOrganismeMSA.Valeur;
            }

            set
            {
                ChampsCodeOrganismeMSA.Valeur = value;
            }
        }

        public string CodeOrganismeMSAInitial
        {
            get
            {
                return ChampsCodeOrganismeMSA.ValeurInitiale;
            }

            set
            {
                ChampsCodeOrganismeMSA.ValeurInitiale = value;
            }
        }

        /// <summary>
        /// Like ReelTest, it has no initial-value property; InitFromObject gives current and
        /// initial the same value.
        /// </summary>
        public string TrimestreDeclaration
        {
            get
            {
                return ChampsTrimestreDeclaration.Valeur;
            }
            set
            {
                ChampsTrimestreDeclaration.Valeur = value;
            }
        }

		/// <summary>
		/// Renvoie tous les salariés de la déclaration
		/// </summary>
		public List<DeclarationDtsMsaSalarie> GetAllSalaries(bool filtreDeclare)
        {
            // Always a new list in establishment order; for example, two establishments with 3 and
            // 2 employees, one of them not ADeclarer, give 5 employees unfiltered and 4 with
            // filtreDeclare.
            List<DeclarationDtsMsaSalarie> retour = new List<DeclarationDtsMsaSalarie>();
            foreach (DeclarationDtsMsaEtablissement etabli in MSAEtablissements)
            {
                if (filtreDeclare)
                {
                    foreach (DeclarationDtsMsaSalarie salarie in etabli.Salaries)
                    {
                        if (salarie.ADeclarer)
                            retour.Add(salarie);
                    }
                }
                else
                {
                    retour.AddRange(etabli.Salaries);
                }
            }
            return retour;
        }

		/// <summary>
		/// Renvoie tous les salaries d'un établissement fourni en paramètre
		/// </summary>
		public List<DeclarationDtsMsaSalarie> GetAllSalariesEtablissement(DeclarationDtsMsaEtablissement etablissementMSA)
        {
            List<DeclarationDtsMsaSalarie> retour = new List<DeclarationDtsMsaSalarie>();
            // A null establishment yields an empty list instead of an exception, and the result is
            // a new list, so changing it leaves Salaries untouched.
            if (etablissementMSA != null)
                foreach (DeclarationDtsMsaSalarie salarie in etablissementMSA.Salaries)
                {
                    retour.Add(salarie);
                }
            return retour;
        }

		/// <summary>
		/// Renvoie tous les changements de situation de la liste des salaries fournie en paramètre
		/// </summary>
		public List<DeclarationDtsMsaChangementSituation> GetAllChangementsSituation(List<DeclarationDtsMsaSalarie> listeSalarie)
        {
            // Flattens each employee's changes in list order; a null listeSalarie throws a
            // NullReferenceException in the foreach.
            List<DeclarationDtsMsaChangementSituation> retour = new List<DeclarationDtsMsaChangementSituation>();
            foreach (DeclarationDtsMsaSalarie salarie in listeSalarie)
            {
                retour.AddRange(salarie.ChangementsSituation);
            }
            return retour;
        }

		/// <summary>
		/// Renvoie toutes les rémunérations de la liste des salaries fournie en paramètre
		/// </summary>
		public List<DeclarationDtsMsaRemuneration> GetAllRemunerations(List<DeclarationDtsMsaSalarie> listeSalarie)
        {
            // Same flattening as for the changes of situation, applied to each employee's
            // Remunerations.
            List<DeclarationDtsMsaRemuneration> retour = new List<DeclarationDtsMsaRemuneration>();
            foreach (DeclarationDtsMsaSalarie salarie in listeSalarie)
            {
                retour.AddRange(salarie.Remunerations);
            }
            return retour;
        }

		/// <summary>
		/// Renvoie tous les facteurs de risque de la liste des salaries fournie en paramètre
		/// </summary>
		public List<DeclarationDtsMsaRisquesFacteursPenibilite> GetAllFacteursPenibilite(List<DeclarationDtsMsaSalarie> listeSalarie)
        {
            // Same flattening again, applied to each employee's FacteursRisquesPenibilite.
            List<DeclarationDtsMsaRisquesFacteursPenibilite> retour = new List<DeclarationDtsMsaRisquesFacteursPenibilite>();
            foreach (DeclarationDtsMsaSalarie salarie in listeSalarie)
            {
                retour.AddRange(salarie.FacteursRisquesPenibilite);
            }
            return retour;
        }

        public override void Reinitialise()
        {
            // Company-level fields are reset first, then each establishment resets its own content
            // in list order.
            base.Reinitialise();
			foreach (DeclarationDtsMsaEtablissement etabli in MSAEtablissements)
			{
				etabli.Reinitialise();
			}
		}

        public DeclarationDtsMsaEntreprise(DeclarationDtsMsa declaration, ILigneMSAAncetre ligneDeclaration)
            : base(declaration, ligneDeclaration)
        {
            ChampsCodeOrganismeMSA.Table = this.Declaration.TablesProtocoleMSA.GetTable("PE11_OrganismeMSA");
        }

        public override void AjouteChampsListe()
        {
            // Registers only company name, currency and organisation code; ReelTest and
            // TrimestreDeclaration are not in this list, although both are in the output line.
            base.AjouteChampsListe();
            ListeChampsDTSMSA.Add(ChampsRaisonSociale);
            ListeChampsDTSMSA.Add(ChampsCodeDevise);
            ListeChampsDTSMSA.Add(ChampsCodeOrganismeMSA);
        }

        public override List<ChampsMSABase> GetListeChampsFluxDTSMSA(List<ChampsMSABase> listeChamps, ref int nbLignes)
        {
            List<ChampsMSABase> listeChampsRetour = null;
            // A null list starts a new one; a supplied list is appended to and returned as the
            // same instance, so several records can be chained into one list.
            if (listeChamps == null)
            {
                listeChampsRetour = new List<ChampsMSABase>();
            }
            else
            {
                listeChampsRetour = listeChamps;
            }

            // Fields go in output order: identifier, unnamed fields of 14, 4 and 2, the article
            // code (4), company name (20), currency (1), ReelTest (1), the literal NBREC (5),
            // quarter (5), organisation code (2), an unnamed field of 129 and a CRLF; apart from
            // the identifier these add up to 189 characters.
            listeChampsRetour.Add(ChampsIdMSAEntreprise);
            listeChampsRetour.Add(new ChampsMSAString(14));
            listeChampsRetour.Add(new ChampsMSAString(4));
            listeChampsRetour.Add(new ChampsMSAString(2));
            listeChampsRetour.Add(new ChampsMSAString(CodeArticle, CodeArticle.Length));
            listeChampsRetour.Add(ChampsRaisonSociale);
            listeChampsRetour.Add(ChampsCodeDevise);
            listeChampsRetour.Add(ChampsReelTest);
            listeChampsRetour.Add(new ChampsMSAString("NBREC", 5));
            listeChampsRetour.Add(ChampsTrimestreDeclaration);
            listeChampsRetour.Add(ChampsCodeOrganismeMSA);
            listeChampsRetour.Add(new ChampsMSAString(129));
            listeChampsRetour.Add(new ChampsMSAString("\r\n", "\r\n".Length));

            // This record is one line, so the count goes up by one, for example from 0 to 1 when
            // it is the first record written.
            nbLignes = nbLignes + 1;

            return listeChampsRetour;
        }
        public override void InitFromObject(ILigneMSAAncetre ligneDeclaration)
        {
            base.InitFromObject(ligneDeclaration);
            // The as cast yields null for a line that is not an ILigneMSAEntreprise, and the next
            // statement would then throw a NullReferenceException, so the line must be an
            // entreprise line.
            ILigneMSAEntreprise ligneEntreprise = ligneDeclaration as ILigneMSAEntreprise;
            this.ChampsCodeDevise.InitValeurs(ligneEntreprise.CodeDevise, ligneEntreprise.CodeDeviseInitial);
            this.ChampsRaisonSociale.InitValeurs(ligneEntreprise.RaisonSociale, ligneEntreprise.RaisonSocialeInitiale);
            // ReelTest and the quarter get the same current and initial value, so neither starts
            // with a pending change.
            this.ChampsReelTest.InitValeurs(ligneEntreprise.TypeFichier, ligneEntreprise.TypeFichier);
            this.ChampsCodeOrganismeMSA.InitValeurs(ligneEntreprise.CodeOrganismeMSA, ligneEntreprise.CodeOrganismeMSAInitial);
            this.ChampsTrimestreDeclaration.InitValeurs(ligneEntreprise.TrimestreDeclaration, ligneEntreprise.TrimestreDeclaration);
        }
        public override void CopyToObject(ILigneMSAAncetre ligneDeclaration, int indiceLignes, bool avecValeursInitiales)
        {
            // indiceLignes is only passed on to the base implementation.
            base.CopyToObject(ligneDeclaration, indiceLignes, avecValeursInitiales);
            // The cast has the same precondition as in InitFromObject: a line of another type
            // leaves null and the first assignment throws.
            ILigneMSAEntreprise ligneEntreprise = ligneDeclaration as ILigneMSAEntreprise;
            // Current values are always copied, initial values only when avecValeursInitiales is
            // true; ReelTest is not written back, and the quarter is written without an initial
            // value.
            ligneEntreprise.CodeDevise = this.CodeDevise;
            if (avecValeursInitiales)
            {
                ligneEntreprise.CodeDeviseInitial = this.CodeDeviseInitial;
            }
            ligneEntreprise.RaisonSociale = this.RaisonSociale;
            if (avecValeursInitiales)
            {
                ligneEntreprise.RaisonSocialeInitiale = this.RaisonSocialeInitiale;
            }
            ligneEntreprise.CodeOrganismeMSA = this.CodeOrganismeMSA;
            if (avecValeursInitiales)
            {
                ligneEntreprise.CodeOrganismeMSAInitial = this.CodeOrganismeMSAInitial;
            }
            ligneEntreprise.TrimestreDeclaration = this.TrimestreDeclaration;
        }

    }
}
