/*
 * Holds the value of one variable on one bulletin, with rattachement dates and links to the
 * variable and the bulletin. Unlike the other bulletin lines, DebutDuCalcul here receives a
 * real-variable DTO.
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
	public interface IBulletinVariable : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
	{
		BulletinVariableHelperObject Helper { get; }
		string CodeVariable
		{
			get;
		}

		/// <summary>
		/// The value has three shapes: this UbiVariant, the nullable long ValeurDomaine and the
		/// untyped ValeurStockee. The contract does not say how they relate.
		/// </summary>
		Valdera.Kernel.Core.UbiVariant Valeur
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable, so a variable line may carry no domain value.
		/// </summary>
		long? ValeurDomaine
		{
			get;
			set;
		}

		object ValeurStockee
		{
			get;
			set;
		}

		Guid IdBulletin
		{
			get;
			set;
		}

		Guid IdVariable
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

        [Browsable(false)]
		IVariable Variable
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

        void DebutDuCalcul(IVariableReelleDto variableReelle);
        void FinDuCalcul();
	}
}
