/*
 * Three accounting enums whose members have explicit values and position attributes equal to those
 * values. Each one declares an SQL type that matches its underlying type.
 */
using System;
using Sage.Shared.Core;


namespace AlteTra.Model.Comptabilite	{
	
	[EnumOrderedMembersAttribute(true)]
	[EnumSqlTypeAttribute(typeof(Int16),ResourceManagerHolder=typeof(ComptabiliteBaseStrings))]
	public enum MontantRubriqueEnum : short
	{
		[EnumMemberPositionAttribute(0)]
		Salarial = 0,
		[EnumMemberPositionAttribute(1)]
		Patronal = 1,
		[EnumMemberPositionAttribute(2)]
		SalarialEtPatronal = 2,
	}

	/// <summary>
	/// Debit or credit sense, shared by general accounts, entries and transfer lines in this model.
	/// </summary>
	[EnumOrderedMembersAttribute(true)]
	[EnumSqlTypeAttribute(typeof(Int16),ResourceManagerHolder=typeof(ComptabiliteBaseStrings))]
	public enum SensComptableEnum : short
	{
		[EnumMemberPositionAttribute(0)]
		Debit = 0,
		[EnumMemberPositionAttribute(1)]
		Credit = 1,
	}

	/// <summary>
	/// This enum is byte-backed with a Byte SQL type, so values must stay within 0 to 255 and both
	/// types must change together.
	/// </summary>
	[EnumOrderedMembersAttribute(true)]
	[EnumSqlTypeAttribute(typeof(Byte),ResourceManagerHolder=typeof(ComptabiliteBaseStrings))]
	public enum TypeExportComptable : byte
	{
		[EnumMemberPositionAttribute(0)]
		FormatBrut = 0,
		[EnumMemberPositionAttribute(1)]
		FormatComptaL100 = 1,
		[EnumMemberPositionAttribute(2)]
		FormatCiel = 2,

	}
	
	
}
