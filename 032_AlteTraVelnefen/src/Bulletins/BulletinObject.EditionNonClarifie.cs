/*
 * Builds a printable payslip edition from this bulletin's data, stamped with the bulletin's
 * InstanceId. It copies the period, the employee's post and identity, the establishment, the
 * bulletin variables found by alias and the cumul totals, including year-to-date sums, into the
 * edition's header fields. It then fills the leave counters for the chosen leave format. Last, it
 * walks the bulletin's rubriques in Ordre four times, once per rubrique type, appending lines to
 * edition.Corps. The gross and deduction passes each end with a blank line and a netted total
 * line. Helper is created lazily against this bulletin.
 */
namespace AlteTra.Velnefen.Bulletins;

using Main;



using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using Model.Bulletins;
using Model.Dossier;
using Model.Main;
using Model.Outils;
using Model.PlanPaie;
using Model.Salaries;

public sealed partial class BulletinObject : PaieObject, IBulletin
{
        /// <summary>
        /// Marked NonSerialized, so the helper is not carried through serialization; after
        /// deserialization the field is null and Helper rebuilds it on the next read.
        /// </summary>
        [System.NonSerialized]
        private AlteTra.Model.Bulletins.BulletinHelperObject _helper;
        public AlteTra.Model.Bulletins.BulletinHelperObject Helper
        {
        	// The helper is created on first access with this bulletin as its argument and the
        	// same instance is returned on every later read.
        	get { return _helper ?? (_helper = new AlteTra.Model.Bulletins.BulletinHelperObject(this)); }
        }

	/// <summary>
	/// Fills the given edition in place and returns nothing. Header fields come first, then the
	/// leave counters, then the body lines in edition.Corps. Where a source object, variable or
	/// cumul is missing, the matching edition field is simply left as it was, not cleared.
	/// </summary>
	private void InitialiseEditionNonClarifie(IEditionBulletin edition)
	{
		edition.IdBulletin = InstanceId;

		// Set before anything else that reads it: the leave section further down tests
		// edition.FormatEditionConges, so moving this assignment below that block would change
		// which counters are filled.
		edition.FormatEditionConges = BulletinParametres.FormatCongesBulletin;

		edition.PeriodeDebut = DateDebut;
		edition.PeriodeFin = DateFin;
		edition.DatePaiement = DatePaiement;

		// SalariePoste and its SalariePosteParametres are dereferenced without a null check, so
		// the bulletin must have a post with parameters before this method is called.
		var salariePoste = SalariePoste;
		var parametres = salariePoste.SalariePosteParametres;
		edition.SalarieModePaiement = parametres.ModePaiement;
		edition.SalarieEmploi = salariePoste.Emploi;
		edition.SalarieDateAnciennete = salariePoste.DateAnciennete;
		edition.SalarieDateSortie = salariePoste.DateSortie;

		// The principal collective agreement is optional; when it is null
		// SalarieConventionCollective keeps its previous value.
		var convention = parametres.ConventionCollectivePrincipale;
		if (convention != null)
		{
			edition.SalarieConventionCollective = convention.Libelle;
		}

		var bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.HoraireSalarie);
		// Unlike the text variables below, the hourly schedule is only written when the variable
		// exists and its Valeur is non-null, because the value is passed to ValeurNumerique rather
		// than read through ?.
		if (bulletinVariable != null && bulletinVariable.Valeur != null)
		{
			edition.SalarieHoraire = PaieVariantHelper.ValeurNumerique(bulletinVariable.Valeur);
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.SalarieNiveau);
		// Pattern repeated for each text variable: a missing variable leaves the edition field
		// untouched, while a variable whose Valeur is null writes null through ?.AsString. Each
		// alias is looked up on its own, so any subset may be present.
		if (bulletinVariable != null)
		{
			edition.SalarieNiveau = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.SalarieCoefficient);
		if (bulletinVariable != null)
		{
			edition.SalarieCoefficient = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.SalarieIndice);
		if (bulletinVariable != null)
		{
			edition.SalarieIndice = bulletinVariable.Valeur?.AsString;
		}

