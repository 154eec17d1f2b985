/*
 * A slim rubrique line for declarations that keeps only the rubrique code, the rattachement dates
 * and the bulletin Guid. Unlike IBulletinRubrique, its CodeRubrique is settable and it carries no
 * amounts.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.Bulletins
{
	public interface IBulletinRubriquePourDeclaration : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
	{
		string CodeRubrique
		{
			get;
			set;
		}

		UbiDate DateDebutRattachement
		{
			get;
			set;
		}

		UbiDate DateFinRattachement
		{
			get;
			set;
		}

		Guid IdBulletin
		{
			get;
			set;
		}

	}
}
