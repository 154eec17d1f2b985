/*
 * Describes a value domain: its runtime type, length limit and default, plus value equality,
 * conversion, and SOAP text formatting and parsing.
 */
namespace Sage.Shared.MetaModel
{
  using System;

  public interface IMetaDomain : IMetaNamed
   {
     Type Type { get; }
     int MaxLength { get; }
     object DefaultValue { get; }

     bool AreValuesEqual (object val1, object val2);
     object ConvertValue (object val);

     string SoapFormat (object val);
     object SoapParse (string str);
   }
}
