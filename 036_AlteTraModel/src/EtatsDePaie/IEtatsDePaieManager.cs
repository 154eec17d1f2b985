using System;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.EtatsDePaie
{
    /// <summary>
    /// Gère les états de paie.
    /// @stereotype { Manager, GenerateProxy }
    /// </summary>
    public interface IEtatsDePaieManager : UbiManager
    {
        #region Properties

        /// <summary>
        /// MainManager
        /// </summary>
        IPaieMainManager MainManager { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Edition d'états de charges
        /// </summary>
        /// <param name="debutPeriode"></param>
        /// <param name="finPeriode"></param>
        /// <param name="typeEtatCharges"></param>
        IEtatCharges GenereEtatCharges(UbiDate debutPeriode, UbiDate finPeriode, TypeEtatCharges typeEtatCharges);

        /// <summary>
        /// Permet de générer les états de paie de type livres de paie
        /// supprimés si existants pour être regénéré.
        /// </summary>
        /// <param name="debutPeriode"></param>
        /// <param name="finPeriode"></param>
        ILivreDePaie GenereLivrePaie(UbiDate debutPeriode, UbiDate finPeriode);

        /// <summary>
        /// Edition d'état de paie.
        /// </summary>
        void GenereEtatsPourChangementPeriode();

        /// <summary>
        /// Permet de générer le préparatoire DADSU pour une période.
        /// </summary>
        /// <param name="debutPeriode">Début de la période.</param>
        /// <param name="finPeriode">Fin de la période.</param>
        IEtatPrepaDADSU GenereEtatPrepaDADSU(UbiDate debutPeriode, UbiDate finPeriode);

        /// <summary>
        /// Edition d'état Fillon et TEPA.
        /// </summary>
        /// <param name="debutPeriode"></param>
        /// <param name="finPeriode"></param>
        IEtatFillonTepa GenereEtatFillonTepa(UbiDate debutPeriode, UbiDate finPeriode, TypeEtatFillonTepaEnum typeEtatFillonTepa);
        /// @summary{IEtatCharges, Managed, Status=Standard, Query=True}
        /// @interface { IEtatCharges, Managed, Status=Standard, Query=True }
        UbiList<IEtatCharges> GetAllEtatCharges();
        /// @summary{IEtatCharges, Managed, Status=Standard, Query=True}
        /// @interface { IEtatCharges, Managed, Status=Standard, Query=True }
        UbiList<IEtatCharges> GetAllEtatCharges(SbfQueryContext queryContext);
        /// @summary{IEtatCharges, Managed, Status=Standard, Query=True}
        /// @interface { IEtatCharges, Managed, Status=Standard, Query=True }
        UbiList<IEtatCharges> GetEtatCharges(string suchThat, string distinctOn, string sortedBy);
        /// @summary{IEtatCharges, Managed, Status=Standard, Query=True}
        /// @interface { IEtatCharges, Managed, Status=Standard, Query=True }
        UbiList<IEtatCharges> GetEtatCharges(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        /// @summary{IEtatCharges, Managed, Status=Standard, Query=True}
        /// @interface { IEtatCharges, Managed, Status=Standard, Query=True }
        bool DeleteEtatCharges(IEtatCharges etatCharges, UbiErrorContainer errorContainer);

        /// @summary{IEtatCharges, Managed, Status=Standard, Query=True}
        /// @interface { IEtatCharges, Managed, Status=Standard, Query=True }
        IEtatCharges GetEtatChargesByPK(Guid instanceId);


        /// @summary{IEtatCharges, Managed, Status=Standard, Query=True}
        /// @interface { IEtatCharges, Managed, Status=Standard, Query=True }
        IEtatCharges GetEtatChargesBySK(UbiDate finPeriode, UbiDate debutPeriode, TypeEtatCharges typeEtatCharges);
        /// @summary{ILivreDePaie, Managed, Status=Standard, Query=True}
        /// @interface { ILivreDePaie, Managed, Status=Standard, Query=True }
        UbiList<ILivreDePaie> GetAllLivreDePaies();
        /// @summary{ILivreDePaie, Managed, Status=Standard, Query=True}
        /// @interface { ILivreDePaie, Managed, Status=Standard, Query=True }
        UbiList<ILivreDePaie> GetAllLivreDePaies(SbfQueryContext queryContext);
        /// @summary{ILivreDePaie, Managed, Status=Standard, Query=True}
        /// @interface { ILivreDePaie, Managed, Status=Standard, Query=True }
        UbiList<ILivreDePaie> GetLivreDePaies(string suchThat, string distinctOn, string sortedBy);
        /// @summary{ILivreDePaie, Managed, Status=Standard, Query=True}
        /// @interface { ILivreDePaie, Managed, Status=Standard, Query=True }
        UbiList<ILivreDePaie> GetLivreDePaies(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        /// @summary{ILivreDePaie, Managed, Status=Standard, Query=True}
        /// @interface { ILivreDePaie, Managed, Status=Standard, Query=True }
        bool DeleteLivreDePaie(ILivreDePaie livreDePaie, UbiErrorContainer errorContainer);

        /// @summary{ILivreDePaie, Managed, Status=Standard, Query=True}
        /// @interface { ILivreDePaie, Managed, Status=Standard, Query=True }
        ILivreDePaie GetLivreDePaieByPK(Guid instanceId);


        /// @summary{ILivreDePaie, Managed, Status=Standard, Query=True}
        /// @interface { ILivreDePaie, Managed, Status=Standard, Query=True }
        ILivreDePaie GetLivreDePaieBySK(UbiDate finPeriode, UbiDate debutPeriode);
        /// @summary{IEtatPrepaDADSU, Managed, Status=Standard, Query=True}
        /// @interface { IEtatPrepaDADSU, Managed, Status=Standard, Query=True }
        UbiList<IEtatPrepaDADSU> GetAllEtatPrepaDADSUs();
        /// @summary{IEtatPrepaDADSU, Managed, Status=Standard, Query=True}
        /// @interface { IEtatPrepaDADSU, Managed, Status=Standard, Query=True }
        UbiList<IEtatPrepaDADSU> GetAllEtatPrepaDADSUs(SbfQueryContext queryContext);
        /// @summary{IEtatPrepaDADSU, Managed, Status=Standard, Query=True}
        /// @interface { IEtatPrepaDADSU, Managed, Status=Standard, Query=True }
        IEtatPrepaDADSU GetEtatPrepaDADSU(System.Guid instanceId);
        /// @summary{IEtatPrepaDADSU, Managed, Status=Standard, Query=True}
        /// @interface { IEtatPrepaDADSU, Managed, Status=Standard, Query=True }
        UbiList<IEtatPrepaDADSU> GetEtatPrepaDADSUs(string suchThat, string distinctOn, string sortedBy);
        /// @summary{IEtatPrepaDADSU, Managed, Status=Standard, Query=True}
        /// @interface { IEtatPrepaDADSU, Managed, Status=Standard, Query=True }
        UbiList<IEtatPrepaDADSU> GetEtatPrepaDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);


        /// @summary{IEtatPrepaDADSU, Managed, Status=Standard, Query=True}
        /// @interface { IEtatPrepaDADSU, Managed, Status=Standard, Query=True }
        IEtatPrepaDADSU GetEtatPrepaDADSUBySK(UbiDate debutPeriode, UbiDate finPeriode);
        /// @summary{IEtatFillonTepa, Managed, Status=Standard, Query=True}
        /// @interface { IEtatFillonTepa, Managed, Status=Standard, Query=True }
        UbiList<IEtatFillonTepa> GetAllEtatFillonTepas();
        /// @summary{IEtatFillonTepa, Managed, Status=Standard, Query=True}
        /// @interface { IEtatFillonTepa, Managed, Status=Standard, Query=True }
        UbiList<IEtatFillonTepa> GetAllEtatFillonTepas(SbfQueryContext queryContext);

        /// @summary{IEtatFillonTepa, Managed, Status=Standard, Query=True}
        /// @interface { IEtatFillonTepa, Managed, Status=Standard, Query=True }
        IEtatFillonTepa GetEtatFillonTepaByPK(Guid instanceId);
        /// @summary{IEtatFillonTepa, Managed, Status=Standard, Query=True}
        /// @interface { IEtatFillonTepa, Managed, Status=Standard, Query=True }
        UbiList<IEtatFillonTepa> GetEtatFillonTepas(string suchThat, string distinctOn, string sortedBy);
        /// @summary{IEtatFillonTepa, Managed, Status=Standard, Query=True}
        /// @interface { IEtatFillonTepa, Managed, Status=Standard, Query=True }
        UbiList<IEtatFillonTepa> GetEtatFillonTepas(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        /// @summary{IEtatFillonTepa, Managed, Status=Standard, Query=True}
        /// @interface { IEtatFillonTepa, Managed, Status=Standard, Query=True }
        bool DeleteEtatFillonTepa(IEtatFillonTepa etatFillonTepa, UbiErrorContainer errorContainer);


        /// @summary{IEtatFillonTepa, Managed, Status=Standard, Query=True}
        /// @interface { IEtatFillonTepa, Managed, Status=Standard, Query=True }
        IEtatFillonTepa GetEtatFillonTepaBySK(UbiDate finPeriode, UbiDate debutPeriode, TypeEtatFillonTepaEnum typeEtatFillonTepa);
        /// @summary{IEtatCharges, Managed, Status=Standard, Query=True}
        /// @interface { IEtatCharges, Managed, Status=Standard, Query=True }
        IEtatCharges CreateEtatCharges();
        /// @summary{ILivreDePaie, Managed, Status=Standard, Query=True}
        /// @interface { ILivreDePaie, Managed, Status=Standard, Query=True }
        ILivreDePaie CreateLivreDePaie();
        /// @summary{IEtatPrepaDADSU, Managed, Status=Standard, Query=True}
        /// @interface { IEtatPrepaDADSU, Managed, Status=Standard, Query=True }
        IEtatPrepaDADSU CreateEtatPrepaDADSU();
        /// @summary{IEtatFillonTepa, Managed, Status=Standard, Query=True}
        /// @interface { IEtatFillonTepa, Managed, Status=Standard, Query=True }
        IEtatFillonTepa CreateEtatFillonTepa();
        #endregion Methods
    }
}
