/*
 * Holds one PE23 "Eléments de contrat" article of a DTSMSA declaration, with twelve fields of its
 * own on top of those inherited from DeclarationDtsMsaChangementSituation. Each field object keeps
 * a current value (Valeur) and an initial value (ValeurInitiale), and the public properties are
 * thin pairs over those two slots. Data comes in through InitFromObject, which fills both slots
 * from a persisted ILigneMSASituationEltsContrat line. It goes out through CopyToObject, which
 * writes them back, or through GetListeChampsFluxDTSMSA, which lays the fields out in a fixed
 * order as one text line of the flux. AjouteChampsListe, CreateObject, InitFromObject and
 * CopyToObject each call their base implementation before touching the specific fields.
 */
using System;
using System.Collections.Generic;

using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationMSA
{
    [Serializable]
    public class DeclarationDtsMsaChgtSitu_ElementsContrat : DeclarationDtsMsaChangementSituation
    {

        #region Constructeur
        public DeclarationDtsMsaChgtSitu_ElementsContrat
            (
				DeclarationDtsMsa declaration,
				ILigneMSAAncetre ligneDeclaration,
				DeclarationDtsMsaSalarie msaSalarie
			)
			: base(declaration, ligneDeclaration, msaSalarie)
        {
            // Attach lookup tables from the declaration's protocol tables to the three coded
            // fields; the keys carry the same PE23 prefix as CodeArticle. Field initializers have
            // already run by this point, so the field objects exist when their Table is set.
            ChampsCodeCddCdi.Table = this.Declaration.TablesProtocoleMSA.GetTable("PE23_CodeCDDCDI");
            ChampsCodeTempsPartielOptTempsPlein.Table = this.Declaration.TablesProtocoleMSA.GetTable("PE23_CodeTpsPartielOptTpsPlein");
            ChampsPeriodiciteDureeTravail.Table = this.Declaration.TablesProtocoleMSA.GetTable("PE23_PeriodiciteDureeTravail");
        }

        #endregion

        #region Propriétés
		public override string Libelle 
		{
			// The label joins fixed text with the effective date as formatted by MSAPaieHelper; a
			// null DateEffet is handed to that helper unchanged.
			get { return "Eléments de contrat : " + "Effet au " + MSAPaieHelper.GetNullableDateTimeAsString(this.DateEffet); }
		}

		public override string CodeArticle
		{
			// This literal is written again by hand into the flux line in
			// GetListeChampsFluxDTSMSA, so both places must change together.
			get { return "PE23"; }
		}

		#region Rubriques
		/// <summary>
		/// Each rubric below is a pair of properties over one field: the plain one reads and writes
		/// Valeur, the Initial one reads and writes ValeurInitiale. They hold no state of their
		/// own, so setting a property changes exactly what CopyToObject and the flux later read.
		/// </summary>
		public DateTime? DateEffet 
		{
			get { return this.ChampsDateEffet.Valeur;}
			set { this.ChampsDateEffet.Valeur = value;}
		}
		public DateTime? DateEffetInitiale 
		{
			get { return this.ChampsDateEffet.ValeurInitiale;}
			set { this.ChampsDateEffet.ValeurInitiale = value;}
		}

		public string LieuTravail_Departement 
		{
			get { return this.ChampsLieuTravail_Departement.Valeur;}
			set { this.ChampsLieuTravail_Departement.Valeur = value;}
		}
		public string LieuTravail_DepartementInitial 
		{
			get { return this.ChampsLieuTravail_Departement.ValeurInitiale;}
			set { this.ChampsLieuTravail_Departement.ValeurInitiale = value;}
		}

		public string LieuTravail_Commune 
		{
			get { return this.ChampsLieuTravail_Commune.Valeur;}
			set { this.ChampsLieuTravail_Commune.Valeur = value;}
		}
		public string LieuTravail_CommuneInitiale 
		{
			get { return this.ChampsLieuTravail_Commune.ValeurInitiale;}
			set { this.ChampsLieuTravail_Commune.ValeurInitiale = value;}
		}

		public int? TempsPartiel
		{
			get { return this.ChampsTempsPartiel.Valeur;}
			set { this.ChampsTempsPartiel.Valeur = value;}
		}
		public int? TempsPartielInitial 
		{
			get { return this.ChampsTempsPartiel.ValeurInitiale;}
			set { this.ChampsTempsPartiel.ValeurInitiale = value;}
		}
		public string CodeTempsPartielOptTempsPlein
		{
			get { return this.ChampsCodeTempsPartielOptTempsPlein.Valeur;}
			set { this.ChampsCodeTempsPartielOptTempsPlein.Valeur = value;}
		}
		public string CodeTempsPartielOptTempsPleinInitial 
		{
			get { return this.ChampsCodeTempsPartielOptTempsPlein.ValeurInitiale;}
			set { this.ChampsCodeTempsPartielOptTempsPlein.ValeurInitiale = value;}
		}

		public string CodeCddCdi
		{
			get { return this.ChampsCodeCddCdi.Valeur;}
			set { this.ChampsCodeCddCdi.Valeur = value;}
		}
		public string CodeCddCdiInitial 
		{
			get { return this.ChampsCodeCddCdi.ValeurInitiale;}
			set { this.ChampsCodeCddCdi.ValeurInitiale = value;}
		}

		public int? NombreHeureConvention
		{
            get { return this.ChampsNombreHeureConvention.Valeur; }
            set { this.ChampsNombreHeureConvention.Valeur = value; }
		}

		/// <summary>
		/// Decimal view of a field stored as an integer count of hundredths. Reading 15167 gives
		/// 151.67, and a null reads as 0 because Convert.ToDecimal turns a boxed null into 0.
		/// Writing 151.67 stores 15167; Convert.ToInt32 rounds half to even, so 0.125 becomes 12.5
		/// and then 12.
		/// </summary>
		public Decimal NombreHeureConventionInterface
		{
			get { return Convert.ToDecimal(this.ChampsNombreHeureConvention.Valeur) / 100; }
			set { this.ChampsNombreHeureConvention.Valeur = Convert.ToInt32(value * 100); }
		}

		public int? NombreHeureConventionInitial 
		{
            get { return this.ChampsNombreHeureConvention.ValeurInitiale; }
            set { this.ChampsNombreHeureConvention.ValeurInitiale = value; }
		}

		public string NiveauHierarchique
		{
			get { return this.ChampsNiveauHierarchique.Valeur;}
			set { this.ChampsNiveauHierarchique.Valeur = value;}
		}
		public string NiveauHierarchiqueInitial 
		{
			get { return this.ChampsNiveauHierarchique.ValeurInitiale;}
			set { this.ChampsNiveauHierarchique.ValeurInitiale = value;}
		}
		public string PeriodiciteDureeTravail
		{
			get { return this.ChampsPeriodiciteDureeTravail.Valeur;}
			set { this.ChampsPeriodiciteDureeTravail.Valeur = value;}
		}
		public string PeriodiciteDureeTravailInitiale 
		{
			get { return this.ChampsPeriodiciteDureeTravail.ValeurInitiale;}
			set { this.ChampsPeriodiciteDureeTravail.ValeurInitiale = value;}
		}
		
		public int? DureeContratTravail
		{
			get { return this.ChampsDureeContratTravail.Valeur;}
			set { this.ChampsDureeContratTravail.Valeur = value;}
		}
		public int? DureeContratTravailInitiale 
		{
			get { return this.ChampsDureeContratTravail.ValeurInitiale;}
			set { this.ChampsDureeContratTravail.ValeurInitiale = value;}
		}

		public string SalarieSaisonnier 
		{
			get { return this.ChampsSalarieSaisonnier.Valeur;}
			set { this.ChampsSalarieSaisonnier.Valeur = value;}
		}
		public string SalarieSaisonnierInitial 
		{
			get { return this.ChampsSalarieSaisonnier.ValeurInitiale;}
			set { this.ChampsSalarieSaisonnier.ValeurInitiale = value;}
		}
		
		public string SalarieAvecHorairesEqu
		{
			get { return this.ChampsSalarieAvecHorairesEqu.Valeur;}
			set { this.ChampsSalarieAvecHorairesEqu.Valeur = value;}
		}
		public string SalarieAvecHorairesEquInitial 
		{
			get { return this.ChampsSalarieAvecHorairesEqu.ValeurInitiale;}
			set { this.ChampsSalarieAvecHorairesEqu.ValeurInitiale = value;}
		}
		
		#endregion
		#endregion

		#region Fonctions

		//-----------------------------------------
		/// <summary>
		/// Ajoute tous les champs de la classe à la liste des champs
		/// </summary>
		//-----------------------------------------
		public override void AjouteChampsListe()
		{
			// Common fields are added by the base first, then the twelve specific fields in
			// declaration order.
			base.AjouteChampsListe();

			// Spécifique
			this.ListeChampsDTSMSA.Add(this.ChampsDateEffet);
			this.ListeChampsDTSMSA.Add(this.ChampsLieuTravail_Departement);
			this.ListeChampsDTSMSA.Add(this.ChampsLieuTravail_Commune);
			this.ListeChampsDTSMSA.Add(this.ChampsTempsPartiel);
			this.ListeChampsDTSMSA.Add(this.ChampsCodeTempsPartielOptTempsPlein);
			this.ListeChampsDTSMSA.Add(this.ChampsCodeCddCdi);
			this.ListeChampsDTSMSA.Add(this.ChampsNombreHeureConvention);
			this.ListeChampsDTSMSA.Add(this.ChampsNiveauHierarchique);
			this.ListeChampsDTSMSA.Add(this.ChampsPeriodiciteDureeTravail);
			this.ListeChampsDTSMSA.Add(this.ChampsDureeContratTravail);
			this.ListeChampsDTSMSA.Add(this.ChampsSalarieSaisonnier);
			this.ListeChampsDTSMSA.Add(this.ChampsSalarieAvecHorairesEqu);
		}
        
		protected override ILigneMSAAncetre GetNewObject(IPaieMainManager mainManager)
		{
			// The object returned here must implement ILigneMSASituationEltsContrat, because
			// CreateObject, InitFromObject and CopyToObject cast lines to that interface and use
			// its members.
			return mainManager.DeclarationMSAManager.CreateLigneMSASituationEltsContrat();
		}

		public override ILigneMSAAncetre CreateObject(IPaieMainManager mainManager)
		{
			// The base builds the line; the entity identifier is then copied through the
			// contract-elements interface, which the base does not know about.
			ILigneMSAAncetre objetLigne = base.CreateObject(mainManager);

            (objetLigne as ILigneMSASituationEltsContrat).IdMSAEntite = this.IdMSAEntite;

			return objetLigne;
		}

		//-----------------------------------------
		/// <summary>
		/// Retourne la liste des champs MSA pour la fabrication du flux DTSMSA
		/// </summary>
		//-----------------------------------------
		public override List<ChampsMSABase> GetListeChampsFluxDTSMSA(List<ChampsMSABase> listeChamps, ref int nbLignes)
		{
			// With null a fresh list is started; otherwise fields are appended to the caller's
			// list and that same instance is returned, so several articles can build up one flux.
			List<ChampsMSABase> resultat = null;

			if (listeChamps == null)
				resultat = new List<ChampsMSABase>();
			else
				resultat = listeChamps;

			// The order of these additions is the record layout: company, establishment and
			// activity code, filler, article code, employee identity and birth date, then the
			// article's own fields.
			resultat.Add(this.ChampsIdMSAEntreprise);
			resultat.Add(this.ChampsIdMSAEtablissement);
			resultat.Add(this.ChampsCodeActiviteProfessionnelle);
			// A field created here from a length alone and never stored on the object, so nothing
			// in this class sets its value; the same applies to the other bare ChampsMSAString(n)
			// entries below.
			resultat.Add(new ChampsMSAString(2));
			// The article code is written with its own length, 4 characters.
			resultat.Add(new ChampsMSAString("PE23", "PE23".Length));
			resultat.Add(this.ChampsIdentifiantSalarie);
			resultat.Add(this.ChampsNomSalarie);
			resultat.Add(this.ChampsPrenomSalarie);
			resultat.Add(this.ChampsDateNaissance);
			resultat.Add(this.ChampsDateEffet);
			resultat.Add(new ChampsMSAString(3));
			resultat.Add(this.ChampsLieuTravail_Departement);
			resultat.Add(this.ChampsLieuTravail_Commune);
			resultat.Add(this.ChampsTempsPartiel);
			resultat.Add(this.ChampsCodeTempsPartielOptTempsPlein);
			resultat.Add(this.ChampsCodeCddCdi);
			resultat.Add(this.ChampsNombreHeureConvention);
			resultat.Add(this.ChampsNiveauHierarchique);
			resultat.Add(this.ChampsPeriodiciteDureeTravail);
			resultat.Add(this.ChampsDureeContratTravail);
			resultat.Add(this.ChampsSalarieSaisonnier);
			resultat.Add(this.ChampsSalarieAvecHorairesEqu);
			// A trailing field built from a length of 56, followed by CRLF, closes the record.
			resultat.Add(new ChampsMSAString(56));
			resultat.Add(new ChampsMSAString("\r\n", "\r\n".Length));
			
			// The counter goes up by exactly one because this article always produces a single
			// line.
			nbLignes += 1;

			return resultat;
		}

		public override void InitFromObject(ILigneMSAAncetre ligneDeclaration)
		{
			base.InitFromObject(ligneDeclaration);
			
			// Some property names on the line differ from the names used here:
			// CodeOptionTempsPlein feeds ChampsCodeTempsPartielOptTempsPlein,
			// PourcentageTempsPartiel feeds ChampsTempsPartiel, NiveauCoefHierarchique feeds
			// ChampsNiveauHierarchique, DureeContrat feeds ChampsDureeContratTravail, and
			// SalarieHorairesEquivalence feeds ChampsSalarieAvecHorairesEqu.
			ILigneMSASituationEltsContrat ligneSituationElementsContrat = ligneDeclaration as ILigneMSASituationEltsContrat;
			ChampsCodeCddCdi.InitValeurs(ligneSituationElementsContrat.CodeCddCdi, ligneSituationElementsContrat.CodeCddCdiInitial);
			ChampsCodeTempsPartielOptTempsPlein.InitValeurs(ligneSituationElementsContrat.CodeOptionTempsPlein, ligneSituationElementsContrat.CodeOptionTempsPleinInitial);
			ChampsLieuTravail_Commune.InitValeurs(ligneSituationElementsContrat.CommuneLieuTravail, ligneSituationElementsContrat.CommuneLieuTravailInitiale);
			ChampsDateEffet.InitValeurs(ligneSituationElementsContrat.DateEffet, ligneSituationElementsContrat.DateEffetInitiale);
			ChampsLieuTravail_Departement.InitValeurs(ligneSituationElementsContrat.DeptLieuTravail, ligneSituationElementsContrat.DeptLieuTravailInitial);
			ChampsDureeContratTravail.InitValeurs(ligneSituationElementsContrat.DureeContrat, ligneSituationElementsContrat.DureeContratInitiale);
			ChampsNiveauHierarchique.InitValeurs(ligneSituationElementsContrat.NiveauCoefHierarchique, ligneSituationElementsContrat.NiveauCoefHierarchiqueInitial);
			ChampsNombreHeureConvention.InitValeurs(ligneSituationElementsContrat.NombreHeureConvention, ligneSituationElementsContrat.NombreHeureConventionInitial);
			ChampsPeriodiciteDureeTravail.InitValeurs(ligneSituationElementsContrat.PeriodiciteDureeTravail, ligneSituationElementsContrat.PeriodiciteDureeTravailInitiale);
			ChampsTempsPartiel.InitValeurs(ligneSituationElementsContrat.PourcentageTempsPartiel, ligneSituationElementsContrat.PourcentageTempsPartielInitial);
			ChampsSalarieAvecHorairesEqu.InitValeurs(ligneSituationElementsContrat.SalarieHorairesEquivalence, ligneSituationElementsContrat.SalarieHorairesEquivalenceInitial);
			ChampsSalarieSaisonnier.InitValeurs(ligneSituationElementsContrat.SalarieSaisonnier, ligneSituationElementsContrat.SalarieSaisonnierInitial);
		}

        //-----------------------------------------
        /// <summary>
        /// Fonction de copie des prpriétés de l'objet affecté vers la ligne de declaration
        /// </summary>
        //-----------------------------------------
        public override void CopyToObject(ILigneMSAAncetre ligneDeclaration, int indiceLignes, bool avecValeursInitiales)
		{
			// indiceLignes is used only by the base; the specific fields below ignore it.
			base.CopyToObject(ligneDeclaration, indiceLignes, avecValeursInitiales);

			ILigneMSASituationEltsContrat ligneSituationElementsContrat = ligneDeclaration as ILigneMSASituationEltsContrat;
			ligneSituationElementsContrat.CodeCddCdi = this.CodeCddCdi;
			// Current values are always written, while each initial value is written only when
			// avecValeursInitiales is true; otherwise the line keeps whatever initial values it
			// already held.
			if (avecValeursInitiales)
				ligneSituationElementsContrat.CodeCddCdiInitial = this.CodeCddCdiInitial;
			ligneSituationElementsContrat.CodeOptionTempsPlein = this.CodeTempsPartielOptTempsPlein;
			if (avecValeursInitiales)
				ligneSituationElementsContrat.CodeOptionTempsPleinInitial = this.CodeTempsPartielOptTempsPleinInitial;
			ligneSituationElementsContrat.CommuneLieuTravail = this.LieuTravail_Commune;
			if (avecValeursInitiales)
				ligneSituationElementsContrat.CommuneLieuTravailInitiale = this.LieuTravail_CommuneInitiale;
			// Dates go through UbiDate.FromNullableDateTime, because the line stores that type
			// rather than DateTime?.
			ligneSituationElementsContrat.DateEffet = UbiDate.FromNullableDateTime(this.DateEffet);
			if (avecValeursInitiales)
				ligneSituationElementsContrat.DateEffetInitiale = UbiDate.FromNullableDateTime(this.DateEffetInitiale);
			ligneSituationElementsContrat.DeptLieuTravail = this.LieuTravail_Departement;
			if (avecValeursInitiales)
				ligneSituationElementsContrat.DeptLieuTravailInitial = this.LieuTravail_DepartementInitial;
			ligneSituationElementsContrat.DureeContrat = this.DureeContratTravail;
			if (avecValeursInitiales)
				ligneSituationElementsContrat.DureeContratInitiale = this.DureeContratTravailInitiale;
			ligneSituationElementsContrat.NiveauCoefHierarchique = this.NiveauHierarchique;
			if (avecValeursInitiales)
				ligneSituationElementsContrat.NiveauCoefHierarchiqueInitial = this.NiveauHierarchiqueInitial;
			// The raw integer in hundredths is copied here, not the decimal from
			// NombreHeureConventionInterface.
			ligneSituationElementsContrat.NombreHeureConvention = this.NombreHeureConvention;
			if (avecValeursInitiales)
				ligneSituationElementsContrat.NombreHeureConventionInitial = this.NombreHeureConventionInitial;
			ligneSituationElementsContrat.PeriodiciteDureeTravail = this.PeriodiciteDureeTravail;
			if (avecValeursInitiales)
				ligneSituationElementsContrat.PeriodiciteDureeTravailInitiale = this.PeriodiciteDureeTravailInitiale;
			ligneSituationElementsContrat.PourcentageTempsPartiel = this.TempsPartiel;
			if (avecValeursInitiales)
				ligneSituationElementsContrat.PourcentageTempsPartielInitial = this.TempsPartielInitial;
			ligneSituationElementsContrat.SalarieSaisonnier = this.SalarieSaisonnier;
			if (avecValeursInitiales)
				ligneSituationElementsContrat.SalarieSaisonnierInitial = this.SalarieSaisonnierInitial;
			ligneSituationElementsContrat.SalarieHorairesEquivalence = this.SalarieAvecHorairesEqu;
			if (avecValeursInitiales)
                ligneSituationElementsContrat.SalarieHorairesEquivalenceInitial = this.SalarieAvecHorairesEquInitial;
		}

		#endregion

		#region Attributs

		//Variables 
		public ChampsMSADate ChampsDateEffet = new ChampsMSADate(8);
		/// <summary>
		/// These public fields are the only storage behind the rubric properties, and
		/// AjouteChampsListe and GetListeChampsFluxDTSMSA also reach them directly.
		/// </summary>
		public ChampsMSAString ChampsLieuTravail_Departement = new ChampsMSAString(2, true);
		public ChampsMSAString ChampsLieuTravail_Commune = new ChampsMSAString(3, true);
		public ChampsMSAInt ChampsTempsPartiel = new ChampsMSAInt(4);
		public ChampsMSAString ChampsCodeTempsPartielOptTempsPlein = new ChampsMSAString(1);
		public ChampsMSAString ChampsCodeCddCdi = new ChampsMSAString(1);
		public ChampsMSAInt ChampsNombreHeureConvention = new ChampsMSAInt(5);
		public ChampsMSAString ChampsNiveauHierarchique = new ChampsMSAString(5);
		public ChampsMSAString ChampsPeriodiciteDureeTravail = new ChampsMSAString(1);
		public ChampsMSAInt ChampsDureeContratTravail = new ChampsMSAInt(6);
		public ChampsMSAString ChampsSalarieSaisonnier = new ChampsMSAString(1);
		public ChampsMSAString ChampsSalarieAvecHorairesEqu = new ChampsMSAString(1);
        #endregion
    }
}
