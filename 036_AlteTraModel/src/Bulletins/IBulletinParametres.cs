/*
 * Holds the parameters of one bulletin, adding the bulletin link and the EstExcluPAS flag to the
 * shared parameter contract. Unlike the other bulletin lines here, it also implements
 * ILogHistoryValueProvider.
 */
using AlteTra.Model.Main;
using System;
using System.ComponentModel;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.Bulletins
{
	public interface IBulletinParametres : AlteTra.Model.Outils.IParametres, IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder,ILogHistoryValueProvider
	{
		Guid IdBulletin
		{
			get;
			set;
		}

		bool EstExcluPAS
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
