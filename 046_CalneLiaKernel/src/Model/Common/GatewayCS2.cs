#region Using
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using CalneLia.Kernel.Core.Collections;
using CalneLia.Kernel.Core.Common;
#endregion
namespace CalneLia.Kernel.Model.Common
{
   /// <summary>
   /// Loads one assembly and exposes reflection on it to script code. Every failure is caught, its
   /// message stored in Error and logged, and the call returns null or -1 instead of throwing.
   /// </summary>
   public sealed class GatewayCS2 {
      #region Variables locales
      private Assembly _assembly;
      /// <summary>
      /// Static, so each constructor replaces the list for all instances. Holding instances here
      /// keeps them reachable until ReleaseTypeInstance removes them.
      /// </summary>
      private static ArrayList _references;
      #endregion
      #region Constructeur
      public GatewayCS2() {
         _references = new ArrayList();
      }

      public GatewayCS2(string libraryFullName) {
         _references = new ArrayList();
         LoadDll(libraryFullName);
      }
      #endregion

      #region Properties
      public string LibraryFullPath { get; set; }
      public string Error { get; set; }
      #endregion

      #region Public maintenance method
      /// <summary>
      /// Loads the DLL.
      /// </summary>
      public void LoadDll(string libraryFullName) {
         try {
            // A null or empty name reflects over the assembly running this code rather than
            // loading a file.
            _assembly = string.IsNullOrEmpty(libraryFullName)
                           ? Assembly.GetExecutingAssembly()
                           : Assembly.LoadFrom(libraryFullName);
            // Stored even when empty, so a later comparison against this path can still match the
            // name that was passed in.
            LibraryFullPath = libraryFullName;
            LogInformation("LoadDll");
         } catch (Exception exc) {
            // Only the last failure is kept: Error is never cleared on success, so a stale message
            // can remain after later calls succeed.
            Error = exc.Message;
            LogError("LoadDll : " + exc.Message);
         }
      }
      #endregion

      #region Public reflection method
      /// <summary>
      /// Creates type instance.
      /// </summary>
      public object CreateTypeInstance(string typeName) {
         try {
            // The second argument makes the type name case-insensitive. When no type matches, the
            // result is null, and that null is still added to the list.
            object instance = _assembly.CreateInstance(typeName, true);
            _references.Add(instance);
            return instance;
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("CreateTypeInstance : " + exc.Message);
            return null;
         }
      }

      /// <summary>
      /// Releases the type instance.
      /// </summary>
      public int ReleaseTypeInstance(object instance) {
         try {
            // Removes the first entry that Equals the instance and does nothing if none is found,
            // so the result is 0 in both cases.
            _references.Remove(instance);
            return 0;
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("ReleaseTypeInstance : " + exc.Message);
            return -1;
         }
      }


      public object InvokeInstanceMethod(object instance, string methodName) {
         try {
            LogInformation("InvokeInstanceMethod");
            // Only public methods are found. An overloaded name makes GetMethod throw, and an
            // unknown name yields null, which fails on Invoke; both end in a null return.
            MethodInfo methodInfo = instance.GetType().GetMethod(methodName);
            object[] parameters = new object[0];
            return methodInfo.Invoke(instance, parameters);
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("InvokeInstanceMethod : " + exc.Message);
            return null;
         }
      }
      /// <summary>
      /// Looked up by name only, so the arguments must match the single public overload in count
      /// and in assignable types.
      /// </summary>
      public object InvokeInstanceMethod(object instance, string methodName, object[] parameters) {
         try {
            LogInformation("InvokeInstanceMethod with parameters");
            return instance.GetType().GetMethod(methodName).Invoke(instance, parameters);
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("InvokeInstanceMethod : " + exc.Message);
            return null;
         }
      }

      /// <summary>
      /// Gets the instance field.
      /// </summary>
      /// <param name="instance">The instance.</param>
      /// <param name="fieldName">Name of the field.</param>
      public object GetInstanceField(object instance, string fieldName) {
         try {
            LogInformation("GetInstanceField");
            // Public fields only. An unknown name gives null from GetField, and the dereference
            // lands in the catch.
            return instance.GetType().GetField(fieldName).GetValue(instance);
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("GetInstanceField : " + exc.Message);
            return null;
         }
      }

