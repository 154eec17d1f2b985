/*
 * Stands in for a plain NUnit test method that has performance attributes, and turns an overlong
 * run into a failure. RunTest first runs the method as usual. It then finishes the timing of the
 * record stored under the test's full name and compares the elapsed nanoseconds with the
 * configured limit.
 */
using System;
using System.Reflection;

using NUnit.Core;


namespace NPerfAddin
{
    /// <summary>
    /// This class is used to decorate a test with and execute according to test specification ...
    /// </summary>
	public class NPerfTestMethod : NUnitTestMethod
	{
        NPerfTestConfig _config;

        public NPerfTestMethod(MethodInfo method, NPerfTestConfig config) : base(method)
        {
            _config = config;
        }

        public override TestResult RunTest()
        {
            NPerfAddin.Log(InternalTraceLevel.Info, "RunTest:" + TestName, NPerfLoginCategory.Test);
            try
            {   
                TestResult result = base.RunTest();
                NPerfTestResult perfResult = NPerfAddin.NPerfResultHelper.GetResult(TestName.FullName);
                // Returns the nanoseconds elapsed since StartTime. If the duration was already
                // computed for this name, it returns 0.0, which never exceeds the limit.
                double t = perfResult.CalcEndTime(NPerfTimeHelper.Value);
                NPerfAddin.Log(InternalTraceLevel.Info, string.Format("RunTest Finish {0} t={1}, limit={2} {3}:", TestName, NPerfTimeHelper.ToDisplay(t), _config.Duration, _config.TimeUnit), NPerfLoginCategory.Test);

                // Example: a limit of 500 Microsecond is 500,000 ns. A t of 750,000 ns exceeds it,
                // and the message shows 750.00 Microsecond.
                if (t > _config.DurationInNs)
                {
                    // A test that already failed keeps its own failure, and HasTimeOut stays false
                    // even when the run was slow.
                    if (result.IsSuccess)
                    {
                        result.Failure(string.Format("fail duration test with t={0}, limit={1} {2}", NPerfTimeHelper.ToDisplay(t), _config.Duration, _config.TimeUnit), "", FailureSite.Test);
                        perfResult.HasTimeOut = true;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // This covers exceptions from both the base run and the timing steps.
                NPerfAddin.Log(InternalTraceLevel.Error, "Exception during Test", NPerfLoginCategory.Test, ex);
                // An error result goes back to NUnit when anything above throws.
                TestResult errorResult = new TestResult(TestName);
                errorResult.Error(ex);
                return errorResult;
            }
        }
	}
}
