/*
 * Holds one PE22 "Suspension de contrat" article of a DTSMSA declaration: a start date, an end
 * date and a suspension code, each with a current and an initial value. It follows the same path
 * as the other change-of-situation articles. InitFromObject loads the fields from an
 * ILigneMSASituationSuspensionContrat line, and CopyToObject writes them back.
 * GetListeChampsFluxDTSMSA appends them, in a fixed order, to the fields that make up one line of
 * the flux. The overrides that extend behaviour call the base first.
 */
using System;
using System.Collections.Generic;

using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationMSA
{
    [Serializable]
    public class DeclarationDtsMsaChgtSitu_SuspensionContrat : DeclarationDtsMsaChangementSituation
    {

        #region Constructeur
        public DeclarationDtsMsaChgtSitu_SuspensionContrat
            (
				DeclarationDtsMsa declaration,
				ILigneMSAAncetre ligneDeclaration,
				DeclarationDtsMsaSalarie msaSalarie
			)
            : base(declaration, ligneDeclaration, msaSalarie)
        {
			// The suspension code is the only field here bound to a protocol lookup table; its key
			// uses the PE22 prefix shared with CodeArticle.
			ChampsCodeSuspension.Table = this.Declaration.TablesProtocoleMSA.GetTable("PE22_CodeSuspension");
		}
        #endregion

		#region Propriétés
		/// <summary>
		/// The same literal is written by hand into the flux in GetListeChampsFluxDTSMSA and must
		/// stay in step with it.
		/// </summary>
		public override string CodeArticle
		{
			get { return "PE22"; }
		}

		public override string Libelle
		{
            // Both dates are formatted by MSAPaieHelper, and either one may be null when passed to
            // it.
            get { return "Suspension de contrat : " + "Du " + MSAPaieHelper.GetNullableDateTimeAsString(DateDebutSuspension) + " au " + MSAPaieHelper.GetNullableDateTimeAsString(DateFinSuspension); }
 		}

		#region Rubriques
		/// <summary>
		/// Each pair below reads and writes the Valeur or ValeurInitiale slot of the same field
		/// object and stores nothing itself.
		/// </summary>
		public DateTime? DateDebutSuspension
		{
			get { return ChampsDateDebutSuspension.Valeur; }
			set { ChampsDateDebutSuspension.Valeur = value; }
		}
		public DateTime? DateDebutSuspensionInitiale
		{
			get { return ChampsDateDebutSuspension.ValeurInitiale; }
			set { ChampsDateDebutSuspension.ValeurInitiale = value; }
		}

		public DateTime? DateFinSuspension
		{
			get { return ChampsDateFinSuspension.Valeur; }
			set { ChampsDateFinSuspension.Valeur = value; }
		}
		public DateTime? DateFinSuspensionInitiale
		{
			get { return ChampsDateFinSuspension.ValeurInitiale; }
			set { ChampsDateFinSuspension.ValeurInitiale = value; }
		}

		public string CodeSuspension
		{
			get { return ChampsCodeSuspension.Valeur; }
			set { ChampsCodeSuspension.Valeur = value; }
		}
		public string CodeSuspensionInitial
		{
			get { return ChampsCodeSuspension.ValeurInitiale; }
			set { ChampsCodeSuspension.ValeurInitiale = value; }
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
			base.AjouteChampsListe();

			// Spécifique
			this.ListeChampsDTSMSA.Add(this.ChampsDateDebutSuspension);
			this.ListeChampsDTSMSA.Add(this.ChampsDateFinSuspension);
			this.ListeChampsDTSMSA.Add(this.ChampsCodeSuspension);
		}

		protected override ILigneMSAAncetre GetNewObject(IPaieMainManager mainManager)
		{
			// The returned line must implement ILigneMSASituationSuspensionContrat, since the
			// methods below cast to that interface.
			return mainManager.DeclarationMSAManager.CreateLigneMSASituationSuspensionContrat();
		}

		public override ILigneMSAAncetre CreateObject(IPaieMainManager mainManager)
		{
			// After the base builds the line, the entity identifier is set through the suspension
			// interface.
			ILigneMSAAncetre objetLigne = base.CreateObject(mainManager);

            (objetLigne as ILigneMSASituationSuspensionContrat).IdMSAEntite = this.IdMSAEntite;

			return objetLigne;
		}

		//-----------------------------------------
		/// <summary>
		/// Retourne la liste des champs MSA pour la fabrication du flux DTSMSA
		/// </summary>
		//-----------------------------------------
		public override List<ChampsMSABase> GetListeChampsFluxDTSMSA(List<ChampsMSABase> listeChamps, ref int nbLignes)
		{
			// A null list starts a new one; otherwise fields are appended to the caller's list,
			// and that same instance is returned.
			List<ChampsMSABase> resultat = null;

			if (listeChamps == null)
				resultat = new List<ChampsMSABase>();
			else
				resultat = listeChamps;

			resultat.Add(this.ChampsIdMSAEntreprise);
			resultat.Add(this.ChampsIdMSAEtablissement);
			resultat.Add(this.ChampsCodeActiviteProfessionnelle);
			// An unnamed field built from a length of 2 sits between the activity code and the
			// 4-character article code.
			resultat.Add(new ChampsMSAString(2));
			resultat.Add(new ChampsMSAString("PE22", "PE22".Length));
			resultat.Add(this.ChampsIdentifiantSalarie);
			resultat.Add(this.ChampsNomSalarie);
			resultat.Add(this.ChampsPrenomSalarie);
			resultat.Add(this.ChampsDateNaissance);
			// The specific part of the record is start date, end date, then code; changing this
			// order changes the line layout.
			resultat.Add(this.ChampsDateDebutSuspension);
			resultat.Add(this.ChampsDateFinSuspension);
			resultat.Add(this.ChampsCodeSuspension);
			// A trailing field of length 79 is longer than the one in the PE23 article because
			// fewer fields come before it; CRLF then ends the record.
			resultat.Add(new ChampsMSAString(79));
			resultat.Add(new ChampsMSAString("\r\n", "\r\n".Length));
			
			// One article adds one line to the running count.
			nbLignes += 1;

			return resultat;
		}

		public override void InitFromObject(ILigneMSAAncetre ligneDeclaration)
		{
			base.InitFromObject(ligneDeclaration);
			
			ILigneMSASituationSuspensionContrat ligneSituationSuspensionContrat = ligneDeclaration as ILigneMSASituationSuspensionContrat;
			// Each field is loaded with both its current and its initial value from the matching
			// pair on the line.
			ChampsCodeSuspension.InitValeurs(ligneSituationSuspensionContrat.CodeSuspension, ligneSituationSuspensionContrat.CodeSuspensionInitial);
			ChampsDateDebutSuspension.InitValeurs(ligneSituationSuspensionContrat.DateDebutSuspension, ligneSituationSuspensionContrat.DateDebutSuspensionInitiale);
			ChampsDateFinSuspension.InitValeurs(ligneSituationSuspensionContrat.DateFinSuspension, ligneSituationSuspensionContrat.DateFinSuspensionInitiale);
		}

        //---------------------------------------------------------------------------------
        /// <summary>
        /// Fonction de copie des prpriétés de l'objet affecté vers la ligne de declaration
        /// </summary>
        //---------------------------------------------------------------------------------
        public override void CopyToObject(ILigneMSAAncetre ligneDeclaration, int indiceLignes, bool avecValeursInitiales)
		{
			base.CopyToObject(ligneDeclaration, indiceLignes, avecValeursInitiales);

			ILigneMSASituationSuspensionContrat ligneSituationSuspensionContrat = ligneDeclaration as ILigneMSASituationSuspensionContrat;
			ligneSituationSuspensionContrat.CodeSuspension = this.CodeSuspension;
			// Initial values are copied only on request, while current values are always
			// overwritten.
			if (avecValeursInitiales)
				ligneSituationSuspensionContrat.CodeSuspensionInitial = this.CodeSuspensionInitial;
			// Dates are converted with UbiDate.FromNullableDateTime to the line's date type.
			ligneSituationSuspensionContrat.DateDebutSuspension = UbiDate.FromNullableDateTime(this.DateDebutSuspension);
			if (avecValeursInitiales)
                ligneSituationSuspensionContrat.DateDebutSuspensionInitiale = UbiDate.FromNullableDateTime(this.DateDebutSuspensionInitiale);
			ligneSituationSuspensionContrat.DateFinSuspension = UbiDate.FromNullableDateTime(this.DateFinSuspension);
			if (avecValeursInitiales)
                ligneSituationSuspensionContrat.DateFinSuspensionInitiale = UbiDate.FromNullableDateTime(this.DateFinSuspensionInitiale);
		}
		#endregion

		#region Attributs
		/// <summary>
		/// Public storage for the three rubrics, also used directly by AjouteChampsListe and the
		/// flux builder.
		/// </summary>
		public ChampsMSADate ChampsDateDebutSuspension = new ChampsMSADate(8);
		public ChampsMSADate ChampsDateFinSuspension = new ChampsMSADate(8);
        public ChampsMSAString ChampsCodeSuspension = new ChampsMSAString(2);
        #endregion
    }
}
