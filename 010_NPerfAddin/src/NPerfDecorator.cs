/*
 * Wraps each NUnit test method that carries performance attributes in an NPerfTestMethod
 * configured from those attributes. Any other test is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using NUnit.Core;
using NUnit.Core.Extensibility;

namespace NPerfAddin
{
    /// <summary>
    /// This decorator looks for attribute that are defined for a method ...
    /// </summary>
    public class NPerfDecorator : ITestDecorator
    {
        private NPerfAddin _addin;

        public NPerfDecorator(NPerfAddin addin)
        {
            _addin = addin;
        }
       
    	public Test Decorate( Test test, MemberInfo member )
		{
            if (test is NUnitTestMethod)
            {
                //Find list of NPerf attributes
                List<NPerfAttribute> listAtb = new List<NPerfAttribute>();
                Attribute [] atbs = Reflect.GetAttributes(member, false);

                foreach (Attribute atb in atbs)
                {
                    NPerfAttribute npAtb = atb as NPerfAttribute;
                    // Attribute equality compares the attribute type and its field values, so
                    // equal attributes are collected once.
                    if (npAtb != null && !listAtb.Contains(npAtb))
                        listAtb.Add(npAtb);
                }

                //if atbs > 0 construct NPerfTestMethod
                if (listAtb.Count > 0)
                {
                    NPerfTestConfig config = NPerfTestConfig.FromAttributes(listAtb);
                    // The replacement is built from the method alone, so the caller gets a new
                    // test object in place of the one passed in.
                    test = new NPerfTestMethod(((NUnitTestMethod)test).Method, config);
                }
            }

		    return test;
		}
    }
}