		// The four comment lines and, below, eight header labels and eight header values follow
		// the same lookup-by-alias pattern, one variable per edition field.
		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.CommentaireBulletin1);
		if (bulletinVariable != null)
		{
			edition.CommentaireBulletin1 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.CommentaireBulletin2);
		if (bulletinVariable != null)
		{
			edition.CommentaireBulletin2 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.CommentaireBulletin3);
		if (bulletinVariable != null)
		{
			edition.CommentaireBulletin3 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.CommentaireBulletin4);
		if (bulletinVariable != null)
		{
			edition.CommentaireBulletin4 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin1);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletin1 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin2);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletin2 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin3);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletin3 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin4);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletin4 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin5);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletin5 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin6);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletin6 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin7);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletin7 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin8);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletin8 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur1);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletinValeur1 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur2);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletinValeur2 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur3);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletinValeur3 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur4);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletinValeur4 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur5);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletinValeur5 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur6);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletinValeur6 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur7);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletinValeur7 = bulletinVariable.Valeur?.AsString;
		}

		bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur8);
		if (bulletinVariable != null)
		{
			edition.EnteteBulletinValeur8 = bulletinVariable.Valeur?.AsString;
		}


		// Salarie is dereferenced without a check, so a post without an employee fails here; the
		// employee's address, by contrast, is optional.
		var salarie = salariePoste.Salarie;
		edition.SalarieNoSS = salarie.NoSS;
		edition.SalarieCode = salarie.Code;
		edition.SalarieCivilite = salarie.Civilite;
		edition.SalarieNom = salarie.Nom;
		edition.SalariePrenom = salarie.Prenom;

		if (salarie.Adresse != null)
		{
			var adresse = salarie.Adresse;
			edition.SalarieNumeroRue = adresse.Numero;
			edition.SalarieBisTer = adresse.BisTer;
			edition.SalarieAdresse = adresse.Adresse;
			edition.SalarieNumeroVoie = adresse.NumeroVoie;
			edition.SalarieComplement = adresse.Complement;
			edition.SalarieCodePostal = adresse.CodePostal;
			edition.SalarieBureauDistributeur = adresse.BureauDistributeur;
			edition.SalarieVille = adresse.Ville;
		}

		// Everything about the establishment, including the social-security affiliation, is filled
		// only when the post has an establishment. Without one, EtablissementNoURSSAF is not set
		// even if an affiliation could exist.
		if (salariePoste.Etablissement != null)
		{
			var etablissement = salariePoste.Etablissement;
			edition.EtablissementRaisonSociale = etablissement.RaisonSociale;
			edition.EtablissementSIRET = etablissement.Siret;
			edition.EtablissementCodeAPE = etablissement.CodeAPE;

			var adresseEtablissement = etablissement.Adresse;
			if (adresseEtablissement != null)
			{
				edition.EtablissementNumeroRue = adresseEtablissement.Numero;
				edition.EtablissementBisTer = adresseEtablissement.BisTer;
				edition.EtablissementAdresse = adresseEtablissement.Adresse;
				edition.EtablissementNumeroVoie = adresseEtablissement.NumeroVoie;
				edition.EtablissementComplement = adresseEtablissement.Complement;
				edition.EtablissementCodePostal = adresseEtablissement.CodePostal;
				edition.EtablissementBureauDistributeur = adresseEtablissement.BureauDistributeur;
				edition.EtablissementVille = adresseEtablissement.Ville;
			}

			// The affiliation lookup uses the post; when it returns null the URSSAF field is left
			// unset.
			var secUSSalarie = GetSecuriteSocialeSalarie(salariePoste);
			if (secUSSalarie != null)
			{
				// Joins the organisation code and the affiliation number with " / ": an
				// organisation code "A1" and number "0042" give "A1 / 0042". Organisme is
				// dereferenced unchecked.
				edition.EtablissementNoURSSAF = secUSSalarie.Organisme.Code + " / " + secUSSalarie.NoAffiliation;
			}
		}

		//Remontée du Net à payer
		edition.Totalhtrav = HeuresTravaillees;
		// Year-to-date hours come from the post, which sums the worked-hours variable as of this
		// bulletin's payment date (RechercheDate.DatePaieBulletin), with this bulletin passed in.
		edition.TotalhtravAnnuel = salariePoste.SommeAnnuelleVariable(RechercheDate.DatePaieBulletin, this, CstDonnees.Instance.Variable.HeuresTravaillees, false, 0);
		edition.NetAPayer = NetAPayer;
		edition.Brut = Brut;

		var bulletinCumul = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.ChargesSalariales);
		if (bulletinCumul != null)
		{
			// Each cumul is read with ValeurBulletinCumulSelonSens, taking its sign convention
			// into account, then converted to an amount for this bulletin. A cumul not found on
			// the bulletin leaves its field untouched.
			edition.Cotisal = PaieUbiquisHelper.ConvertToMontant(this, BulletinCumulObject.ValeurBulletinCumulSelonSens(bulletinCumul));
		}

		bulletinCumul = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.ChargesPatronales);
		if (bulletinCumul != null)
		{
			edition.Cotipat = PaieUbiquisHelper.ConvertToMontant(this, BulletinCumulObject.ValeurBulletinCumulSelonSens(bulletinCumul));
		}

		bulletinCumul = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.AvantagesNature);
		if (bulletinCumul != null)
		{
			edition.Avantur = PaieUbiquisHelper.ConvertToMontant(this, BulletinCumulObject.ValeurBulletinCumulSelonSens(bulletinCumul));
		}

		bulletinCumul = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.NetImposable);
		if (bulletinCumul != null)
		{
			edition.Netimpo = PaieUbiquisHelper.ConvertToMontant(this, BulletinCumulObject.ValeurBulletinCumulSelonSens(bulletinCumul));
		}

		edition.Totalhs = HeuresSupplementaires;

		// The annual totals have no presence check: each is summed over the year by the post for
		// the given cumul code and always assigned, after conversion with ConvertToMontant.
		edition.BrutAnnuel = PaieUbiquisHelper.ConvertToMontant(this, salariePoste.SommeAnnuelleCumul(RechercheDate.DatePaieBulletin, this, true, CstDonnees.Instance.Cumul.Brut, false, 0));
		edition.CotisalAnnuel = PaieUbiquisHelper.ConvertToMontant(this, salariePoste.SommeAnnuelleCumul(RechercheDate.DatePaieBulletin, this, true, CstDonnees.Instance.Cumul.ChargesSalariales, false, 0));
		edition.CotipatAnnuel = PaieUbiquisHelper.ConvertToMontant(this, salariePoste.SommeAnnuelleCumul(RechercheDate.DatePaieBulletin, this, true, CstDonnees.Instance.Cumul.ChargesPatronales, false, 0));
		edition.NetimpoAnnuel = PaieUbiquisHelper.ConvertToMontant(this, salariePoste.SommeAnnuelleCumul(RechercheDate.DatePaieBulletin, this, true, CstDonnees.Instance.Cumul.NetImposable, false, 0));

		//Congés
		if (edition.FormatEditionConges != FormatCongesBulletinEnum.Aucun)
		{
			// Any format other than Aucun shows paid-leave counters for the current and previous
			// year; Aucun skips this whole block, so no leave field is written.
			edition.CPAcquisAnneeEnCours = CPAcquisAnneeEnCours;
			edition.CPAcquisAnneePrecedente = CPAcquisAnneePrecedente;
			edition.CPPrisAnneeEnCours = CPPrisAnneeEnCours;
			edition.CPPrisAnneePrecedente = CPPrisAnneePrecedente;
			edition.CPResteAnneeEnCours = CPResteAnneeEnCours;
			edition.CPResteAnneePrecedente = CPResteAnneePrecedente;

			// RTT counters are added only for the four formats that include RTT. For example,
			// CongesPayesEtRC fills paid leave and RC but leaves the RTT fields untouched.
			if (edition.FormatEditionConges == FormatCongesBulletinEnum.CongesPayesEtRTT || edition.FormatEditionConges == FormatCongesBulletinEnum.CongesPayesEtRTTAvecSolde || edition.FormatEditionConges == FormatCongesBulletinEnum.Tout || edition.FormatEditionConges == FormatCongesBulletinEnum.ToutAvecSolde)
			{
				edition.RTTAcquis = RTTAcquisAnneeEnCours;
				edition.RTTPris = RTTPrisAnneeEnCours;
				edition.RTTReste = RTTResteAnneeEnCours;
			}

			// RC counters follow the same rule with the RC formats; Tout and ToutAvecSolde satisfy
			// both tests and fill RTT and RC.
			if (edition.FormatEditionConges == FormatCongesBulletinEnum.CongesPayesEtRC || edition.FormatEditionConges == FormatCongesBulletinEnum.CongesPayesEtRCAvecSolde || edition.FormatEditionConges == FormatCongesBulletinEnum.Tout || edition.FormatEditionConges == FormatCongesBulletinEnum.ToutAvecSolde)
			{
				edition.RCAcquis = RCAcquisAnneeEnCours;
				edition.RCPris = RCPrisAnneeEnCours;
				edition.RCReste = RCResteAnneeEnCours;
			}
		}

		// Edition des rubriques du bulletin
		decimal totalBaseGain = 0;
		// These four accumulators collect the shown lines of a section; they are reset after the
		// gross total so the deductions total starts from zero.
		decimal totalBaseRetenue = 0;
		decimal totalPartSalarialBrut = 0;
		decimal totalPartPatronalBrut = 0;

		//Chargement des rubriques salariales brutes
		foreach (var bulletinRubrique in BulletinRubriques.SortedBy(CstBulletinRubrique.Ordre))
		{
			// First pass: only gross salary rubriques, in Ordre, so they appear before the Total
			// Brut line.
			if (bulletinRubrique.Rubrique.TypeRubrique != TypeRubriqueEnum.SalarialeBrut) continue;
			// A rubrique is shown when its gain or its deduction is non-zero, or when its rubrique
			// forces display. A forced rubrique with zero amounts produces a line but adds nothing
			// to the totals.
			if (!((bulletinRubrique.MontantGain != decimal.Zero) | (bulletinRubrique.MontantRetenue != decimal.Zero) | (bulletinRubrique.Rubrique.ForceAffichage))) continue;
			{
				// Each new line is created against this bulletin and its MainManager, then filled
				// through Corps.LastElement. The field writes must follow the Add directly, since
				// LastElement is the line just appended.
				edition.Corps.Add((IEditionBulletinLigne)PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));
				edition.Corps.LastElement.IdBulletin = InstanceId;
				edition.Corps.LastElement.Code = bulletinRubrique.Rubrique.Code;
				edition.Corps.LastElement.Libelle = bulletinRubrique.Libelle;
				edition.Corps.LastElement.Base = bulletinRubrique.Base;
				edition.Corps.LastElement.TauxSalarial = bulletinRubrique.TauxSalarial;
				edition.Corps.LastElement.GainSalarial = bulletinRubrique.MontantGain;
				edition.Corps.LastElement.RetenueSalarial = bulletinRubrique.MontantRetenue;
				edition.Corps.LastElement.PartSalariale = bulletinRubrique.PartSalariale;
				edition.Corps.LastElement.PartPatronale = bulletinRubrique.PartPatronale;
				edition.Corps.LastElement.ForceAffichage = bulletinRubrique.Rubrique.ForceAffichage;

				// Only displayed rubriques reach the totals, because skipped ones have zero gain
				// and deduction anyway.
				totalBaseGain += bulletinRubrique.MontantGain;
				totalBaseRetenue += bulletinRubrique.MontantRetenue;
				totalPartSalarialBrut += bulletinRubrique.PartSalariale;
				totalPartPatronalBrut += bulletinRubrique.PartPatronale;
			}
		}

		//calcul du total brut payé
		if (totalBaseGain >= totalBaseRetenue)
		{
			// Nets the two columns so that at most one of them is non-zero. Gains 2500 and
			// deductions 300 give gain 2200 and deduction 0. Gains 100 and deductions 250 give
			// gain 0 and deduction 150. Equal sums give zero in both columns.
			totalBaseGain -= totalBaseRetenue;
			totalBaseRetenue = 0;
		}
		else
		{
			totalBaseRetenue -= totalBaseGain;
			totalBaseGain = 0;
		}

		//Insertion ligne blanche
		edition.Corps.Add((IEditionBulletinLigne)PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));
		// A blank line carries only the bulletin id and no code, label or amounts, to separate the
		// gross lines from their total.
		edition.Corps.LastElement.IdBulletin = InstanceId;

		//Insertion ligne Total Brut
		edition.Corps.Add((IEditionBulletinLigne)PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));
		edition.Corps.LastElement.IdBulletin = InstanceId;
		edition.Corps.LastElement.Code = "";
		// The total line has an empty code and a label indented with spaces. Base and rates are
		// not set; only the netted gain or deduction and the summed employee and employer parts
		// are filled.
		edition.Corps.LastElement.Libelle = "          Total Brut";
		edition.Corps.LastElement.GainSalarial = totalBaseGain;
		edition.Corps.LastElement.RetenueSalarial = totalBaseRetenue;
		edition.Corps.LastElement.PartSalariale = totalPartSalarialBrut;
		edition.Corps.LastElement.PartPatronale = totalPartPatronalBrut;

		//Insertion ligne blanche
		edition.Corps.Add((IEditionBulletinLigne)PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));

		// Reset so the deductions total covers only the SalarialeRetenue lines that follow.
		totalBaseGain = 0;
		totalBaseRetenue = 0;
		totalPartSalarialBrut = 0;
		totalPartPatronalBrut = 0;
		//Edition des retenues sociales
		foreach (var bulletinRubrique in BulletinRubriques.SortedBy(CstBulletinRubrique.Ordre))
		{
			// Second pass: social deduction rubriques, in the same Ordre as the first pass.
			if (bulletinRubrique.Rubrique.TypeRubrique != TypeRubriqueEnum.SalarialeRetenue) continue;
			// This test also keeps rubriques whose only non-zero amount is MontantPatronal, so
			// employer-only contributions are listed even when the employee pays nothing.
			if (!((bulletinRubrique.MontantGain != decimal.Zero) | (bulletinRubrique.MontantRetenue != decimal.Zero | (bulletinRubrique.MontantPatronal != decimal.Zero )| (bulletinRubrique.Rubrique.ForceAffichage))))
                continue;
			{
				edition.Corps.Add((IEditionBulletinLigne)PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));
				edition.Corps.LastElement.IdBulletin = InstanceId;
				edition.Corps.LastElement.Code = bulletinRubrique.Rubrique.Code;
				edition.Corps.LastElement.Libelle = bulletinRubrique.Libelle;
				edition.Corps.LastElement.Base = bulletinRubrique.Base;
				edition.Corps.LastElement.TauxSalarial = bulletinRubrique.TauxSalarial;
				edition.Corps.LastElement.GainSalarial = bulletinRubrique.MontantGain;
				edition.Corps.LastElement.RetenueSalarial = bulletinRubrique.MontantRetenue;
				edition.Corps.LastElement.PartSalariale = bulletinRubrique.PartSalariale;
				// Only this section copies the employer rate onto the line; the gross, expense and
				// informative lines leave TauxPatronal unset.
				edition.Corps.LastElement.TauxPatronal = bulletinRubrique.TauxPatronal;
				edition.Corps.LastElement.PartPatronale = bulletinRubrique.PartPatronale;
				edition.Corps.LastElement.ForceAffichage = bulletinRubrique.Rubrique.ForceAffichage;

				totalBaseGain += bulletinRubrique.MontantGain;
				totalBaseRetenue += bulletinRubrique.MontantRetenue;
				totalPartSalarialBrut += bulletinRubrique.PartSalariale;
				totalPartPatronalBrut += bulletinRubrique.PartPatronale;

			}
		}

		//Calcul du total des retenues
		if (totalBaseGain >= totalBaseRetenue)
		{
			// Same netting as for the gross total: the smaller column is subtracted from the
			// larger and then set to zero.
			totalBaseGain -= totalBaseRetenue;
			totalBaseRetenue = 0;
		}
		else
		{
			totalBaseRetenue -= totalBaseGain;
			totalBaseGain = 0;
		}

		//Insertion ligne blanche
		edition.Corps.Add((IEditionBulletinLigne)PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));
		edition.Corps.LastElement.IdBulletin = InstanceId;

		//Insertion ligne Total retenue
		edition.Corps.Add((IEditionBulletinLigne)PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));
		edition.Corps.LastElement.IdBulletin = InstanceId;
		edition.Corps.LastElement.Code = "";
		// Shown with the same indented-label layout as Total Brut, directly after its own blank
		// separator line.
		edition.Corps.LastElement.Libelle = "          Total Retenues";
		edition.Corps.LastElement.GainSalarial = totalBaseGain;
		edition.Corps.LastElement.RetenueSalarial = totalBaseRetenue;
		edition.Corps.LastElement.PartSalariale = totalPartSalarialBrut;
		edition.Corps.LastElement.PartPatronale = totalPartPatronalBrut;

		//Insertion ligne blanche
		edition.Corps.Add((IEditionBulletinLigne)PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));

		//Edition rubriques de frais
		foreach (var bulletinRubrique in BulletinRubriques.SortedBy(CstBulletinRubrique.Ordre))
		{
			// Third pass: expense rubriques, listed right after the blank line that follows Total
			// Retenues. No total line is written for this section.
			if (bulletinRubrique.Rubrique.TypeRubrique != TypeRubriqueEnum.Frais) continue;
			// Visibility follows the same rule as the gross pass: non-zero gain, non-zero
			// deduction, or forced display. Employer-only amounts do not make an expense line
			// visible.
			if (!((bulletinRubrique.MontantGain != decimal.Zero) | (bulletinRubrique.MontantRetenue != decimal.Zero) || (bulletinRubrique.Rubrique.ForceAffichage)))
                continue;
			{
				edition.Corps.Add((IEditionBulletinLigne)PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));
				edition.Corps.LastElement.IdBulletin = InstanceId;
				edition.Corps.LastElement.Code = bulletinRubrique.Rubrique.Code;
				edition.Corps.LastElement.Libelle = bulletinRubrique.Libelle;
				edition.Corps.LastElement.Base = bulletinRubrique.Base;
				edition.Corps.LastElement.TauxSalarial = bulletinRubrique.TauxSalarial;
				edition.Corps.LastElement.GainSalarial = bulletinRubrique.MontantGain;
				edition.Corps.LastElement.RetenueSalarial = bulletinRubrique.MontantRetenue;
				edition.Corps.LastElement.PartSalariale = bulletinRubrique.PartSalariale;
				edition.Corps.LastElement.ForceAffichage = bulletinRubrique.Rubrique.ForceAffichage;

				totalBaseGain += bulletinRubrique.MontantGain;
				totalBaseRetenue += bulletinRubrique.MontantRetenue;
				totalPartSalarialBrut += bulletinRubrique.PartSalariale;
				totalPartPatronalBrut += bulletinRubrique.PartPatronale;
			}
		}

		//Edition rubriques blanches
		foreach (var bulletinRubrique in BulletinRubriques.SortedBy(CstBulletinRubrique.Ordre))
		{
			// Last pass: informative rubriques, shown under the same visibility rule and appended
			// at the end of edition.Corps without a total line.
			if (bulletinRubrique.Rubrique.TypeRubrique != TypeRubriqueEnum.Informative) continue;
			if (!((bulletinRubrique.MontantGain != decimal.Zero) | (bulletinRubrique.MontantRetenue != decimal.Zero) | (bulletinRubrique.Rubrique.ForceAffichage)))
                continue;
			{
				edition.Corps.Add((IEditionBulletinLigne)PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));
				edition.Corps.LastElement.IdBulletin = InstanceId;
				edition.Corps.LastElement.Code = bulletinRubrique.Rubrique.Code;
				edition.Corps.LastElement.Libelle = bulletinRubrique.Libelle;
				edition.Corps.LastElement.Base = bulletinRubrique.Base;
				edition.Corps.LastElement.TauxSalarial = bulletinRubrique.TauxSalarial;
				edition.Corps.LastElement.GainSalarial = bulletinRubrique.MontantGain;
				edition.Corps.LastElement.RetenueSalarial = bulletinRubrique.MontantRetenue;
				edition.Corps.LastElement.PartSalariale = bulletinRubrique.PartSalariale;
				edition.Corps.LastElement.ForceAffichage = bulletinRubrique.Rubrique.ForceAffichage;

				totalBaseGain += bulletinRubrique.MontantGain;
				totalBaseRetenue += bulletinRubrique.MontantRetenue;
				totalPartSalarialBrut += bulletinRubrique.PartSalariale;
				totalPartPatronalBrut += bulletinRubrique.PartPatronale;
			}
		}
	}
}
