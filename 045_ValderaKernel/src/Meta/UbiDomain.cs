/*
 * Defines the abstract base for value domains: each instance pairs one .NET type with a type code
 * and a nullability flag, and its constructor stores it in a process-wide table under a string key
 * so Lookup, Find and ForType can hand back that shared instance later. Subclasses supply parsing,
 * comparison, conversion and SQL reading. This base builds its formatting, editing, XML,
 * SQL-parameter, string-serialization and expression helpers on top of those abstract methods.
 * Binary serialization writes only the key and resolves it back through the table, so the
 * receiving process must already have the domain registered.
 */
using System;
using System.Data;
using System.Collections;
using System.Xml;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Resources;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Xml;
using Valdera.Kernel.Remoting;

namespace Valdera.Kernel.Meta
{

/// <summary> Domains are types used in Ubiquis.Kernel.
///  </summary>
[Serializable]
public abstract class UbiDomain : UbiMetaObject, ISerializable
{
  //
  // Static variables
  //

  private static Hashtable _domains = new Hashtable();

  // Older names of the UbiType codes, used by the Access and SQL Server Compact dialects.
  public const byte DB_TYPE_Guid = UbiType.Guid, DB_TYPE_Int32 = UbiType.Integer, DB_TYPE_Double = UbiType.Real, DB_TYPE_Timestamp = UbiType.Timestamp,
    DB_TYPE_Boolean = UbiType.Boolean, DB_TYPE_Raw = UbiType.ByteArray, DB_TYPE_CharVarying = UbiType.String;
  /// <summary>
  /// Alias names for UbiType codes; an alias name does not always match its code, e.g. CodeDecimal
  /// holds UbiType.Real and CodeShort holds UbiType.Integer.
  /// </summary>
  public const byte CodeString = UbiType.String, CodeShort = UbiType.Integer, CodeText = UbiType.Memo, CodeDecimal = UbiType.Real,
    CodeGuid = UbiType.Guid, CodeDateTime = UbiType.Timestamp, CodeBinary = UbiType.ByteArray;

  /// <summary>
  /// Type code passed in by the subclass constructor and returned by the virtual TypeCode property.
  /// </summary>
  private readonly byte _typeCode;
  private readonly Type _type;
  /// <summary>
  /// True when the domain's type implements UbiBindable; EditFormat and EditParse then go through
  /// UbiBindingManager instead of FormatValue and ParseValue.
  /// </summary>
  private readonly bool _isBindable;
  private readonly bool _isNullable;
  /// <summary>
  /// Key under which the instance sits in the static table; fixed at construction and also the
  /// default Name.
  /// </summary>
  private readonly string _registrationKey;

  /// <summary>
  /// Created on first use by ParseExpression unless SetExpressionCompiler supplied one earlier.
  /// </summary>
  private UbiExpressionCompiler _expressionCompiler;

  // - -------------------------------------------------------------------------------- -
  // Declarations for sql api
  // - -------------------------------------------------------------------------------- -

  public abstract string GetSqlTypeString (SbfSqlDialect dialect);

  /// <summary>
  /// Reads column colIndex of the current result-set row and turns it into this domain's value
  /// representation.
  /// </summary>
  public abstract object GetSqlValue (UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex);

  public abstract Object ParseValue (string val);

  public abstract int CompareValues (Object val1, Object val2);

  public abstract Object ConvertValue (Object val);


  // - -------------------------------------------------------------------------------- -
  // Implementation
  // - -------------------------------------------------------------------------------- -

  public enum Category : byte
  {
    /// <summary>
    /// The one member takes its byte value from UbiType.Collection.
    /// </summary>
    CollectionDomain = UbiType.Collection
  }

  /// <summary>
  /// Uses the default key and marks the domain nullable, so the key ends in "?" (e.g. "Ns.Foo?").
  /// </summary>
  protected internal UbiDomain (byte typeCode, Type type) : this(typeCode, type, null, true)
  {
  }

