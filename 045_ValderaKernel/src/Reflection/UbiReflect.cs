/*
 * Resolves types, methods, constructors, fields and nested types by name through .NET reflection
 * and invokes them, for callers that know only names and argument types at run time. Type and
 * constructor lookups are memoized in two static hashtables, each guarded by its own lock, where a
 * private sentinel object marks a remembered failure and Out turns it back into null. Each Lookup
 * method returns null when nothing matches, and the matching Get method calls it and throws
 * UbiException instead. Method and constructor lookups also throw when candidates existed but
 * ArgsMatch rejected every one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.IO;

namespace Valdera.Kernel.Reflection
{
  public static class UbiReflect
  {
    /// <summary>
    /// Maps a type name to its resolved Type, or to _nullObj when resolution threw; it is read and
    /// written only while holding its SyncRoot.
    /// </summary>
    private static readonly UbiHashtable _types = new UbiHashtable();
    /// <summary>
    /// Keyed by MemberKey with the member name "#&lt;init&gt;", so each argument-type list of one
    /// type gets its own entry.
    /// </summary>
    private static readonly UbiHashtable _constructors = new UbiHashtable();
    /// <summary>
    /// Sentinel stored in the caches for a remembered failure; it keeps a failed entry non-null so
    /// the cache check still hits, and Out maps it back to null.
    /// </summary>
    private static readonly object _nullObj = new object();

    public static readonly Type[] EmptyTypeArray = new Type[0];

    /// <summary>
    /// Deprecated - do not use anymore
    /// </summary>
    public static readonly Type[] EmptyClassArray = new Type[0];

    /// <summary>
    /// Reads the whole file into memory and loads the assembly from those bytes, so the loaded
    /// assembly is not tied to the file; FileShare.ReadWrite lets other processes keep writing the
    /// file while it is read.
    /// </summary>
    public static Assembly LoadAssemblyWithoutLock(string assemblyPath)
    {
      byte[] assemblyData = new byte[0];
      using (FileStream assemblyFileStream = new FileStream(assemblyPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        // Reads in chunks of up to 50000 bytes and grows the result by a fresh copy per chunk; a
        // 120000-byte file takes reads of 50000, 50000 and 20000, then a read of 0 ends the loop.
        byte[] readData = new byte[50000];
        // Any non-zero start value lets the first read happen; the loop actually ends through the
        // break when Read returns 0.
        int readCount = 1;
        while (readCount != 0)
        {
          readCount = assemblyFileStream.Read(readData, 0, readData.Length);
          if (readCount == 0)
            break;
          byte[] destinationArray = new byte[assemblyData.Length + readCount];
          Array.Copy(assemblyData, destinationArray, assemblyData.Length);
          Array.Copy(readData, 0, destinationArray, assemblyData.Length, readCount);
          assemblyData = destinationArray;
        }
      }

      return Assembly.Load(assemblyData);
    }

    private static object Out(object obj)
    {
      return obj == _nullObj ? null : obj;
    }

    /// <summary>
    /// Deprecated - use LookupType(className)
    /// </summary>
    [Obsolete("Use LookupType(className) instead.")]
    public static Type LookupClass(string className)
    {
      return LookupType(className);
    }

    public static Type LookupType(string typeName)
    {
      return LookupType(typeName, true);
    }

    public static IEnumerable<Assembly> GetAssembliesInReversedOrder()
    {
      // Yields the loaded assemblies lazily, from the last element of GetAssemblies to the first,
      // so LookupType stops at the first hit and a later entry wins over an earlier one defining
      // the same name.
      var assemblies = AppDomain.CurrentDomain.GetAssemblies();
      for (int i = assemblies.Length - 1; i >= 0; i--)
      {
        yield return assemblies[i];
      }
    }

    /// <summary>
    /// Return the the specified nested type.
    /// </summary>
    /// <param name="typeName">a fully qualified type name, as returned by Type.FullName. Note: if typename is a nested type, the character after the outer class must be a '+' and not a '.'</param>
    /// <param name="useCache">if set to false, the type is not cached after loading. Use this if you load dynamically assemblies.</param>
    /// <returns>the runtime type object</returns>
    public static Type LookupType(string typeName, bool useCache)
    {
      // The whole lookup, including the assembly scan, runs under the cache lock, so concurrent
      // callers wait instead of resolving the same name twice.
      lock (_types.SyncRoot)
      {
        // useCache only decides whether the cache is read; the result is written below either way.
        if (useCache)
        {
          object cached = _types[typeName];
          // A non-null entry is either a Type or the failure sentinel; a name stored with a null
          // result does not count as a hit and is looked up again.
          if (cached != null)
            return (Type)Out(cached);
        }

        try
        {
          // Type.GetType handles assembly-qualified names and, for plain names, the calling
          // assembly and the core library; the other loaded assemblies are scanned only if it
          // finds nothing.
          Type type = Type.GetType(typeName);
          if (type == null)
          {
            foreach (var assembly in GetAssembliesInReversedOrder())
            {
              type = assembly.GetType(typeName);
              if (type != null)
                break;
            }
          }

          _types[typeName] = type;
          return type;
        }
        catch (Exception)
        {
          // A lookup that throws is remembered as failed, so later cached calls return null at
          // once instead of throwing again.
          _types[typeName] = _nullObj;
          return null;
        }
      }
    }

    /// <summary>
    /// Deprecated - use GetType(className)
    /// </summary>
    [Obsolete("Use GetType(className) instead.")]
    public static Type GetClass(string className)
    {
      return GetType(className);
    }

    public static Type GetType(string typeName)
    {
      Type type = LookupType(typeName);
      if (type == null)
        throw new UbiException("Type not found: " + typeName);
      return type;
    }

    public static Type GetObjectType(object obj)
    {
      return obj.GetType();
    }

    /// <summary>
    /// Looks for a class in a list of packages, given a class name.
    /// </summary>
    /// <param name="importedPackages">the list of packages where the class should be searched</param>
    /// <param name="name">the name of the class we are looking for</param>
    /// <returns>the resolved type, or null if it could not be resolved</returns>
    public static Type LookupType(System.Collections.ICollection importedPackages, string name)
    {
      if (importedPackages == null)
        return null;
      // Dots in the relative name become '+', the separator reflection uses for nested types, so
      // with package "A.B" the name "Outer.Inner" is tried as "A.B.Outer+Inner".
      name = name.Replace('.', '+'); // more or less equivalent
      // Packages are tried in collection order and the first one that resolves wins; the foreach
      // casts each element to string.
      foreach (string pkgRoot in importedPackages)
      {
        Type type = LookupType(pkgRoot + "." + name);
        if (type != null)
          return type;
      }
      return null;
    }

    private static string MemberKey(Type type, string name, Type[] args)
    {
      // The argument types are part of the key, so overloads that differ only in parameter types
      // get separate cache entries.
      return type.FullName + "." + name + UbiArray.Format(args, "(", ",", ")");
    }

    /// <summary>
    /// Checks whether a set of arguments is compatible with a set of parameters
    /// </summary>
    /// <param name="paramInfos">the params</param>
    /// <param name="argTypes">the arguments</param>
    /// <param name="errors">errors found</param>
    /// <returns>true if there's a match</returns>
    private static bool ArgsMatch(ParameterInfo[] paramInfos, Type[] argTypes, UbiArrayList errors)
    {
      // Every rejection adds one message to errors, which callers share across all candidates so
      // that a final failure can list why each one was refused.
      if (paramInfos.Length != argTypes.Length)
        errors.Add("number of arguments differ");
      else
      {
        for (int i = 0; i < paramInfos.Length; i++)
        {
          ParameterInfo paramInfo = paramInfos[i];
          Type paramType = paramInfo.ParameterType;
          Type argType = argTypes[i];
          if (argType == null)
          {
            // A null argument is refused only when object is not assignable from the parameter
            // type.
            if (!typeof(object).IsAssignableFrom(paramType))
            {
              errors.Add("mismatch on argument #" + i + ": expected " + paramType.FullName + ", got null");
              return false;
            }
          }
          else if (!paramType.IsAssignableFrom(argType))
          {
            // A string argument is also accepted for an enum parameter; this check only accepts it
            // and does not convert the value.
            if (!(paramType.IsEnum && argType == typeof(string)))
            {
              errors.Add("mismatch on argument #" + i + ": expected " + paramType.FullName + ", got " + argType.FullName);
              return false;
            }
          }
        }
        return true;
      }
      return false;
    }

    private static void FillInheritedInterfaces(Type type, UbiArrayList list)
    {
      Type[] interfaces = type.GetInterfaces();
      foreach (Type intf in interfaces)
      {
        // The Contains check keeps each interface once and stops the recursion from descending
        // into an interface already visited.
        if (!list.Contains(intf))
        {
          list.Add(intf);
          FillInheritedInterfaces(intf, list);
        }
      }
    }

    private static MethodInfo LookupExactMethod(
      Type type,
      string methodName,
      Type[] argTypes,
      bool isStatic,
      UbiArrayList errors,
      BindingFlags bindingFlags)
    {
      // GetMember returns every member of that name allowed by bindingFlags; the first MethodInfo
      // whose static-ness and arguments match wins, in the order reflection returns them.
      MemberInfo[] members = type.GetMember(methodName, bindingFlags);
      if (members != null)
      {
        for (int i = 0; i < members.Length; i++)
        {
          MethodInfo method = members[i] as MethodInfo;
          if (method != null && method.IsStatic == isStatic && ArgsMatch(method.GetParameters(), argTypes, errors))
            return method;
        }
        // Without BindingFlags.FlattenHierarchy reflection leaves out base-class static members,
        // so static lookups climb BaseType one level per recursive call until it is null.
        if (isStatic)
        {
          Type baseType = type.BaseType;
          if (baseType != null)
          {
            MethodInfo baseClassMethod = LookupExactMethod(baseType, methodName, argTypes, isStatic, errors, bindingFlags);
            if (baseClassMethod != null)
              return baseClassMethod;
          }
        }
        else
        {
          // Interfaces list neither the members of the interfaces they extend nor those of object,
          // so both are searched explicitly; for classes, inherited public instance methods
          // already come back from GetMember.
          if (type.IsInterface)
          {
            foreach (var superInterface in type.GetInterfaces())
            {
              MethodInfo method = LookupExactMethod(superInterface, methodName, argTypes, isStatic, errors, bindingFlags);
              if (method != null)
                return method;
            }
            MethodInfo classMethod = LookupExactMethod(typeof(object), methodName, argTypes, isStatic, errors, bindingFlags);
            if (classMethod != null)
              return classMethod;
          }
        }
      }
      return null;
    }

    private static MethodInfo LookupMethod(
      Type type,
      string methodName,
      Type[] argTypes,
      bool isStatic,
      UbiArrayList errors,
      BindingFlags bindingFlags)
    {
      var exactMethod = LookupExactMethod(type, methodName, argTypes, isStatic, errors, bindingFlags);
      if (exactMethod != null)
        return exactMethod;
      // Accessor names such as get_Name are left as they are; other names are retried once with
      // the case of the first letter switched, so "toString" also tries "ToString".
      if (!methodName.StartsWith("get_") && !methodName.StartsWith("set_"))
      {
        string otherMethodName = char.IsLower(methodName[0]) ? UbiString.Capitalize(methodName) : UbiString.Decapitalize(methodName);
        if (!otherMethodName.Equals(methodName))
        {
          exactMethod = LookupExactMethod(type, otherMethodName, argTypes, isStatic, errors, bindingFlags);
          if (exactMethod != null)
            return exactMethod;
        }
      }
      return null;
    }

    public static MethodInfo LookupMethod(
      Type type,
      string methodName,
      Type[] argTypes,
      BindingFlags bindingFlags)
    {
      UbiArrayList errors = new UbiArrayList();
      // isStatic is false, so only instance methods are returned even though the default flags
      // include Static.
      MethodInfo method = LookupMethod(type, methodName, argTypes, false, errors, bindingFlags);
      if (method != null)
        return method;
      // errors is non-empty only when a method of the right kind with that name existed but its
      // arguments did not match, and that case throws; null means no such candidate was found.
      if (errors.Count > 0)
        throw new UbiException("invalid call to " + type.FullName + "." + methodName + ": " + UbiArray.Format(errors.Array, "{ ", "; ", " }"));
      return null;
    }

    public static MethodInfo LookupMethod(Type type, string methodName, Type[] argTypes)
    {
      return LookupMethod(type, methodName, argTypes, BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
    }

    public static MethodInfo LookupStaticMethod(
      Type type,
      string methodName,
      Type[] argTypes,
      BindingFlags bindingFlags)
    {
      // Returns null without searching when type is an interface.
      if (type.IsInterface) // static methods on interfaces not possible
        return null;
      UbiArrayList errors = new UbiArrayList();
      MethodInfo method = LookupMethod(type, methodName, argTypes, true, errors, bindingFlags);
      if (method != null)
        return method;
      if (errors.Count > 0)
        throw new UbiException("invalid call to " + type.FullName + "." + methodName + ": " + UbiArray.Format(errors.Array, "{ ", "; ", " }"));
      return null;
    }

    public static MethodInfo LookupStaticMethod(Type type, string methodName, Type[] argTypes)
    {
      return LookupStaticMethod(type, methodName, argTypes, BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
    }

    public static MethodInfo GetMethod(Type type, string methodName, Type[] argTypes)
    {
      MethodInfo method = LookupMethod(type, methodName, argTypes);
      if (method == null)
        throw new UbiException("method not found: " + type.FullName + "." + methodName + UbiArray.Format(argTypes, "(", ", ", ")"));
      return method;
    }

    public static MethodInfo GetStaticMethod(Type type, string methodName, Type[] argTypes)
    {
      MethodInfo method = LookupStaticMethod(type, methodName, argTypes);
      if (method == null)
        throw new UbiException("method not found: " + type.FullName + "." + methodName + UbiArray.Format(argTypes, "(", ", ", ")"));
      return method;
    }

    /**
     *  Evaluates a method in specified runtime object context.
     *  @param obj the receiver of the method message or null for static methods
     *  @param method the method to invoke
     *  @param argVals the arguments to be passed when invoking the method
     */
    public static object EvalMethod(object obj, MethodInfo method, object[] argVals)
    {
      // Invoke wraps any exception thrown by the target in TargetInvocationException, and nothing
      // here unwraps it, unlike Instantiate and the field accessors.
      return method.Invoke(obj, argVals);
    }

    public static ConstructorInfo LookupConstructor(Type type, Type[] argTypes)
    {
      string memberKey = MemberKey(type, "#<init>", argTypes);
      // Both hits and misses are cached under this key, but a miss where candidates existed throws
      // below before anything is stored, so it is checked again on every call.
      lock (_constructors.SyncRoot)
      {
        object constructor = _constructors[memberKey];
        if (constructor != null)
          return (ConstructorInfo)Out(constructor);
        // GetConstructors yields public instance constructors only; the first one whose parameters
        // accept argTypes is cached and returned.
        ConstructorInfo[] sageConstructors = type.GetConstructors();
        UbiArrayList errors = new UbiArrayList();
        for (int i = 0; i < sageConstructors.Length; i++)
        {
          ConstructorInfo sageConstructor = sageConstructors[i];
          if (ArgsMatch(sageConstructor.GetParameters(), argTypes, errors))
          {
            _constructors[memberKey] = sageConstructor;
            return sageConstructor;
          }
        }
        if (errors.Count > 0)
          throw new UbiException("invalid call to constructor of " + type.FullName + ": " + UbiArray.Format(errors.Array, "{ ", "; ", " }"));
        // Reached only when the type has no public constructors, since every rejected candidate
        // adds an error; that outcome is cached as the sentinel.
        _constructors[memberKey] = _nullObj;
        return null;
      }
    }

    public static ConstructorInfo GetConstructor(Type type, Type[] argTypes)
    {
      ConstructorInfo constructor = LookupConstructor(type, argTypes);
      if (constructor == null)
        throw new UbiException("constructor not found: " + type.FullName + UbiArray.Format(argTypes, "(", ", ", ")"));
      return constructor;
    }

    public static object Instantiate(ConstructorInfo constructor, object[] argVals)
    {
      try
      {
        return constructor.Invoke(argVals);
      }
      catch (Exception e)
      {
        // The exception returned by TryRethrowInner becomes the cause of a UbiException that names
        // the type being built.
        e = UbiException.TryRethrowInner(e);
        throw new UbiException(e, "Error while instantiating " + constructor.DeclaringType.FullName);
      }
    }

    public static object Instantiate(string typeName, Type[] argTypes, object[] argVals)
    {
      // Each step throws UbiException when it finds nothing, so a missing type or constructor
      // never reaches Invoke.
      Type sageType = GetType(typeName);
      ConstructorInfo constructor = GetConstructor(sageType, argTypes);
      return Instantiate(constructor, argVals);
    }

    public static object Instantiate(Type type)
    {
      // Needs a public parameterless constructor; an empty array rather than null is passed so
      // MemberKey and ArgsMatch see zero arguments.
      ConstructorInfo constructor = GetConstructor(type, new Type[0]);
      return Instantiate(constructor, new object[0]);
    }

    public static FieldInfo LookupField(Type type, string fieldName)
    {
      // Type.GetField(string) finds public fields only, both instance and static.
      return type.GetField(fieldName);
    }
    public static FieldInfo LookupStaticField(Type type, string fieldName)
    {
      // Walks from type up to object because base-class static fields are not returned without
      // FlattenHierarchy; a same-named instance field at one level is skipped and the search
      // continues upward.
      for (Type baseType = type; baseType != null; baseType = baseType.BaseType)
      {
        FieldInfo f = baseType.GetField(fieldName);
        if (f != null && f.IsStatic)
          return f;
      }
      return null;
    }

    public static PropertyInfo LookupProperty(Type type, string propertyName)
    {
      return type.GetProperty(propertyName);
    }

    /// <summary>
    /// Gets the static type of a field formerly resolved from specified type or one of its super types
    /// </summary>
    /// <param name="type">the type where field should be looked for</param>
    /// <param name="fieldName">the field name</param>
    /// <returns>the reflection field object</returns>
    public static FieldInfo GetField(Type type, string fieldName)
    {
      FieldInfo field = LookupField(type, fieldName);
      if (field == null)
        throw new UbiException("Cannot get field " + fieldName + " in type " + type.FullName);
      return field;
    }

    public static FieldInfo GetStaticField(Type type, string fieldName)
    {
      FieldInfo field = LookupStaticField(type, fieldName);
      if (field == null)
        throw new UbiException("Cannot get static field " + fieldName + " in type " + type.FullName);
      return field;
    }

    /**
     *  Evaluates a field in specified runtime object context.
     *  @param obj the receiver of the field message or null for static fields
     *  @param field the requested field
     */
    public static object EvalField(object obj, FieldInfo field)
    {
      try
      {
        return field.GetValue(obj);
      }
      catch (Exception e)
      {
        e = UbiException.TryRethrowInner(e);
        // With a null receiver, as for static fields, the message names the field's declaring type
        // instead of the object's type.
        throw new UbiException(e, "Error while evaluating field " + field.Name + " of object: " + obj + " (type " + (obj == null ? field.DeclaringType.FullName : obj.GetType().FullName) + ")");  
      }
    }

    public static void AssignField(object obj, FieldInfo field, object val)
    {
      try
      {
        field.SetValue(obj, val);
      }
      catch (Exception e)
      {
        e = UbiException.TryRethrowInner(e);
        // The message is built as in EvalField and also shows the value that was being assigned.
        throw new UbiException(e, "Error while assigning " + val + " to field " + field.Name + " of object: " + obj + " (type " + (obj == null ? field.DeclaringType.FullName : obj.GetType().FullName) + ")");
      }
    }

    /// <summary>
    /// Deprecated - use LookupInnerType(..)
    /// </summary>
    [Obsolete("Use LookupInnerType(outerType, name) instead.")]
    public static Type LookupInnerClass(Type outerType, string name)
    {
      return LookupInnerType(outerType, name);
    }

    /// <summary>
    /// Looks for an inner type.
    /// </summary>
    /// <param name="outerType">the type of the enclosing type where the inner type is defined</param>
    /// <param name="name">the inner type name</param>
    /// <returns>the inner type if found, otherwise null</returns>
    public static Type LookupInnerType(Type outerType, string name)
    {
      // Reflection names nested types Outer+Inner, so the outer type itself is tried first, then
      // every interface it implements or inherits, in the order collected; base classes are not
      // searched.
      Type type = LookupType(outerType.FullName + "+" + name);
      if (type != null)
        return type;
      UbiArrayList ifaces = new UbiArrayList();
      FillInheritedInterfaces(outerType, ifaces);
      for (int i=0; i<ifaces.Count; i++)
      {
        Type iface = (Type)ifaces[i];
        type = LookupType(iface.FullName + "+" + name);
        if (type != null)
          return type;
      }
      return null;
    }
  }
}
