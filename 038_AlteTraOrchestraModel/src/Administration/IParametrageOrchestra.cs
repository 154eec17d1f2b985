/*
 * Persisted global Orchestra settings, the instance returned by
 * IAdministrationManager.ParametrageOrchestra. They cover home page alerts, the EDI flow switch
 * and web service call interval, the DSN activation prompt, automatic nomenclature updates,
 * archiving, and a reference company database.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

namespace AlteTra.Orchestra.Model.Administration
{
    [UbiPersistence]
    [UbiTransactable("", TransactionLevel.Allowed, false, false, false, false)]
    public interface IParametrageOrchestra : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable
    {
        #region Properties

        /// <summary>
        /// The code is read-only. The reference base is set through IdBaseSocieteReference or
        /// BaseSocieteReference, and the nullable key allows none.
        /// </summary>
        string CodeBaseSocieteReference { get; }

        Guid? IdBaseSocieteReference { get; set; }

        String FileExtPJDemandeRappelHL { get; set; }

        #region AlerteHomePage

        String AlerteHomePage { get; set; }

        #endregion

        #region DesactivationFluxEDI

        bool DesactivationFluxEDI { get; set; }

        #endregion

        String AlerteAssistanceHomePage { get; set; }

        bool ProposerActivationDSN { get; set; }

        int IntervalleAppelWebServiceEdi { get; set; }

        bool MajAutoNomenclatures { get; set; }

        bool AutoriserArchivage { get; set; }


        #endregion

        #region Relationships

        #region BaseSocieteReference
        [Browsable(false)]
        IBaseSociete BaseSocieteReference { get; set; }
        #endregion

        #endregion

    }
}
