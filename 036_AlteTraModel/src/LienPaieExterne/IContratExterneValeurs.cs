/*
 * Holds the values attached to one contract event: contract reference, option and population
 * codes, affiliation date and NbAyantsDroit counts, plus a separate DSN set of reference, option
 * and population codes and a list of DSN bands looked up by enumerated code. It links back to its
 * IContratExterneEvenement by Guid and object.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.LienPaieExterne
{
	public interface IContratExterneValeurs : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		string ReferenceContrat
		{
			get;
			set;
		}

		string CodeOption
		{
			get;
			set;
		}

		string CodePopulation
		{
			get;
			set;
		}

		Valdera.Kernel.DateTime.UbiDate DateAffiliation
		{
			get;
			set;
		}

		System.Nullable<int> NbEnfantsAyantsDroit
		{
			get;
			set;
		}

		System.Nullable<int> NbAdultesAyantsDroit
		{
			get;
			set;
		}

		System.Nullable<int> NbAutresAyantsDroit
		{
			get;
			set;
		}

		/// <summary>
		/// Unlike the three nullable counts above and NbAyantsDroitPaie, this count is get-only and
		/// non-nullable, so it always yields an int.
		/// </summary>
		int NbAyantsDroit
		{
			get;
		}

		System.Guid IdContratExterneEvenement
		{
			get;
			set;
		}

		string CodeOptionDSN
		{
			get;
			set;
		}

		string CodePopulationDSN
		{
			get;
			set;
		}

		string ReferenceContratDSN
		{
			get;
			set;
		}

		System.Nullable<int> NbAyantsDroitPaie
		{
			get;
			set;
		}

		[Browsable(false)]
		Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.LienPaieExterne.IContratExterneValeursTrancheDSN> ContratExterneValeursTranchesDSN
		{
			get;
		}

		global::AlteTra.Model.LienPaieExterne.IContratExterneValeursTrancheDSN GetFromContratExterneValeursTranchesDSN(string codeEnumere);

		[Browsable(false)]
		global::AlteTra.Model.LienPaieExterne.IContratExterneEvenement ContratExterneEvenement
		{
			get;
			set;
		}
	}
}
