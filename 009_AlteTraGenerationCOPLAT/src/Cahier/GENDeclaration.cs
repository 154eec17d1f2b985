/*
 * Builds the general-information record of a declaration: the constructor registers sixteen fields
 * at the InfoGeneDecl positions with their widths and alpha or numeric formatting, then presets
 * the currency code. The properties read and write those same entries of ListeProprietes, always
 * as strings whatever the formatting. Twelve of them carry AttributeChampsLigneCOPLAT; Periode2,
 * QualifiantPeriodeFormatPeriode2, CodeStatutJuridique and Authentification do not.
 */
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
	public class GENDeclaration : EnregBase
	{
		#region proprietes

		/// <summary>
		/// Each property is a thin view onto one entry of ListeProprietes: setting it changes the
		/// stored field directly, so it is usable only once the constructor has registered that
		/// index.
		/// </summary>
		[AttributeChampsLigneCOPLAT]
		public string PeriodeReference
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_PeriodeReference].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_PeriodeReference].Valeur = value; }
		}

		[AttributeChampsLigneCOPLAT]
		public string QualifiantFormatPeriode
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_QualifiantFormatPeriode].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_QualifiantFormatPeriode].Valeur = value; }
		}

		public string Periode2
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_Periode2].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_Periode2].Valeur = value; }
		}

		/// <summary>
		/// Named QualifiantPeriodeFormatPeriode2 but bound to
		/// InfoGeneDecl_QualifiantFormatPeriode2, the qualifier that accompanies Periode2.
		/// </summary>
		public string QualifiantPeriodeFormatPeriode2
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_QualifiantFormatPeriode2].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_QualifiantFormatPeriode2].Valeur = value; }
		}

		[AttributeChampsLigneCOPLAT]
		public string EffectifGlobalEntrepriseDeclarante
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_EffectifGlobalEntrepriseDeclarante].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_EffectifGlobalEntrepriseDeclarante].Valeur = value; }
		}

		public string CodeStatutJuridique
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_CodeStatutJuridique].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_CodeStatutJuridique].Valeur = value; }
		}

		[AttributeChampsLigneCOPLAT]
		public string Montant1
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_Montant1].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_Montant1].Valeur = value; }
		}

		[AttributeChampsLigneCOPLAT]
		public string Qualifiant1
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_Qualifiant1].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_Qualifiant1].Valeur = value; }
		}

		[AttributeChampsLigneCOPLAT]
		public string Montant2
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_Montant2].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_Montant2].Valeur = value; }
		}

		[AttributeChampsLigneCOPLAT]
		public string Qualifiant2
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_Qualifiant2].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_Qualifiant2].Valeur = value; }
		}

		[AttributeChampsLigneCOPLAT]
		public string Montant3
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_Montant3].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_Montant3].Valeur = value; }
		}

		[AttributeChampsLigneCOPLAT]
		public string Qualifiant3
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_Qualifiant3].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_Qualifiant3].Valeur = value; }
		}
		
		[AttributeChampsLigneCOPLAT]
		public string NbreLignesTotales
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_NbreLignesTotales].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_NbreLignesTotales].Valeur = value; }
		}

		public string Authentification
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_Authentification].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_Authentification].Valeur = value; }
		}

		/// <summary>
		/// No setter here: the value is written once in the constructor from
		/// DUCSCst.GEN_CodeDeviseDeclaration.
		/// </summary>
		[AttributeChampsLigneCOPLAT]
		public string CodeDeviseDeclaration
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_CodeDeviseDeclaration].Valeur; }
		}

		[AttributeChampsLigneCOPLAT]
		public string EffectifMoyenEntrepriseDeclarante
		{
			get { return ListeProprietes[EnregDUCSCst.InfoGeneDecl_EffectifMoyenEntrepriseDeclarante].Valeur; }
			set { ListeProprietes[EnregDUCSCst.InfoGeneDecl_EffectifMoyenEntrepriseDeclarante].Valeur = value; }
		}
		#endregion

		#region Constructeur
		/// <summary>
		/// The base receives the CodeEnregGeneraliteDeclaration record code and Statut_Obligatoire.
		/// </summary>
		public GENDeclaration(Donnees.DUCSContexte contexte)
			: base(contexte, DUCSCst.CodeEnregGeneraliteDeclaration, TypeStatutEnregPropriete.Statut_Obligatoire)
		{
			// Fields are registered in index order 1 to 16; their widths add up to 252 characters
			// (35+3+35+3+15+35+18+3+18+3+18+3+18+35+3+7), with numeric formatting for the two
			// headcounts, the three amounts and the total line count.
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_PeriodeReference, 35, TypeFormatageChamp.Formatage_Alpha);
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_QualifiantFormatPeriode, 03, TypeFormatageChamp.Formatage_Alpha);
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_Periode2, 35, TypeFormatageChamp.Formatage_Alpha);
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_QualifiantFormatPeriode2, 03, TypeFormatageChamp.Formatage_Alpha);
			// The two headcounts differ in width: 15 here against 7 for the average headcount at
			// index 16.
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_EffectifGlobalEntrepriseDeclarante, 15, TypeFormatageChamp.Formatage_numerique);
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_CodeStatutJuridique, 35, TypeFormatageChamp.Formatage_Alpha);
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_Montant1, 18, TypeFormatageChamp.Formatage_numerique);
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_Qualifiant1, 3, TypeFormatageChamp.Formatage_Alpha);
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_Montant2, 18, TypeFormatageChamp.Formatage_numerique);
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_Qualifiant2, 3, TypeFormatageChamp.Formatage_Alpha);
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_Montant3, 18, TypeFormatageChamp.Formatage_numerique);
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_Qualifiant3, 3, TypeFormatageChamp.Formatage_Alpha);
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_NbreLignesTotales, 18, TypeFormatageChamp.Formatage_numerique);
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_Authentification, 35, TypeFormatageChamp.Formatage_Alpha); 
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_CodeDeviseDeclaration, 3, TypeFormatageChamp.Formatage_Alpha);
			this.AjoutePropriete(EnregDUCSCst.InfoGeneDecl_EffectifMoyenEntrepriseDeclarante, 7, TypeFormatageChamp.Formatage_numerique);

			// Has to come after the registration of index 15 above, since it writes into that
			// entry.
			ListeProprietes[EnregDUCSCst.InfoGeneDecl_CodeDeviseDeclaration].Valeur = DUCSCst.GEN_CodeDeviseDeclaration;
			
		}
		#endregion

	}
}
