// Stand-in for NUnit 2.x nunit.core / nunit.core.interfaces (namespace NUnit.Core): the test, result and
// event types that NPerfAddin (010) uses. NUnitTestMethod runs its method on a new fixture instance.
using System;
using System.Reflection;

namespace NUnit.Core
{
    public enum InternalTraceLevel
    {
        Default,
        Off,
        Error,
        Warning,
        Info,
        Verbose
    }

    public enum FailureSite
    {
        Test,
        SetUp,
        TearDown,
        Parent,
        Child
    }

    public class TestName
    {
        public string Name;
        public string FullName;

        public override string ToString()
        {
            return FullName;
        }
    }

    public class TestOutput
    {
        public string Text;
    }

    public class TestResult
    {
        private readonly TestName testName;
        private bool failed;
        private string message;

        public TestResult(TestName testName)
        {
            this.testName = testName;
        }

        public string Name { get { return testName.Name; } }
        public string FullName { get { return testName.FullName; } }
        public bool IsSuccess { get { return !failed; } }
        public string Message { get { return message; } }

        public void Failure(string message, string stackTrace, FailureSite failureSite)
        {
            // Only the message is kept in this stub, and the stack trace and failure site are
            // dropped, unlike NUnit's TestResult, which records both.
            failed = true;
            this.message = message;
        }

        public void Error(Exception exception)
        {
            Failure(exception.Message, exception.StackTrace, FailureSite.Test);
        }

        public override string ToString()
        {
            return FullName + (failed ? " failed: " + message : " passed");
        }
    }

    public interface EventListener
    {
        void RunStarted(string name, int testCount);
        void RunFinished(TestResult result);
        void RunFinished(Exception exception);
        void TestStarted(TestName testName);
        void TestFinished(TestResult result);
        void SuiteStarted(TestName testName);
        void SuiteFinished(TestResult result);
        void UnhandledException(Exception exception);
        void TestOutput(TestOutput testOutput);
    }

    public abstract class Test
    {
        private readonly TestName testName;

        protected Test(string fullName, string name)
        {
            testName = new TestName { FullName = fullName, Name = name };
        }

        public TestName TestName { get { return testName; } }
    }

    public class NUnitTestMethod : Test
    {
        private readonly MethodInfo method;

        public NUnitTestMethod(MethodInfo method)
            : base(method.ReflectedType.FullName + "." + method.Name, method.Name)
        {
            this.method = method;
        }

        public MethodInfo Method { get { return method; } }

        /// <summary>Runs the method on a new instance of its fixture; an exception fails the result.</summary>
        public virtual TestResult RunTest()
        {
            TestResult result = new TestResult(TestName);
            try
            {
                // Only the method itself runs here, with no SetUp or TearDown, unlike NUnit, which
                // runs a fixture's set-up and tear-down methods around each test.
                object fixture = method.IsStatic ? null : Activator.CreateInstance(method.ReflectedType);
                method.Invoke(fixture, null);
            }
            catch (TargetInvocationException ex)
            {
                result.Failure(ex.InnerException.Message, ex.InnerException.StackTrace, FailureSite.Test);
            }
            return result;
        }
    }

    public class Reflect
    {
        public static Attribute[] GetAttributes(ICustomAttributeProvider member, bool inherit)
        {
            object[] attributes = member.GetCustomAttributes(inherit);
            Attribute[] result = new Attribute[attributes.Length];
            attributes.CopyTo(result, 0);
            return result;
        }
    }
}
