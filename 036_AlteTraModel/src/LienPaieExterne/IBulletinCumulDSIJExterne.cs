/*
 * Adds nothing to IBulletinDonneeExterne but the IBulletin navigation property, so a record's own
 * data are the inherited code, values and IdBulletin.
 */
using System.ComponentModel;
using AlteTra.Model.Bulletins;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.LienPaieExterne
{
	/// <summary>
	/// Représente le modèle des cumuls utilisés pour les DSIJ.
	/// </summary>
	public interface IBulletinCumulDSIJExterne : AlteTra.Model.LienPaieExterne.IBulletinDonneeExterne, AlteTra.Model.LienPaieExterne.IDonneeExterne, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		/// <summary>
		/// Hidden from property browsing; IdBulletin holds the same link as a Guid.
		/// </summary>
		[Browsable(false)]
		global::AlteTra.Model.Bulletins.IBulletin Bulletin
		{
			get;
			set;
		}
	}
}