  /// <summary>
  /// Field order matters here: GetDefaultRegistrationKey reads _type and _isNullable, so both must
  /// be set before the key is computed, and Register needs the key.
  /// </summary>
  protected internal UbiDomain (byte typeCode, Type type,string key,bool isNullable)
  {
    _typeCode = typeCode;
    _type = type;
    _isNullable = isNullable;

    if (key == null)
    {
      _registrationKey = GetDefaultRegistrationKey();
    }
    else
    {
      _registrationKey = key;
    }

    // Registration happens inside the base constructor, so virtual IsRegistrable and
    // GetDefaultRegistrationKey run on the subclass before its own constructor body has executed.
    Register ();

    // Computed after Register, so registration code cannot rely on this flag.
    _isBindable = typeof(UbiBindable).IsAssignableFrom(_type);
  }

  protected internal virtual string GetDefaultRegistrationKey ()
  {
    // Example: for typeof(int) and nullable true this gives "System.Int32?"; for non-nullable it
    // is just the full type name.
    return  _type.FullName + (_isNullable?"?":"");
  }

  /// <summary>
  /// Builds a key in the same shape as the default one, with an optional "/extra" part before the
  /// nullable marker; e.g. System.String, true, "40" gives "System.String/40?".
  /// </summary>
  public static string MakeKey (Type type,bool isNullable,string extra)
  {
    string val = type.FullName;
    if (extra != null)
    {
      val = val + "/" + extra;
    }
    if (isNullable)
    {
      val = val + "?";
    }
    return val;
  }

  /// <summary>
  /// Determines whether this domain instance can or should be registered.
  /// </summary>
  /// <returns>
  ///   <c>true</c> if this instance is registrable; otherwise, <c>false</c>.
  /// </returns>
  public virtual bool IsRegistrable ()
  {
    return true;
  }

  /// <summary>
  /// A later domain registered under the same key replaces the earlier entry, so the most recently
  /// constructed instance wins.
  /// </summary>
  private void Register ()
  {
    if (!IsRegistrable())
      return;

    if (SbfCacheConfigContainer.TraceRegistration)
      UbiLog.Debug("register domain: class=" + _type.FullName + ", key=" + _registrationKey); 

    if (_domains == null)
    {
      _domains = new Hashtable();
    }

    // Writes take the same SyncRoot lock that Lookup(string) uses, so constructing domains and
    // looking them up on different threads do not race.
    lock (_domains.SyncRoot)
    {
      _domains[_registrationKey] = this;
    }
  }

  /// <summary>
  /// Tries the plain full name first, then the nullable form; e.g. typeof(int) checks
  /// "System.Int32", then "System.Int32?". Enum types never fall back to the "?" key.
  /// </summary>
  public static UbiDomain Lookup (Type type)
  {
    String key = type.FullName;
    UbiDomain dom = Lookup(key);
    if (dom == null && !(type.IsEnum))
    {
      dom = Lookup(key + "?");
    }
    return dom;
  }

  public virtual object ConvertToNativeType(object val)
  {
    return val;
  }

  public static UbiDomain Lookup (string key)
  {
    lock (_domains.SyncRoot)
    {
      return ((UbiDomain)(_domains[key]));
    }
  }

  /// <summary>
  /// Unlike Lookup, an unknown key is an error rather than a null result; binary deserialization
  /// depends on this call.
  /// </summary>
  public static UbiDomain Find(string key)
  {
    UbiDomain dom = Lookup(key);
    if (dom == null)
      throw new UbiException("domain not found: " + key); 
    return dom;
  }

  public string RegistrationKey => _registrationKey;

  public virtual void Verify ()
  {
  }

  public virtual bool ShouldBeLoadedOnDemand => false;

  [Obsolete("replace by Type accessor")]
  public Type JavaClass => _type;

  public Type Type => _type;

  public override string ToString ()
  {
    return Name;
  }

  protected internal virtual string ArgsFormat ()
  {
    return "";
  }

  public virtual string SourceString
  {
    get
    {
      return "UbiDomain";
    }
  }

  // - ----------------------------------------------------------------------------- -
  //   Implementation

  public virtual byte TypeCode => _typeCode;

  public virtual bool IsPrimitiveType
  {
    get
    {
      return false;
    }
  }

  public virtual bool IgnoreXmlNull ()
  {
    return false;
  }

  [Obsolete("replace by ShortTypeName accessor")]
  public string JavaShortTypeName => ShortTypeName;

