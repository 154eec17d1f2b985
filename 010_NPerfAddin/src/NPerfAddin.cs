/*
 * Hooks performance testing into NUnit: Install registers an event listener and a test decorator,
 * and hands each of them this addin. The static result helper is shared by all parts of the addin.
 * The static Log methods write through a writer that the constructor opens, so an instance must
 * exist before anything logs.
 */
using System;
using System.IO;

using NUnit.Core;
using NUnit.Core.Extensibility;
using System.Xml.Serialization;
using System.Dynamic;

namespace NPerfAddin
{
    [NUnitAddin(Description = "An addin to extend nunit for performance testing", Name = "NPerfAddin", Type = ExtensionType.Core)]
    public class NPerfAddin : IAddin
    {
        /// <summary>
        /// One record collector for the whole process, reached by the listener, the decorated tests
        /// and the run-end flush through the static property.
        /// </summary>
        private static NPerfResultHelper _resultHelper = new NPerfResultHelper();
        private static StreamWriter _writer;
        
        public NPerfAddin()
        {
            // Append is false, so each construction truncates the log and replaces the writer that
            // the static Log methods use.
            _writer = new StreamWriter("c:\\debug.log", false);
        }
        
        public static NPerfResultHelper NPerfResultHelper { get { return _resultHelper;} }


        
	    /// <summary>
	    /// Level and category are not written; the flush after each line keeps the file current.
	    /// </summary>
	    internal static void Log(InternalTraceLevel level, string message, string category)
		{
            _writer.WriteLine(message);
            _writer.Flush();
		}

        internal static void Log(InternalTraceLevel level, string message, string category, Exception ex)
        {
            _writer.WriteLine(message + " " + ex.ToString());
            _writer.Flush();            
        }

        public bool Install(IExtensionHost host)
        {
            NPerfAddin.Log(InternalTraceLevel.Info, "Init NPerf Plugin", NPerfLoginCategory.Init);
            IExtensionPoint listeners = host.GetExtensionPoint("EventListeners");
            listeners.Install(new NPerfEventListener(this));

            IExtensionPoint decorators = host.GetExtensionPoint("TestDecorators");
            decorators.Install(new NPerfDecorator(this));

            return true;
        }
    }
}