      /// <summary>
      /// Sets the instance field.
      /// </summary>
      /// <param name="instance">The instance.</param>
      /// <param name="fieldName">Name of the field.</param>
      /// <param name="fieldValue">The field value.</param>
      public int SetInstanceField(object instance, string fieldName, object fieldValue) {
         try {
            instance.GetType().GetField(fieldName).SetValue(instance, fieldValue);
            return 0;
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("SetInstanceField : " + exc.Message);
            return -1;
         }
      }

      /// <summary>
      /// Gets the instance property.
      /// </summary>
      /// <param name="instance">The instance.</param>
      /// <param name="propertyName">Name of the property.</param>
      public object GetInstanceProperty(object instance, string propertyName) {
         try {
            LogInformation("GetInstanceProperty");
            PropertyInfo propertyInfo = instance.GetType().GetProperty(propertyName);
            // A null PropertyInfo for an unknown name fails here and is reported through the catch
            // like any other error.
            if (!propertyInfo.CanRead) {
               throw new Exception("This property can't be read : " + propertyName);
            }
            return propertyInfo.GetValue(instance, null);
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("GetInstanceProperty : " + exc.Message);
            return null;
         }
      }

      /// <summary>
      /// Sets the instance property.
      /// </summary>
      /// <param name="instance">The instance.</param>
      /// <param name="propertyName">Name of the property.</param>
      /// <param name="propertyValue">The property value.</param>
      public int SetInstanceProperty(object instance, string propertyName, object propertyValue) {
         try {
            PropertyInfo propertyInfo = instance.GetType().GetProperty(propertyName);
            if (!propertyInfo.CanWrite) {
               throw new Exception("This property can't be write : " + propertyName);
            }
            propertyInfo.SetValue(instance, propertyValue, null);
            return 0;
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("SetInstanceProperty : " + exc.Message);
            return -1;
         }
      }


      /// <summary>
      /// Gets the instance member(field or property).
      /// </summary>
      /// <param name="instance">The instance.</param>
      /// <param name="memberName">Name of the member.</param>
      public object GetInstanceMember(object instance, string memberName) {
         try {
            LogInformation("GetInstanceMember");
            // DeclaredOnly excludes inherited members, while NonPublic admits private ones. A
            // field or property defined on a base class is therefore not reachable here.
            return instance.GetType().InvokeMember(
               memberName,
               BindingFlags.DeclaredOnly |
               BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance |
               BindingFlags.GetField | BindingFlags.GetProperty,
               null,
               instance,
               null);
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("GetInstanceMember : " + exc.Message);
            return null;
         }
      }
      /// <summary>
      /// Sets the instance member(field or property).
      /// </summary>
      /// <param name="instance">The instance.</param>
      /// <param name="memberName">Name of the member.</param>
      /// <param name="memberValue">The member value.</param>
      public int SetInstanceMember(object instance, string memberName, object memberValue) {
         try {
            // The value is passed as a one-element argument array, which is the form InvokeMember
            // expects for a field or property set.
            instance.GetType().InvokeMember(
               memberName,
               BindingFlags.DeclaredOnly |
               BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance |
               BindingFlags.SetField | BindingFlags.SetProperty,
               null,
               instance,
               new[] { memberValue });
            return 0;
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("SetInstanceMember : " + exc.Message);
            return -1;
         }
      }