  public string ShortTypeName
  {
    get
    {
      string name = _type.FullName;
      // Nested types keep their "+" separator, so "A.B+C" yields "B+C"; a name without a dot is
      // returned whole because LastIndexOf gives -1.
      int last = name.LastIndexOf('.');
      return name.Substring(last + 1);
    }
  }

  public virtual string Name => _registrationKey;

  [Obsolete("Remote domains are no longer used")]
  public UbiDomain RemoteDomain => this;

  /// <summary>
  /// Subclasses can return a specialised collection class; the generic subclass returns a typed
  /// list.
  /// </summary>
  public virtual UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
  {
    return new UbiCollection(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
  }

  [Obsolete("use call with boolean readOnly parameter at the end")]
  public virtual UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues)
  {
    return new UbiCollection(this, contents, sortExpressions, sortBits, restrictingValues);
  }

  public UbiCollection NewCollection()
  {
    // An unsorted collection: no sort expressions and zero sort bits.
    return UbiCollection.ForDomain(this, UbiExpression.EmptyArray, 0);
  }

  public UbiCollection NewEmptyCollection(bool sorted)
  {
    return UbiCollection.MakeEmptyForDomain(this, sorted);
  }

  [Obsolete("use NewCollection() or NewSortedCollection instead")]
  public virtual UbiCollection.Builder NewCollectionBuilder(bool sorted)
  {
    // Only unsorted builders are supported here; a sorted request fails the assertion.
    UbiCore.Assert(!sorted);
    return new UbiCollection.Builder(this);
  }

  public virtual string Signature => _type.FullName;

  public virtual int StorageSize => -1;

  public bool IsNullable => _isNullable;

  /// <summary>
  /// Domains that have a nullable counterpart must override this; the base refuses.
  /// </summary>
  public virtual UbiDomain MakeNullable()
  {
    throw new UbiException("nullable not supported on this type");
  }

  public virtual UbiDomain SqlDomain => this;

  public virtual Object ToSqlValue(Object val)
  {
    return val;
  }

  public virtual Object ToSqlIndexValue(Object val)
  {
    return val;
  }

  public virtual bool NeedsSqlQuotes()
  {
    return true;
  }

  protected internal virtual bool NeedsSqlEscape()
  {
    return false;
  }

  /// <summary>
  /// A null value becomes the SQL keyword NULL before any formatting; other values use the plain
  /// text form without quoting or escaping.
  /// </summary>
  public virtual string FormatSqlValue(SbfSqlDialect dialect, object val)
  {
    if (val == null)
    {
      return "NULL";
    }
    return FormatValue(val);
  }

  internal virtual object ConvertSqlValue(SbfSqlDialect dialect, object obj)
  {
    return ConvertValue(obj);
  }

  public virtual object GetIndexNullValue(SbfSqlDialect dialect)
  {
    return null;
  }

  /// <summary>
  /// ADO.NET parameters represent SQL NULL with DBNull.Value, so a null value is translated instead
  /// of stored directly.
  /// </summary>
  internal virtual void PutSqlValue(SbfSqlDialect dialect, object val, IDbDataParameter parameter)
  {
    if (val == null)
    {
      parameter.Value = DBNull.Value;
      return;
    }
    parameter.Value = val;
  }

  public virtual void FillDbParameter(SbfSqlDialect dialect, IDbDataParameter parameter)
  {
    throw new UbiException("invalid domain for SQL operations: " + GetType()?.ToString());
  }

  /// <summary>
  /// Null yields null only for nullable domains; a non-nullable domain formats null as the empty
  /// string.
  /// </summary>
  public virtual string FormatValue(object val)
  {
    if (val == null && IsNullable)
      return null;
    string str = val?.ToString();
    return str ?? "";
  }

  /// <summary>
  /// Produces expression-literal text: null (from a nullable domain) becomes the word null, and
  /// quoted types go through UbiString.Quote.
  /// </summary>
  public virtual string FormatConstant(object val)
  {
    String str = FormatValue(val);
    if (str == null)
    {
      return "null";
    }
    if (NeedsSqlQuotes())
    {
      return UbiString.Quote(str);
    }
    return str;
  }

  public virtual bool IsEditFormatNumeric => false;

