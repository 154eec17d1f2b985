/*
 * Declares two enums with attributes that control how they are stored in SQL and the order their
 * members are listed in, with labels drawn from the administration resources.
 */
using System.Resources;
using Sage.Shared.Core;

namespace AlteTra.Orchestra.Model.Administration
{
  /// <summary>
  /// Each member's SQL value is the digit of its numeric value, stored as a char, for example Ter
  /// becomes "2".
  /// </summary>
  [EnumSqlType(typeof(char), ResourceManagerHolder = typeof(AdministrationBaseStrings))]
  [EnumOrderedMembers(true)]
  public enum BisTerEnum
  {


    [EnumMemberPosition(0), EnumMemberSqlValue("0")]
    Aucun = 0,


    [EnumMemberPosition(1), EnumMemberSqlValue("1")]
    Bis = 1,


    [EnumMemberPosition(2), EnumMemberSqlValue("2")]
    Ter = 2,


    [EnumMemberPosition(3), EnumMemberSqlValue("3")]
    Quater = 3,


    [EnumMemberPosition(4), EnumMemberSqlValue("4")]
    Quinquies = 4,
  }

  /// <summary>
  /// This enum is backed by byte, stored as byte, and its members set only a position, with no
  /// explicit SQL value.
  /// </summary>
  [EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(AdministrationBaseStrings))]
  [EnumOrderedMembers(true)]
  public enum EtatActivationDSNEnum : byte
  {

    [EnumMemberPosition(0)]
    NonActive = 0,


    [EnumMemberPosition(1)]
    DemandeEnCours = 1,


    [EnumMemberPosition(2)]
    Active = 2,
  }
}
