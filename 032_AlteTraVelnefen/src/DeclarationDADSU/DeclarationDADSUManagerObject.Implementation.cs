/*
 * Implements the DADSU manager's private operations: archiving a declaration, loading,
 * regenerating, refreshing, recalculating amounts, producing the submission flow, validating,
 * reading dated rubriques, and resolving the issuing or declaring establishment. Each
 * public-facing step builds a DADSUPaieManager from the identifier and the payroll software info,
 * then delegates to its Dadsu object. A missing DADSU yields a null or empty result, not an
 * exception. The long-running operations share one pattern: they start the progress display, catch
 * any exception and report it under an operation label, then always finalise the display. The
 * regenerate and refresh operations also read carry-over lists from referential preferences
 * through GetListeReports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using AlteTra.Velnefen.Main;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using System.Text;
using AlteTra.HelperSystem.Model;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	public sealed partial class DeclarationDADSUManagerObject : PaieManagerObject, IDeclarationDADSUManager
	{
        /// <summary>
        /// Builds an archive record for one DADSU: the send flow, its dates, and a
        /// semicolon-separated description. For example, a complete message split into two
        /// fractions, numbered 1, with type Normale gives "DADSU; &lt;version label&gt;;Fraction :
        /// 1/2;Motif : &lt;motif&gt;;Complète;Normale". An AED message gives only "AED; &lt;version
        /// label&gt;" plus the declaration-type suffix.
        /// </summary>
        private UbiErrorContainer ArchiverDADSU(Guid idDadsu, InfosLogicielPaie infoLogicielPaie)
        {
            UbiErrorContainer TraceErreur = new UbiErrorContainer();

            // All archiving work is skipped when the database dialect maps to TypeSGBD.OaOrcl; the
            // container is then returned as created.
            if (PaieCacheContainer.GetTypeSGBD(UbiCache.DatabaseDialect) != TypeSGBD.OaOrcl)
            {
                IDADSU dadsu = this.MainManager.DeclarationDADSUManager.GetDADSUByPK(idDadsu);


                if (dadsu != null)
                {
                    DADSUPaieManager manager = new DADSUPaieManager(dadsu, infoLogicielPaie);
                    // The flow is produced in real mode (true) with progress value 0, using the
                    // message stored on the DADSU itself.
                    string flux = manager.GetFluxEnvoi(dadsu.Message, true, 0);
                    IDeclarationArchive archive = this.MainManager.DeclarationsManager.CreateDeclarationArchive();
                    archive.DateDeclaration = dadsu.DateFin;
                    archive.DateArchivage = new UbiDate();
                    archive.DateEnvoi = dadsu.DateEnvoi;
                    // The flow string is stored as ISO-8859-1 bytes, so characters outside that
                    // code page cannot be represented as they are.
                    archive.FluxDeclaration = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(flux);

                    string designation = "";
                    if (dadsu.Message == MessageDADSU._AED)
                    {
                        designation = "AED;";
                    }
                    else
                    {
                        designation = "DADSU;";
                    }
                    designation += " " + UbiCSharpEnum.Domain.GetEnumLabel(dadsu.Version);
                    // Item1 of the tuple becomes the archive's InfosDeclaration, and Item2 becomes
                    // DesignationObjetPaie.
                    Tuple<string, string> denominationEtablissement = DeclarationsHelper.GetInfosDeclarationDADSU(this.MainManager, dadsu);
                    string etablissementDesignation = denominationEtablissement.Item1;
                    string informationDADSU = denominationEtablissement.Item2;


                    // Fraction, deposit reason and message kind are appended only for non-AED
                    // messages. Message kinds without a case below add nothing.
                    if (dadsu.Message != MessageDADSU._AED)
                    {
                        // A NombreFractions of 1 or less is always written as "1/1", whatever
                        // NumeroFraction holds.
                        if (dadsu.NombreFractions > 1)
                        {
                            designation += ";Fraction : " + dadsu.NumeroFraction + "/" + dadsu.NombreFractions;
                        }
                        else
                        {
                            designation += ";Fraction : 1/1";
                        }

                        designation += ";Motif : " + dadsu.MotifDepot;

                        switch (dadsu.Message)
                        {
                            case MessageDADSU._Complete:
                                designation += ";Complète";
                                break;
                            case MessageDADSU._HonorairesAssociations:
                                designation += ";Honoraires";
                                break;
                            case MessageDADSU._CaisseConge:
                                designation += ";Caisse de congés intempéries BTP";
                                break;
                            case MessageDADSU._InactifProtege:
                                designation += ";IP";
                                break;
                            case MessageDADSU._IndemniteResidenceCooperant:
                                designation += ";IRC";
                                break;
                            case MessageDADSU._TransitionDemission_TDS:
                                designation += ";TDS";
                                break;
                            default:
                                break;
                        }
                    }

                    //Représente également si le remplacement est annulé 
                    //(Sélectionné le 51 (Normale) ou 61 (Annulation) ou si le remplacement est un Annule et Remplace 137771 côté DSN)
                    if (dadsu.TypeDeclaration == TypeDeclarationDADSU._Normale)
                    {
                        designation += ";Normale";
                    }
                    else if (dadsu.TypeDeclaration == TypeDeclarationDADSU._Annule)
                    {
                        designation += ";Annule";
                    }
                    else if (dadsu.TypeDeclaration == TypeDeclarationDADSU._AnnuleEtRemplace)
                    {
                        designation += ";Annule et remplace";
                    }
                    else if (dadsu.TypeDeclaration == TypeDeclarationDADSU._Complementaire)
                    {
                        designation += ";Complémentaire";
                    }
                    else if (dadsu.TypeDeclaration == TypeDeclarationDADSU._Corrective)
                    {
                        designation += ";Corrective";
                    }
                    else if (dadsu.TypeDeclaration == TypeDeclarationDADSU._Neant)
                    {
                        designation += ";Néant";
                    }

                    archive.InfosDeclaration = etablissementDesignation;
                    archive.Description = designation;
                    archive.DesignationObjetPaie = informationDADSU;

                }
            }
            return TraceErreur;
        }

        // Méthode à appeler systématiquement sur les controlleurs avant de manipuler l'objet DADSU
		// Le message est passé car lors d'une régénération on n'a pas forcément l'option stockée dernièrement active pour information de 
		// l'objet compilé DADSU
		private DADSUPaieManager ChargerDADSUImplementation(Guid idDADSU, MessageDADSU message, InfosLogicielPaie infosLogicielPaie)
        {

            // Returns null when no DADSU matches the identifier, so callers must check before
            // using the manager.
            DADSUPaieManager manager = new DADSUPaieManager(this.MainManager, idDADSU, infosLogicielPaie);
            if (manager.Dadsu == null)
			{
				return null;
			}
            // The payroll message is converted to its specification-side equivalent before
            // loading, so the load uses the caller's message rather than whatever option was
            // stored last.
            manager.Dadsu.Charger(infosLogicielPaie.MarqueLogicielPaie, DADSUPaieManager.MessageDADSUToMessageDADSU_Cahier(message));
            return manager;
		}

        /// <summary>
        /// Liste des DADSU à reporter, lue dans les préférences du référentiel.
        /// </summary>
        /// <param name="dadsuPaie">On récupère le Message de la DADSU à transmettre</param>
        /// <returns>La liste des DADSU à reporter</returns>
        private List<string> GetListeReports(DADSUPaie dadsuPaie)
        {
            // Returns null, meaning no carry-over, for messages that DADSUPaie excludes from
            // reporting.
            if (DADSUPaie.MessageExcluPourReport(dadsuPaie))
            {
                return null;
            }

            List<string> reports = null;
            ISociete societe = this.MainManager.DossierManager.Societe;

            // Preferences are read only when the company has DADSUActiveLecturePrecedente set;
            // otherwise the result stays null.
            if (societe.DADSUActiveLecturePrecedente)
            {
                foreach (IPreference preferenceReportDADSU in (this.MainManager as PaieMainManagerObject).PaieOrchestraMainManager.AdministrationManager.GetPreferencesByType(TypePreference._Referentiel, "DADSU"))
                {
                    // Each non-empty referential "DADSU" preference replaces the previous list, so
                    // the last one enumerated wins. A value "A|B" becomes ["A", "B"], while empty
                    // values are ignored.
                    if (!string.IsNullOrEmpty(preferenceReportDADSU.Value))
                    {
                        reports = new List<string>(preferenceReportDADSU.Value.Split('|'));
                    }
                }
            }
            return reports;
        }
        /// <summary>
        /// Regenerates the whole DADSU and collects messages in result. On an exception the
        /// progress display reports "Génération DADSU" and the method returns null, yet the finally
        /// block still finalises the display with the container.
        /// </summary>
        private UbiErrorContainer RegenererDADSUImplementation(Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer result = new UbiErrorContainer();
            try
            {
                AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                DADSUPaieManager manager = new DADSUPaieManager(this.MainManager, idDADSU, infosLogicielPaie);
                if (manager.Dadsu != null)
                {
                    // The carry-over list may be null; it is passed through as is.
                    manager.Dadsu.Regenerer(infosLogicielPaie.MarqueLogicielPaie, ref result, GetListeReports(manager.Dadsu), asyncProgress);
                }
                return result;
            }
            catch (Exception ex)
            {
                AffichageProgression.Traitement_Exception(isAsyncCall, "Génération DADSU", ex);
                return null;
            }
            finally
            {
                AffichageProgression.Traitement_Finalise(isAsyncCall, result);
            }
        }
		private void RegenererDADSUImplementationEndAsync(UbiErrorContainer result)
		{
		}

        /// <summary>
        /// Same pattern as regeneration, but limited to the employees in idSalaries and reported as
        /// "Actualisation DADSU" on failure.
        /// </summary>
        private UbiErrorContainer ActualiserDADSUImplementation(Guid idDADSU, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer result = new UbiErrorContainer();
            try
            {
                AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                DADSUPaieManager manager = new DADSUPaieManager(this.MainManager, idDADSU, infosLogicielPaie);
                if (manager.Dadsu != null)
                {
                    manager.Dadsu.Actualiser(idSalaries, infosLogicielPaie.MarqueLogicielPaie, ref result, GetListeReports(manager.Dadsu), asyncProgress);
                }
                return result;
            }
            catch (Exception ex)
            {
                AffichageProgression.Traitement_Exception(isAsyncCall, "Actualisation DADSU", ex);
                return null;

            }
            finally
            {
                AffichageProgression.Traitement_Finalise(isAsyncCall, result);
            }
        }

        private void ActualiserDADSUImplementationEndAsync(UbiErrorContainer result)
        {

        }

        /// <summary>
        /// Recomputes the amounts of an existing DADSU. Unlike regeneration and refresh, it passes
        /// no carry-over list; failures are reported as "Recalcul des montants DADSU".
        /// </summary>
        private UbiErrorContainer RecalculMontantsDADSUImplementation(Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer result = new UbiErrorContainer();
            try
            {
                AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                DADSUPaieManager manager = new DADSUPaieManager(this.MainManager, idDADSU, infosLogicielPaie);

                if (manager.Dadsu != null)
                {
                    manager.Dadsu.RecalculMontants(infosLogicielPaie.MarqueLogicielPaie, ref result, asyncProgress);
                }
                return result;
            }
            catch (Exception ex)
            {
                AffichageProgression.Traitement_Exception(isAsyncCall, "Recalcul des montants DADSU", ex);
                return null;

            }
            finally
            {
                AffichageProgression.Traitement_Finalise(isAsyncCall, result);
            }
        }

        private void RecalculMontantsDADSUImplementationEndAsync(UbiErrorContainer result)
        {

        }

		/// <summary>
		/// Returns the flow text, or null when the DADSU is missing or an exception occurs. A null
		/// message is passed through unchanged to the loading and flow calls.
		/// </summary>
		private string GenererFluxImplementation(Guid idDadsu, MessageDADSU? message, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, bool isAsyncCall)
		{

            string flux = null;
			try
            {
                AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                DADSUPaieManager manager = new DADSUPaieManager(this.MainManager, idDadsu, infosLogicielPaie);
                if (manager.Dadsu != null)
                {
                    // Pour une DADSU stockée avec une ancienne version interne, on recharge les données
                    // avant de produire le flux afin d'envoyer les données à jour.
                    if (manager.Dadsu.DADSUStockee.VersionInterne < 2)
                    {
                        manager.ChargementClient_PourEnvoi(infosLogicielPaie.MarqueLogicielPaie, message, asyncProgress);
                    }
                    flux = manager.GetFluxEnvoi(message, reel, asyncProgress);
                }
                return flux;
            }
            catch (Exception ex)
            {
                AffichageProgression.Traitement_Exception(isAsyncCall, "Génération flux DADSU", ex);
                return null;
            }
            finally
            {
                // The display is finalised with the flow, which is still null if the exception
                // happened before it was assigned.
                AffichageProgression.Traitement_Finalise(isAsyncCall, flux);
            }
		}
		private void GenererFluxImplementationEndAsync(string result)
		{
		}

		/// <summary>
		/// Returns only the number of errors found; the rest of the validation structure is
		/// discarded. Null is passed as the first argument to Valider.
		/// </summary>
		private int ValiderDADSUImplementation(ref DADSUPaieManager dadsuManager, List<int> niveauxGravite, MessageDADSU message)
		{
            DADSUBase.StrucResult_Valider erreurs = dadsuManager.Valider(null, niveauxGravite, message);
            return erreurs.NbErreurs;
        }

        /// <summary>
        /// Updates resultat only when the rubrique number matches. The best candidate is the one
        /// still valid on dateDemandee with the earliest end date. For example, with a requested
        /// date of 10/01, a first match ending 31/03 is taken, a later one ending 15/01 replaces
        /// it, and an ending of 05/01 is rejected.
        /// </summary>
        private void TesteObjetPaieDadsuRubrique(string numero, UbiDate dateDemandee, DADSUPaieHelper.ValeurDADSU rubrique, ref DADSUPaieHelper.ValeurDADSU resultat)
        {
            if (numero != rubrique.Numero)
            {
                return;
            }

            // The first match is accepted if it has no end date or ends on or after the requested
            // date.
            if (resultat == null)
            {
                if ((rubrique.DateFinValidite == null) || (rubrique.DateFinValidite >= dateDemandee))
                {
                    resultat = rubrique;
                }
            }
            else
            {
                // la rubrique a une fin de validité inférieure à la date demandée
                // on ne peut trouver de meilleure => inutile de continuer
                if ((rubrique.DateFinValidite != null) && (rubrique.DateFinValidite < dateDemandee))
                {
                    return;
                }

                // si la date de fin est supérieure à la date demandée
                // on lit alors la date la plus courte
                if ((rubrique.DateFinValidite != null) && (rubrique.DateFinValidite >= dateDemandee))
                {
                    // la date demandée est dans cette période
                    // mais reste-t-il encore mieux ?
                    // sur une période avec absence ATMP, nous aurons
                    //	1 AC avec fin de validité au 31/12
                    //	1 BZ avec fin de validité au 15/01
                    // en quelle date demande-t-on AC ou BZ ?
                    if ((resultat.DateFinValidite == null) || (resultat.DateFinValidite > rubrique.DateFinValidite))
                    {
                        resultat = rubrique;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the best rubrique numero for the date among an establishment's or an employee's
        /// rubriques, and null for any other object type. A caller can pass rubriques it has
        /// already read to avoid re-reading them.
        /// </summary>
        private DADSUPaieHelper.ValeurDADSU GetObjetPaieDADSURubriqueImplementation(IPaieTransactable objetPaie, string numero, UbiDate dateDemandee, List<DADSUPaieHelper.ValeurDADSU> valeursDejaLues)
        {
            DADSUPaieHelper.ValeurDADSU resultat = null;

            if (objetPaie is IEtablissementDADSU)
            {
                IEtablissementDADSU etablissement = (IEtablissementDADSU)objetPaie;

                // The list built here replaces the parameter only within this call; since it is
                // not passed by ref, the caller does not receive it.
                if (valeursDejaLues == null)
                {
                    valeursDejaLues = new List<DADSUPaieHelper.ValeurDADSU>();
                    foreach (IObjetPaieDADSURubrique info in etablissement.EtablissementDADSURubriques)
                    {
                        valeursDejaLues.Add(new DADSUPaieHelper.ValeurDADSU(info));
                    }
                }

                foreach (DADSUPaieHelper.ValeurDADSU rubrique in valeursDejaLues)
                {
                    TesteObjetPaieDadsuRubrique(numero, dateDemandee, rubrique, ref resultat);
                    // An end date equal to the requested date cannot be beaten, because a later
                    // candidate replaces the result only with a strictly earlier end that is still
                    // on or after that date, so the scan stops.
                    if (resultat != null && resultat.DateFinValidite != null && resultat.DateFinValidite == dateDemandee)
                    {
                        //Optimisation de la vitesse
                        break;
                    }
                }
            }
            else if (objetPaie is ISalarieDADSU)
            {
                ISalarieDADSU salarie = (ISalarieDADSU)objetPaie;

                if (valeursDejaLues == null)
                {
                    valeursDejaLues = new List<DADSUPaieHelper.ValeurDADSU>();
                    foreach (IObjetPaieDADSURubrique info in salarie.SalarieDADSURubriques)
                    {
                        valeursDejaLues.Add(new DADSUPaieHelper.ValeurDADSU(info));
                    }
                }

                foreach (DADSUPaieHelper.ValeurDADSU rubrique in valeursDejaLues)
                {
                    TesteObjetPaieDadsuRubrique(numero, dateDemandee, rubrique, ref resultat);
                    if (resultat != null && resultat.DateFinValidite != null && resultat.DateFinValidite == dateDemandee)
                    {
                        //Optimisation de la vitesse
                        break;
                    }
                }
            }
            return resultat;
        }

		/// <summary>
		/// The issuer is the third-party declarant when the issuer settings define one; otherwise
		/// it is the declaration establishment from the same settings. It is null when no issuer
		/// settings exist.
		/// </summary>
		private IPaieTransactable GetEmetteurImplementation()
		{
            IParametrageDADSUEmetteur parametrage = this.ParametrageDADSUEmetteur;
			if (parametrage == null)
				return null;

            ITiersDeclarant declarant = parametrage.GetTiersDeclarant();
			if (declarant != null)
				return declarant;

            return parametrage.GetDeclarationEtablissement(null);
		}
        /// <summary>
        /// Returns the depositing establishment from the declarant settings, or null when those
        /// settings are absent.
        /// </summary>
        private IEtablissement GetDeposantDeclarationImplementation()
        {
            IParametrageDADSUDeclarant parametrage = this.ParametrageDADSUDeclarant;
            if (parametrage == null)
                return null;

            return parametrage.GetDeclarationEtablissement(null);
        }
        /// <summary>
        /// Returns the establishment from the result settings, or null when those settings are
        /// absent.
        /// </summary>
        private IEtablissement GetDeclarantResultatImplementation()
        {
            IParametrageDADSUResultat parametrage = this.ParametrageDADSUResultat;
            if (parametrage == null)
                return null;

            return parametrage.GetDeclarationEtablissement(null);
        }


        // recherche de toutes les périodes d'activités

        private List<ISalariePeriodeActivite> GetPeriodesActivitesSalarieDADSUImplementation(DADSUBase dadsuBase, ISalarieDADSU salarieDadsu)
        {
            // Delegates to the fuller overload with its three extra arguments set to null.
            return GetPeriodesActivitesSalarieDADSUImplementation(dadsuBase, salarieDadsu, null, null, null);
        }
	}
}