  /// <summary>
  /// Bindable values are shown as their binding text from UbiBindingManager.Bind, which EditParse
  /// turns back into an object through UbiBindingManager.Find.
  /// </summary>
  public virtual string EditFormat (object val)
  {
    if (val == null)
      return "";

    if (_isBindable)
    {
      return UbiBindingManager.Bind(this,(UbiBindable)val);
    }

    return FormatValue(val);
  }

  /// <summary>
  /// Any failure, including a null val, is logged and reported through AddParseError, and the
  /// caller still gets DefaultValue rather than an exception.
  /// </summary>
  public virtual object EditParse (UbiPropertyContainer obj,string propertyName,string val,UbiErrorContainer errors)
  {
    try
    {
      if (val.Length == 0)
        return DefaultValue;

      if (_isBindable)
      {
        return UbiBindingManager.Find(val);
      }

      return ParseValue(val);
    }
    catch (Exception ex)
    {
      UbiLog.Exception(ex);
      AddParseError(obj,propertyName,val,ex,errors);
      return DefaultValue;
    }
  }

  /// <summary>
  /// With an error container the problem becomes an Error-severity entry naming the rejected text
  /// and this domain; without one it is only logged.
  /// </summary>
  protected internal void AddParseError (UbiPropertyContainer obj,string propertyName,string val,Exception ex,UbiErrorContainer errors)
  {
    if (errors != null)
    {
      string message = UbiMetaStrings.CannotConvert(val ?? "", Name);
      errors.Add(new UbiError(UbiError.SeverityEnum.Error, obj, propertyName, message));
      return;
    }

    UbiLog.Exception(ex);
  }

  public virtual void WriteXmlValue(XmlElement elt, string name, object val, bool forceXmlElement)
  {
    // Nothing is written when the value or its formatted text is null, so ReadXmlValue later sees
    // the name as absent and returns null.
    string strVal = val == null ? null : FormatValue(val);
    if (strVal != null)
    {
      if (forceXmlElement)
      {
        XmlElement xmlProp = elt.OwnerDocument.CreateElement(name);
        elt.AppendChild(xmlProp);
        XmlText text = elt.OwnerDocument.CreateTextNode(strVal);
        xmlProp.AppendChild(text);
      }
      else
      {
        elt.SetAttribute(name, strVal);
      }
    }
  }

  /// <summary>
  /// Reads the text back either from a child element or from an attribute, matching how
  /// WriteXmlValue stored it, and converts it with ConvertValue rather than ParseValue.
  /// </summary>
  public virtual object ReadXmlValue(UbiBaseWorld world, object parent, XmlElement elt, string name, bool forceXmlElement)
  {
    string val;
    if (forceXmlElement)
    {
      XmlElement xmlProp = UbiXml.SelectChildElement(elt,name);
      if (xmlProp == null)
        return null;

      // An empty child element, or one whose first child is not a plain text node (a CDATA section
      // is not XmlText), leaves text null and raises the exception below.
      XmlText text = xmlProp.FirstChild as XmlText;
      if (text == null)
        throw new UbiException("invalid XML: expected text, got node: " + xmlProp.FirstChild); 

      val = text.Value;
    }
    else
    {
      if (!(elt.HasAttribute(name)))
        return null;

      val = elt.GetAttribute(name);
    }

    return ConvertValue(val);
  }

  public virtual object CreateFromXmlElement (UbiBaseWorld world,object parent,XmlElement elt)
  {
    throw new UbiException("deserialize from XML not supported by " + Name);
  }

  /// <summary>
  /// Starts from the document's root element with no parent and wraps any failure, including the
  /// base "not supported" exception, with this domain's name.
  /// </summary>
  public object CreateFromXmlDocument (UbiBaseWorld world,XmlDocument doc)
  {
    try
    {
      XmlElement elt = doc.DocumentElement;
      return CreateFromXmlElement(world,null,elt);
    }
    catch (Exception ex)
    {
      throw new UbiException(ex,"error during XML deserialization: domain=" + Name);
    }
  }

  public virtual bool IsAbstract
  {
    get
    {
      return false;
    }

    set
    {
      throw new UbiException("invalid call");
    }
  }

