// Stand-in for NUnit 2.x nunit.core.interfaces (NUnit.Core.Extensibility): the add-in contracts that
// NPerfAddin (010) calls. The runner (a host program) supplies the IExtensionHost.
using System;
using System.Reflection;

namespace NUnit.Core.Extensibility
{
    public enum ExtensionType
    {
        Core = 1,
        Client = 2,
        Gui = 4
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class NUnitAddinAttribute : Attribute
    {
        public string Name;
        public string Description;
        public ExtensionType Type = ExtensionType.Core;
    }

    public interface IAddin
    {
        bool Install(IExtensionHost host);
    }

    public interface IExtensionHost
    {
        IExtensionPoint GetExtensionPoint(string name);
    }

    public interface IExtensionPoint
    {
        void Install(object extension);
    }

    public interface ITestDecorator
    {
        Test Decorate(Test test, MemberInfo member);
    }
}
