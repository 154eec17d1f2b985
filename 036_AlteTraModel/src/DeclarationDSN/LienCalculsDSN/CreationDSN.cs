/*
 * Turns a set of declaration parameters into a list of pending DSN creations, then builds each
 * declaration in its own transaction. Prepare fills one list by running the monthly,
 * work-stoppage, contract-end, historical-resumption and data-seeding preparers in that order.
 * Each item stores the version, nature, dates, scope and the identifier of the payroll object it
 * concerns. CreerDSN, called on an item, picks a DSNCreationHelper method by nature and records
 * the created declaration's instance id and order number on that item. Later fractions read those
 * two values from their first fraction's item, so the first fraction's CreerDSN must run before
 * theirs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// One pending declaration: immutable creation settings plus mutable fraction data and the
    /// results written back by CreerDSN.
    /// </summary>
    public class CreationDSN
    {
        private readonly VersionDSN_Cahier _versionDsnCahier;
        private readonly NatureDSN _nature;
        private readonly Boolean _estPASRAU;
        private readonly NaturePASRAU _naturePASRAU;
        /// <summary>
        /// For monthly and historical-resumption items this holds the establishment id. For
        /// signalements it holds the event id that CreerDSN passes to PaieQueriesHelper to load the
        /// event.
        /// </summary>
        private readonly Guid _idObjectPaie;
        private readonly UbiDate _date;
        private readonly UbiDate _dateEcheance;
        private readonly TypeDeclarationDSN _typeDeclaration;
        private readonly ChampDeclarationDSN _champDeclaration;
        
        /// <summary>
        /// Fraction data defaults to 1 of 1 with no first fraction. SetFractionnement changes it
        /// only when there is more than one fraction.
        /// </summary>
        private Int32 _numeroFraction;
        private Int32 _nombreFractions;
        /// <summary>
        /// Item of fraction 1 of the same establishment run. CreerDSN reads its created order
        /// number and instance id, so those stay unset until that item has been created.
        /// </summary>
        private CreationDSN _premiereFraction;
        private Guid? _idDsnReference;
        /// <summary>
        /// Filled by CreerDSN: the created declaration's instance id, or null when nothing was
        /// created. A failed commit leaves it set, because it is written before the commit.
        /// </summary>
        public Guid? InstanceIdDsnCree;
        /// <summary>
        /// Order number of the created declaration, reset to 0 when CreerDSN produces nothing.
        /// </summary>
        public Int64 numeroOrdreDsnCree = 0;

        public Boolean Generer
        {
            get
            {
                // True only for an unfractioned item (1 of 1) that is not a historical resumption.
                // For example, fraction 2 of 3 gives false.
                return _nombreFractions == 1 && _nature != NatureDSN.RepriseHistorique;
            }
        }

        /// <summary>
        /// Shortcut used for signalements: normal declaration, not PASRAU, Prelevement nature,
        /// scope Aucun and no period or due date.
        /// </summary>
        private CreationDSN(VersionDSN_Cahier versionDsnCahier, NatureDSN nature, Guid idPaieObject)
            : this(versionDsnCahier, nature, TypeDeclarationDSN.Normale, false, NaturePASRAU.Prelevement, ChampDeclarationDSN.Aucun, idPaieObject, null, null)
        {
        }

        private CreationDSN(VersionDSN_Cahier versionDsnCahier, NatureDSN nature, 
                            TypeDeclarationDSN typeDeclaration, Boolean estPASRAU, 
                            NaturePASRAU naturePASRAU, ChampDeclarationDSN champDeclarationDsn,
                            Guid idPaieObject,
                            UbiDate date, UbiDate dateEcheance)
        {
            _versionDsnCahier = versionDsnCahier;
            _nature = nature;
            _estPASRAU = estPASRAU;
            _naturePASRAU = naturePASRAU;
            _idObjectPaie = idPaieObject;
            _date = date;
            _dateEcheance = dateEcheance;
            _typeDeclaration = typeDeclaration;
            _champDeclaration = champDeclarationDsn;

            // Starts every item as a single fraction. Callers switch to fractioned mode afterwards
            // through SetFractionnement.
            _numeroFraction = 1;
            _nombreFractions = 1;
            _premiereFraction = null;
            _idDsnReference = null;
        }

        /// <summary>
        /// Links a fraction to its position, the total count and the first fraction's item, whose
        /// results CreerDSN forwards to DSNCreationHelper.
        /// </summary>
        private void SetFractionnement(Int32 numFraction, Int32 nbFractions, CreationDSN premiereFraction)
        {
            _numeroFraction = numFraction;
            _nombreFractions = nbFractions;
            _premiereFraction = premiereFraction;
        }

        /// <summary>
        /// Only historical-resumption items get a reference declaration id. It is passed unchanged
        /// to CreeDSNMensuelle.
        /// </summary>
        private void SetRepriseHistorique(Guid idDsnReference)
        {
            _idDsnReference = idDsnReference;
        }

        /// <summary>
        /// Builds the declaration described by this item inside a transaction and returns it, or
        /// null when the nature is not handled, the source event is not found, or the commit fails.
        /// Errors from the commit are appended to the caller's container.
        /// </summary>
        public IDSNAncetre CreerDSN(IPaieMainManager mainManager, ref UbiErrorContainer errorContainer)
        {
            IDSNAncetre dsn = null;
            // The scope is disposed on every exit, including the early return in the default case,
            // so nothing is committed when no branch applies.
            using (UbiTransactionScope transactionScope = new UbiTransactionScope(mainManager))
            {
                switch (_nature)
                {
                    case NatureDSN.DSNMensuelle:
                    case NatureDSN.RepriseHistorique:
                        // Monthly and historical-resumption declarations share one helper. The
                        // first fraction's order number and instance id are passed as null when
                        // this item has no first fraction (single fraction, fraction 1, or
                        // due-date items).
                        dsn = DSNCreationHelper.CreeDSNMensuelle(
                            _versionDsnCahier, _nature, _estPASRAU, _naturePASRAU, 
                            _date, _dateEcheance, _typeDeclaration, _champDeclaration, 
                            _idObjectPaie, 
                            _numeroFraction, _nombreFractions, 
                            _premiereFraction == null ? null : _premiereFraction.numeroOrdreDsnCree,
                            _premiereFraction == null ? null : _premiereFraction.InstanceIdDsnCree,
                            _idDsnReference,
                            mainManager);
                        break;
                    case NatureDSN.ArretTravail:
                    case NatureDSN.RepriseArretTravail:
                        {
                            // Loads the stoppage event from the stored id. A missing event leaves
                            // dsn null, and nothing is reported.
                            var salarieArretTravailDSN = PaieQueriesHelper.GetSalarieArretTravailDSN(_idObjectPaie, mainManager, false);
                            if (salarieArretTravailDSN != null)
                            {
                                dsn = DSNCreationHelper.CreeSignalementArretTravail(_versionDsnCahier, _nature, salarieArretTravailDSN, null, mainManager);
                            }
                        }
                        break;
                    case NatureDSN.FinContrat:
                    case NatureDSN.FinContratUnique:
                        {
                            // A contract end needs both the end event and the contract it points
                            // to. If either is missing, no declaration is built.
                            var salarieFinContratDSN = PaieQueriesHelper.GetSalarieFinContratDSN(_idObjectPaie, mainManager, false);
                            if (salarieFinContratDSN != null)
                            {
                                // Signalement de fin de contrat UNIQUE
                                var salarieContratTravailDSN = PaieQueriesHelper.GetSalarieContratTravailDSN(salarieFinContratDSN.IdSalarieContratTravailDSN, mainManager, false);
                                if (salarieContratTravailDSN != null)
                                {
                                    dsn = DSNCreationHelper.CreeSignalementFinContrat(_versionDsnCahier, salarieFinContratDSN, salarieContratTravailDSN, mainManager, true, errorContainer);
                                }
                            }
                        }
                        break;
                    case NatureDSN.SignalAmorcage:
                        {
                            var salarieAmorcageDonneesDSN = PaieQueriesHelper.GetSalarieAmorcageDonneesDSN(_idObjectPaie, mainManager, false);
                            if (salarieAmorcageDonneesDSN != null)
                            {
                                dsn = DSNCreationHelper.CreeSignalementAmorcageDonneesVariables(_versionDsnCahier, salarieAmorcageDonneesDSN, mainManager, true, errorContainer);
                            }
                        }
                        break;
                    case NatureDSN.Chomage:
                        {
                            var salarieChomageSansRuptureDSN = PaieQueriesHelper.GetSalarieChomageSansRuptureDSN(_idObjectPaie, mainManager, false);
                            if (salarieChomageSansRuptureDSN != null)
                            {
                                dsn = DSNCreationHelper.CreeSignalementChomage(_versionDsnCahier, salarieChomageSansRuptureDSN, mainManager);
                            }
                        }
                        break;
                    // Natures not listed, such as a value not matched above, return at once
                    // without touching the stored results.
                    default:
                        return null;
                }
                // The results are recorded before the commit so later fractions can read them
                // through their _premiereFraction link.
                if (dsn != null)
                {
                    InstanceIdDsnCree = dsn.InstanceId;
                    numeroOrdreDsnCree = dsn.NumeroOrdre;
                }
                else
                {
                    InstanceIdDsnCree = null;
                    numeroOrdreDsnCree = 0;
                }

                // A fresh container collects commit errors, so only errors from this commit are
                // copied into the caller's container.
                var errorCont = new UbiErrorContainer();
                // When the commit fails the returned declaration is dropped, but InstanceIdDsnCree
                // and numeroOrdreDsnCree keep the values set above.
                if (!transactionScope.Commit(errorCont, true))
                {
                    dsn = null;
                }
                if (errorCont.ErrorCount > 0)
                {
                    errorContainer.CopyFrom(errorCont);
                }
            }
            return dsn;
        }

        /// <summary>
        /// Creates one monthly or historical item for a single concrete scope and appends it to the
        /// list. The establishment id becomes _idObjectPaie.
        /// </summary>
        private static CreationDSN _prepareCreationDSNMensuelle(VersionDSN_Cahier versionDsnCahier, 
                                                                NatureDSN nature, Boolean estPASRAU, 
                                                                NaturePASRAU naturePASRAU, 
                                                                UbiDate date, UbiDate dateEcheance,
                                                                ChampDeclarationDSN champDeclarationDsn,
                                                                Guid idEtablissement,
                                                                TypeDeclarationDSN typeDeclaration,
                                                                Int32 numFraction, Int32 nbFractions,
                                                                CreationDSN premiereFraction,
                                                                Guid? idDsnReference,
                                                                IPaieMainManager mainManager,
                                                                List<CreationDSN> creationsDSNs)
        {
            CreationDSN creation = null;
            creation = new CreationDSN(versionDsnCahier, nature, 
                typeDeclaration, estPASRAU, naturePASRAU, champDeclarationDsn,
                idEtablissement,
                date, dateEcheance);

            // With nbFractions of 1 or less the item keeps its 1-of-1 defaults, which is what
            // makes Generer true for monthly items.
            if (nbFractions > 1)
            {
                creation.SetFractionnement(numFraction, nbFractions, premiereFraction);
            }
            // The reference id is ignored for monthly natures and for resumptions without a value.
            if (nature == NatureDSN.RepriseHistorique && idDsnReference.HasValue)
            {
                creation.SetRepriseHistorique(idDsnReference.Value);
            }

            // The list is shared by all preparers, so items appear in the order they are prepared.
            creationsDSNs.Add(creation);

            return creation;
        }

        /// <summary>
        /// Expands a flag combination into one item per set flag, mapped as Totale to Aucun,
        /// Agricole to RegimeAgricole and General to RegimeGeneral. Returns the last item added, so
        /// Totale together with General creates two items and returns the General one. If none of
        /// the three flags is set, nothing is added and null is returned.
        /// </summary>
        private static CreationDSN _prepareCreationDSNMensuelle(VersionDSN_Cahier versionDsnCahier, 
                                                                NatureDSN nature, Boolean estPASRAU, 
                                                                NaturePASRAU naturePASRAU,
                                                                UbiDate periode, UbiDate dateEcheance,
                                                                CreationDSNParametres.ChampDeclarationDSNEnum champDeclarationDSN,
                                                                Guid idEtablissement,
                                                                TypeDeclarationDSN typeDeclarationDSN,
                                                                Int32 numeroFraction, Int32 nombreFraction,
                                                                CreationDSN premiereFraction,
                                                                Guid? idDsnReference,
                                                                IPaieMainManager mainManager,
                                                                List<CreationDSN> creationsDSNs)
        {
            CreationDSN creation = null;
            // The flags are tested independently, so a combined value adds several items for the
            // same fraction.
            if ((champDeclarationDSN & CreationDSNParametres.ChampDeclarationDSNEnum.Totale) == CreationDSNParametres.ChampDeclarationDSNEnum.Totale)
            {
                creation = _prepareCreationDSNMensuelle(
                                versionDsnCahier, nature, estPASRAU, naturePASRAU, periode, dateEcheance, 
                                ChampDeclarationDSN.Aucun, idEtablissement,
                                typeDeclarationDSN,
                                numeroFraction, nombreFraction, premiereFraction,
                                idDsnReference,
                                mainManager, creationsDSNs);
            }
            if ((champDeclarationDSN & CreationDSNParametres.ChampDeclarationDSNEnum.Agricole) == CreationDSNParametres.ChampDeclarationDSNEnum.Agricole)
            {
                creation = _prepareCreationDSNMensuelle(
                                versionDsnCahier, nature, estPASRAU, naturePASRAU, periode, dateEcheance, 
                                ChampDeclarationDSN.RegimeAgricole, idEtablissement,
                                typeDeclarationDSN,
                                numeroFraction, nombreFraction, premiereFraction,
                                idDsnReference,
                                mainManager, creationsDSNs);
            }
            if ((champDeclarationDSN & CreationDSNParametres.ChampDeclarationDSNEnum.General) == CreationDSNParametres.ChampDeclarationDSNEnum.General)
            {
                creation = _prepareCreationDSNMensuelle(
                                versionDsnCahier, nature, estPASRAU, naturePASRAU, periode, dateEcheance, 
                                ChampDeclarationDSN.RegimeGeneral, idEtablissement,
                                typeDeclarationDSN,
                                numeroFraction, nombreFraction, premiereFraction,
                                idDsnReference,
                                mainManager, creationsDSNs);
            }

            // Only the last created item is returned. The caller uses it as the first-fraction
            // link for all scopes of later fractions.
            return creation;
        }

        /// <summary>
        /// Builds the monthly items for every establishment not marked NePasDeclarer. It derives
        /// the declaration type, optional 5th and 15th due dates, the regime and the fraction
        /// count, then adds one item per active fraction. When due dates are set, it adds one item
        /// per fraction and per due date instead.
        /// </summary>
        private static void _prepareCreationDSNMensuelle(CreationDSNParametres parametres,
                                                         IPaieMainManager mainManager, List<CreationDSN> creationsDSNs)
        {
            if (parametres.TypeCreationDSNMensuelle)
            {
                foreach (var etablissementDSNMensuelleADeclarer in parametres.EtablissementsDSNMensuelleADeclarer)
                {
                    // Both Neant types become a Neant declaration, and every other type becomes
                    // Normale.
                    if (etablissementDSNMensuelleADeclarer.TypeDSNMensuelle != TypeDeclarationDSNEtablissement.NePasDeclarer)
                    {
                        var typeDeclarationDSN = (etablissementDSNMensuelleADeclarer.TypeDSNMensuelle == TypeDeclarationDSNEtablissement.Neant ||
                                                  etablissementDSNMensuelleADeclarer.TypeDSNMensuelle == TypeDeclarationDSNEtablissement.NeantPASRAU) ?
                                                    TypeDeclarationDSN.Neant : 
                                                    TypeDeclarationDSN.Normale;

                        UbiDate dateEcheance = null;
                        UbiDate dateEcheance15 = null;

                        // Due dates are computed only when all of these hold: version P20V01 or
                        // later, a Normale declaration, an establishment with Mixte due dates, and
                        // exactly two checkbox values. Index 0 gives the 5th and index 1 gives the
                        // 15th. Otherwise both stay null and the grouped path below is taken.
                        if (parametres.VersionDsnCahier >= VersionDSN_Cahier.P20V01
                            && typeDeclarationDSN == TypeDeclarationDSN.Normale
                            && etablissementDSNMensuelleADeclarer.TypeEcheance == DSNPaieHelper.TypeEcheanceDeclarationEtablissement.Mixte
                            && parametres.EcheancesDeclaration != null && parametres.EcheancesDeclaration.Length == 2)
                        {
                            // On doit avoir le checkbox des 5 ou des 15 cochée (ou les 2)
                            if (parametres.EcheancesDeclaration[0] || parametres.EcheancesDeclaration[1])
                            {
                                if (parametres.EcheancesDeclaration[0])
                                {
                                    dateEcheance = DSNCreationHelper.CalculeEcheanceDeclaration(parametres.PeriodeAsUbiDate, 5);
                                }
                                if (parametres.EcheancesDeclaration[1])
                                {
                                    dateEcheance15 = DSNCreationHelper.CalculeEcheanceDeclaration(parametres.PeriodeAsUbiDate, 15);
                                }
                            }
                        }

                        // Agricole is chosen only when the scope equals Agricole exactly. A
                        // combination such as Totale with Agricole counts as General for the
                        // fraction lookups.
                        RegimeDeclarationDSN regimeDeclarationDSN = 
                            etablissementDSNMensuelleADeclarer.ChampDeclarationDSN == CreationDSNParametres.ChampDeclarationDSNEnum.Agricole ?
                            RegimeDeclarationDSN.Agricole :
                            RegimeDeclarationDSN.General;

                        // An unknown establishment leaves infosEtablissement null. Without a
                        // forced count this gives zero fractions, so no items are added for it.
                        var etablissement = mainManager.DossierManager.GetEtablissementByPK(etablissementDSNMensuelleADeclarer.IdEtablissement);
                        var infosEtablissement = etablissement == null ? null : new DSNPaieHelper.InfoEtablissement(etablissement, mainManager);

                        // Fraction count: the forced value when forcing is on and the
                        // establishment has a positive NbFractions, otherwise the establishment's
                        // count for the regime. For example, forcing on with NbFractions 0 falls
                        // back to the establishment's count.
                        var saisieForceeFractions = parametres.SaisieForceeNombreFractions;
                        // Initialisation nbFraction avec la forcée ou en fonction de la struct. juridique / structure de l'établissement si besoin
                        var nbFractions = saisieForceeFractions && etablissementDSNMensuelleADeclarer.NbFractions > 0 
                                                ? etablissementDSNMensuelleADeclarer.NbFractions 
                                                : infosEtablissement != null 
                                                    ? infosEtablissement.GetNombreFractions(regimeDeclarationDSN) : 0;

                        // Stays false on this path, so fraction activity is always checked as the
                        // 5th-day case here.
                        var isMemeDateEcheance = false;
                        // Grouped path: without a specific due date, the fractions of one
                        // establishment are chained to the first item created.
                        if (dateEcheance == null && dateEcheance15 == null)
                        {
                            CreationDSN premiereFraction = null;
                            for (int numeroFraction = 1; numeroFraction <= nbFractions; numeroFraction++)
                            {
                                var estCocheSaisieForceeFractions = saisieForceeFractions;
                                var estCocheFractionCommun = infosEtablissement != null 
                                                             && infosEtablissement.GetNumeroFractionEstActif(regimeDeclarationDSN, isMemeDateEcheance, numeroFraction);
                                // When the count is forced, every fraction from 1 to nbFractions
                                // is created, whether or not it is active.
                                var isCoche = estCocheSaisieForceeFractions || estCocheFractionCommun;
                                if (isCoche)
                                {
                                    var fractionCreation = _prepareCreationDSNMensuelle(
                                                        etablissementDSNMensuelleADeclarer.VersionDsnCahier, NatureDSN.DSNMensuelle, etablissementDSNMensuelleADeclarer.EstPASRAU, parametres.NaturePasrau,
                                                        parametres.PeriodeAsUbiDate,
                                                        dateEcheance, etablissementDSNMensuelleADeclarer.ChampDeclarationDSN, etablissementDSNMensuelleADeclarer.IdEtablissement,
                                                        typeDeclarationDSN,
                                                        numeroFraction, nbFractions, premiereFraction,
                                                        null,
                                                        mainManager, creationsDSNs);
                                    // The first fraction that produces an item becomes the link
                                    // for all later ones. If fraction 1 is inactive, fraction 2
                                    // takes its place.
                                    if (premiereFraction == null)
                                    {
                                        premiereFraction = fractionCreation;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Etant donné que l'on passe une date d'échéance particulière, il faut que les CreationDSN soient différentes pour chaque virement/bordereau
                            // Donc pas de regroupement

                            for (int numeroFraction = 1; numeroFraction <= nbFractions; numeroFraction++)
                            {
                                // Each fraction is tested twice, once for the 5th and once for the
                                // 15th, with the matching activity flag. Each match gives a
                                // separate, unlinked item carrying its own due date.
                                var estCocheSaisieForceeFractions = saisieForceeFractions;
                                Boolean estCocheFractionCommun;

                                estCocheFractionCommun = infosEtablissement != null && infosEtablissement.GetNumeroFractionEstActif(regimeDeclarationDSN, false, numeroFraction);
                                var isCoche = estCocheSaisieForceeFractions || estCocheFractionCommun;
                                // Unlike the grouped path, the 5th-day item also requires known
                                // establishment details, even when the count is forced.
                                if (dateEcheance != null && infosEtablissement != null && isCoche)
                                {
                                    _prepareCreationDSNMensuelle(
                                        etablissementDSNMensuelleADeclarer.VersionDsnCahier, NatureDSN.DSNMensuelle, etablissementDSNMensuelleADeclarer.EstPASRAU, parametres.NaturePasrau,
                                        parametres.PeriodeAsUbiDate,
                                        dateEcheance, etablissementDSNMensuelleADeclarer.ChampDeclarationDSN, etablissementDSNMensuelleADeclarer.IdEtablissement,
                                        typeDeclarationDSN,
                                        numeroFraction, nbFractions, null,
                                        null,
                                        mainManager, creationsDSNs);
                                }

                                // The second test passes true, asking whether the fraction is
                                // active for the 15th-day due date.
                                estCocheFractionCommun = infosEtablissement != null && infosEtablissement.GetNumeroFractionEstActif(regimeDeclarationDSN, true, numeroFraction);
                                isCoche = estCocheSaisieForceeFractions || estCocheFractionCommun;
                                // The 15th-day item also requires the establishment's own due-date
                                // type to be Mixte, as read from its details.
                                if (dateEcheance15 != null && infosEtablissement != null 
                                    && infosEtablissement.TypeEcheanceDeclaration == DSNPaieHelper.TypeEcheanceDeclarationEtablissement.Mixte
                                    && isCoche)
                                {
                                    _prepareCreationDSNMensuelle(
                                        etablissementDSNMensuelleADeclarer.VersionDsnCahier, NatureDSN.DSNMensuelle, etablissementDSNMensuelleADeclarer.EstPASRAU, parametres.NaturePasrau,
                                        parametres.PeriodeAsUbiDate,
                                        dateEcheance15, etablissementDSNMensuelleADeclarer.ChampDeclarationDSN, etablissementDSNMensuelleADeclarer.IdEtablissement,
                                        typeDeclarationDSN,
                                        numeroFraction, nbFractions, null,
                                        null,
                                        mainManager, creationsDSNs);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one historical-resumption item per establishment and per month, going back from the
        /// parameter period. Every establishment in the list is used whatever its TypeDSNMensuelle.
        /// Fraction numbers and the reference id come from the parameters, and no first-fraction
        /// link is set.
        /// </summary>
        private static void _prepareCreationDSNRepriseHistorique(CreationDSNParametres parametres,
                                                                 IPaieMainManager mainManager, List<CreationDSN> creationsDSNs)
        {
            if (parametres.TypeCreationDSNRepriseHistorique)
            {
                foreach (var etablissementDSNMensuelleADeclarer in parametres.EtablissementsDSNMensuelleADeclarer)
                {
                    // With NbDeclarationsReprise set to 3 and a March period, the items cover
                    // March, February and January. A count of 0 adds nothing.
                    for (int i = 0; i < parametres.NbDeclarationsReprise; i++)
                    {
                        // i = 0 is the parameter period itself, and each step goes one month
                        // earlier.
                        var periodeDeclaration = parametres.PeriodeAsUbiDate.AddMonths(-i);
                        _prepareCreationDSNMensuelle(
                                        parametres.VersionDsnCahier, NatureDSN.RepriseHistorique, false, NaturePASRAU.Prelevement,
                                        periodeDeclaration, null,
                                        etablissementDSNMensuelleADeclarer.ChampDeclarationDSN, etablissementDSNMensuelleADeclarer.IdEtablissement,
                                        TypeDeclarationDSN.Normale,
                                        parametres.NumeroFractionDeclarationsReprise, parametres.NombreFractionsDeclarationsReprise, null,
                                        parametres.IdDsnReference,
                                        mainManager, creationsDSNs);
                    }
                }
            }
        }

        /// <summary>
        /// One signalement item per stoppage event. The nature comes from the event itself, so
        /// CreerDSN routes it to the stoppage branch.
        /// </summary>
        private static void _prepareCreationDSNArretTravail(CreationDSNParametres parametres,
                                                            IPaieMainManager mainManager, List<CreationDSN> creationsDSNs)
        {
            if (parametres.TypeCreationDSNArretTravail)
            {
                foreach (var evtArretTravail in parametres.EvenementsArretTravail)
                {
                    // The event id is stored as _idObjectPaie, and CreerDSN uses it to load the
                    // stoppage data.
                    creationsDSNs.Add(new CreationDSN(parametres.VersionDsnCahier, evtArretTravail.Nature, evtArretTravail.Id));
                }
            }
        }

        /// <summary>
        /// One data-seeding item per listed id, each with nature SignalAmorcage.
        /// </summary>
        private static void _prepareCreationDSNAmorcageDonneesVariables(CreationDSNParametres parametres,
                                                                        IPaieMainManager mainManager, List<CreationDSN> creationsDSNs)
        {
            if (parametres.TypeCreationDSNAmorcageDonnees)
            {
                foreach (var idSalarieAmorcage in parametres.EvenementsAmorcageDonneesVariables)
                {
                    creationsDSNs.Add(new CreationDSN(parametres.VersionDsnCahier, NatureDSN.SignalAmorcage, idSalarieAmorcage));
                }
            }
        }

        /// <summary>
        /// One contract-end item per listed event. The nature is always FinContrat here, even
        /// though CreerDSN also accepts FinContratUnique.
        /// </summary>
        private static void _prepareCreationDSNFinContrat(CreationDSNParametres parametres,
                                                          IPaieMainManager mainManager, List<CreationDSN> creationsDSNs)
        {
            if (parametres.TypeCreationDSNFinContrat)
            {
                foreach (var evtFinContrat in parametres.EvenementsFinContrat)
                {
                    // The event id becomes _idObjectPaie and is used by CreerDSN to load the
                    // contract-end data.
                    creationsDSNs.Add(new CreationDSN(parametres.VersionDsnCahier, NatureDSN.FinContrat, evtFinContrat));
                }
            }
        }

        /// <summary>
        /// Tri par entretprise pour grouper les DSN de prévoyance
        /// </summary>
        /// <param name="creationsDSNs"></param>
        /// <param name="mainManager"></param>
        private static void TriParEtablissementPayeur(List<CreationDSN> creationsDSNs, IPaieMainManager mainManager)
        {
            // For each establishment's Prevoyance links that name a payer establishment, moves the
            // first item whose _idObjectPaie equals that payer to the end of the list. For
            // example, [A, B, C] with payer A becomes [B, C, A]. A list of 0 or 1 items is left
            // unchanged.
            if (creationsDSNs.Count > 1)
            {
                // All establishments are scanned, not only those that have items, because payer
                // links can point to any of them.
                var entreprises = mainManager.DossierManager.GetAllEtablissements();

                foreach (var entreprise in entreprises)
                {
                    // Cas Prévoyance IAssociationEtablissementOrganisme
                    foreach (var etablissementOrganisme in entreprise.AssociationsEtablissementOrganisme.Where(
                                                                                                        x => x.IdEtablissementPayeurDSN.HasValue 
                                                                                                            && x.TypeOrganisme == TypeOrganismeEnum.Prevoyance))
                    {
                        // FindIndex returns only the first match, so with several items for the
                        // same establishment, each link moves one of them.
                        var index = creationsDSNs.FindIndex(x => x._idObjectPaie == etablissementOrganisme.IdEtablissementPayeurDSN);
                        // An item that is already last is not moved, and a payer with no item is
                        // skipped.
                        if (index != -1 && index != creationsDSNs.Count - 1)
                        {
                            // Appending before removing keeps the index valid, because the removed
                            // position is always before the new last slot.
                            creationsDSNs.Add(creationsDSNs[index]);
                            creationsDSNs.RemoveAt(index);
                        }
                    }
                    
                    // Cas Prévoyance VParametrageVersementContratSocial
                    
                    foreach (var etablissementOrganisme in entreprise.ParametragesVersementContratSocial.Where(
                                                                                                        x => x.IdEtablissementPayeur != null 
                                                                                                             && x.IdEtablissementPayeur != x.IdEtablissement 
                                                                                                             && x.DossierContratSocial.Organisme.TypeOrganisme == TypeOrganismeEnum.Prevoyance))
                    {
                        // Same move for payer settings whose payer differs from the establishment
                        // itself and whose organisation is Prevoyance.
                        var index = creationsDSNs.FindIndex(x => x._idObjectPaie == etablissementOrganisme.IdEtablissementPayeur);
                        if (index != -1 && index != creationsDSNs.Count - 1)
                        {
                            creationsDSNs.Add(creationsDSNs[index]);
                            creationsDSNs.RemoveAt(index);
                        }
                    }
                    // Cas Prévoyance : Prévoyance Hors Etablissement
                    foreach (var item in mainManager.DeclarationDSNManager.GetAllContratExterneParametrageVersements().Where(x=> x.IdEtablissementPayeur.HasValue))
                    {
                        // Same move for external-contract payment settings that name a payer
                        // establishment. These settings are read inside the establishment loop, so
                        // the moves repeat once per establishment.
                        var index = creationsDSNs.FindIndex(x => x._idObjectPaie == item.IdEtablissementPayeur);
                        if (index != -1 && index != creationsDSNs.Count - 1)
                        {
                            creationsDSNs.Add(creationsDSNs[index]);
                            creationsDSNs.RemoveAt(index);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Entry point: returns every pending creation for the parameters. The order is monthly
        /// items first, then stoppages, contract ends, historical resumptions and data seeding, and
        /// each preparer adds nothing when its type flag is off.
        /// </summary>
        public static List<CreationDSN> Prepare(CreationDSNParametres parametres, IPaieMainManager mainManager)
        {
            var creationsDSNs = new List<CreationDSN>();
            // Monthly items go first, so each first fraction sits before its later fractions when
            // the list is processed in order.
            _prepareCreationDSNMensuelle(parametres, mainManager, creationsDSNs);
            _prepareCreationDSNArretTravail(parametres, mainManager, creationsDSNs);
            _prepareCreationDSNFinContrat(parametres, mainManager, creationsDSNs);
            _prepareCreationDSNRepriseHistorique(parametres, mainManager, creationsDSNs);
            _prepareCreationDSNAmorcageDonneesVariables(parametres, mainManager, creationsDSNs);

            return creationsDSNs;
        }

    }
}