  /// <summary>
  /// Equality is defined through CompareValues, so it follows whatever ordering the subclass
  /// implements.
  /// </summary>
  public virtual bool AreValuesEqual(object val1,object val2)
  {
    return CompareValues(val1,val2) == 0;
  }

  /// <summary>
  /// Null is written as the literal text null; Deserialize maps that text back to DefaultValue.
  /// </summary>
  public virtual string Serialize(object val)
  {
    if (val != null)
    {
      return FormatValue(val);
    }
    return "null";
  }

  public static object GetNullValue()
  {
    return null;
  }

  /// <summary>
  /// Any formatted value whose text is exactly "null" also comes back as DefaultValue instead of
  /// being parsed.
  /// </summary>
  public virtual object Deserialize(string s)
  {
    if (s.Equals("null"))
    {
      return DefaultValue;
    }
    return ParseValue(s);
  }

  public virtual object DefaultValue => null;

  internal virtual object GetDefaultValue (UbiBaseObject instance)
  {
    return DefaultValue;
  }

  public virtual object ConvertValue(UbiTransactable instance,object val)
  {
    return ConvertValue(val);
  }

  /// <summary>
  /// Same conversion for the serializable (non-transactable) objects that pass their main manager.
  /// </summary>
  public object ConvertValue(UbiMainManager mainManager, object val)
  {
    return ConvertValue(val);
  }

  /// <summary>
  /// Every exception from ConvertValue is swallowed; the caller only sees false and a null result.
  /// </summary>
  public virtual bool TryConvertValue(object val,out object res)
  {
    try
    {
      res = ConvertValue(val);
      return true;
    }
    catch (Exception)
    {
      res = null;
      return false;
    }
  }

  public virtual object EvalBinary(UbiOperator op, object val1, object val2)
  {
    throw UbiCore.InternalError("Invalid domain for binary op: " + this);
  }

  public virtual object EvalUnary(UbiOperator op, object val)
  {
    throw UbiCore.InternalError("Invalid domain for unary op: " + this);
  }


  //
  // Expression parsing utility methods
  //

  protected internal void SetExpressionCompiler(UbiExpressionCompiler val)
  {
    _expressionCompiler = val;
  }

  public UbiExpressionCompiler ExpressionCompiler => _expressionCompiler;

  public UbiExpression ParseExpression (String s)
  {
    return ParseExpression(s, null);
  }

  public UbiExpression ParseExpression (String s, UbiParsePosition pos)
  {
    try
    {
      // The compiler is built with this domain as its context and cached for later calls on the
      // same domain.
      if (_expressionCompiler == null)
      {
        _expressionCompiler = new UbiJavaExpressionCompiler(this);
      }

      return _expressionCompiler.ParseExpression(null, s, pos);
    }
    catch (Exception e)
    {
      // Wraps every failure with the expression text and domain name so the caller can tell which
      // expression failed.
      throw new UbiException(e,"cannot compile expression: " + s + " on domain " + Name); 
    }
  }

  public UbiExpression ParsePredicate(String s)
  {
    return ParsePredicate(s, null);
  }

  public UbiExpression ParsePredicate(String s, UbiParsePosition pos)
  {
    UbiExpression exp = ParseExpression(s, pos);
    // The check is by reference against UbiBoolean.DefaultDomain, so any other domain instance,
    // even one for the same .NET type, is rejected.
    if (!ReferenceEquals(exp.Domain,UbiBoolean.DefaultDomain))
    {
      throw new UbiException("Predicate is not boolean: " + s + ", domain=" + exp.Domain); 
    }
    return exp;
  }

  /// <summary>
  /// Consumes an optional leading "-" or "+"; no sign means ascending.
  /// </summary>
  private static char ParseSortChar(String s, UbiParsePosition pos)
  {
    if (UbiString.ParseOptional(s, "-", pos))
    {
      return '-';
    }
    UbiString.ParseOptional(s, "+", pos);
    return '+';
  }

