/*
 * Declares the lookup, listing, delete and factory contract for attestations, their prime and
 * salary lines, and per-establishment settings. Each of the four entity regions has the same seven
 * members: a lookup by instance Guid, a lookup by SK, two unfiltered listings, two filtered
 * listings and a delete. CreateEntities adds one factory per entity. Prime and salary lines are
 * looked up by the parent attestation Guid together with a line number, the pair their
 * IdAttestationASSEDIC and Numero properties carry.
 */
using AlteTra.Model.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationASSEDIC
{
    public interface IDeclarationASSEDICManager : UbiManager
    {
        IPaieMainManager MainManager { get; }
        #region AttestationASSEDIC
        IAttestationASSEDIC GetAttestationASSEDICByPK(Guid instanceId);
        /// <summary>
        /// The one Guid here has the same name and type as IAttestationASSEDIC.IdSalarie, so this
        /// lookup is keyed by the employee's Guid rather than the attestation's own instance Guid.
        /// </summary>
        IAttestationASSEDIC GetAttestationASSEDICBySK(Guid idSalarie);
        UbiList<IAttestationASSEDIC> GetAllAttestationASSEDICs();
        UbiList<IAttestationASSEDIC> GetAllAttestationASSEDICs(SbfQueryContext queryContext);
        UbiList<IAttestationASSEDIC> GetAttestationASSEDICs(string suchThat, string distinctOn, string sortedBy);
        /// <summary>
        /// Takes an SbfQueryContext ahead of the same three strings that the shorter overload above
        /// takes.
        /// </summary>
        UbiList<IAttestationASSEDIC> GetAttestationASSEDICs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        /// <summary>
        /// Gives its outcome as a bool and also receives an UbiErrorContainer; the same signature
        /// shape repeats for the other three entity types.
        /// </summary>
        bool DeleteAttestationASSEDIC(IAttestationASSEDIC attestationASSEDIC, UbiErrorContainer errorContainer);
        #endregion
        #region AttestationASSEDICPrime
        IAttestationASSEDICPrime GetAttestationASSEDICPrimeByPK(Guid instanceId);
        /// <summary>
        /// Pairs the parent attestation Guid with the line number, mirroring
        /// IAttestationASSEDIC.GetFromPrimes, which needs only the number because it is called on
        /// one attestation.
        /// </summary>
        IAttestationASSEDICPrime GetAttestationASSEDICPrimeBySK(Guid idAttestationASSEDIC, int numero);
        UbiList<IAttestationASSEDICPrime> GetAllAttestationASSEDICPrimes();
        UbiList<IAttestationASSEDICPrime> GetAllAttestationASSEDICPrimes(SbfQueryContext queryContext);
        UbiList<IAttestationASSEDICPrime> GetAttestationASSEDICPrimes(string suchThat, string distinctOn, string sortedBy);
        UbiList<IAttestationASSEDICPrime> GetAttestationASSEDICPrimes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        bool DeleteAttestationASSEDICPrime(IAttestationASSEDICPrime attestationASSEDICPrime, UbiErrorContainer errorContainer);
        #endregion
        #region AttestationASSEDICSalaire
        IAttestationASSEDICSalaire GetAttestationASSEDICSalaireByPK(Guid instanceId);
        /// <summary>
        /// Same pairing for salary lines, mirroring IAttestationASSEDIC.GetFromSalaires.
        /// </summary>
        IAttestationASSEDICSalaire GetAttestationASSEDICSalaireBySK(Guid idAttestationASSEDIC, int numero);
        UbiList<IAttestationASSEDICSalaire> GetAllAttestationASSEDICSalaires();
        UbiList<IAttestationASSEDICSalaire> GetAllAttestationASSEDICSalaires(SbfQueryContext queryContext);
        UbiList<IAttestationASSEDICSalaire> GetAttestationASSEDICSalaires(string suchThat, string distinctOn, string sortedBy);
        UbiList<IAttestationASSEDICSalaire> GetAttestationASSEDICSalaires(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        bool DeleteAttestationASSEDICSalaire(IAttestationASSEDICSalaire attestationASSEDICSalaire, UbiErrorContainer errorContainer);
        #endregion
        #region EtablissementAssedic
        IEtablissementAssedic GetEtablissementAssedicByPK(Guid instanceId);
        /// <summary>
        /// Keyed by the Guid named like IEtablissementAssedic.IdEtablissement.
        /// </summary>
        IEtablissementAssedic GetEtablissementAssedicBySK(Guid idEtablissement);
        UbiList<IEtablissementAssedic> GetAllEtablissementAssedics();
        UbiList<IEtablissementAssedic> GetAllEtablissementAssedics(SbfQueryContext queryContext);
        UbiList<IEtablissementAssedic> GetEtablissementAssedics(string suchThat, string distinctOn, string sortedBy);
        UbiList<IEtablissementAssedic> GetEtablissementAssedics(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        bool DeleteEtablissementAssedic(IEtablissementAssedic etablissementAssedic, UbiErrorContainer errorContainer);
        #endregion


        #region CreateEntities
        /// <summary>
        /// The Guid link properties such as IdSalarie and IdAttestationASSEDIC are declared
        /// settable on the entity interfaces, so the caller can attach a new instance to its
        /// parent.
        /// </summary>
        IAttestationASSEDIC CreateAttestationASSEDIC();
        IAttestationASSEDICPrime CreateAttestationASSEDICPrime();
        IAttestationASSEDICSalaire CreateAttestationASSEDICSalaire();
        IEtablissementAssedic CreateEtablissementAssedic();
        #endregion
    }
}
