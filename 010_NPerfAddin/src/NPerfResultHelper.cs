/*
 * Collects one timing and outcome record per test full name and writes them out as an XML report.
 * GetResult creates records on first request, so the listener and RunTest update the same object
 * for a name. Flush maps each record, in the order it was first requested, to a report test
 * element. It then serializes the whole report to PerfPublisher.xml in the current directory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using NUnit.Core;

namespace NPerfAddin
{
    public class NPerfResultHelper
    {
        /// <summary>
        /// Both collections are filled together in GetResult: the list fixes the report order, and
        /// the dictionary gives lookup by name.
        /// </summary>
        List<NPerfTestResult> _resultList = new List<NPerfTestResult>();
        Dictionary<string, NPerfTestResult> _resultDict = new Dictionary<string, NPerfTestResult>();

        public NPerfTestResult GetResult(string testName)
        {
            NPerfTestResult result = null;
            // A name not seen before gets a new record added to both collections. Later calls
            // return that same instance, so callers update it in place.
            if (_resultDict.ContainsKey(testName))
            {
                result = _resultDict[testName];
            }
            else
            {
                result = new NPerfTestResult();
                result.Name = testName;
                _resultList.Add(result);
                _resultDict[testName] = result;
            }
            return result;

        }

        public void Flush()
        {
            try
            {
                report report = new report();
                report.name = "Test1";
                report.categ = "Cat1";


                // Flush never clears the list, so calling it again rewrites the file with every
                // record seen so far.
                test[] tests = new test[_resultList.Count];
                NPerfAddin.Log(InternalTraceLevel.Info, "debug:" + _resultList.Count, NPerfLoginCategory.Event);
                int i = 0;
                foreach (NPerfTestResult curResult in _resultList)
                {
                    test t= new test();
                    tests[i] = t;
                    i++;

                    t.executed = testExecuted.yes;
                    t.name = curResult.Name;
                    t.result = new result();
                    t.result.success = new success();
                    if (curResult.HasFailed)
                    {
                        t.result.success.passed = successPassed.no;
                    }
                    else
                    {
                        t.result.success.passed = successPassed.yes;
                    }
                    t.result.success.state = "100";
                    if (curResult.HasTimeOut)
                    {
                        t.result.success.hasTimedOut = successHasTimedOut.@true;
                    }
                    else
                    {
                        t.result.success.hasTimedOut = successHasTimedOut.@false;
                    }

                    t.result.executiontime = new executiontime();
                    t.result.executiontime.isRelevant = executiontimeIsRelevant.@true;
                    // These are the strings CalcEndTime stored, such as "2.5" and "Millisecond".
                    // If CalcEndTime never ran for a record, both are null, and XmlSerializer
                    // omits null attributes.
                    t.result.executiontime.mesure = curResult.Duration;
                    t.result.executiontime.unit = curResult.Unit;


                }
                report.test = tests;


                XmlSerializer serializer = new XmlSerializer(typeof(report));
                // The lines below only log process and directory details; they do not change the
                // report.
                Process process = Process.GetCurrentProcess();

                NPerfAddin.Log(InternalTraceLevel.Info, "dir is :" + process.ProcessName, NPerfLoginCategory.Event);
                NPerfAddin.Log(InternalTraceLevel.Info, "dir is :" + Directory.GetCurrentDirectory(), NPerfLoginCategory.Event);
                NPerfAddin.Log(InternalTraceLevel.Info, "dir is :" + process.StartInfo.WorkingDirectory, NPerfLoginCategory.Event);
                NPerfAddin.Log(InternalTraceLevel.Info, "dir is :" + process.StartInfo.Arguments, NPerfLoginCategory.Event);
                foreach (DictionaryEntry var in process.StartInfo.EnvironmentVariables)
                {
                    NPerfAddin.Log(InternalTraceLevel.Info, "dir is :" + var.Key, NPerfLoginCategory.Event);
                }
                
                // The path uses the current directory at flush time, and XmlTextWriter creates the
                // file or overwrites an existing one.
                using (System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(Path.Combine(Directory.GetCurrentDirectory(), "PerfPublisher.xml"), System.Text.Encoding.UTF8))
                {
                    writer.Formatting = System.Xml.Formatting.Indented;
                    serializer.Serialize(writer, report);
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or writing the report is logged and swallowed, so
                // RunFinished returns normally.
                NPerfAddin.Log(InternalTraceLevel.Info, "Exception:", NPerfLoginCategory.Event, ex);

            }
                
        
        }
    }
}