  /// <summary>
  /// Parses a comma-separated list such as "-a,b" into v and returns a bit mask where bit n is set
  /// when entry n of v is descending. Bit positions count from v.Count, so entries already in v
  /// shift them. For "-a,b" with an empty v the result is 1.
  /// </summary>
  public int ParseSortExpressions(String s, UbiArrayList v)
  {
    int sortBits = 0;
    UbiParsePosition pos = new UbiParsePosition(0);
    do 
    {
      char sortChar = ParseSortChar(s, pos);
      if (sortChar == '-')
      {
        sortBits |= 1 << v.Count;
      };
      UbiExpression exp = ParseExpression(s, pos); 
      v.Add(exp);
    }
    while (UbiString.ParseOptional(s, ",", pos));
    // Text left after the last expression is an error, e.g. a trailing token that is neither a
    // comma nor part of an expression.
    if (pos.Index != s.Length)
    {
      throw new UbiException("Invalid expression: " + s.Substring(pos.Index)); 
    }
    return sortBits;
  }

  /// <summary>
  /// Accepts the same sort syntax but discards the sort bits, so a leading "-" is parsed and
  /// ignored.
  /// </summary>
  public UbiExpression[] ParseExpressions (String s)
  {
    UbiArrayList v = new UbiArrayList();
    ParseSortExpressions(s, v);
    UbiExpression[] res = new UbiExpression[v.Count];
    v.CopyTo(res);
    return res;
  }

  /// <summary>
  /// Each string is parsed as a single expression with no sort prefix; a null array gives null.
  /// </summary>
  public UbiExpression[] ParseExpressions(String[] strings)
  {
    if (strings == null)
      return null;

    UbiExpression[] res = new UbiExpression[strings.Length];
    for (int i = 0; i < res.Length; i++)
    {
      res[i] = ParseExpression(strings[i]);
    }
    return res;
  }

  /// <summary>
  /// Matches only the exact signed types sbyte, short, int and long; unsigned types, decimal and
  /// nullable forms are not counted.
  /// </summary>
  private static bool IsIntegerClass(Type clas)
  {
    return (ReferenceEquals(clas,typeof(sbyte)) || ReferenceEquals(clas, typeof(short)) || ReferenceEquals(clas, typeof(int)) || ReferenceEquals(clas, typeof(long)));
  }

  private static bool IsFloatClass(Type clas)
  {
    return (ReferenceEquals(clas, typeof(float)) || ReferenceEquals(clas, typeof(double)));
  }

  /// <summary>
  /// map nullable types to non-nullable types
  /// </summary>
  /// <param name="type"></param>
  /// <returns></returns>
  private static Type MapToAssignableType(Type type)
  {
    if (ReferenceEquals(type, typeof(sbyte?))) return typeof(sbyte);
    if (ReferenceEquals(type, typeof(short?))) return typeof(short);
    if (ReferenceEquals(type, typeof(int?))) return typeof(int);
    if (ReferenceEquals(type, typeof(long?))) return typeof(long);
    if (ReferenceEquals(type, typeof(float?))) return typeof(float);
    if (ReferenceEquals(type, typeof(double?))) return typeof(double);
    if (ReferenceEquals(type, typeof(bool?))) return typeof(bool);
    if (ReferenceEquals(type, typeof(decimal?))) return typeof(decimal);
    if (ReferenceEquals(type, typeof(char?))) return typeof(char);
    return type;
  }

