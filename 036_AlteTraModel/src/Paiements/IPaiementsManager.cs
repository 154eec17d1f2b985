/*
 * Manager for payment runs and their two child levels, emitters and employee lines. It generates a
 * run for a period and a set of établissements, builds CFONB or SEPA output for a whole run or a
 * single emitter, and offers for each of the three types lookup by primary key, full or filtered
 * lists with an optional SbfQueryContext, deletion reporting into an error container, and a
 * factory method.
 */
using System;
using System.Collections.Generic;

using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

using AlteTra.Model.Main;

namespace AlteTra.Model.Paiements
{
    /// <summary>
    /// PAIEMENTS
    /// </summary>
    public interface IPaiementsManager : UbiManager
    {
        IPaieMainManager MainManager { get; }

        IPaiement GenerePaiement(UbiDate dateDebutPeriode, UbiDate dateFinPeriode, List<Guid> etablissements, Guid? domiciliationUnique, bool cfonb, ref UbiErrorContainer errors);

        void GenereCFONB(IPaiement paiement);

        /// <summary>
        /// The per-emitter variants return byte[], the type of IPaiementEmetteur.FichierCFONB and
        /// FichierSEPA, while GenereCFONB and GenereSEPA on a whole IPaiement return nothing.
        /// </summary>
        byte[] GenereCFONBEmetteur(IPaiementEmetteur paiementEmetteur);

        void GenerePaiementPourChangementPeriode();

        void GenereSEPA(IPaiement paiement);

        byte[] GenereSEPAEmetteur(IPaiementEmetteur paiementEmetteur);

        IPaiement GetPaiementByPK(Guid instanceId);

        UbiList<IPaiement> GetAllPaiements();

        UbiList<IPaiement> GetAllPaiements(SbfQueryContext queryContext);

        UbiList<IPaiement> GetPaiements(string suchThat, string distinctOn, string sortedBy);

        UbiList<IPaiement> GetPaiements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns bool and takes the error container by value, unlike the ref parameter of
        /// GenerePaiement.
        /// </summary>
        bool DeletePaiement(IPaiement paiement, UbiErrorContainer errorContainer);

        /// <summary>
        /// Parameter order is dateFin then dateDebut, the reverse of GenerePaiement; swapped
        /// arguments still compile since both are UbiDate.
        /// </summary>
        IPaiement GetByIndexDatesPeriode(UbiDate dateFin, UbiDate dateDebut);

        IParametragePaiements ParametragePaiements { get; }

        IPaiementSalarie GetPaiementSalarieByPK(Guid instanceId);

        /// <summary>
        /// The secondary key here is emitter id plus salarié id; for emitters it is payment id plus
        /// instance id.
        /// </summary>
        IPaiementSalarie GetPaiementSalarieBySK(Guid idPaiementEmetteur, Guid idSalarie);

        UbiList<IPaiementSalarie> GetAllPaiementSalaries();

        UbiList<IPaiementSalarie> GetAllPaiementSalaries(SbfQueryContext queryContext);

        UbiList<IPaiementSalarie> GetPaiementSalaries(string suchThat, string distinctOn, string sortedBy);

        UbiList<IPaiementSalarie> GetPaiementSalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        bool DeletePaiementSalarie(IPaiementSalarie paiementSalarie, UbiErrorContainer errorContainer);

        IPaiementEmetteur GetPaiementEmetteurByPK(Guid instanceId);

        IPaiementEmetteur GetPaiementEmetteurBySK(Guid idPaiement, Guid instanceId);

        UbiList<IPaiementEmetteur> GetAllPaiementEmetteurs();

        UbiList<IPaiementEmetteur> GetAllPaiementEmetteurs(SbfQueryContext queryContext);

        UbiList<IPaiementEmetteur> GetPaiementEmetteurs(string suchThat, string distinctOn, string sortedBy);

        UbiList<IPaiementEmetteur> GetPaiementEmetteurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        bool DeletePaiementEmetteur(IPaiementEmetteur paiementEmetteur, UbiErrorContainer errorContainer);

        IPaiement CreatePaiement();

        IParametragePaiements CreateParametragePaiements();

        IPaiementSalarie CreatePaiementSalarie();

        IPaiementEmetteur CreatePaiementEmetteur();
    }
}
