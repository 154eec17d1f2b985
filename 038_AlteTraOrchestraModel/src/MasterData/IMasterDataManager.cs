/*
 * Declares the manager for IMasterDataResource entities. It can read all of them, one by instance
 * Guid, or a filtered list, and it can create new ones. Each list read has an overload that also
 * takes an SbfQueryContext.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.MasterData
{
    public interface IMasterDataManager : UbiManager
    {
        #region IPaieOrchestraMainManager

        IPaieOrchestraMainManager MainManager { get; }

        #endregion

        #region All

        UbiList<IMasterDataResource> GetAllMasterDataResources();

        UbiList<IMasterDataResource> GetAllMasterDataResources(SbfQueryContext queryContext);

        #endregion

        #region Key

        /// <summary>
        /// Returns a single resource, where the other reads return a UbiList.
        /// </summary>
        IMasterDataResource GetMasterDataResource(Guid instanceId);
        #endregion

        #region QueryDescriptor

        /// <summary>
        /// The filter, distinct and sort clauses are passed as raw strings.
        /// </summary>
        UbiList<IMasterDataResource> GetMasterDataResources(string suchThat, string distinctOn, string sortedBy);

        UbiList<IMasterDataResource> GetMasterDataResources(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region Create

        /// <summary>
        /// Takes no arguments; all fields are set on the returned instance.
        /// </summary>
        IMasterDataResource CreateMasterDataResource();

        #endregion
    }
}