  /// <summary>
  /// Returns the expression itself, a conversion wrapper or a converted constant, and throws when
  /// none of the rules apply. Example: a domain of type int given an expression typed int? maps the
  /// source to int, finds it assignable and identical, and returns the expression unchanged.
  /// </summary>
  public UbiExpression MakeAssignableExpression(UbiExpression expression)
  {
    var exprClass = MapToAssignableType(expression.Domain.Type);

    if (_type.IsAssignableFrom(exprClass))
    {
      if ((IsIntegerClass(_type) || IsFloatClass(_type)) && !ReferenceEquals(exprClass, _type))
      {
        return new UbiConversionExpression(this, expression);
      }
      return expression;
    }

    // An int expression assigned to a string domain is wrapped in a conversion rather than
    // rejected.
    if (ReferenceEquals(_type, typeof(string)) && ReferenceEquals(exprClass, typeof(int)))
    {
      return new UbiConversionExpression(this, expression);
    }

    // Two enum domains sharing the same SqlDomain instance are treated as interchangeable and the
    // expression is passed through.
    if (this is UbiEnum.Domain dstEnumDomain
      && expression.Domain is UbiEnum.Domain srcEnumDomain
      && dstEnumDomain.SqlDomain != null
      && ReferenceEquals(dstEnumDomain.SqlDomain, srcEnumDomain.SqlDomain))
    {
      // enums with same values can be assigned to each other
      // used in inheritance when properties are the same
      return expression;
    }

    // Constant expressions are evaluated in a scoped context that is disposed when the block ends.
    using (SbfContext context = SbfContext.FromLazyScopeEvaluator())
    {
      if (expression is UbiConstantExpression)
      {
        // Numeric constants are converted once here, e.g. an int constant into a long domain
        // becomes a long constant, so no run-time conversion is needed.
        if (IsIntegerClass(_type) && IsIntegerClass(exprClass))
        {
          return new UbiConstantExpression(this, ConvertValue(expression.GetValue(context, null)));
        }
        if (ReferenceEquals(_type, typeof(decimal)) && IsIntegerClass(exprClass))
        {
          return new UbiConstantExpression(this, ConvertValue(expression.GetValue(context, null)));
        }
        if (IsFloatClass(_type) && ReferenceEquals(exprClass, typeof(decimal)))
        {
          return new UbiConstantExpression(this, ConvertValue(expression.GetValue(context, null)));
        }
        if (IsFloatClass(_type) && IsFloatClass(exprClass))
        {
          return new UbiConstantExpression(this, ConvertValue(expression.GetValue(context, null)));
        }
        if (ReferenceEquals(exprClass, typeof(object)) && expression.GetValue(context, null) == null)
        {
          return expression;
        }
        // A one-character string constant becomes a char; longer, empty or null strings fall
        // through to the type-mismatch exception.
        if (ReferenceEquals(_type, typeof(char)) && ReferenceEquals(exprClass, typeof(string)))
        {
          string str = (string)expression.GetValue(context, null);
          if (str != null && str.Length == 1)
          {
            return new UbiConstantExpression(this, UbiCharacter.Box(str[0]));
          }
        }
        else if (ReferenceEquals(_type, typeof(string)) && ReferenceEquals(exprClass, typeof(char)))
        {
          var val = expression.GetValue(context, null);
          if (val != null)
          {
            return new UbiConstantExpression(this, val.ToString());
          }
        }
      }
    }

    throw new UbiException("type mismatch: " + expression.Domain + " cannot be assigned to " + this);
  }

  /// <summary>
  /// String domains accept every source domain; numeric domains accept any of the six signed
  /// integer and float types; all other domains fall back to .NET assignability.
  /// </summary>
  public virtual bool IsConvertibleFrom (UbiDomain domain)
  {
    if (ReferenceEquals(_type, typeof(string)))
      return true;

    if (IsIntegerClass(_type) || IsFloatClass(_type))
    {
      Type clas = domain.Type;
      return IsIntegerClass(clas) || IsFloatClass(clas);
    }
    return _type.IsAssignableFrom(domain.Type);
  }

  /// <summary>
  /// Resolution order: the registry, then the type's static DefaultDomain or DefaultFactory field,
  /// then the default string domain, then a newly created enum or object domain.
  /// </summary>
  public static UbiDomain ForType(Type type)
  {
    UbiDomain dom = Lookup(type);
    if (dom == null)
    {
      var field = type.GetField("DefaultDomain");
      if (field != null)
      {
        // Reading the static field forces the type's static initialization, after which the lookup
        // is retried by full name only, without the "?" fallback.
        field.GetValue(null);
        dom = Lookup(type.FullName);
      }

      field = type.GetField("DefaultFactory");
      if (field != null)
      {
        field.GetValue(null);
        dom = Lookup(type.FullName);
      }
    }

    // Unregistered types get a fresh generic domain, which registers itself in its constructor.
    // Strings have no type-only key (their domains are keyed with length and comparison): the default string domain.
    if (dom == null && type == typeof(string))
      dom = Valdera.Kernel.Core.UbiString.DefaultDomain;
    if (dom == null)
    {
      if (type.IsEnum)
      {
        dom = new UbiCSharpEnum.Domain(type, false);
      }
      else
      {
        dom = new UbiCSharpObject.Domain(type);
      }
    }

    return dom;
  }

