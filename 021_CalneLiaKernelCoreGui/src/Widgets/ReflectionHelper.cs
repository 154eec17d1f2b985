using System;
using System.Reflection;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Reflection calls of the widgets: reading non-public framework members and calling a method
    /// of an object from a library this one cannot reference.
    /// </summary>
    internal static class ReflectionHelper
    {
        public static object GetPrivateProperty(Type type, object instance, string name)
        {
            PropertyInfo property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return property.GetValue(instance, null);
        }

        public static object InvokeMethod(object instance, string name, object[] arguments, Type[] argumentTypes)
        {
            MethodInfo method = instance.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, argumentTypes, null);
            return method.Invoke(instance, arguments);
        }
    }
}
