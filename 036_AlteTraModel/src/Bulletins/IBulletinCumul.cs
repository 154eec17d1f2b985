/*
 * Describes one cumul line of a bulletin: a transactable, scriptable record that ties a bulletin
 * to a cumul, both by Guid and by navigation property. Only Valeur can be written here; the
 * monthly, quarterly, annual and sens-based values are read-only. Rubrique lines reach the cumul
 * through AjouteRubrique, next to the DebutDuCalcul and FinDuCalcul hooks.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Script;
using System.ComponentModel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Bulletins
{
	public interface IBulletinCumul : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
	{
		BulletinCumulHelperObject Helper { get; }
		string CodeCumul
		{
			get;
		}

		decimal Valeur
		{
			get;
			set;
		}

		decimal ValeurMensuelle
		{
			get;
		}

		decimal ValeurTrimestrielle
		{
			get;
		}

		decimal ValeurAnnuelle
		{
			get;
		}

		Guid IdBulletin
		{
			get;
			set;
		}

		Guid IdCumul
		{
			get;
			set;
		}

        decimal Valeur_SelonSens
        {
            get;
        }

        /// <summary>
        /// Browsable(false) hides Cumul and Bulletin from designers and property grids, while
        /// IdCumul and IdBulletin stay visible.
        /// </summary>
        [Browsable(false)]
        ICumul Cumul
        {
            get;
            set;
        }

        [Browsable(false)]
        IBulletin Bulletin
        {
            get;
            set;
        }

		/// <summary>
		/// The caller supplies the cumul-rubrique association together with the rubrique line for
		/// each line it adds.
		/// </summary>
		void AjouteRubrique(IBulletinRubrique bulletinRubrique, IAssociationCumulRub association);
        void DebutDuCalcul();
        void FinDuCalcul();
	}
}
