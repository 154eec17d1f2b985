namespace AlteTra.Velnefen.DeclarationDUCS
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml.Serialization;

    using Newtonsoft.Json;

    using AlteTra.Velnefen.Main;
    using AlteTra.GenerationCOPLAT;
    using AlteTra.GenerationCOPLAT.Cahier;
    using AlteTra.GenerationCOPLAT.Donnees;
    using AlteTra.GenerationCOPLAT.Main;
    using AlteTra.Model;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.DeclarationDUCS;
    using static AlteTra.Model.DeclarationDUCS.DUCSHelper;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;

    /// <summary>
    /// Description du DeclarationDUCSManager.
    /// </summary>
    public sealed partial class DeclarationDUCSManagerObject : PaieManagerObject, IDeclarationDUCSManager
    {
        /// <summary>
        /// Donne le type du bordereau (931,932,...).
        /// </summary>
        /// <param name="dateDebut">Date de début de l'assiette du bordereau.</param>
        /// <param name="dateFin">Date de fin de l'assiette du bordereau.</param>
        /// <param name="messageDUCS">Message à utiliser.</param>
        /// <param name="estVLU">Est-ce un bordereau pour le versement libératoire unifié?</param>
        /// <param name="estTR">Est-ce une déclaration pour les transports?</param>
        /// <returns>Type du bordereau (931,932,...).</returns>
        private string GetTypeBordereau(UbiDate dateDebut, UbiDate dateFin, MessageDucsCahier messageDUCS, bool estVLU, bool estTR)
        {
            // Only the URSSAF and general-organisation messages get a type. Any other message,
            // such as CPAM, returns an empty string.
            string result = string.Empty;
            if (messageDUCS == MessageDucsCahier.MessageUrssaf)
            {
                // Under URSSAF the period is not checked. Only the transport flag and the VLU flag
                // choose the type.
                if (estTR)
                {
                    result = estVLU ? "916" : "915"; // tr annule et remplace urssaf
                }
                else
                {
                    result = estVLU ? "914" : "913"; // urssaf
                }
            }
            else
            {
                if (messageDUCS == MessageDucsCahier.MessageOrganisme)
                {
                    // The tests run from longest to shortest, so a full year gives 932 even though
                    // it also starts a quarter and a month.
                    if (dateDebut == dateDebut.BegOfYear && dateFin == dateDebut.EndOfYear)
                    {
                        result = "932"; // annuel
                    }
                    else if (dateDebut == dateDebut.BegOfTrimester && dateFin == dateDebut.EndOfTrimester)
                    {
                        // Both quarter bounds come from dateDebut, so the period must start and
                        // end inside the same quarter.
                        result = "930"; // trimestriel
                    }
                    else if (dateDebut == dateDebut.BegOfMonth && dateFin == dateFin.EndOfMonth)
                    {
                        // The end is checked against dateFin's own month end. Any span from the
                        // first of one month to the last day of another month that is not a whole
                        // year or quarter therefore also gives 931, for example 01/01 to 28/02.
                        result = "931"; // mensuel
                    }
                    else
                    {
                        // An irregular period leaves the type empty. The declaration is still
                        // generated with it.
                        result = string.Empty;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// bloc de redaction de DUCS en velnefen completemnt independant des autres du fait de la généricité des BaseTables
        /// Charge la Declaration et la stocke dans la base de données
        /// Les tranches que l'on vire pour les simulations N ne sont bien sur pas reversées dans la base.
        /// </summary>
        /// <param name="ducsEnCours">Paramètre de sortie : la déclaration en cours telle qu'elle figurera dans la base de données</param>
        /// <param name="estTR">Est-ce une déclaration pour les transports (BRC (Transports Regroupés)/ TR (Transports individuels) )?</param>
        /// <param name="datePaiement">Date de paiement.</param>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <param name="cotisationsDUCS">Cotisations de la DUCS préparées.</param>
        /// <param name="etabDeclarant">Etablissement déclarant la DUCS.</param>
        /// <param name="listeEtablissements">Liste d'établissements impactés.</param>
        /// <param name="organisme">L'organisme.</param>
        /// <param name="groupeOrganismes">Le groupe d'organismes.</param>
        /// <param name="urssafVLU">Declaration avec code VLU pour l'urssaf</param>
        /// <param name="modeTest">Mode test edi.</param>
        /// <param name="salariesDeclaresEnEDI">Salariés déclarés en EDI.</param>
        /// <param name="effectifGlobal">Effectif global.</param>
        /// <param name="effectifMoyen">Effectif moyen.</param>
        /// <param name="regularisation">Egularisation.</param>
        /// <param name="acompte">Acompte.</param>
        /// <param name="tauxProBTP">Taux de cotisation BTP assurance chomage </param>
        /// <param name="errors">UbiErrorContainer</param>
        /// <returns>déclaration Ducs (telle qu'on pourrait la voir dans le fichier final) contenant les tranches encore présentes</returns>
        private DucsDeclaration ChargeDeclaration(IDUCS ducsEnCours, bool estTR, UbiDate datePaiement, UbiDate dateDebut, UbiDate dateFin, DUCSHelper.DeclarationCotisationsDUCS cotisationsDUCS, IEtablissement etabDeclarant, List<IEtablissement> listeEtablissements, IOrganisme organisme, IGroupeOrganismesDUCS groupeOrganismes, bool urssafVLU, bool modeTest, bool salariesDeclaresEnEDI, int effectifGlobal, int effectifMoyen, decimal regularisation, decimal acompte, decimal tauxProBTP, UbiErrorContainer errors)
        {
            // The message is picked in priority order. A group of organisations always wins over
            // the organisation's own type, whatever that type is.
            DucsContexte contexte = new DucsContexte(TypeOperationDUCS.Redaction);
            if (groupeOrganismes != null)
            {
                contexte.Message = MessageDucsCahier.MessageOrganisme;
            }
            else if (organisme.TypeOrganisme == TypeOrganismeEnum.URSSAF)
            {
                contexte.Message = MessageDucsCahier.MessageUrssaf;
            }
            else if (organisme.TypeOrganisme == TypeOrganismeEnum.RemboursementAssuranceMaladie)
            {
                contexte.Message = MessageDucsCahier.MessageCPAM;
            }
            else
            {
                contexte.Message = MessageDucsCahier.MessageOrganisme;
            }

            // The declaration starts empty here. GenereUneDeclaration fills it in place.
            DucsDeclaration result = new DucsDeclaration(null, contexte);

            // The type must be computed after the message is chosen, because it depends on the
            // message.
            string typeBordereau = this.GetTypeBordereau(dateDebut, dateFin, contexte.Message, urssafVLU, estTR);

            if (contexte.Message != MessageDucsCahier.MessageAucun)
            {
                this.GenereUneDeclaration(result, typeBordereau, dateDebut, dateFin, datePaiement, cotisationsDUCS, MainManager.DossierManager.Societe, etabDeclarant, listeEtablissements, organisme, groupeOrganismes, MainManager.DeclarationDUCSManager.ParametrageDUCSRedacteur, modeTest, salariesDeclaresEnEDI, effectifGlobal, effectifMoyen, null, regularisation, acompte, tauxProBTP);

                // With no current declaration (ducsEnCours null), the file is still built and
                // returned but nothing is written to the database.
                if (result != null && ducsEnCours != null)
                {
                    using (UbiTransactionScope trs = new UbiTransactionScope(this.MainManager))
                    {
                        // The stored file is encoded as ISO-8859-1 (Latin-1). Characters outside
                        // that set cannot be kept as they are, so the stored bytes may differ from
                        // the text returned.
                        ducsEnCours.FichierDeclaration = Encoding.GetEncoding("ISO-8859-1").GetBytes(result.AsString());
                        // The stored file is committed on its own transaction scope. Problems are
                        // reported into errors rather than thrown here.
                        trs.Commit(errors);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Compare 2 dentificateur DUCS
        /// </summary>
        /// <param name="x">élément 1</param>
        /// <param name="y">élément 2</param>
        /// <returns>-1 ou 0 ou 1</returns>
        private int CompareDeclarationsBRC(DeclarationDUCSPourTR x, DeclarationDUCSPourTR y)
        {
            // Orders the declarations by period start date only. Two declarations with the same
            // start date compare as equal.
            return (x.Ducs.DateDebut.CompareTo(y.Ducs.DateDebut));
        }

        /// <summary>
        /// Trouve une cotisation au sein de la liste :
        /// 1) date de changement de taux
        /// 2) taux et code DUCS
        /// Renvoie null si rien n'a été trouvé.
        /// </summary>
        /// <param name="listeCotisations">Liste de cotisations proposées.</param>
        /// <param name="codeDUCS">Code Ducs.</param>
        /// <param name="taux">Taux.</param>
        /// <param name="dateRefChangementTaux">Date de changement de taux.</param>
        /// <param name="testDate">Test date.</param>
        /// <returns>COTCotisation</returns>
        private DucsComposite TrouveCotisation(DucsCotisations listeCotisations, string codeDUCS, string taux, string dateRefChangementTaux, bool testDate)
        {
            // Returns the first match in list order, or null when nothing matches or the list is
            // null.
            DucsComposite result = null;
            if (listeCotisations.ListeEnfants != null)
            {
                foreach (DucsComposite enfant in listeCotisations.ListeEnfants)
                {
                    string datecourante = ((COTCotisation)enfant.EnregistrementCoplat).DatePeriodeReferenceCotisation.Trim();
                    if (((COTCotisation)enfant.EnregistrementCoplat).TypeCotisation == codeDUCS && ((COTCotisation)enfant.EnregistrementCoplat).PourcentageCotisation == taux)
                    {
                        // When testDate is false the date is ignored and only the code and rate
                        // must match. When it is true the trimmed dates must be equal, so an empty
                        // reference only matches a cotisation with a blank date.
                        if (!testDate || dateRefChangementTaux.CompareTo(datecourante) == 0)
                        {
                            result = enfant;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Trouve un transport au sein de la liste.
        /// </summary>
        /// <param name="listeTRS">Liste de transports proposés.</param>
        /// <param name="codeINSEE">Le code INSEE.</param>
        /// <returns><see cref="TRSTransport"/>, transport ducsComposite trouvé dans la liste.</returns>
        private DucsComposite TrouveTRS(DucsTransports listeTRS, string codeINSEE)
        {
            DucsComposite result = null;
            // Unlike TrouveCotisation, this method does not accept a null child list. Callers
            // create the list first.
            foreach (DucsComposite enfant in listeTRS.ListeEnfants)
            {
                if (((TRSTransport)enfant.EnregistrementCoplat).IdentificationLieu == codeINSEE)
                {
                    result = enfant;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Trouve un transport au sein de la liste.
        /// </summary>
        /// <param name="listeTAT">Liste de transports proposés.</param>
        /// <param name="codeINSEE">Le code INSEE.</param>
        /// <returns><see cref="TRSTransport"/>, le transport trouvé au sein de la liste.</returns>
        private DucsComposite TrouveTAT(DucsTransportsTat listeTAT, string codeINSEE)
        {
            DucsComposite result = null;
            // Same rule as TrouveTRS: the child list must already exist.
            foreach (DucsComposite enfant in listeTAT.ListeEnfants)
            {
                if (((TATTransport)enfant.EnregistrementCoplat).IdentificationLieu == codeINSEE)
                {
                    result = enfant;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Trouve un établissement au sein de la liste (circulaire du 29/03/2012).
        /// Renvoie null si rien n'a été trouvé.
        /// </summary>
        /// <param name="siret">Siret.</param>
        /// <param name="declaration">La déclaration Ducs.</param>
        /// <returns><see cref="DucsUniteDeclaree"/></returns>
        private DucsUniteDeclaree TrouveEtablissement(string siret, DucsDeclaration declaration)
        {
            DucsUniteDeclaree result = null;
            // The SIRET is compared after trimming both sides, so padded fixed-width values still
            // match.
            foreach (DucsUniteDeclaree enfant in declaration.ListeUnitesDeclarees.ListeEnfants)
            {
                if (enfant.EN1UniteDeclaree.IdentificationIntervenant.Trim() == siret.Trim())
                {
                    result = enfant;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Ajoute ou sumertionne les cottisations de l'établissement source dans la liste de l'établissement cible.
        /// </summary>
        /// <param name="dateDebutTR">Date de début.</param>
        /// <param name="dateFinTR">Date de fin.</param>
        /// <param name="declarationCible">Ducs de destination.</param>
        /// <param name="etablissementSource">Ducs Unité adéclarer.</param>
        /// <param name="errors">UbiErrorContainer</param>
        private void FusionneCotisations(UbiDate dateDebutTR, UbiDate dateFinTR, DucsDeclaration declarationCible, DucsUniteDeclaree etablissementSource, UbiErrorContainer errors)
        {
            // The source establishment is looked up in the target declaration by its SIRET.
            // Cotisations are merged only into an establishment that already exists there.
            DucsUniteDeclaree etabTrouve = this.TrouveEtablissement(etablissementSource.EN1UniteDeclaree.IdentificationIntervenant, declarationCible);
            if (etabTrouve != null)
            {
                if (etablissementSource.ListeCotisations.ListeEnfants != null)
                {
                    // The target list is created on demand so that unmatched source lines can be
                    // appended.
                    if (etabTrouve.ListeCotisations.ListeEnfants == null)
                    {
                        etabTrouve.ListeCotisations.ListeEnfants = new List<DucsComposite>();
                    }

                    foreach (DucsComposite enfantSrc in etablissementSource.ListeCotisations.ListeEnfants)
                    {
                        string dateRefSrc = ((COTCotisation)enfantSrc.EnregistrementCoplat).DatePeriodeReferenceCotisation.Trim();
                        // Step 1: look for an exact match on code, rate and reference date, and
                        // add the amounts to it.
                        DucsComposite cotTrouveOrigine = this.TrouveCotisation(etabTrouve.ListeCotisations, ((COTCotisation)enfantSrc.EnregistrementCoplat).TypeCotisation, ((COTCotisation)enfantSrc.EnregistrementCoplat).PourcentageCotisation, dateRefSrc, true);
                        if (cotTrouveOrigine != null)
                        {
                            ((COTCotisation)cotTrouveOrigine.EnregistrementCoplat).AddMontant((COTCotisation)enfantSrc.EnregistrementCoplat);
                            ((COTCotisation)cotTrouveOrigine.EnregistrementCoplat).AddMontant2((COTCotisation)enfantSrc.EnregistrementCoplat);
                        }
                        else
                        {
                            // Step 2, when the source carries a date: reuse an undated target line
                            // with the same code and rate. That line takes the source date and
                            // receives the amounts. Without such a line, the source line is
                            // appended as it is.
                            if (!string.IsNullOrEmpty(dateRefSrc))
                            {
                                cotTrouveOrigine = this.TrouveCotisation(etabTrouve.ListeCotisations, ((COTCotisation)enfantSrc.EnregistrementCoplat).TypeCotisation, ((COTCotisation)enfantSrc.EnregistrementCoplat).PourcentageCotisation, string.Empty, true);
                                if (cotTrouveOrigine != null)
                                {
                                    ((COTCotisation)cotTrouveOrigine.EnregistrementCoplat).DatePeriodeReferenceCotisation = ((COTCotisation)enfantSrc.EnregistrementCoplat).DatePeriodeReferenceCotisation;
                                    ((COTCotisation)cotTrouveOrigine.EnregistrementCoplat).AddMontant((COTCotisation)enfantSrc.EnregistrementCoplat);
                                    ((COTCotisation)cotTrouveOrigine.EnregistrementCoplat).AddMontant2((COTCotisation)enfantSrc.EnregistrementCoplat);
                                }
                                else
                                {
                                    // The source object itself is added, so it is shared with the
                                    // source declaration from here on.
                                    etabTrouve.ListeCotisations.ListeEnfants.Add(enfantSrc);
                                }
                            }
                            else
                            {
                                // Step 3, when the source has no date: match on code and rate
                                // only, whatever date the target line has.
                                cotTrouveOrigine = this.TrouveCotisation(etabTrouve.ListeCotisations, ((COTCotisation)enfantSrc.EnregistrementCoplat).TypeCotisation, ((COTCotisation)enfantSrc.EnregistrementCoplat).PourcentageCotisation, string.Empty, false);
                                if (cotTrouveOrigine != null)
                                {
                                    dateRefSrc = ((COTCotisation)cotTrouveOrigine.EnregistrementCoplat).DatePeriodeReferenceCotisation.Trim();
                                    if (!string.IsNullOrEmpty(dateRefSrc))
                                    {
                                        // If the target line is dated at the start of the
                                        // transport period, the amounts are summed. Otherwise the
                                        // source line gets that start date and is kept as a
                                        // separate line, so the two rates stay distinct.
                                        if (dateRefSrc.CompareTo(FaitDate(dateDebutTR)) == 0)
                                        {
                                            ((COTCotisation)cotTrouveOrigine.EnregistrementCoplat).AddMontant((COTCotisation)enfantSrc.EnregistrementCoplat);
                                            ((COTCotisation)cotTrouveOrigine.EnregistrementCoplat).AddMontant2((COTCotisation)enfantSrc.EnregistrementCoplat);
                                        }
                                        else
                                        {
                                            ((COTCotisation)enfantSrc.EnregistrementCoplat).DatePeriodeReferenceCotisation = FaitDate(dateDebutTR);
                                            etabTrouve.ListeCotisations.ListeEnfants.Add(enfantSrc);
                                        }
                                    }
                                }
                                else
                                {
                                    // No line with the same code and rate exists yet, so the
                                    // source line is added unchanged.
                                    etabTrouve.ListeCotisations.ListeEnfants.Add(enfantSrc);
                                }
                            }
                        }
                    }

                    if (etabTrouve.ListeCotisations.ListeEnfants != null)
                    {
                        // The lines are re-sorted by code and then by date, so that appended lines
                        // end up next to the lines they relate to.
                        etabTrouve.ListeCotisations.ListeEnfants.Sort(this.CompareCotisationCodeDucs);
                    }
                }

                if (etablissementSource.ListeTransports.ListeEnfants != null)
                {
                    if (etabTrouve.ListeTransports.ListeEnfants == null)
                    {
                        etabTrouve.ListeTransports.ListeEnfants = new List<DucsComposite>();
                    }

                    foreach (DucsComposite enfantSrc in etablissementSource.ListeTransports.ListeEnfants)
                    {
                        // Transport lines are merged by INSEE place code alone. The amounts of the
                        // same place are summed.
                        DucsComposite cotTrouveOrigine = this.TrouveTRS(etabTrouve.ListeTransports, ((TRSTransport)enfantSrc.EnregistrementCoplat).IdentificationLieu);
                        if (cotTrouveOrigine != null)
                        {
                            ((TRSTransport)cotTrouveOrigine.EnregistrementCoplat).AddMontant((TRSTransport)enfantSrc.EnregistrementCoplat);
                            ((TRSTransport)cotTrouveOrigine.EnregistrementCoplat).AddMontant2((TRSTransport)enfantSrc.EnregistrementCoplat);
                        }
                        else
                        {
                            etabTrouve.ListeTransports.ListeEnfants.Add(enfantSrc);
                        }
                    }
                }

                if (etablissementSource.ListeTransportsTAT.ListeEnfants != null)
                {
                    if (etabTrouve.ListeTransportsTAT.ListeEnfants == null)
                    {
                        etabTrouve.ListeTransportsTAT.ListeEnfants = new List<DucsComposite>();
                    }

                    foreach (DucsComposite enfantSrc in etablissementSource.ListeTransportsTAT.ListeEnfants)
                    {
                        // TAT lines are matched by place just like TRS lines, and are handled
                        // through the TRSTransport members.
                        DucsComposite cotTrouveOrigine = this.TrouveTAT(etabTrouve.ListeTransportsTAT, ((TATTransport)enfantSrc.EnregistrementCoplat).IdentificationLieu);
                        if (cotTrouveOrigine != null)
                        {
                            ((TATTransport)cotTrouveOrigine.EnregistrementCoplat).AddMontant((TRSTransport)enfantSrc.EnregistrementCoplat);
                            ((TATTransport)cotTrouveOrigine.EnregistrementCoplat).AddMontant2((TRSTransport)enfantSrc.EnregistrementCoplat);
                        }
                        else
                        {
                            etabTrouve.ListeTransportsTAT.ListeEnfants.Add(enfantSrc);
                        }
                    }
                }
            }
            else
            {
                // An establishment missing from the target is reported as an error and its lines
                // are dropped from the merge.
                errors.AddError("Etablissement non trouvé lors de la fusion des déclarations.");
            }
        }

        /// <summary>
        /// Lorsque l'on change de taux URSSAF, l'éditeur demande que l'on informe sur la date de changement de taux, pour chaque changement de taux (voir circulaire).
        /// Il faut ici parcourir les cotisations pour compléter les informations requises.
        /// </summary>
        /// <param name="declaration">Ducs à modifier.</param>
        /// <param name="dateDebut">Date de début de période.</param>
        /// <param name="dateFin">Date de fin de période.</param>
        private void ModifieCotisationsPourChangementDeTauxUrssaf(DucsDeclaration declaration, UbiDate dateDebut, UbiDate dateFin)
        {
            // Assumes that every declared unit in the list is non-null. The cotisation lists, by
            // contrast, are checked for null.
            foreach (DucsUniteDeclaree enfant in declaration.ListeUnitesDeclarees.ListeEnfants)
            {
                if (enfant.ListeCotisations != null && enfant.ListeCotisations.ListeEnfants != null)
                {
                    foreach (DucsComposite cot in enfant.ListeCotisations.ListeEnfants)
                    {
                        COTCotisation c = (COTCotisation)cot.EnregistrementCoplat;
                        ICodeDUCS codeDUCS = MainManager.DeclarationDUCSManager.GetCodeDUCSBySK(c.TypeCotisation);
                        if (codeDUCS != null)
                        {
                            ICodeDUCSChangementValeur changement = this.ChangementTauxDansPeriode(codeDUCS, dateDebut, dateFin);
                            if (changement != null)
                            {
                                // An existing reference date is never overwritten. Only blank
                                // dates are filled.
                                if (string.IsNullOrEmpty(c.DatePeriodeReferenceCotisation.Trim()))
                                {
                                    // The reference date is the first day of the month of the rate
                                    // change, even when the change falls later in that month.
                                    c.DatePeriodeReferenceCotisation = FaitDate(changement.Date.BegOfMonth);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Effectue les premières mises à jour du BRC lors de sa transformation en TR.
        /// </summary>
        /// <param name="organisme">L'organisme.</param>
        /// <param name="etablissementDeclarant">Etablissement déclarant la DUCS.</param>
        /// <param name="dateDebutTR">Date de début de la déclaration groupée.</param>
        /// <param name="dateFinTR">Date de fin de la déclaration groupée.</param>
        /// <param name="salDeclEDI">Salariés déclarés en EDI.</param>
        /// <param name="listeEtablissementsRegularisations">Liste d'établissements pour les régularisations</param>
        /// <param name="declBRC">DUCS BRC (Transport Groupé).</param>
        private void TransformeBRCenTR(IOrganisme organisme, IEtablissement etablissementDeclarant, UbiDate dateDebutTR, UbiDate dateFinTR, bool salDeclEDI, ListeEtablissementsRegularisationsTR listeEtablissementsRegularisations, DucsDeclaration declBRC)
        {
            // A null declaration is left untouched.
            if (declBRC != null)
            {
                // 913->915 pour urssaf
                // 914->916 pour urssaf vlu
                // nota: BRC groupé plus a produire à l'urssaf depuis le 20 avril 2016
                if (declBRC.Declaration.TypeBordereau == "913")
                {
                    // Types other than 913 and 914 keep their value.
                    declBRC.Declaration.TypeBordereau = "915";
                }
                else if (declBRC.Declaration.TypeBordereau == "914")
                {
                    declBRC.Declaration.TypeBordereau = "916";
                }

                declBRC.Entreprise2.NumeroReference3 = salDeclEDI ? "1" : "0";

                // The last two digits of the year followed by 62. For example, a start in 2024
                // gives "2462". This assumes a four-digit year.
                declBRC.GeneralitesDeclaration.PeriodeReference = dateDebutTR.Year.ToString().Substring(2, 2) + "62"; // annee + 62

                int effectifGlobal = 0;
                int effectifMoyen = 0;
                if (listeEtablissementsRegularisations != null)
                {
                    // The headcount comes from the grouping entity when payment is grouped, and
                    // from the company otherwise.
                    if (declBRC.EstPaiementGroupe)
                    {
                        this.TrouveEffectifs(declBRC.EntiteRegrpt1.IdentificationIntervenant.Trim(), listeEtablissementsRegularisations, ref effectifGlobal, ref effectifMoyen);
                    }
                    else
                    {
                        this.TrouveEffectifs(declBRC.Entreprise1.IdentificationIntervenant.Trim(), listeEtablissementsRegularisations, ref effectifGlobal, ref effectifMoyen);
                    }

                    // The headcounts are written only when a regularisation list is given.
                    // Otherwise the existing values are kept.
                    declBRC.GeneralitesDeclaration.EffectifGlobalEntrepriseDeclarante = effectifGlobal.ToString();
                    declBRC.GeneralitesDeclaration.EffectifMoyenEntrepriseDeclarante = effectifMoyen.ToString();
                }

                foreach (DucsUniteDeclaree enfant in declBRC.ListeUnitesDeclarees.ListeEnfants)
                {
                    // NUMERO REFERENCE 2 (ADRESSE)
                    enfant.EN2UniteDeclaree.NumeroReference2 = string.Empty;

                    // REGULARISATION
                    if (listeEtablissementsRegularisations != null)
                    {
                        // The regularisation is added to the unit's first amount and also reported
                        // on its own in the third amount. For example, a first amount of 100.00
                        // with a regularisation of -20 gives 80.00, a third amount of -20 and
                        // qualifier 924; a value of 0 or more gives 923.
                        decimal regulTrouve = this.TrouveRegularisation(enfant.EN1UniteDeclaree.IdentificationIntervenant, listeEtablissementsRegularisations);

                        decimal totalACI = EnregBase.ConvertToDecimal(enfant.EN3UniteDeclaree.Montant1) + regulTrouve;
                        enfant.EN3UniteDeclaree.Montant1 = totalACI.ToString();
                        enfant.EN3UniteDeclaree.Montant3 = regulTrouve.ToString();
                        enfant.EN3UniteDeclaree.QualifiantFormatMontant3 = regulTrouve >= 0 ? "923" : "924";

                        // Pour eviter le message 1-137, on a droit à 0 seulement si ligne 4 vide.
                        // Note : bur champ 24.1, "En avenir de bord couvert, indiquer le nombre de relèvement et le nombre de remises du mois passés, non relativé dans le bordereau, dont les cotisations ont été versées au cours du mois."
                        if (enfant.ListeCotisations == null || enfant.ListeCotisations.ListeEnfants == null)
                        {
                            // The quantities are forced to 0 only for units without cotisation
                            // lines, and only when line 4 is present.
                            if (enfant.EN4UniteDeclaree != null)
                            {
                                enfant.EN4UniteDeclaree.Quantite1 = "0";
                                enfant.EN4UniteDeclaree.Quantite2 = "0";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Supprime.
        /// </summary>
        /// <param name="composite">Composite à supprimer.</param>
        /// <returns>true ou false.</returns>
        private static bool RemoveAllPredicate(DucsComposite composite)
        {
            // Always true, so passing it to RemoveAll empties the whole list.
            return true;
        }

        /// <summary>
        /// Compare par type et par date.
        /// </summary>
        /// <param name="x">Paramètre 1.</param>
        /// <param name="y">Paramètre 2.</param>
        /// <returns>-1 ou 0 ou 1.</returns>
        private int CompareCotisationCodeDucs(DucsComposite x, DucsComposite y)
        {
            // Sorts by cotisation code first and then by reference date, so lines with the same
            // code and different rate-change dates sit together in date order.
            int result = ((COTCotisation)x.EnregistrementCoplat).TypeCotisation.CompareTo(((COTCotisation)y.EnregistrementCoplat).TypeCotisation);
            if (result == 0)
            {
                result = ((COTCotisation)x.EnregistrementCoplat).DatePeriodeReferenceCotisation.CompareTo(((COTCotisation)y.EnregistrementCoplat).DatePeriodeReferenceCotisation);
            }

            return result;
        }

        /// <summary>
        /// Met à jour date de changement de taux.
        /// </summary>
        /// <param name="listBRC">Liste de déclarations date changement taux.</param>
        private void MajDateChangementTauxEnsembleDesBRC(List<DeclarationDUCSPourTR> listBRC)
        {
            // Maps a code to the last valid rate-change date seen so far. The result depends on
            // the order of the list, so the list should be sorted by start date first (see
            // CompareDeclarationsBRC).
            Hashtable listeCorrespondance = new Hashtable();
            foreach (DeclarationDUCSPourTR decl in listBRC)
            {
                foreach (DucsUniteDeclaree etablissement in decl.Declaration.ListeUnitesDeclarees.ListeEnfants)
                {
                    if (etablissement.ListeCotisations != null && etablissement.ListeCotisations.ListeEnfants != null)
                    {
                        foreach (DucsComposite cotisation in etablissement.ListeCotisations.ListeEnfants)
                        {
                            string dateRef = ((COTCotisation)cotisation.EnregistrementCoplat).DatePeriodeReferenceCotisation.Trim();
                            string codeDUCS = ((COTCotisation)cotisation.EnregistrementCoplat).TypeCotisation.Trim();
                            if (!string.IsNullOrEmpty(dateRef) && !string.IsNullOrEmpty(codeDUCS))
                            {
                                ICodeDUCS codeDUCSEnTable = MainManager.DeclarationDUCSManager.GetCodeDUCSBySK(codeDUCS);
                                if (codeDUCSEnTable != null)
                                {
                                    // A date that matches no real rate change for the code is
                                    // cleared instead of being recorded.
                                    if (this.ChangementTauxExiste(codeDUCSEnTable, FaitUbiDate(dateRef)))
                                    {
                                        if (listeCorrespondance.ContainsKey(codeDUCSEnTable.Code))
                                        {
                                            // A later declaration replaces the date recorded for
                                            // the same code.
                                            listeCorrespondance[codeDUCSEnTable.Code] = dateRef;
                                        }
                                        else
                                        {
                                            listeCorrespondance.Add(codeDUCSEnTable.Code, dateRef);
                                        }
                                    }
                                    else
                                    {
                                        ((COTCotisation)cotisation.EnregistrementCoplat).DatePeriodeReferenceCotisation = string.Empty; // si changement de taux cette année date encore possible
                                    }
                                }
                            }
                            else
                            {
                                // An undated cotisation inherits the date only from declarations
                                // processed before it. Lines met earlier in the loop stay undated.
                                if (!string.IsNullOrEmpty(codeDUCS) && listeCorrespondance.ContainsKey(codeDUCS))
                                {
                                    ((COTCotisation)cotisation.EnregistrementCoplat).DatePeriodeReferenceCotisation = (string)listeCorrespondance[codeDUCS];
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
