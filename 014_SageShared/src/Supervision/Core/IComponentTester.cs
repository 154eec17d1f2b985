/*
 * Declares the status codes that tests report, the tester and logger contracts, and the
 * TestComponent delegate that CComponentTest invokes as its CallBack.
 */
using System;
using System.Web;

namespace Sage.Shared.Supervision.Core
{
    public enum enumStatus
    {
        Unknown = 0,
        Ok = 1,
        Warning = 2,
        Error = 3,
        Global_Ok = 4,
        Global_Warning = 5,
        Global_Error = 6
    }

    public interface IComponentTester
    {
        void Test(HttpContext context, CComponentTest sender);
    }

    public interface ILogger
    {
        void DoLog(String msg);
    }

    public delegate void TestComponent(HttpContext context, CComponentTest sender);
}
