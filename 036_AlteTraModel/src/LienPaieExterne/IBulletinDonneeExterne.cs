/*
 * Specialises IDonneeExterne for payslip-bound data by adding a non-nullable IdBulletin Guid; the
 * DADSU and DSIJ cumul interfaces build on it and add the IBulletin object.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.LienPaieExterne
{
	public interface IBulletinDonneeExterne : AlteTra.Model.LienPaieExterne.IDonneeExterne, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		System.Guid IdBulletin
		{
			get;
			set;
		}
	}
}
