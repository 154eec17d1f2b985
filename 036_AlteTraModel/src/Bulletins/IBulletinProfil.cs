/*
 * Attaches a profil to one bulletin by extending IProfil with the bulletin Guid, a designer-hidden
 * Bulletin reference and a typed Helper. The manager fetches it per bulletin through
 * GetByBulletin.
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
	public interface IBulletinProfil : IProfil, IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
	{
		BulletinProfilHelperObject Helper { get; }
		Guid IdBulletin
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
