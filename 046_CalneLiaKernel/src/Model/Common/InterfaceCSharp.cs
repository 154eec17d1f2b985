/*
 * Lets script code load a .NET assembly and work with its objects through one GatewayCS2, held in
 * a static field that InterfaceCSharpClass and every InterfaceCSharp share. _CreerInstance_ and
 * the listing methods first make sure compta.dll is copied next to the executable and loaded,
 * while _InitGateway_ loads a named library instead. The call, field, index, release and set-field
 * methods use whatever gateway is already loaded. Gateway failures come back as null, or as 0 from
 * the int methods, which turn the gateway's 0/-1 codes into 1/0. The _Get...From_ methods convert
 * returned values according to the type code from _GetTypeFrom_.
 */
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Model.Common
{
   public sealed class InterfaceCSharpClass : CoalaClass
   {
      #region Variables locales
      /// <summary>
      /// Shared by the class and all instances; replacing or clearing it changes the library that
      /// every caller sees.
      /// </summary>
      public static GatewayCS2 _gateway;
      /// <summary>
      /// Codes that _GetTypeFrom_ returns, one for each runtime type it recognises; the conversion
      /// methods compare against them.
      /// </summary>
      private const int CoalaTypeChaineCode = -30007;
      private const int CoalaTypeEntiere32Code = -30005;
      private const int CoalaTypeDoubleCode = -30006;
      private const int CoalaTypeDateCode = -30022;
      private const int CoalaTypeObjetCode = -30027;
      #endregion
      #region Methodes de class
      #region Methodes definies en 'InterfaceCSharp'
      /// <summary>
      /// Returns at once if any gateway exists, even one loaded by _InitGateway_ from another
      /// library. Otherwise it copies compta.dll from the site's bin folder into the executable's
      /// folder when the local copy is missing or its date differs, then loads it by the bare name
      /// 'compta.dll'.
      /// </summary>
      private void _InitGateway()
      {
         if (_gateway != null)
         {
            return;
         }
         var compta = new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSite() + @"\bin\compta.dll");
         var exeDir = new CoalaFilename(EnvironementHelper.GetExecDirectory());
         var local = exeDir.Construct_("compta.dll");
         if (!local.Exists() ||
            local.CartelDate() != compta.CartelDate())
         {
            local.MakeFathers();
            compta.CopyFile_vers_controleEcrasement_(compta.AsString(), local.AsString(), false);
         }
         _gateway = new GatewayCS2();
         _gateway.LoadDll("compta.dll");
      }
      /// <summary>
      /// Reuses the gateway only when it last loaded exactly this path. LoadDll sets
      /// LibraryFullPath only after a successful load, so a failed load is retried on the next
      /// call.
      /// </summary>
      public void _InitGateway_(string dllName)
      {
         if ((_gateway != null) && (_gateway.LibraryFullPath == dllName))
         {
            return;
         }
         _gateway = new GatewayCS2();
         _gateway.LoadDll(dllName);
      }
      /// <summary>
      /// After this, _CreerInstance_ and the listing methods load compta.dll again; the other
      /// methods need a gateway to be loaded before they are called.
      /// </summary>
      public void DisposeGateway()
      {
         _gateway = null;
      }
      private void _Initialize()
      {
         _gateway = null;
      }
      /// Appel de methode dynamique : call: aFunctionName withArguments: args types: typs for: anObj
      public object _Call_arguments_types_for_(string aFunctionName, CoalaCollection args, CoalaCollection typs,
         object anObj)
      {
         // Needs a loaded gateway. The method is looked up by name among the public methods of
         // anObj's runtime type and invoked with args in order; a missing or overloaded name, or a
         // call that throws, yields null.
         return _gateway.InvokeInstanceMethod(anObj, aFunctionName, args.ToArray());
      }
      public object _CreerInstance_(string nomClasse)
      {
         _InitGateway();
         return _gateway.CreateTypeInstance(nomClasse);
      }
      public object _GetField_for_(string aFieldName, object anObj)
      {
         // Looks only at fields and properties declared on anObj's own type, public or not;
         // inherited members are not found and give null.
         return _gateway.GetInstanceMember(anObj, aFieldName);
      }
      /// Appel de methode dynamique : getIndex: anIndex for: anObj
      public object _GetIndex_for_(int anIndex, object anObj)
      {
         // anIndex counts from 0 through anObj's enumerator, so 0 returns the first item and an
         // index past the end gives null.
         return _gateway.GetArrayElement(anObj, anIndex);
      }
      public int _Release_(object obj)
      {
         // ArrayList.Remove does nothing for an object that was never tracked, so this still
         // returns 1 unless the removal throws.
         return _gateway.ReleaseTypeInstance(obj) == 0 ? 1 : 0;
      }
      public int _SetField_withDouble_for_(string aFieldName, double aDouble, object obj)
      {
         // A gateway result of 0 means success and becomes 1; -1 becomes 0.
         return _gateway.SetInstanceMember(obj, aFieldName, aDouble) == 0 ? 1 : 0;
      }
      public int _SetField_withLong_for_(string aFieldName, int aLong, object obj)
      {
         return _gateway.SetInstanceMember(obj, aFieldName, aLong) == 0 ? 1 : 0;
      }
      public int _SetField_withObject_for_(string aFieldName, object anObject, object obj)
      {
         return _gateway.SetInstanceMember(obj, aFieldName, anObject) == 0 ? 1 : 0;
      }
      public int _SetField_withString_for_(string aFieldName, string aString, object obj)
      {
         return _gateway.SetInstanceMember(obj, aFieldName, aString) == 0 ? 1 : 0;
      }
      /// <summary>
      /// Strings are parsed with ReadDouble. Other type codes are classed by SymbolsPoolUtilities
      /// as double or long and cast, and anything else gives CoalaDouble.Nil.
      /// </summary>
      public double _GetDoubleFrom_(object anObj)
      {
         var typeVal = _GetTypeFrom_(anObj);
         if (typeVal == CoalaTypeChaineCode)
         {
            return CoalaString.ReadStreamOn((string)anObj).ReadDouble();
         }
         if (SymbolsPoolUtilities.EstTypeDouble(typeVal))
         {
            return (double)anObj;
         }
         if (SymbolsPoolUtilities.EstTypeLong(typeVal))
         {
            return (int)anObj;
         }
         return CoalaDouble.Nil;
      }
      public int _GetLongFrom_(object anObj)
      {
         var typeVal = _GetTypeFrom_(anObj);
         if (typeVal == CoalaTypeChaineCode)
         {
            // The text is parsed as a double and then truncated by the cast, so a text reading 3.9
            // gives 3.
            return (int)CoalaString.ReadStreamOn((string)anObj).ReadDouble();
         }
         if (SymbolsPoolUtilities.EstTypeDouble(typeVal))
         {
            // Doubles are rounded here rather than truncated; values of no recognised type give
            // int.MinValue.
            return CoalaDouble.Rounded((double)anObj);
         }
         if (SymbolsPoolUtilities.EstTypeLong(typeVal))
         {
            return (int)anObj;
         }
         return int.MinValue;
      }
      public object _GetObjectFrom_(object anObj)
      {
         // Only values that _GetTypeFrom_ classes as objects pass through; strings, ints, doubles
         // and dates give null.
         if (_GetTypeFrom_(anObj) == CoalaTypeObjetCode)
         {
            return anObj;
         }
         return null;
      }
      public string _GetStringFrom_(object anObj)
      {
         var typeVal = _GetTypeFrom_(anObj);
         if (typeVal == CoalaTypeChaineCode)
         {
            return (string)anObj;
         }
         if (SymbolsPoolUtilities.EstTypeDouble(typeVal))
         {
            return CoalaDouble.PrintString((double)anObj);
         }
         if (SymbolsPoolUtilities.EstTypeLong(typeVal))
         {
            return ((int)anObj).ToString();
         }
         return null;
      }
      /// <summary>
      /// The tests run in order; null matches none of them and is classed as an object, as is any
      /// unlisted type.
      /// </summary>
      public static int _GetTypeFrom_(object anObj)
      {
         if (anObj is string)
         {
            return CoalaTypeChaineCode;
         }
         if (anObj is int)
         {
            return CoalaTypeEntiere32Code;
         }
         if (anObj is double)
         {
            return CoalaTypeDoubleCode;
         }
         if (anObj is System.DateTime)
         {
            return CoalaTypeDateCode;
         }
         return CoalaTypeObjetCode;
      }
      public CoalaCollection _ClassesNames()
      {
         _InitGateway();
         var result = new CoalaCollection();
         // GetTypesNumber is evaluated again on every pass; when the gateway fails it returns -1
         // and the result stays empty.
         for (int index = 0; index < _gateway.GetTypesNumber(); index++)
         {
            result.Add(_gateway.GetTypeName(index));
         }
         return result;
      }
      public CoalaCollection _FieldsOf_(string aClassName)
      {
         _InitGateway();
         var result = new CoalaCollection();
         // Like _ClassesNames, this initializes the gateway first.
         for (int index = 0; index < _gateway.GetFieldsNumber(aClassName); index++)
         {
            // An unknown class name makes GetFieldsNumber return -1, which leaves the list empty;
            // only public fields are listed.
            result.Add(_gateway.GetFieldName(aClassName, index));
         }
         return result;
      }
      public CoalaCollection _MethodsOf_(string aClassName)
      {
         _InitGateway();
         var result = new CoalaCollection();
         // Lists public methods only, each named by its signature text from MethodInfo.ToString.
         for (int index = 0; index < _gateway.GetMethodsNumber(aClassName); index++)
         {
            result.Add(_gateway.GetMethodName(aClassName, index));
         }
         return result;
      }
      #region Constructeur
      /// Constructeur d'instances pour l'objet : InterfaceCSharp
      public override object NewInstance()
      {
         return new InterfaceCSharp();
      }
      #endregion
      /// <summary>
      /// Constructing the class object clears the shared gateway.
      /// </summary>
      public InterfaceCSharpClass()
      {
         _Initialize();
      }
      #endregion
      #endregion
   }
   public sealed class InterfaceCSharp : Coala
   {
      /// <summary>
      /// Forwards to the static field, so an instance never holds a gateway of its own.
      /// </summary>
      private GatewayCS2 _gateway
      {
         get { return InterfaceCSharpClass._gateway; }
         set { InterfaceCSharpClass._gateway = value; }
      }

      public static readonly InterfaceCSharpClass interfaceCSharpClass = new InterfaceCSharpClass();
      public override CoalaClass ThisClass => interfaceCSharpClass;
   }
}
