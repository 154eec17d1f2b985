/*
 * Fills the given DucsDeclaration in place with one complete DUCS declaration, working out the
 * contribution family from the bordereau code: 913/914 monthly, 915/916 quarterly, 930/931/932
 * retirement, anything else none of these. Header records come first from the Generer* helpers,
 * then the general information (period reference, total amount, effectifs, qualifiers), then one
 * declared unit per establishment with its contribution lines, then at most one payment record,
 * and last an end-of-sending record. The family flags and estPaiementNul are shared by every later
 * step. listEtablissements may be swapped for the declarant's declared establishments before the
 * loop, and that swapped list also feeds the payment total.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Velnefen.Outils;
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDUCS;
using static AlteTra.Model.DeclarationDUCS.DUCSHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
    /// <summary>
    /// Classe métier .
    /// </summary>
    public sealed partial class DeclarationDUCSManagerObject : PaieManagerObject, IDeclarationDUCSManager
    {
        /// <summary>
        /// Génération d'une déclaration.
        /// </summary>
        /// <param name="declaration"> coplatDeclaration.</param>
        /// <param name="typeBordereau"> type de bordereau.</param>
        /// <param name="dateDebut"> date de début de période.</param>
        /// <param name="dateFin"> date de fin de période.</param>
        /// <param name="datePaiement"> date de paiement.</param>
        /// <param name="cotisationsDUCS"> cotisationsDUCS.</param>
        /// <param name="societe"> société.</param>
        /// <param name="etablissementDeclarant"> établissement déclarant.</param>
        /// <param name="listEtablissements"> éta.</param>
        /// <param name="organisme"> organisme.</param>
        /// <param name="groupeOrganismes"> groupeOrganismes.</param>
        /// <param name="parametrageTiersRedacteur"> parametrageTiersRedacteur.</param>
        /// <param name="modeTest">  modeTest.</param>
        /// <param name="salDeclEDI"> salDeclEDI.</param>
        /// <param name="effectifGlobal"> effectifGlobal.</param>
        /// <param name="effectifMoyen"> effectifMoyen.</param>
        /// <param name="listeEtablissementsRegularisations">liste des établissements qui ont des écarts</param>
        /// <param name="regularisationRetraite">Montant de la regularisation retraite complémentaire</param>
        /// <param name="acompteRetraite"> acompteRetraite.</param>
        /// <param name="tauxProBTP">Taux proBTP</param>
        private void GenereUneDeclaration(DucsDeclaration declaration,
                                                 string typeBordereau,
                                                 UbiDate dateDebut,
                                                 UbiDate dateFin,
                                                 UbiDate datePaiement,
                                                 DeclarationCotisationsDUCS cotisationsDUCS,
                                                 ISociete societe,
                                                 IEtablissement etablissementDeclarant,
                                                 List<IEtablissement> listEtablissements,
                                                 IOrganisme organisme,
                                                 IGroupeOrganismesDUCS groupeOrganismes,
                                                 IParametrageDUCSRedacteur parametrageTiersRedacteur,
                                                 bool modeTest,
                                                 bool salDeclEDI,
                                                 int effectifGlobal,
                                                 int effectifMoyen,
                                                 ListeEtablissementsRegularisationsTR listeEtablissementsRegularisations,
                                                 decimal regularisationRetraite,
                                                 decimal acompteRetraite,
                                                 decimal tauxProBTP)
        {
            // At most one of trimestrielle, mensuelle and estCotisationRetraite ends up true. An
            // unknown bordereau code leaves all three false, which later yields an empty period
            // reference, period qualifier "900" and empty effectifs.
            bool trimestrielle = false;
            bool mensuelle = false;
            bool estCotisationRetraite = false; //la actuelle confection du bordereau suit le modele de declaration mensuelle, cela signifie que ni trimestrielle - ni retraite lancien avec le cahier 13
            // Set inside the establishment loop as soon as one establishment has no contribution
            // lines, and never reset. One empty establishment is enough to suppress the whole
            // payment record, even when the others have lines.
            bool estPaiementNul = false;

            // typeBordereau must not be null, because CompareTo is called on it directly. A
            // quarterly code later brings the effectifs, the APE code in the unit references, the
            // fixed "62" period suffix and the quarterly regularisation added per establishment.
            if (typeBordereau.CompareTo("915") == 0 || typeBordereau.CompareTo("916") == 0)
            {
                trimestrielle = true;
            }
            else if (typeBordereau.CompareTo("913") == 0 || typeBordereau.CompareTo("914") == 0)
            {
                mensuelle = true;
            }
            else if (typeBordereau.CompareTo("932") == 0 ||
                     typeBordereau.CompareTo("931") == 0 ||
                     typeBordereau.CompareTo("930") == 0)
            {
                estCotisationRetraite = true;
            }

            // Groups the monthly and quarterly families. It later chooses the "BF" bank qualifier
            // for transfers, decides whether the date and holder fields are cleared for automatic
            // payment, and picks the reconciliation reference prefix.
            bool estCotisationsSociales = trimestrielle || mensuelle;

            // Built once from the contribution lines and the period. The loop then queries it per
            // establishment through EffectifSurPeriode and EffectifSurTouteLaPeriode for the EN4
            // quantities.
            EffectifsDeclaration effectifsDeclaration = new EffectifsDeclaration(
                cotisationsDUCS, trimestrielle, MainManager, dateDebut, dateFin);

            // Each header generator writes straight into declaration in this fixed order.
            // GenererDt2 returns the contact it selected and GenererDt3 consumes it, so Dt2 has to
            // run before Dt3.
            GenererDeb(declaration, typeBordereau, organisme, groupeOrganismes, modeTest);
            GenereEnemteurs(declaration); //Nouveau enregistement DUCS Nov 2007
            GenererDt1(declaration, societe);
            IEtablissementContact personneContact = GenererDt2(declaration, societe, listEtablissements, organisme, groupeOrganismes, salDeclEDI, trimestrielle);
            GenererDt3(declaration, personneContact);
            GenererMr1(declaration, organisme, groupeOrganismes);
            GenererMr2(declaration, organisme, groupeOrganismes);
            GenererMr3(declaration, organisme, groupeOrganismes);
            GenererTierRedacteur(declaration, parametrageTiersRedacteur);

            // trimestre only ever receives the last two digits of the start year, never a quarter
            // number; the quarter is appended separately when PeriodeReference is built.
            String trimestre;
            decimal montantTotalCotisations;

            // A grouped payment with a declaring establishment fills the three grouping records
            // from that establishment's SIRET, name, address and DUCS contact. Otherwise any
            // existing grouping records are flagged as not initialised instead of being filled.
            if (declaration.EstPaiementGroupe && etablissementDeclarant != null)
            {
                // Fetched once and shared by EntiteRegrpt2 and EntiteRegrpt3; the same contact
                // supplies the name, phone, fax and e-mail.
                IEtablissementContact contactGroupe = etablissementDeclarant.GetContactDeclaration(TypeDeclarationEnum.DUCS);

                if (declaration.EntiteRegrpt1 != null)
                {
                    declaration.EntiteRegrpt1.IdentificationIntervenant = etablissementDeclarant.Siret;
                    // Unlike the declared units below, the declarant's RaisonSociale goes into
                    // Nom1 whole, without the 35-character split, and Nom2 is always emptied.
                    declaration.EntiteRegrpt1.Nom1 = etablissementDeclarant.RaisonSociale;
                    declaration.EntiteRegrpt1.Nom2 = string.Empty;
                    // The grouping record takes Adresse.Adresse as its first address line, whereas
                    // each declared unit takes Adresse.NumeroVoie.
                    declaration.EntiteRegrpt1.Adresse1 = etablissementDeclarant.Adresse.Adresse;
                    declaration.EntiteRegrpt1.Adresse2 = etablissementDeclarant.Adresse.Complement;
                    declaration.EntiteRegrpt1.Localite = etablissementDeclarant.Adresse.Ville;
                    declaration.EntiteRegrpt1.CodePostal = etablissementDeclarant.Adresse.CodePostal;
                }

                if (declaration.EntiteRegrpt2 != null && contactGroupe != null)
                {
                    // When the declaring establishment has no DUCS contact, the contact records
                    // are left at their defaults.
                    declaration.EntiteRegrpt2.ServiceCollaborateur = contactGroupe.Nom;
                    declaration.EntiteRegrpt2.NumeroTelephone = contactGroupe.Adresse.Telephone1;
                    declaration.EntiteRegrpt2.NumeroFax = contactGroupe.Adresse.Fax;
                    // All four reference fields of the grouping contact record are blanked; only
                    // name, phone and fax carry data.
                    declaration.EntiteRegrpt2.NumeroReference1 = string.Empty;
                    declaration.EntiteRegrpt2.NumeroReference2 = string.Empty;
                    declaration.EntiteRegrpt2.NumeroReference3 = string.Empty;
                    declaration.EntiteRegrpt2.NumeroReference4 = string.Empty;
                }

                if (declaration.EntiteRegrpt3 != null && contactGroupe != null)
                    declaration.EntiteRegrpt3.AdresseMelIntervenant = contactGroupe.Adresse.Email;
            }
            else if (declaration.EntiteRegrpt1 != null)
            {
                // Reached only when EntiteRegrpt1 exists. If EntiteRegrpt1 is null, EntiteRegrpt2
                // and EntiteRegrpt3 are not touched in this branch either, whatever their own
                // state.
                declaration.EntiteRegrpt1.EstInitialiser = false;
                if (declaration.EntiteRegrpt2 != null)
                    declaration.EntiteRegrpt2.EstInitialiser = false;
                if (declaration.EntiteRegrpt3 != null)
                    declaration.EntiteRegrpt3.EstInitialiser = false;
            }

            declaration.GeneralitesDeclaration.Periode2 = String.Empty; //Non renseigne dans les config actuelle
            // Substring(2, 2) keeps the third and fourth characters of the year, which are its
            // last two digits for a four-digit year. A year with fewer than four digits would make
            // Substring throw ArgumentOutOfRangeException.
            trimestre = (dateDebut.Year).ToString().Substring(2, 2); //On recupere la partie année qui est en 2 chiffres.

            if (mensuelle)
            {
                // The monthly reference is the two-digit year followed by the quarter number, and
                // then one more digit. That digit is "0" when the period spans several months, or
                // else the start month's rank inside its quarter.
                declaration.GeneralitesDeclaration.PeriodeReference = trimestre + dateDebut.Trimester;

                if (dateDebut.Month != dateFin.Month)
                {
                    //Periode mensuelle en trimestrielle = trimestreX + 0
                    declaration.GeneralitesDeclaration.PeriodeReference = declaration.GeneralitesDeclaration.PeriodeReference + "0";
                }
                else
                {
                    int valeur = 0;
                    if (dateDebut.Trimester > 1)
                    {
                        // Rank of the month within its quarter, from 1 to 3. Example: start month
                        // 8 is in quarter 3, so 8 - (3 - 1) * 3 = 2 and the reference ends in
                        // "32". In quarter 1 the month is already its rank, so both branches give
                        // the same value.
                        valeur = dateDebut.Month - ((dateDebut.Trimester - 1) * 3);
                    }
                    else
                        valeur = dateDebut.Month;

                    declaration.GeneralitesDeclaration.PeriodeReference = declaration.GeneralitesDeclaration.PeriodeReference + valeur.ToString();
                }
            }
            else if (trimestrielle)
                declaration.GeneralitesDeclaration.PeriodeReference = (dateDebut.Year).ToString().Substring(2, 2) + "62";
            else if (estCotisationRetraite)
            {
                // Only the retirement branch marks PeriodeReference as Renseigne through
                // ChangeProprieteUtilisee; the other families just assign the value.
                declaration.GeneralitesDeclaration.ChangeProprieteUtilisee(EnregDUCSCst.InfoGeneDecl_PeriodeReference, TypeStatutEnregPropriete.Renseigne);
                // 932 writes the four-digit year alone. 931 writes the year followed by the
                // zero-padded month, e.g. month 3 gives the year then "03". 930 writes the year
                // followed by the quarter digit.
                if (typeBordereau.CompareTo("932") == 0)
                    declaration.GeneralitesDeclaration.PeriodeReference = dateDebut.Year.ToString();
                else if (typeBordereau.CompareTo("931") == 0)
                {
                    String mois = dateDebut.Month.ToString();
                    if (mois.Length == 1)
                        mois = "0" + mois;
                    declaration.GeneralitesDeclaration.PeriodeReference = dateDebut.Year.ToString() + mois;
                }
                else if (typeBordereau.CompareTo("930") == 0)
                    declaration.GeneralitesDeclaration.PeriodeReference = dateDebut.Year + dateDebut.Trimester.ToString();
            }
            else
            {
                // Any bordereau code outside the three families gets an empty period reference.
                declaration.GeneralitesDeclaration.PeriodeReference = string.Empty;
            }
            
            // With a declarant, null is passed as the establishment argument; without one, the
            // first entry of listEtablissements is passed. In the latter case the list must hold
            // at least one entry, or indexing throws.
            montantTotalCotisations = cotisationsDUCS.LignesCotisationDUCS.MontantsTotalCotisations(MainManager,
                etablissementDeclarant != null ? null : listEtablissements[0], true);
            // Example: a total of 1234.56 becomes 123456.00 in value, since decimal multiplication
            // keeps the operand's scale of 2.
            if (estCotisationRetraite)
            {
                // montant total doit avoir 2 chiffres avant virgule et 2 après.
                montantTotalCotisations *= 100;
            }

            // Stored as text through the culture-dependent decimal.ToString(). The sign check
            // right after reads it back with EnregBase.ConvertToDecimal to choose Qualifiant1.
            declaration.GeneralitesDeclaration.Montant1 = montantTotalCotisations.ToString();
            
            // Only a quarterly declaration carries the company-wide effectifs; every other family
            // writes empty strings.
            if (trimestrielle)
            {
                declaration.GeneralitesDeclaration.EffectifGlobalEntrepriseDeclarante = effectifGlobal.ToString();
                declaration.GeneralitesDeclaration.EffectifMoyenEntrepriseDeclarante = effectifMoyen.ToString();
            }
            else
            {
                declaration.GeneralitesDeclaration.EffectifGlobalEntrepriseDeclarante = string.Empty;
                declaration.GeneralitesDeclaration.EffectifMoyenEntrepriseDeclarante = string.Empty;
            }

            //On met le qualifiant a 977 si montant negatif ou 277 si montant positif.
            declaration.GeneralitesDeclaration.Qualifiant1 = EnregBase.ConvertToDecimal(declaration.GeneralitesDeclaration.Montant1) >= 0 ? "277" : "977";

            // Retirement declarations pick the period format qualifier from the bordereau code.
            // They put the advance in Montant2 and the regularisation in Montant3, each multiplied
            // by 100, with fixed qualifiers "210" and "211". Every other family gets "900" and
            // empty extra amounts.
            if (estCotisationRetraite)
            {
                if (typeBordereau.CompareTo("931") == 0) //allou mensuel
                    declaration.GeneralitesDeclaration.QualifiantFormatPeriode = "610";
                else if (typeBordereau.CompareTo("930") == 0) //allou trim
                    declaration.GeneralitesDeclaration.QualifiantFormatPeriode = "608";
                else if (typeBordereau.CompareTo("932") == 0) // regulation
                    declaration.GeneralitesDeclaration.QualifiantFormatPeriode = "602";

                decimal montantSup;
                // Example: an advance of 300.50 is written as 30050.00 in value, using the same
                // cents scaling as Montant1.
                montantSup = acompteRetraite;
                if (estCotisationRetraite)
                {
                    montantSup = montantSup * 100;
                }
                declaration.GeneralitesDeclaration.Montant2 = montantSup.ToString();

                montantSup = regularisationRetraite;
                if (estCotisationRetraite)
                {
                    montantSup = montantSup * 100;
                }
                declaration.GeneralitesDeclaration.Montant3 = montantSup.ToString();

                declaration.GeneralitesDeclaration.Qualifiant2 = "210";
                declaration.GeneralitesDeclaration.Qualifiant3 = "211";

                // Blanked here for retirement. For the AspNonSignePC message it is overwritten
                // inside the loop by each non-empty establishment's line count, so the value that
                // remains is the count of the last establishment that had lines.
                declaration.GeneralitesDeclaration.NbreLignesTotales = "";
            }
            else
            {
                declaration.GeneralitesDeclaration.QualifiantFormatPeriode = "900";
                declaration.GeneralitesDeclaration.Montant2 = string.Empty;
                declaration.GeneralitesDeclaration.Montant3 = string.Empty;
                declaration.GeneralitesDeclaration.NbreLignesTotales = string.Empty;
            }

            // With a declarant, the caller's list is replaced by
            // DUCSHelper.GetDeclaresVLU(etablissementDeclarant). That replaced list drives both
            // the unit loop and the payment total, while the declaration total above was computed
            // before the swap.
            if (etablissementDeclarant != null)
            { listEtablissements = DUCSHelper.GetDeclaresVLU(etablissementDeclarant); }

            foreach (IEtablissement elemEtablissement in listEtablissements)
            {
                // Each establishment yields exactly one DucsUniteDeclaree. The constructor
                // receives the declaration, but the unit is still attached explicitly through
                // ListeUnitesDeclarees.AjouteEnfant further down.
                DucsUniteDeclaree ucsUniteDeclaree = new DucsUniteDeclaree(
                    declaration);
                ucsUniteDeclaree.EN1UniteDeclaree.IdentificationIntervenant = elemEtablissement.Siret;
                // RaisonSociale must be non-null because Length is read. Names over 35 characters
                // are split: the first 35 go to Nom1 and the rest, uncapped, to Nom2. Example: a
                // 50-character name gives 35 + 15 characters.
                if (elemEtablissement.RaisonSociale.Length > 35)
                {
                    ucsUniteDeclaree.EN1UniteDeclaree.Nom1 = elemEtablissement.RaisonSociale.Substring(0,
                                                                                             35);
                    ucsUniteDeclaree.EN1UniteDeclaree.Nom2 = elemEtablissement.RaisonSociale.Substring(35);
                }
                else
                    ucsUniteDeclaree.EN1UniteDeclaree.Nom1 = elemEtablissement.RaisonSociale;
                ucsUniteDeclaree.EN1UniteDeclaree.Adresse1 = elemEtablissement.Adresse.NumeroVoie;
                ucsUniteDeclaree.EN1UniteDeclaree.Adresse2 = elemEtablissement.Adresse.Complement;
                ucsUniteDeclaree.EN1UniteDeclaree.Localite = elemEtablissement.Adresse.Ville;
                ucsUniteDeclaree.EN1UniteDeclaree.CodePostal = elemEtablissement.Adresse.CodePostal;

                // Without a DUCS contact the EN2 record is left untouched, including the
                // affiliation number, the APE code and the other references.
                IEtablissementContact personne_testeur = elemEtablissement.GetContactDeclaration(TypeDeclarationEnum.DUCS);

                if (personne_testeur != null)
                {
                    ucsUniteDeclaree.EN2UniteDeclaree.ServiceCollaborateur = personne_testeur.Nom;
                    ucsUniteDeclaree.EN2UniteDeclaree.NumeroTelephone = personne_testeur.Adresse.Telephone1;
                    ucsUniteDeclaree.EN2UniteDeclaree.NumeroFax = personne_testeur.Adresse.Fax;

                    // The affiliation link is looked up only when a single organisme is given.
                    // With only a group of organismes, NumeroReference1 stays unset.
                    IAssociationEtablissementOrganisme associationEtablissementOrganisme = null;

                    if (organisme != null)
                    {
                        associationEtablissementOrganisme =
                            elemEtablissement.GetAssociationEtablissementOrganismeByOrganisme(
                                organisme.InstanceId);
                    }

                    // The affiliation number is written only for the AdsReSocial and AspNonSignePC
                    // messages, and only when the establishment has an association with this
                    // organisme.
                    if (declaration.Contexte.Message == MessageDucsCahier.AdsReSocial || declaration.Contexte.Message == MessageDucsCahier.AspNonSignePC)
                    {
                        if (associationEtablissementOrganisme != null)
                        {
                            ucsUniteDeclaree.EN2UniteDeclaree.NumeroReference1 =
                                 associationEtablissementOrganisme.NoAffiliation;
                        }
                    }

                    // For a quarterly declaration elemEtablissement.Ape must be non-null, because
                    // its Code is read; every other family writes an empty reference.
                    ucsUniteDeclaree.EN2UniteDeclaree.NumeroReference2 = trimestrielle ? elemEtablissement.Ape.Code : string.Empty;
                    if (declaration.Contexte.Message == MessageDucsCahier.AdsSocial)
                    {
                        ucsUniteDeclaree.EN2UniteDeclaree.NumeroReference3 = "";
                        ucsUniteDeclaree.EN2UniteDeclaree.NumeroReference4 = "";
                    }
                    else
                    {
                        ucsUniteDeclaree.EN2UniteDeclaree.NumeroReference3 = string.Empty;
                        ucsUniteDeclaree.EN2UniteDeclaree.NumeroReference4 = string.Empty;
                    }
                }

                // The establishment total is rounded to the destination scale first. A quarterly
                // declaration then adds the regularisation found for this SIRET, and the sum is
                // rounded again, multiplied by 100 only for retirement. Example: a retirement
                // total rounded to 250.40 becomes 25040.00.
                decimal montantTotalCotisationEtablissement = PaieOutils.ArrondiDecimales(
                        MainManager,  
                        TypeScaleEnum.echelleDeDestination, 
                        cotisationsDUCS.LignesCotisationDUCS.MontantsTotalCotisations(
                            MainManager, elemEtablissement, true));

                if (trimestrielle)
                {
                    // Pour les paiements trimestriels, il convient d'ajouter le montant de la
                    // régularisation retraite pour l'établissement considéré
                    decimal montantRegularisationEtablissement = TrouveRegularisation(
                        elemEtablissement.Siret, listeEtablissementsRegularisations);
                    // The regularisation is added after the first rounding, so the second rounding
                    // covers the combined amount.
                    montantTotalCotisationEtablissement += montantRegularisationEtablissement;
                }

                if (estCotisationRetraite)
                {
                    montantTotalCotisationEtablissement = PaieOutils.ArrondiDecimales(
                        MainManager, TypeScaleEnum.echelleDeDestination, montantTotalCotisationEtablissement)*100;
                }
                else
                {
                    montantTotalCotisationEtablissement = PaieOutils.ArrondiDecimales(
                        MainManager, TypeScaleEnum.echelleDeDestination, montantTotalCotisationEtablissement);
                }

                ucsUniteDeclaree.EN3UniteDeclaree.Montant1 = montantTotalCotisationEtablissement.ToString();

                // Monthly units carry a period date: the payment date computed from dateFin and
                // the establishment's payment periodicity and days, formatted by FaitDate, with
                // format qualifier "102".
                if (mensuelle)
                {
                    ucsUniteDeclaree.EN3UniteDeclaree.DatePeriode1 =
                        FaitDate(CalculDatePaiement(dateFin, elemEtablissement.EtablissementParametres.PaiementPeriodicite,
                                                    elemEtablissement.EtablissementParametres.PaiementJours));
                    ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatDatePeriode1 = "102";
                }

                // When the establishment has no contribution lines, DatePeriode1 becomes
                // "00000000", replacing any monthly date set just above.
                if (cotisationsDUCS.LignesCotisationDUCS == null ||
                    cotisationsDUCS.GetListeCotisationsEtablissement(elemEtablissement.InstanceId).Count ==
                    0)
                {
                    ucsUniteDeclaree.EN3UniteDeclaree.DatePeriode1 = "00000000";
                }

                // Amounts blanked here skip their qualifier blocks below, because each block
                // requires a non-empty amount string.
                if (declaration.Contexte.Message == MessageDucsCahier.AdsReSocial || declaration.Contexte.Message == MessageDucsCahier.AdsSocial)
                {
                    ucsUniteDeclaree.EN3UniteDeclaree.Montant2 = "";
                    ucsUniteDeclaree.EN3UniteDeclaree.Montant4 = "";
                }

                if (declaration.Contexte.Message == MessageDucsCahier.AdsReSocial)
                {
                    ucsUniteDeclaree.EN3UniteDeclaree.Montant3 = "";
                }

                // The Montant1 qualifier depends on the sign of the re-parsed amount and on the
                // message; zero counts as non-negative. Non-negative gives "134" for AdsReSocial
                // and "277" for AdsSocial and AspNonSignePC. Negative gives "977" for all three.
                // Any other message leaves the qualifier unset.
                if (ucsUniteDeclaree.EN3UniteDeclaree.Montant1 != null &&
                    ucsUniteDeclaree.EN3UniteDeclaree.Montant1.Length > 0)
                {
                    if (EnregBase.ConvertToDecimal(ucsUniteDeclaree.EN3UniteDeclaree.Montant1) >= 0)
                    {
                        switch (declaration.Contexte.Message)
                        {
                            case MessageDucsCahier.AdsReSocial:
                                ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant1 = "134";
                                break;
                            case MessageDucsCahier.AdsSocial:
                            case MessageDucsCahier.AspNonSignePC:
                                ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant1 = "277";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                            switch(declaration.Contexte.Message)
                            {
                            case MessageDucsCahier.AdsReSocial:
                                ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant1 = "977";
                                break;
                            case MessageDucsCahier.AdsSocial:
                            case MessageDucsCahier.AspNonSignePC:
                            ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant1 = "977";
                                break;
                            default:
                                break;
                            }
                    }
                }

                // Montant2 is qualified only for AdsReSocial and AdsSocial: "922"/"276" when
                // non-negative and "933"/"976" when negative. Other messages leave
                // QualifiantFormatMontant2 unset.
                if (ucsUniteDeclaree.EN3UniteDeclaree.Montant2 != null &&
                    ucsUniteDeclaree.EN3UniteDeclaree.Montant2.Length > 0)
                {
                    if (EnregBase.ConvertToDecimal(ucsUniteDeclaree.EN3UniteDeclaree.Montant2) >= 0)
                    {
                        switch (declaration.Contexte.Message)
                        {
                            case MessageDucsCahier.AdsReSocial:
                                ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant2 = "922";
                                break;
                            case MessageDucsCahier.AdsSocial:
                                ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant2 = "276"; 
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                            switch(declaration.Contexte.Message)
                            {
                            case MessageDucsCahier.AdsReSocial:
                                ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant2 = "933";
                                break;
                            case MessageDucsCahier.AdsSocial:
                                ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant2 = "976"; 
                                break;
                            default:
                                break;
                            }
                    }
                }

                // Montant3 is qualified only for AdsReSocial, with "923" when non-negative and
                // "924" when negative.
                if (ucsUniteDeclaree.EN3UniteDeclaree.Montant3 != null &&
                    ucsUniteDeclaree.EN3UniteDeclaree.Montant3.Length > 0)
                {
                    if (EnregBase.ConvertToDecimal(ucsUniteDeclaree.EN3UniteDeclaree.Montant3) >= 0)
                    {
                        if (declaration.Contexte.Message == MessageDucsCahier.AdsReSocial)
                            ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant3 = "923";
                    }
                    else
                    {
                        if (declaration.Contexte.Message == MessageDucsCahier.AdsReSocial)
                            ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant3 = "924";
                    }
                }

                // Montant4 follows the same pattern as Montant2: "942"/"172" when non-negative and
                // "943"/"972" when negative, for AdsReSocial and AdsSocial only.
                if (ucsUniteDeclaree.EN3UniteDeclaree.Montant4 != null &&
                    ucsUniteDeclaree.EN3UniteDeclaree.Montant4.Length > 0)
                {
                    if (EnregBase.ConvertToDecimal(ucsUniteDeclaree.EN3UniteDeclaree.Montant4) >= 0)
                    {
                        switch (declaration.Contexte.Message)
                        {
                            case MessageDucsCahier.AdsReSocial:
                                ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant4 = "942";
                                break;
                            case MessageDucsCahier.AdsSocial:
                                ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant4 = "172"; 
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                            switch(declaration.Contexte.Message)
                            {
                            case MessageDucsCahier.AdsReSocial:
                                ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant4 = "943";
                                break;
                            case MessageDucsCahier.AdsSocial:
                                ucsUniteDeclaree.EN3UniteDeclaree.QualifiantFormatMontant4 = "972"; 
                                break;
                            default:
                                break;
                            }
                    }
                }

                // Quantite1 is the establishment's headcount over the period and Quantite2 its
                // headcount over the whole period. Both are mirrored into EN4UniteDeclaree2 when
                // that record exists.
                if (ucsUniteDeclaree.EN4UniteDeclaree != null)
                {
                    ucsUniteDeclaree.EN4UniteDeclaree.Quantite1 = (effectifsDeclaration.EffectifSurPeriode(
                                                                  elemEtablissement.InstanceId)).ToString();
                    if (ucsUniteDeclaree.EN4UniteDeclaree2 != null)
                        ucsUniteDeclaree.EN4UniteDeclaree2.Quantite1 =
                            (effectifsDeclaration.EffectifSurPeriode(elemEtablissement.InstanceId)).
                                ToString();
                    ucsUniteDeclaree.EN4UniteDeclaree.Quantite2 =
                        (effectifsDeclaration.EffectifSurTouteLaPeriode(elemEtablissement.InstanceId)).
                            ToString();
                    if (ucsUniteDeclaree.EN4UniteDeclaree2 != null)
                        ucsUniteDeclaree.EN4UniteDeclaree2.Quantite2 =
                            (effectifsDeclaration.EffectifSurTouteLaPeriode(elemEtablissement.InstanceId)).
                                ToString();
                }

                // The unit is attached to the declaration before its contribution lines exist. The
                // lines are added afterwards to the same ucsUniteDeclaree.ListeCotisations object.
                declaration.ListeUnitesDeclarees.AjouteEnfant(ucsUniteDeclaree);

                List<LigneCotisationDUCS> listeCotisationsEtablissement =
                    cotisationsDUCS.GetListeCotisationsEtablissement(elemEtablissement.InstanceId);

                // Three cases. No lines sets the EN4 counts to "0" (EN4UniteDeclaree2 keeps its
                // values) and flags estPaiementNul. AspNonSignePC records the line count and
                // leaves the list unsorted, so the line numbers given below follow the stored
                // order. Any other message sorts the list with
                // CompareLigneCotisationsAvantMajCoplat.
                if (listeCotisationsEtablissement.Count == 0)
                {
                    if (ucsUniteDeclaree.EN4UniteDeclaree != null)
                    {
                        ucsUniteDeclaree.EN4UniteDeclaree.Quantite1 = "0";
                        ucsUniteDeclaree.EN4UniteDeclaree.Quantite2 = "0";
                    }
                    estPaiementNul = true;
                }
                else if (declaration.Contexte.Message == MessageDucsCahier.AspNonSignePC)
                {
                    declaration.GeneralitesDeclaration.NbreLignesTotales =
                        listeCotisationsEtablissement.Count.ToString();
                }
                else
                {
                    listeCotisationsEtablissement.Sort(CompareLigneCotisationsAvantMajCoplat);
                }

                foreach (LigneCotisationDUCS elemLignesCotisations in listeCotisationsEtablissement)
                {
                    // Each contribution line becomes one COTCotisation built on the declaration's
                    // context. It is wrapped in a DucsComposite and added under the unit's
                    // ListeCotisations.
                    COTCotisation elemCotCotisation = new COTCotisation(declaration.Contexte);
                    // AdsReSocial forces qualifier "905" and takes CodeDUCSFinal as the type;
                    // every other message copies the line's own qualifier and TypeCotisation.
                    elemCotCotisation.QualifiantLigneCotisation =
                        declaration.Contexte.Message == MessageDucsCahier.AdsReSocial
                            ? "905"
                            : elemLignesCotisations.QualifiantLigneCotisation;
#pragma warning disable S1854
                    elemCotCotisation.TypeCotisation =
                        declaration.Contexte.Message == MessageDucsCahier.AdsReSocial
                            ? elemLignesCotisations.CodeDUCSFinal
                            : elemLignesCotisations.TypeCotisation;
#pragma warning restore S1854
                    // The date starts empty and is replaced by the line's DateReference when that
                    // is non-empty. The format qualifier "102" is set only if a date ends up
                    // present.
                    elemCotCotisation.DatePeriodeReferenceCotisation = "";
                    if (declaration.Contexte.Message == MessageDucsCahier.AspNonSignePC)
                    {
                        elemCotCotisation.QualifiantInstruction = "CSC";
                        elemCotCotisation.InstructionCodee = elemLignesCotisations.InstructionCodee;
                        // The line number is 1-based and comes from IndexOf, which returns the
                        // first element equal to this one. If two entries compare equal, they
                        // receive the same number.
                        Int32 numeroLigne = listeCotisationsEtablissement.IndexOf(elemLignesCotisations) + 1;
                        elemCotCotisation.NumeroLigne = numeroLigne.ToString();
                    }
                    else
                    {
                        elemCotCotisation.QualifiantInstruction = string.Empty;
                        elemCotCotisation.InstructionCodee = string.Empty;
                        elemCotCotisation.NumeroLigne = string.Empty;
                    }

                    if (!string.IsNullOrEmpty(elemLignesCotisations.DateReference))
                    {
                        elemCotCotisation.DatePeriodeReferenceCotisation = elemLignesCotisations.DateReference;
                    }
                    if (!string.IsNullOrEmpty(elemCotCotisation.DatePeriodeReferenceCotisation))
                    {
                        elemCotCotisation.QualifiantFormatDatePeriode = "102";
                    }

                    // The percentage is multiplied by 10000, rounded to the destination scale, and
                    // written without its sign. Example: -1.25 becomes 12500.
                    elemCotCotisation.PourcentageCotisation =
                        Math.Abs(PaieOutils.ArrondiDecimales(MainManager,
                            TypeScaleEnum.echelleDeDestination,
                            (elemLignesCotisations.PourcentageCotisation)*10000)).
                            ToString();

                    // A qualifier supplied on the line is used only when the amount is non-zero.
                    // Otherwise one is derived from the sign: "920"/"925" for AdsReSocial and
                    // "941"/"951" for other messages. A zero amount gets no qualifier at all.
                    // Since Montant is written as an absolute value, the derived qualifier is the
                    // only place its sign survives.
                    if (!string.IsNullOrEmpty(elemLignesCotisations.QualifiantMontantMonetaire1))
                    {
                        if (elemLignesCotisations.MontantMonetaire1 != 0)
                        {
                            elemCotCotisation.QualifiantMontant = elemLignesCotisations.
                                                                                          QualifiantMontantMonetaire1;
                        }
                    }
                    else
                    {
                        if (elemLignesCotisations.MontantMonetaire1 != 0)
                        {
                            switch (declaration.Contexte.Message)
                            {
                                case MessageDucsCahier.AdsReSocial:
                                    {
                                        if (elemLignesCotisations.MontantMonetaire1 > 0)
                                        {
                                            elemCotCotisation.QualifiantMontant = "920";
                                        }
                                        else
                                        {
                                            elemCotCotisation.QualifiantMontant = "925";
                                        }
                                        break;
                                    }
                                default:
                                    {
                                        if (elemLignesCotisations.MontantMonetaire1 > 0)
                                        {
                                            elemCotCotisation.QualifiantMontant = "941";
                                        }
                                        else
                                        {
                                            elemCotCotisation.QualifiantMontant = "951";
                                        }
                                        break;
                                    }
                            }
                        }
                    }
                    // Rounded to the destination scale and, for retirement only, scaled by 100
                    // before the sign is dropped. Example: -12.34 on a retirement bordereau is
                    // written as 1234.00.
                    decimal montantMonetaire1 = elemLignesCotisations.MontantMonetaire1;
                    if (estCotisationRetraite)
                    {
                        montantMonetaire1 =
                            PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.echelleDeDestination,
                                                        montantMonetaire1)*100;
                    }
                    else
                    {
                        montantMonetaire1 =
                            PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.echelleDeDestination,
                                                        montantMonetaire1);
                    }
                    elemCotCotisation.Montant = Math.Abs(montantMonetaire1).ToString();

                    // The second amount follows the same rule as the first. The >= 0 tests behave
                    // like > 0 here, because a zero amount never reaches them.
                    if (!string.IsNullOrEmpty(elemLignesCotisations.QualifiantMontantMonetaire2))
                    {
                        if (elemLignesCotisations.MontantMonetaire2 != 0)
                        {
                            elemCotCotisation.QualifiantMontant2 =
                                elemLignesCotisations.QualifiantMontantMonetaire2;
                        }
                    }
                    else
                    {
                        if (elemLignesCotisations.MontantMonetaire2 != 0)
                        {
                            switch (declaration.Contexte.Message)
                            {
                                case MessageDucsCahier.AdsReSocial:
                                    if (elemLignesCotisations.MontantMonetaire2 >= 0)
                                        elemCotCotisation.QualifiantMontant2 = "921";
                                    else
                                        elemCotCotisation.QualifiantMontant2 = "926";
                                    break;
                                default:
                                    // In the non-AdsReSocial branch, the sign chooses 941 or 951,
                                    // as for the first amount.
                                    if (elemLignesCotisations.MontantMonetaire2 >= 0)
                                        elemCotCotisation.QualifiantMontant2 = "941";
                                    else
                                        elemCotCotisation.QualifiantMontant2 = "951";
                                    break;
                            }
                        }
                    }
                    decimal montantMonetaire2;
                    montantMonetaire2 = elemLignesCotisations.MontantMonetaire2;
                    if (estCotisationRetraite)
                    {
                        montantMonetaire2 =
                            PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.echelleDeDestination,
                                                        montantMonetaire2)*100;
                    }
                    else
                    {
                        montantMonetaire2 =
                            PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.echelleDeDestination,
                                                        montantMonetaire2);
                    }

                    elemCotCotisation.Montant2 = Math.Abs(montantMonetaire2).ToString();

                    // QuantiteAssociee1 is blanked only for quarterly declarations, and the other
                    // three fields are always blanked. For AdsReSocial and AspNonSignePC they are
                    // then overwritten with the line's data.
                    if (trimestrielle)
                    {
                        elemCotCotisation.QuantiteAssociee1 = string.Empty;
                    }
                    elemCotCotisation.QuantiteAssociee2 = string.Empty;
                    elemCotCotisation.NumeroReference1 = string.Empty;
                    elemCotCotisation.QualifiantReference2 = string.Empty;

                    if (declaration.Contexte.Message == MessageDucsCahier.AdsReSocial || declaration.Contexte.Message == MessageDucsCahier.AspNonSignePC)
                    {
                        elemCotCotisation.QuantiteAssociee1 = elemLignesCotisations.NbSalaries.ToString();
                        // String.Concat appends four zeros to the text of QuantiteAssocie2, e.g.
                        // "12" becomes "120000".
                        elemCotCotisation.QuantiteAssociee2 = String.Concat(elemLignesCotisations.QuantiteAssocie2, "0000");

                        // Only AspNonSignePC carries the two line references, with the fixed
                        // qualifiers "GCO" and "AFN".
                        if (declaration.Contexte.Message == MessageDucsCahier.AspNonSignePC)
                        {
                            elemCotCotisation.NumeroReference1 = elemLignesCotisations.NumeroReference1;
                            elemCotCotisation.NumeroReference2 = elemLignesCotisations.NumeroReference2;
                            elemCotCotisation.QualifiantReference1 = "GCO";
                            elemCotCotisation.QualifiantReference2 = "AFN";
                        }
                    }

                    ucsUniteDeclaree.ListeCotisations.AjouteEnfant(new DucsComposite(ucsUniteDeclaree.ListeCotisations,
                                                                                           elemCotCotisation));
                }

                // Both post-processing steps run once per establishment, after all its
                // contribution lines are attached, and receive the unit they complete.
                TraitementTrs(declaration, cotisationsDUCS, ucsUniteDeclaree);

                TraitementTat(declaration, cotisationsDUCS, ucsUniteDeclaree);
            }

            // The payment mode comes from the single organisme if there is one, and otherwise from
            // the group. The group's value is converted through its string name with Enum.Parse,
            // which throws ArgumentException if that name is not a ModePaiementDUCSEnum member.
            // With neither source the mode stays Aucun and no payment is written.
            ModePaiementDUCSEnum modePaiement = ModePaiementDUCSEnum.Aucun;

            if (organisme != null)
                modePaiement = organisme.OrganismeDUCS.ModePaiement;
            else if (groupeOrganismes != null)
                modePaiement =
                    (ModePaiementDUCSEnum)Enum.Parse(typeof(ModePaiementDUCSEnum), (groupeOrganismes.ModePaiement).ToString());

            // No payment record is written when the mode is Aucun or when any establishment had no
            // contribution lines.
            if (modePaiement != ModePaiementDUCSEnum.Aucun && !estPaiementNul)
            {
                PAIPaiement elemPaiement = new PAIPaiement(declaration.Contexte);

                // Each mode has its own code: "20" for VirementCCP, "30" for Automatique, "Z10"
                // for Mandat and "31" for Cheque. A transfer blanks every bank, date and holder
                // field, and adds the "BF" qualifier only for social contributions.
                if (modePaiement == ModePaiementDUCSEnum.VirementCCP)
                {
                    elemPaiement.ModePaiement = "20";
                    elemPaiement.QualifiantCompteBancaire = estCotisationsSociales ? "BF" : string.Empty;
                    elemPaiement.RIBNumeroCompteCle = string.Empty;
                    elemPaiement.CodeBanque = string.Empty;
                    elemPaiement.QualifiantCodesBanques = string.Empty;
                    elemPaiement.AgenceMaintenanceCodesBanques = string.Empty;
                    elemPaiement.CodeGuichet = string.Empty;
                    elemPaiement.QualifiantCodesGuichet = string.Empty;
                    elemPaiement.AgenceMaintenanceCodesGuichets = string.Empty;
                    elemPaiement.TypeDateAssocieePaiement = string.Empty;
                    elemPaiement.DateAssocieePaiement = string.Empty;
                    elemPaiement.TitulaireComptePayeur = string.Empty;
                    elemPaiement.QualifiantFormatDate = string.Empty;
                }
                else if (modePaiement == ModePaiementDUCSEnum.Automatique)
                {
                    elemPaiement.ModePaiement = "30";
                    elemPaiement.QualifiantCompteBancaire = "BF";
                    if (estCotisationsSociales)
                    {
                        elemPaiement.TypeDateAssocieePaiement = string.Empty;
                        elemPaiement.DateAssocieePaiement = string.Empty;
                        elemPaiement.TitulaireComptePayeur = string.Empty;
                        elemPaiement.QualifiantFormatDate = string.Empty;
                    }
                }
                else if (modePaiement == ModePaiementDUCSEnum.Mandat)
                {
                    elemPaiement.ModePaiement = "Z10";
                    elemPaiement.QualifiantCompteBancaire = "OR";
                }
                else if (modePaiement == ModePaiementDUCSEnum.Cheque)
                {
                    elemPaiement.ModePaiement = "31";
                    if (estCotisationRetraite)
                        elemPaiement.QualifiantCompteBancaire = "OR";
                }

                // Bank details come from the declarant when there is one, and otherwise from the
                // company's main establishment. Either way that establishment must have at least
                // one bank. Automatique then uses the organisme's bank, or failing that the
                // group's bank; other non-transfer modes use the establishment's first bank.
                // Transfers take no bank details.
                if (etablissementDeclarant != null)
                {
                    if (etablissementDeclarant.Banques.Count > 0)
                    {
                        if (modePaiement == ModePaiementDUCSEnum.Automatique)
                        {
                            if (organisme != null && organisme.OrganismeBanque != null)
                            {
                                elemPaiement.RIBNumeroCompteCle = organisme.OrganismeBanque.NoCompte +
                                                                  organisme.OrganismeBanque.CleRIB;
                                elemPaiement.CodeBanque = organisme.OrganismeBanque.CodeBanque;
                                elemPaiement.CodeGuichet = organisme.OrganismeBanque.CodeGuichet;
                            }
                            else if (groupeOrganismes != null &&
                                     groupeOrganismes.GroupeOrganismesDUCSBanque != null)
                            {
                                elemPaiement.RIBNumeroCompteCle = groupeOrganismes.GroupeOrganismesDUCSBanque.
                                                                      NoCompte
                                                                  +
                                                                  groupeOrganismes.GroupeOrganismesDUCSBanque.
                                                                      CleRIB;
                                elemPaiement.CodeBanque = groupeOrganismes.GroupeOrganismesDUCSBanque.CodeBanque;
                                elemPaiement.CodeGuichet =
                                    groupeOrganismes.GroupeOrganismesDUCSBanque.CodeGuichet;
                            }
                        }
                        else if (modePaiement != ModePaiementDUCSEnum.VirementCCP)
                        {
                            elemPaiement.RIBNumeroCompteCle = etablissementDeclarant.Banques[0].NoCompte +
                                                              etablissementDeclarant.Banques[0].CleRIB;
                            elemPaiement.CodeBanque = etablissementDeclarant.Banques[0].CodeBanque;
                            elemPaiement.CodeGuichet = etablissementDeclarant.Banques[0].CodeGuichet;
                        }
                    }
                }
                else if (societe.EtablissementPrincipal != null &&
                         societe.EtablissementPrincipal.Banques.Count > 0)
                {
                    if (modePaiement == ModePaiementDUCSEnum.Automatique)
                    {
                        if (organisme != null && organisme.OrganismeBanque != null)
                        {
                            elemPaiement.RIBNumeroCompteCle = organisme.OrganismeBanque.NoCompte +
                                                              organisme.OrganismeBanque.CleRIB;
                            elemPaiement.CodeBanque = organisme.OrganismeBanque.CodeBanque;
                            elemPaiement.CodeGuichet = organisme.OrganismeBanque.CodeGuichet;
                        }
                        else if (groupeOrganismes != null &&
                                 groupeOrganismes.GroupeOrganismesDUCSBanque != null)
                        {
                            elemPaiement.RIBNumeroCompteCle = groupeOrganismes.GroupeOrganismesDUCSBanque.
                                                                  NoCompte +
                                                              groupeOrganismes.GroupeOrganismesDUCSBanque.CleRIB;
                            elemPaiement.CodeBanque = groupeOrganismes.GroupeOrganismesDUCSBanque.CodeBanque;
                            elemPaiement.CodeGuichet = groupeOrganismes.GroupeOrganismesDUCSBanque.CodeGuichet;
                        }
                    }
                    else if (modePaiement != ModePaiementDUCSEnum.VirementCCP)
                    {
                        elemPaiement.RIBNumeroCompteCle =
                            societe.EtablissementPrincipal.Banques[0].NoCompte +
                            societe.EtablissementPrincipal.Banques[0].CleRIB;
                        elemPaiement.CodeBanque = societe.EtablissementPrincipal.Banques[0].CodeBanque;
                        elemPaiement.CodeGuichet = societe.EtablissementPrincipal.Banques[0].CodeGuichet;
                    }
                }

                // On ne renseigne pas ces informations pour un paiement par CCP
                if (modePaiement != ModePaiementDUCSEnum.VirementCCP)
                {
                    // Every mode except a transfer gets the fixed bank and branch code qualifiers
                    // "25" and agency "108".
                    elemPaiement.QualifiantCodesBanques = "25";
                    elemPaiement.AgenceMaintenanceCodesBanques = "108";
                    elemPaiement.QualifiantCodesGuichet = "25";
                    elemPaiement.AgenceMaintenanceCodesGuichets = "108";
                }

                // The payment total sums each establishment's contributions over
                // listEtablissements, which is the declarant's list when one exists. Unlike the
                // unit totals, it adds no quarterly regularisation.
                decimal montant;
                montant = 0;
                foreach (IEtablissement etablissement in listEtablissements)
                {
                    montant +=
                        cotisationsDUCS.LignesCotisationDUCS.MontantsTotalCotisations(MainManager,
                                                                                      etablissement, true);
                }
                // Example: contributions 1000, advance 300 and regularisation 50 give 750, which
                // is rounded and written as 75000 in value.
                if (estCotisationRetraite)
                {
                    //On ajoute un paiement au total des retraites.
                    montant = montant - acompteRetraite + regularisationRetraite;
                    montant =
                        PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.echelleDeDestination, montant)*
                        100;
                }
                else
                {
                    montant =
                        PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.echelleDeDestination, montant);
                }

                elemPaiement.Montant = montant.ToString();
                elemPaiement.CodeDevise = "EUR";

                // && binds tighter than ||, so the group's mode is checked even when an organisme
                // is given. Either one set to Mandat selects the "CR" reference.
                if (organisme != null && organisme.OrganismeDUCS.ModePaiement == ModePaiementDUCSEnum.Mandat ||
                    groupeOrganismes != null && groupeOrganismes.ModePaiement == ModePaiementDUCSEnum.Mandat)
                {
                    elemPaiement.TypeReference = "CR";
                    // The reference is a fixed prefix chosen by estCotisationsSociales plus the
                    // four-digit start year. After that it ends in "0" for a quarterly or
                    // full-year period, or else in the quarter number and the month's rank.
                    // Example: a period starting in month 11 gives quarter 4, rank 11 - 9 = 2, and
                    // the suffix "42".
                    if (estCotisationsSociales)
                        elemPaiement.ReferenceRapprochement = "URSSAF" + (dateDebut.Year).ToString();
                    else
                        elemPaiement.ReferenceRapprochement = "CAISSE" + (dateDebut.Year).ToString();
                    if (trimestrielle || (dateDebut.CompareTo(dateDebut.BegOfYear) == 0 &&
                                          dateFin.CompareTo(dateFin.EndOfYear) == 0))
                    {
                        elemPaiement.ReferenceRapprochement = elemPaiement.ReferenceRapprochement + "0";
                    }
                    else
                    {
                        int valeur = 0;
                        if (dateDebut.Trimester > 1)
                        {
                            valeur = dateDebut.Month - ((dateDebut.Trimester - 1)*3);
                        }
                        else
                            valeur = dateDebut.Month;
                        elemPaiement.ReferenceRapprochement = elemPaiement.ReferenceRapprochement +
                                                              dateDebut.Trimester + valeur.ToString();
                    }
                    //Titulaire du compte
                    if (declaration.EstPaiementGroupe && etablissementDeclarant != null)
                    {
                        // For a grouped payment the holder is the declarant's first bank;
                        // otherwise it is the main establishment's first bank. Either is skipped
                        // when that establishment has no bank.
                        if (etablissementDeclarant.Banques.Count > 0)
                            elemPaiement.TitulaireComptePayeur = etablissementDeclarant.Banques[0].Titulaire;
                    }
                    else if (societe.EtablissementPrincipal != null &&
                             societe.EtablissementPrincipal.Banques.Count > 0)
                    {
                        elemPaiement.TitulaireComptePayeur =
                            societe.EtablissementPrincipal.Banques[0].Titulaire;
                    }
                }
                else
                {
                    // The reference starts with the "99S1"/"99S3" prefix. A quarterly or full-year
                    // period appends "0". Otherwise it appends the quarter, the month's rank and
                    // the SIRET of the declarant or of the main establishment. Example: month 5
                    // gives "22" before the SIRET.
                    elemPaiement.TypeReference = "PQ";
                    elemPaiement.ReferenceRapprochement = estCotisationsSociales ? "99S1" : "99S3"; //99S1 trimestriel normal 99S3 trimestriel agricole
                    if (trimestrielle || (dateDebut.CompareTo(dateDebut.BegOfYear) == 0 &&
                                          dateFin.CompareTo(dateFin.EndOfYear) == 0))
                    {
                        elemPaiement.ReferenceRapprochement = elemPaiement.ReferenceRapprochement + "0";
                    }
                    else
                    {
                        int valeur = 0;
                        if (dateDebut.Trimester > 1)
                        {
                            valeur = dateDebut.Month - ((dateDebut.Trimester - 1)*3);
                        }
                        else
                            valeur = dateDebut.Month;
                        elemPaiement.ReferenceRapprochement = elemPaiement.ReferenceRapprochement +
                                                              dateDebut.Trimester + valeur.ToString();
                        if (declaration.EstPaiementGroupe && etablissementDeclarant != null)
                        {
                            elemPaiement.ReferenceRapprochement = elemPaiement.ReferenceRapprochement +
                                                                  etablissementDeclarant.Siret;
                            // In this branch the holder is set only for modes other than
                            // Automatique and VirementCCP, and only when the chosen establishment
                            // has a bank.
                            if (
                                etablissementDeclarant.Banques.Count > 0 &&
                                modePaiement != ModePaiementDUCSEnum.Automatique &&
                                modePaiement != ModePaiementDUCSEnum.VirementCCP)
                                elemPaiement.TitulaireComptePayeur = etablissementDeclarant.Banques[0].Titulaire;
                        }
                        else if (societe.EtablissementPrincipal != null)
                        {
                            elemPaiement.ReferenceRapprochement = elemPaiement.ReferenceRapprochement +
                                                                  societe.EtablissementPrincipal.Siret;
                            if (
                                societe.EtablissementPrincipal.Banques.Count > 0 &&
                                modePaiement != ModePaiementDUCSEnum.Automatique &&
                                modePaiement != ModePaiementDUCSEnum.VirementCCP)
                                elemPaiement.TitulaireComptePayeur =
                                    societe.EtablissementPrincipal.Banques[0].Titulaire;
                        }
                    }

                    // A retirement bordereau paid by cheque ends up with no reference and no
                    // reference type.
                    if (estCotisationRetraite && (modePaiement == ModePaiementDUCSEnum.Cheque))
                    {
                        elemPaiement.ReferenceRapprochement = string.Empty;
                        elemPaiement.TypeReference = string.Empty;
                    }
                }

                // Every mode except Automatique and VirementCCP gets the payment date as type
                // "138" with format "102". The two excluded modes keep whatever the mode block set
                // above.
                if (!(modePaiement == ModePaiementDUCSEnum.Automatique || modePaiement == ModePaiementDUCSEnum.VirementCCP))
                {
                    elemPaiement.TypeDateAssocieePaiement = "138";
                    elemPaiement.DateAssocieePaiement = FaitDate(datePaiement);
                    elemPaiement.QualifiantFormatDate = "102";
                }
                // The payment record is the only child added to ListePaiements, and at most one is
                // written per declaration.
                declaration.ListePaiements.AjouteEnfant(elemPaiement);
            }

            // The end record gets a fresh DucsContexte of type Cotisation rather than the
            // declaration's own context. It always declares "1" declaration and is appended last,
            // after every unit and the payment.
            FINFinEnvoi finEnvoi = new FINFinEnvoi(new DucsContexte(TypeOperationDUCS.Cotisation));
            finEnvoi.NombreTotalDeclaration = "1";
            declaration.AjouteEnfant(finEnvoi);
        }
    }
}
