/*
 * Describes external payslip cumul data, inheriting IdBulletin from IBulletinDonneeExterne and the
 * code and value properties from IDonneeExterne, and adds a Nature string plus optional caisse and
 * contract links.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Bulletins;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.LienPaieExterne
{
	public interface IBulletinCumulDADSUExterne : AlteTra.Model.LienPaieExterne.IBulletinDonneeExterne, AlteTra.Model.LienPaieExterne.IDonneeExterne, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		string Nature
		{
			get;
			set;
		}

		/// <summary>
		/// Both Guid links are nullable, so a record may name neither a caisse nor a contract.
		/// </summary>
		System.Nullable<System.Guid> IdCaisseExterne
		{
			get;
			set;
		}

		System.Nullable<System.Guid> IdContratExterne
		{
			get;
			set;
		}

		[Browsable(false)]
		global::AlteTra.Model.Bulletins.IBulletin Bulletin
		{
			get;
			set;
		}
	}
}
