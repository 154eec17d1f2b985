/*
 * Receives NUnit run events, logs each one and keeps the shared result records current.
 * TestStarted stamps the start time on the record for the test's full name. TestFinished stores
 * pass or fail and finishes the timing. RunFinished with a result writes the report through the
 * result helper.
 */
using System;
using System.Linq;

using NUnit.Core;
using NUnit.Core.Extensibility;

namespace NPerfAddin
{
    /// <summary>
    /// This is the main component to listen to event from nunit... During tests ...
    /// </summary>
    public class NPerfEventListener : EventListener
    {
        private NPerfAddin _addIn;


        public NPerfEventListener(NPerfAddin addIn)
        {
            _addIn = addIn;
        }


	    public void RunFinished(Exception exception)
		{
            NPerfAddin.Log(InternalTraceLevel.Info, "RunFinished:" + exception.ToString(), NPerfLoginCategory.Event);
        }

        /// <summary>
        /// Only this overload flushes the report; the exception overload just logs.
        /// </summary>
        public void RunFinished(TestResult result)
		{
            NPerfAddin.Log(InternalTraceLevel.Info, "RunFinished:" + result, NPerfLoginCategory.Event);
            NPerfAddin.NPerfResultHelper.Flush();
        }

	    public void RunStarted(string name, int testCount)
		{
            NPerfAddin.Log(InternalTraceLevel.Info, "RunStart:" + name, NPerfLoginCategory.Event);
        }

       
 	    public void SuiteFinished(TestResult result)
		{
            NPerfAddin.Log(InternalTraceLevel.Info, "SuiteFinished:", NPerfLoginCategory.Event);
        }

	    public void SuiteStarted(TestName testName)
		{
            NPerfAddin.Log(InternalTraceLevel.Info, "SuiteStarted:" + testName, NPerfLoginCategory.Event);
        }

	    public void TestFinished(TestResult result)
		{
            NPerfAddin.Log(InternalTraceLevel.Info, "TestFinished:" + result.Name, NPerfLoginCategory.Event);
            // Results are matched by full name, so two tests with the same name in different
            // fixtures keep one entry each.
            NPerfTestResult perftResult = NPerfAddin.NPerfResultHelper.GetResult(result.FullName);
            // This is overwritten on every finish, so the last result reported under a full name
            // decides the record's outcome.
            if (result.IsSuccess)
            {
                perftResult.HasFailed = false;
            }
            else
            {
                perftResult.HasFailed = true;
            }

            // If NPerfTestMethod.RunTest has already computed the duration for this name, this
            // call returns 0.0 and changes nothing. Otherwise, as for undecorated tests, the
            // elapsed time is recorded here.
            perftResult.CalcEndTime(NPerfTimeHelper.Value);
        }

	    public void TestOutput(TestOutput testOutput)
		{
            NPerfAddin.Log(InternalTraceLevel.Info, "TestOutput:" + testOutput.Text, NPerfLoginCategory.Event);
        }

	    public void TestStarted(TestName testName)
		{
            // Creates the record on first sight. A repeated start under the same name resets
            // StartTime, but once a duration is stored, CalcEndTime keeps the old value.
            NPerfTestResult perftResult = NPerfAddin.NPerfResultHelper.GetResult(testName.FullName);
            perftResult.StartTime = NPerfTimeHelper.Value;
            NPerfAddin.Log(InternalTraceLevel.Info, "TestStarted:" + testName, NPerfLoginCategory.Event);
        }

	    public void UnhandledException(Exception exception)
		{
            NPerfAddin.Log(InternalTraceLevel.Info, "UnhandledException:", NPerfLoginCategory.Event, exception);
        }
	}
}
