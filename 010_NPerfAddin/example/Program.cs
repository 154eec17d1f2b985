/*
 * Drives a test run without a console runner. Add-ins found by attribute register listeners and
 * decorators into a small in-memory host. Each marked method of Samples is then wrapped by the
 * decorators, run, and reported to the listeners between RunStarted and RunFinished. The listener
 * array is taken once, after all add-ins are installed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

using NUnit.Core;
using NUnit.Core.Extensibility;

namespace NPerfAddin.Example
{
    /// <summary>
    /// Two timed tests: one well within its limit, one past it.
    /// </summary>
    public class Samples
    {
        /// <summary>
        /// A 10 ms sleep against a 1-second limit.
        /// </summary>
        [NPerfDurationTest(1, TimePeriod.Second)]
        public void WithinLimit()
        {
            Thread.Sleep(10);
        }

        /// <summary>
        /// A 300 ms sleep against a 100 ms limit, three times the allowance.
        /// </summary>
        [NPerfDurationTest(100, TimePeriod.Millisecond)]
        public void PastLimit()
        {
            Thread.Sleep(300);
        }
    }

    /// <summary>
    /// Plays the NUnit 2 runner's part: loads the add-in assembly, installs its [NUnitAddin] types into
    /// an extension host, runs the marked methods of Samples through the decorators and fires the events.
    /// PerfPublisher.xml is written into the current directory when the run finishes.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Keeps extensions in install order, which is the order in which decorators wrap tests and
        /// listeners receive events.
        /// </summary>
        class ExtensionPoint : IExtensionPoint
        {
            public readonly List<object> Extensions = new List<object>();

            public void Install(object extension)
            {
                Extensions.Add(extension);
            }
        }

        class ExtensionHost : IExtensionHost
        {
            public readonly ExtensionPoint Listeners = new ExtensionPoint();
            public readonly ExtensionPoint Decorators = new ExtensionPoint();

            public IExtensionPoint GetExtensionPoint(string name)
            {
                // Only these two point names are served; an add-in asking for any other name gets
                // null.
                return name == "EventListeners" ? Listeners : name == "TestDecorators" ? Decorators : null;
            }
        }

        public static void Main(string[] args)
        {
            ExtensionHost host = new ExtensionHost();
            // Instantiates only types that carry NUnitAddinAttribute directly. Each needs a public
            // parameterless constructor and must implement IAddin, or the cast throws.
            foreach (Type type in Assembly.Load("NPerfAddin").GetTypes())
                if (type.IsDefined(typeof(NUnitAddinAttribute), false))
                    ((IAddin)Activator.CreateInstance(type)).Install(host);
            // Every installed listener must be an EventListener, or Cast throws when the array is
            // built.
            EventListener[] listeners = host.Listeners.Extensions.Cast<EventListener>().ToArray();

            // GetMethods returns only public methods, and IsDefined also matches attributes
            // derived from NPerfAttribute.
            MethodInfo[] methods = typeof(Samples).GetMethods().Where(m => m.IsDefined(typeof(NPerfAttribute), false)).ToArray();
            TestResult suite = new TestResult(new TestName { Name = "Samples", FullName = typeof(Samples).FullName });
            foreach (EventListener listener in listeners)
                listener.RunStarted(suite.FullName, methods.Length);
            foreach (MethodInfo method in methods)
            {
                Test test = new NUnitTestMethod(method);
                foreach (ITestDecorator decorator in host.Decorators.Extensions)
                    test = decorator.Decorate(test, method);
                foreach (EventListener listener in listeners)
                    listener.TestStarted(test.TestName);
                // The cast requires the final decorated test to still be an NUnitTestMethod.
                TestResult result = ((NUnitTestMethod)test).RunTest();
                foreach (EventListener listener in listeners)
                    listener.TestFinished(result);
                Console.WriteLine(result);
            }
            foreach (EventListener listener in listeners)
                listener.RunFinished(suite);
        }
    }
}
