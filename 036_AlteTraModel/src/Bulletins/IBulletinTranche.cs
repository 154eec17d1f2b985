/*
 * Stores the Plancher and Plafond of one tranche as applied to one bulletin, with Guid links and
 * designer-hidden navigation properties. The manager looks a line up by the IdBulletin and
 * IdTranche pair.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Script;
using System.ComponentModel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Bulletins
{
	public interface IBulletinTranche : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
	{
		BulletinTrancheHelperObject Helper { get; }
		string CodeTranche
		{
			get;
		}

		decimal Plancher
		{
			get;
			set;
		}

		decimal Plafond
		{
			get;
			set;
		}

		Guid IdBulletin
		{
			get;
			set;
		}

		Guid IdTranche
		{
			get;
			set;
		}

		[Browsable(false)]
		ITranche Tranche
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
	}
}
