/*
 * Short-backed enum of the criterion kinds used by an employee filter selection, stored as a
 * 16-bit SQL integer. It is paired with a criterion id in IFiltreSalaries lookups.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Sage.Shared.Core;

namespace AlteTra.Model.Salaries
{
	[EnumOrderedMembers(true)]
	[EnumSqlTypeAttribute(typeof(Int16), ResourceManagerHolder = typeof(SalariesBaseStrings))]
	public enum FiltreSalariesSelectionEnum : short
	{
		[EnumMemberPosition(0)]
		Salarie,
		[EnumMemberPosition(1)]
		Etablissement,
		[EnumMemberPosition(2)]
		Departement,
		[EnumMemberPosition(3)]
		Service,
		[EnumMemberPosition(4)]
		StatutConventionnel,
	}
}
