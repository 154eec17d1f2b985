/*
 * Exposes payroll operations as remote entry points on the agent, each forwarding to one manager
 * reached through MainManagerObject. The operations cover declarations, validations, payments,
 * payroll reports, migration and DUCS generation. Every public method has the same shape: open a
 * RemoteCall in a using block, resolve any UbiRemoteKey arguments to domain objects with
 * ResolveRemoteKey, and call one manager method. Object results are wrapped with GetRemoteKey or
 * ToRemoteCollection before being returned. On any exception the method records it on the call and
 * throws what RemotingException builds from the context and that exception. Lists, dates, flags
 * and ref error containers are forwarded unchanged.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Paiements;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Security.Model;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Salaries;
using AlteTra.Model.Validations;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.DeclarationDUCS;
using static AlteTra.Model.DeclarationDUCS.DUCSHelper;
using Valdera.Kernel.Collections;

namespace AlteTra.Velnefen.Main
{
    public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
    {
        #region Declaration DADSU
        /// <summary>
        /// Only the declaration travels as a key and is resolved here. The establishment ids and
        /// the fraction number go to the manager untouched. The resulting salary list is returned
        /// as-is, not turned into keys the way object results are elsewhere in this class.
        /// </summary>
        public List<ISalarie> DeclarationDADSUManagerGetSalariesDADSUFraction(UbiRemotingContext context, List<Guid> guidEtablissementsInclus, int fraction, UbiRemoteKey dadsuKey)
        {
            // The using block disposes the RemoteCall both when the method returns and when the
            // catch rethrows, so each call is closed on every path.
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    // If the key resolves to an object that is not an IDADSU, the cast throws
                    // InvalidCastException. The catch below handles that exactly like a manager
                    // failure.
                    IDADSU dadsu = (IDADSU)ResolveRemoteKey(dadsuKey);
                    return MainManagerObject.DeclarationDADSUManager.GetSalariesDADSUFraction(guidEtablissementsInclus, fraction, dadsu);
                }
                catch (Exception exception)
                {
                    // The exception is stored on the call before throwing, so it is already
                    // recorded when the using block disposes the call on the way out.
                    call.Exception = exception;
                    // The client receives the exception object that RemotingException builds from
                    // the context and the original, not the original exception rethrown with
                    // throw;.
                    throw RemotingException(context, exception);
                }
            }
        }


        /// <summary>
        /// The Guid? from the manager is returned unchanged, so a null result reaches the client as
        /// null. Errors come back through the ref container rather than as an exception.
        /// </summary>
        public Guid? DeclarationDADSUManagerAnnuleEtRemplaceDADSU(UbiRemotingContext context, Guid idDADSU, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    // Because errorContainer is passed by ref, any reassignment the manager makes
                    // writes straight into the caller's variable, even if the manager throws
                    // afterwards.
                    return MainManagerObject.DeclarationDADSUManager.AnnuleEtRemplaceDADSU(idDADSU, ref errorContainer, infosLogicielPaie);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// idDadsu is ref, so the manager can hand back a different declaration id in the same
        /// variable; the method itself returns nothing.
        /// </summary>
        public void DeclarationDADSUManagerRegenererDADSUV08R10(UbiRemotingContext context, ref Guid idDadsu, string fileName, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    MainManagerObject.DeclarationDADSUManager.RegenererDADSUV08R10(ref idDadsu, fileName, ref errorContainer, infosLogicielPaie);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }
        /// <summary>
        /// dadsuBase arrives as an object, while the employee declaration arrives as a key and is
        /// resolved. The three UbiDate arguments are positional and share one type, so swapping
        /// them would still compile but change the result.
        /// </summary>
        public List<ISalariePeriodeActivite> DeclarationDADSUManagerGetPeriodesActivitesSalarieAED(UbiRemotingContext context, DADSUBase dadsuBase, UbiRemoteKey salarieDadsuKey, UbiDate dateDebut, UbiDate dateFinContrat, UbiDate dateDernierJourTravaille)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    ISalarieDADSU salarieDadsu = (ISalarieDADSU)ResolveRemoteKey(salarieDadsuKey);
                    // The dates are forwarded in signature order: start date, contract end date,
                    // last day worked.
                    return MainManagerObject.DeclarationDADSUManager.GetPeriodesActivitesSalarieAED(dadsuBase, salarieDadsu, dateDebut, dateFinContrat, dateDernierJourTravaille);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }


        /// <summary>
        /// Same contract as the cancel-and-replace entry above: a nullable id result, errors
        /// reported through the ref container, and the same context information passed along.
        /// </summary>
        public Guid? DeclarationDADSUManagerAnnuleDADSU(UbiRemotingContext context, Guid idDADSU, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    return MainManagerObject.DeclarationDADSUManager.AnnuleDADSU(idDADSU, ref errorContainer, infosLogicielPaie);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Unlike the other declaration operations, this one returns its error container instead of
        /// taking it by ref. It forwards the client id and the progress byte without interpreting
        /// them.
        /// </summary>
        public UbiErrorContainer DeclarationDADSUManagerSupprimerDADSUs(UbiRemotingContext context, List<Guid> idsDADSU, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    // The async flag is read from the remoting context rather than from a
                    // parameter. The same entry point therefore serves both synchronous and
                    // asynchronous invocations, with the manager told which applies.
                    return MainManagerObject.DeclarationDADSUManager.SupprimerDADSUs(idsDADSU, infosLogicielPaie, idClient, asyncProgress, context.IsAsync);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Parameters and flow mirror the V08R10 regeneration above, including the ref id and ref
        /// error container; only the manager method called differs.
        /// </summary>
        public void DeclarationDADSUManagerRegenererDADSUVersionPrecedente(UbiRemotingContext context, ref Guid idDadsu, string fileName, ref UbiErrorContainer errorContainer, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    MainManagerObject.DeclarationDADSUManager.RegenererDADSUVersionPrecedente(ref idDadsu, fileName, ref errorContainer, infosLogicielPaie);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Both the employee and the existing rubric arrive as keys. The object the manager creates
        /// or archives is sent back as a new key.
        /// </summary>
        public UbiRemoteKey DeclarationDADSUManagerCreationOuArchivageSalarieDADSURubrique(UbiRemotingContext context, UbiRemoteKey salarieKey, UbiRemoteKey sdrKey, string val, UbiDate date, string numero, bool useDateFin)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    var salarie = (ISalarie)ResolveRemoteKey(salarieKey);
                    // Both keys are resolved before the manager runs, so a key of the wrong type
                    // aborts the operation before any creation or archiving starts.
                    var sdr = (ISalarieDADSURubrique)ResolveRemoteKey(sdrKey);
                    // GetRemoteKey wraps the returned rubric, so the client holds a key to it
                    // rather than the object, and can pass that key back to later calls.
                    return GetRemoteKey(MainManagerObject.DeclarationDADSUManager.CreationOuArchivageSalarieDADSURubrique(salarie, sdr, val, date, numero, useDateFin));
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// The establishment counterpart of the method above identifies the variable by its name
        /// string and takes only an end date. Nothing is returned, so the client gets no key for
        /// the result.
        /// </summary>
        public void DeclarationDADSUManagerCreationOuArchivageEtablissementDasuRubrique(UbiRemotingContext context, UbiRemoteKey etablissementDadsuKey, string nomVariableDadsu, string valeur, UbiDate dateFin)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    var etab = (IEtablissementDADSU)ResolveRemoteKey(etablissementDadsuKey);
                    MainManagerObject.DeclarationDADSUManager.CreationOuArchivageEtablissementDasuRubrique(etab, nomVariableDadsu, valeur, dateFin);

                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        #endregion

        /// <summary>
        /// The edition manager is reached through the declaration manager, not directly from
        /// MainManagerObject. The DADSUPaieManager argument is passed as an object, not as a key.
        /// </summary>
        public IFicheAEDControle EditionManagerGetFicheAED(UbiRemotingContext context, DADSUPaieManager dadsuManager)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    return MainManagerObject.DeclarationDADSUManager.EditionManager.GetFicheAED(dadsuManager);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Both status flags are forwarded in order and the manager's boolean answer is returned
        /// directly; the agent adds no logic of its own.
        /// </summary>
        public bool ValidationsManagerEditionBulletinValide(UbiRemotingContext context, bool statutSage, bool statutExpert)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    return MainManagerObject.ValidationsManager.EditionBulletinValide(statutSage, statutExpert);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// The manager's result is converted with ToRemoteCollection so that it can be returned as
        /// a UbiRemoteCollection.
        /// </summary>
        public UbiRemoteCollection ValidationsManagerLitSaisieValidation(UbiRemotingContext context)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    return MainManagerObject.ValidationsManager.LitSaisieValidation().ToRemoteCollection();
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// The write side takes the UbiList itself rather than keys, so the entries are handed to
        /// the manager exactly as the client sent them.
        /// </summary>
        public void ValidationsManagerEcritSaisieValidation(UbiRemotingContext context, UbiList<ISaisieValidation> listeSaisieValidation)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                     MainManagerObject.ValidationsManager.EcritSaisieValidation(listeSaisieValidation);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }


        /// <summary>
        /// The period bounds, establishment ids, optional domiciliation id and cfonb flag are
        /// forwarded unchanged. The generated payment is returned as a key, which the CFONB and
        /// SEPA entries below accept back through ResolveRemoteKey.
        /// </summary>
        public UbiRemoteKey PaiementsManagerGenerePaiement(UbiRemotingContext context, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, List<Guid> etablissements, Guid? domiciliationUnique, bool cfonb, ref UbiErrorContainer errors)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    return GetRemoteKey(MainManagerObject.PaiementsManager.GenerePaiement(dateDebutPeriode, dateFinPeriode, etablissements, domiciliationUnique, cfonb, ref errors));
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }
        /// <summary>
        /// The payment key, such as one returned by GenerePaiement, is resolved to an IPaiement.
        /// The manager's work is not returned here; only an exception reports failure.
        /// </summary>
        public void PaiementsManagerGenereCFONB(UbiRemotingContext context, UbiRemoteKey paiementKey)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    var paiement = (IPaiement)ResolveRemoteKey(paiementKey);
                    MainManagerObject.PaiementsManager.GenereCFONB(paiement);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }


        #region Génération SEPA

        /// <summary>
        /// Unlike GenereCFONB, which returns nothing, this issuer-level variant returns the
        /// manager's byte array directly to the client.
        /// </summary>
        public byte[] PaiementsManagerGenereCFONBEmetteur(UbiRemotingContext context, UbiRemoteKey paiementEmetteurKey)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    var paiementEmetteur = (IPaiementEmetteur)ResolveRemoteKey(paiementEmetteurKey);
                    return MainManagerObject.PaiementsManager.GenereCFONBEmetteur(paiementEmetteur);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Takes no arguments besides the context, so it acts solely on whatever state the payments
        /// manager already holds.
        /// </summary>
        public void PaiementsManagerGenerePaiementPourChangementPeriode(UbiRemotingContext context)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    MainManagerObject.PaiementsManager.GenerePaiementPourChangementPeriode();
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Same shape as GenereCFONB: resolve the payment key, call the manager, and return
        /// nothing.
        /// </summary>
        public void PaiementsManagerGenereSEPA(UbiRemotingContext context, UbiRemoteKey paiementKey)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    var paiement = (IPaiement)ResolveRemoteKey(paiementKey);
                    MainManagerObject.PaiementsManager.GenereSEPA(paiement);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// The SEPA counterpart of GenereCFONBEmetteur: resolve the issuer key and return the
        /// manager's bytes unchanged.
        /// </summary>
        public byte[] PaiementsManagerGenereSEPAEmetteur(UbiRemotingContext context, UbiRemoteKey paiementEmetteurKey)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    var paiementEmetteur = (IPaiementEmetteur)ResolveRemoteKey(paiementEmetteurKey);
                    return MainManagerObject.PaiementsManager.GenereSEPAEmetteur(paiementEmetteur);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        #endregion
        

        #region Etats De Paie
        /// <summary>
        /// The period bounds and the report type enum are forwarded in order, and the report object
        /// is returned as a key.
        /// </summary>
        public UbiRemoteKey EtatsDePaieManagerGenereEtatCharges(UbiRemotingContext context, UbiDate debutPeriode, UbiDate finPeriode, TypeEtatCharges typeEtatCharges)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    return GetRemoteKey(MainManagerObject.EtatsDePaieManager.GenereEtatCharges(debutPeriode, finPeriode, typeEtatCharges));
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }
        /// <summary>
        /// Takes only the period bounds, and like the other report methods here returns a key to
        /// the generated object.
        /// </summary>
        public UbiRemoteKey EtatsDePaieManagerGenereLivrePaie(UbiRemotingContext context, UbiDate debutPeriode, UbiDate finPeriode)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    return GetRemoteKey(MainManagerObject.EtatsDePaieManager.GenereLivrePaie(debutPeriode, finPeriode));
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }
        /// <summary>
        /// Same pattern as the payroll book above: period bounds in, key to the generated report
        /// out.
        /// </summary>
        public UbiRemoteKey EtatsDePaieManagerGenereEtatPrepaDADSU(UbiRemotingContext context, UbiDate debutPeriode, UbiDate finPeriode)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    return GetRemoteKey(MainManagerObject.EtatsDePaieManager.GenereEtatPrepaDADSU(debutPeriode, finPeriode));
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// The enum selects which variant of the report the manager builds; the period bounds are
        /// forwarded unchanged.
        /// </summary>
        public UbiRemoteKey EtatsDePaieManagerGenereEtatFillonTepa(UbiRemotingContext context, UbiDate debutPeriode, UbiDate finPeriode, TypeEtatFillonTepaEnum typeEtatFillonTepa)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    return GetRemoteKey(MainManagerObject.EtatsDePaieManager.GenereEtatFillonTepa(debutPeriode, finPeriode, typeEtatFillonTepa));
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Takes no arguments and returns nothing; the reports manager works from its own state.
        /// </summary>
        public void EtatsDePaieManagerGenereEtatsPourChangementPeriode(UbiRemotingContext context)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    MainManagerObject.EtatsDePaieManager.GenereEtatsPourChangementPeriode();
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }
        #endregion

        #region migration


        /// <summary>
        /// The folder root, product id and PDF-only flag are passed straight through. Errors come
        /// back through the ref container, and only thrown exceptions go through the remoting catch
        /// below.
        /// </summary>
        public void RepriseCielManagerMigration(UbiRemotingContext context, string folderRoot, string iDProduit,bool uniquementPDF, ref UbiErrorContainer errors)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    MainManagerObject.RepriseCielManager.Migration(folderRoot, iDProduit, uniquementPDF, ref errors);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }
        #endregion


        #region DUCS

        /// <summary>
        /// Four boolean flags (estTR, salairesDeclEDI, avecRegroupement, modeTest) and three dates
        /// are positional. Reordering them in either signature would compile and silently change
        /// the declaration. The establishment list is passed as objects, not keys.
        /// </summary>
        public UbiRemoteKey DeclarationDUCSManagerGenereDUCS(UbiRemotingContext context, Guid? idGroupeOrganisme, Guid? idOrganisme, Guid idEtabDeclarant, List<IEtablissement> listeEtablissementsVLU, bool estTR, bool salairesDeclEDI, bool avecRegroupement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, UbiDate datePaiement, bool modeTest, ref UbiErrorContainer errors)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    // The arguments are forwarded in the same order as the signature, and the
                    // single generated declaration comes back as a key.
                    return GetRemoteKey(MainManagerObject.DeclarationDUCSManager.GenereDUCS(idGroupeOrganisme, idOrganisme, idEtabDeclarant, listeEtablissementsVLU, estTR, salairesDeclEDI, avecRegroupement,  dateDebutPeriode, dateFinPeriode, datePaiement, modeTest, ref errors));
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }


        /// <summary>
        /// This is the batch form of GenereDUCS. Organisations and establishments come in one
        /// ListeOrganismesEtEtablissements instead of individual ids. The declarations it generates
        /// are returned together as a remote collection.
        /// </summary>
        public UbiRemoteCollection DeclarationDUCSManagerGenereDUCSs(UbiRemotingContext context, bool estTR, UbiDate dateDebut, UbiDate dateFin, ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, bool modeTest, bool salairesDeclEDI, ListeEtablissementsRegularisationsTR ListeRegularisationsTR, ref UbiErrorContainer errorContainer)
        {
            using (var call = new RemoteCall(this, context))
            {
                try
                {
                    // The manager receives the parameters in signature order, and its result is
                    // converted with ToRemoteCollection. The errors are also written back through
                    // the ref container.
                    return MainManagerObject.DeclarationDUCSManager.GenereDUCSs(estTR, dateDebut, dateFin, listeOrganismesEtEtablissements, modeTest, salairesDeclEDI , ListeRegularisationsTR,  ref errorContainer).ToRemoteCollection();
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }
        #endregion
    }
}
