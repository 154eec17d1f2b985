/*
 * Five comparison operators stored as Int16, with values 0 to 4. Each member's position equals its
 * value, and there are no aliases.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	[EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
    public enum TypeOperateurEnum : short
	{
		[EnumMemberPositionAttribute(0)]
		Inferieur = 0,
		[EnumMemberPositionAttribute(1)]
		InferieurEgal = 1,
		[EnumMemberPositionAttribute(2)]
		Superieur = 2,
		[EnumMemberPositionAttribute(3)]
		SuperieurEgal = 3,
		[EnumMemberPositionAttribute(4)]
		Egal = 4,
	}
}
