using System.Collections.Generic;
using System.Xml.Serialization;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using System;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Base contract for payroll records: adds origin, Sage flag, audit dates and per-date history
	/// access on top of UbiTransactable.
	/// </summary>
	public interface IPaieTransactable : UbiTransactable, IUbiInstanceIdHolder
	{
        #region BSP Field : Origine ( Valid formula)

        /// <summary>
        /// Origine du transactable
        /// </summary>
        OrigineObjet Origine { get; set; }

        #endregion

        #region BSP Field : MainManager ( Object reference BSUbiMainManager)

        /// <summary>
        /// Main Manager
        /// </summary>
        IPaieMainManager MainManager { get; }

        #endregion

        #region BSP Field : GetValeurAtDate ( Object reference HistoryGetter )

        /// <summary>
        /// Returns the value of a history transactable object property at a given date.
        /// </summary>
        /// <param name="nomPropriete">The property to search.</param>
        /// <param name="dateDemandee">The date to search.</param>
        object GetValeurAtDate(string nomPropriete, UbiDate dateDemandee);

        /// <summary>
        /// Returns the value of a history transactable object property at a given date.
        /// </summary>
        /// <param name="nomPropriete">The property to search.</param>
        /// <param name="dateDemandee">The date to search.</param>
        /// <param name="historiques">Les historiques</param>
        object GetValeurAtDate(string nomPropriete, UbiDate dateDemandee, System.Collections.IEnumerable historiques);

        #endregion

        #region BSP Field : SetValeurAtDate ( Object reference HistorySetter )

        /// <summary>
        /// Records a property value valid up to dateFinValidite in the history; the bool result
        /// reports whether the value was stored.
        /// </summary>
        bool SetValeurAtDate(string nomPropriete, UbiDate dateFinValidite, object valeur);

        #endregion

        #region BSP Field : FlagSage ( Valid formula)

        /// <summary>
        /// Flag Sage
        /// </summary>
        FlagSageEnum FlagSage { get; set; }

        /// <summary>
        /// Vrai si l'enregistrement provient de l'éditeur
        /// </summary>
        bool IsFlagSage { get; }

        #endregion

        #region BSP Field : IsVersioned ( Valid formula)

        /// <summary>
        /// Indicateur Objet Versionné
        /// </summary>
        bool IsVersioned { get; }

        #endregion

        #region BSP Field : IsFromMapper ( Valid formula)

        /// <summary>
        /// L'objet provient t'il du communicateur
        /// </summary>
        bool IsFromMapper { get; set; }

        #endregion

        #region BSP Field : DateCreation ( Valid formula)

        /// <summary>
        /// Date création enr.
        /// </summary>
        UbiDate DateCreation { get; set; }

        #endregion

        #region BSP Field : DateModification ( Valid formula)

        /// <summary>
        /// Date modification enr.
        /// </summary>
        UbiDate DateModification { get; set; }

        #endregion

        #region BSP Reference : RecupereDateEffet ( Object reference GetterDateEffetObjet )

        /// <summary>
        /// Récupère la date d'effet de l'objet.
        /// </summary>
        /// <param name="enDateReelle">Vrai si on veut la date effet demandée, faux pour la date effet obtenue.</param>
        UbiDate RecupereDateEffet(bool enDateReelle);

        #endregion

        #region BSP Reference : EstProfilPlanPaie ( Object reference BSPIsPlanPaieProperty )

        /// <summary>
        /// Vérifie si un objet Ubiquis appartient à un profil ou à un plan de paie.
        /// </summary>
        bool EstProfilPlanPaie();

        #endregion

        #region BSP Reference : PositionnePlanPaiePourPeriode ( Object reference BSPSetterPropertyPlanPaiePeriode )

        /// <summary>
        /// Positions the object on the payroll plan for the period containing the given date.
        /// </summary>
        void PositionnePlanPaiePourPeriode(UbiDate date);

        #endregion

        #region BSP Reference : EstObjetSupprimable ( Object reference BSPObjetSupprimable )

        /// <summary>
        /// Tells whether the object may be deleted; check it before calling the manager's Delete
        /// methods.
        /// </summary>
        bool EstObjetSupprimable();

        #endregion

        #region BSP Reference : EstObjetModifiable ( Object reference BSPObjetModifiable )

        /// <summary>
        /// Tells whether the object may be modified.
        /// </summary>
        bool EstObjetModifiable();

        /// <summary>Versioned entities: whether the entity itself is read and written (else its current version).</summary>
        bool AccedeEntite();

        bool ModifieEntite();

        #endregion
	}
}
