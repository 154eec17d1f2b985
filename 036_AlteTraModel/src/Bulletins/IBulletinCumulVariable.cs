/*
 * Describes one variable-cumul line of a bulletin, linked to its cumul variable and to its
 * bulletin by Guid and by designer-hidden navigation properties. It has a single writable Valeur
 * and no AjouteRubrique, so only the two calculation hooks take part in a calculation.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Script;
using System.ComponentModel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Bulletins
{
	public interface IBulletinCumulVariable : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
	{
		BulletinCumulVariableHelperObject Helper { get; }
		string CodeCumulVariable
		{
			get;
		}

		decimal Valeur
		{
			get;
			set;
		}

		Guid IdBulletin
		{
			get;
			set;
		}

		Guid IdCumulVariable
		{
			get;
			set;
		}


        [Browsable(false)]
        ICumulVariable CumulVariable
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

        void DebutDuCalcul();
        void FinDuCalcul();
	}
}