      /// <summary>
      /// Gets the array element.
      /// </summary>
      /// <param name="array">The array.</param>
      /// <param name="index">The index.</param>
      public object GetArrayElement(object array, int index) {
         // Walks the sequence from the start on every call, so reading index n costs n+1 steps.
         // For example, index 2 calls MoveNext three times and returns the third element.
         try {
            IEnumerator enumerator;
            if (array is IEnumerable) {
               enumerator = ((IEnumerable)array).GetEnumerator();
               LogInformation("GetArrayElement : IEnumerable");
            } else {
               // Falls back to a public GetEnumerator found by name, for objects that enumerate
               // without implementing IEnumerable.
               enumerator = array.GetType().GetMethod("GetEnumerator").Invoke(array, new object[] { }) as IEnumerator;
               LogInformation("GetArrayElement : Not IEnumerable");
            }
            if (enumerator == null) {
               throw new ArgumentException("Argument have not IEnumerator");
            }
            // Reset throws NotSupportedException for many enumerators, such as those from iterator
            // blocks; in that case the catch returns null.
            enumerator.Reset();
            // A negative index skips the loop, and reading Current before MoveNext throws for most
            // enumerators.
            for (int i = 0; i <= index; ++i) {
               if (!enumerator.MoveNext()) {
                  throw new IndexOutOfRangeException();
               }
            }
            object obj = enumerator.Current;
            if (obj == null) {
               LogInformation("GetArrayElement : return null");
            }
            return obj;
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("GetArrayElement : " + exc.Message);
            return null;
         }
      }

      /// <summary>
      /// Gets the type number.
      /// </summary>
      public int GetTypesNumber() {
         try {
            // GetTypes can throw ReflectionTypeLoadException when a dependency is missing, which
            // gives -1.
            return _assembly.GetTypes().Length;
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("GetTypesNumber : " + exc.Message);
            return -1;
         }
      }

      /// <summary>
      /// Gets the type name.
      /// </summary>
      /// <param name="index">The index.</param>
      public string GetTypeName(int index) {
         try {
            // Each call asks the assembly for its types again; index order follows the array that
            // GetTypes returns.
            return _assembly.GetTypes()[index].ToString();
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("GetTypeName : " + exc.Message);
            return null;
         }
      }

      /// <summary>
      /// Gets the fields number.
      /// </summary>
      /// <param name="typeName">Name of the type.</param>
      public int GetFieldsNumber(string typeName) {
         try {
            // An unknown type name makes GetType return null, so the count is -1.
            return _assembly.GetType(typeName).GetFields().Length;
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("GetFieldsNumber : " + exc.Message);
            return -1;
         }
      }

      /// <summary>
      /// Gets the name of the field.
      /// </summary>
      /// <param name="typeName">Name of the type.</param>
      /// <param name="index">The index.</param>
      public string GetFieldName(string typeName, int index) {
         try {
            return _assembly.GetType(typeName).GetFields()[index].ToString();
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("GetFieldName : " + exc.Message);
            return null;
         }
      }


      /// <summary>
      /// Gets the methods number.
      /// </summary>
      /// <param name="typeName">Name of the type.</param>
      public int GetMethodsNumber(string typeName) {
         try {
            return _assembly.GetType(typeName).GetMethods().Length;
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("GetMethodsNumber : " + exc.Message);
            return -1;
         }
      }

      /// <summary>
      /// Gets the name of the method.
      /// </summary>
      /// <param name="typeName">Name of the type.</param>
      /// <param name="index">The index.</param>
      public string GetMethodName(string typeName, int index) {
         try {
            // Returns the full signature text rather than the bare method name.
            return _assembly.GetType(typeName).GetMethods()[index].ToString();
         } catch (Exception exc) {
            Error = exc.Message;
            LogError("GetMethodName : " + exc.Message);
            return null;
         }
      }
      #endregion

      #region Logging
      /// <summary>
      /// Logs the specified message.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="type">The type.</param>
      public static void Log(string message, LogEntryType type) {
      }

      /// <summary>
      /// Logs the information.
      /// </summary>
      /// <param name="message">The message.</param>
      public static void LogInformation(string message) {
         Log(message, LogEntryType.Information);
      }

      /// <summary>
      /// Logs the warning.
      /// </summary>
      /// <param name="message">The message.</param>
      public static void LogWarning(string message) {
         Log(message, LogEntryType.Warning);
      }

      /// <summary>
      /// Logs the error.
      /// </summary>
      /// <param name="message">The message.</param>
      public static void LogError(string message) {
         Log(message, LogEntryType.Error);
      }
      #endregion
   }
}