  public virtual int EditMaxLength => throw UbiCore.InternalError("Invalid domain for getEditMaxLength: " + this);

  public virtual void AddPropertyConstraints(UbiEvaluationContext evalContext,object obj,UbiExpression expression,string bindingName,UbiValidateConstraints constraints)
  {
  }

  /// <summary>
  /// Validates all rules assigned to each property on the object.
  /// </summary>
  /// <param name="instance"> object must implement <see cref="UbiRuleContainer" /></param>
  /// <param name="errors"></param>
  internal virtual void ValidateRules (UbiBaseObject instance,string fieldName,UbiProperty.ValueGetterDelegate valueGetter,UbiErrorContainer errors)
  {
  }

  public virtual UbiProperty GetPropertyByName(string name)
  {
    return null;
  }

  /// <summary>
  /// Throws instead of returning null; the base GetPropertyByName knows no properties, so this
  /// fails unless a subclass overrides it.
  /// </summary>
  public UbiProperty FindPropertyByName(string name)
  {
    UbiProperty prop = GetPropertyByName(name);
    if (prop == null)
    {
      throw new UbiException("property " + name+ " not found in domain " + Name);
    }

    return prop;
  }

  public virtual Type ComponentModelType => Type;

  public virtual object ConvertToComponentModelType(object val)
  {
    return val;
  }

  protected internal virtual object ToRemote(object val)
  {
    return val;
  }

  protected internal virtual object FromRemote(SbfRemoteAgent agent, object val)
  {
    return val;
  }

  /// <summary>
  /// Ordinary domains resolve to themselves; thunk domains override this to find their target.
  /// </summary>
  public virtual UbiDomain ResolveThunk()
  {
    return this;
  }

  public virtual ResourceManager GetResourceManager()
  {
    return null;
  }

  /// <summary>
  /// The base name is appended with no separator; e.g. Name "X" and base "Label" give "XLabel".
  /// </summary>
  public virtual string GetResourceName(string resourceBaseName)
  {
    if (string.IsNullOrEmpty(resourceBaseName))
      return Name;

    return Name + resourceBaseName;
  }

  public virtual string DisplayName
  {
    get
    {
      // Falls back to Name when there is no resource manager or it has no entry for the domain's
      // own resource name.
      var name = GetResourceManager()?.GetString(GetResourceName(null));
      return name ?? Name;
    }
  }

  public virtual string SDataType => null;

  public virtual string SDataFormat(object val)
  {
    return FormatValue(val);
  }


  /// <summary>
  /// A null string yields DefaultValue instead of being passed to ParseValue.
  /// </summary>
  public virtual object SDataParse(string str)
  {
    if (str != null)
      return ParseValue(str);
    return DefaultValue;
  }

  public virtual string SoapFormat(object val)
  {
    return FormatValue(val);
  }

  public virtual object SoapParse(string str)
  {
    if (str != null)
      return ParseValue(str);
    return DefaultValue;
  }

  [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
  public void GetObjectData (SerializationInfo info,StreamingContext context)
  {
    // Only the key is written, and the stream records the Serialized helper type instead of the
    // domain's own class.
    info.SetType(_serializedType);
    info.AddValue("Key", _registrationKey);
  }

  private static readonly System.Type _serializedType = typeof(Serialized);

  /// <summary>
  /// Helper class that implements the complicated form of reference structure from .NET serialization
  /// The serialized data is defined as the Key property. When unserialized, the Find method is used to
  /// return the registered domain object, rather than a copy of this class.
  /// </summary>
  [Serializable]
  public class Serialized : IObjectReference, ISerializable
  {
    private readonly UbiDomain _domain;

    /// <summary>
    /// Resolves the key at once through Find, which throws if this process has no domain registered
    /// under it.
    /// </summary>
    protected internal Serialized(SerializationInfo info, StreamingContext context)
    {
      var key = info.GetString("Key");
      _domain = Find(key);
    }

    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // This helper only exists on the reading side; writing always goes through the domain's own
      // GetObjectData.
      throw new UbiException("invalid call to GetObjectData");
    }

    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public object GetRealObject (StreamingContext context)
    {
      // Hands back the registered instance, so reference comparisons against registered domains
      // still hold after a round trip.
      return _domain;
    }
  }
}

}
