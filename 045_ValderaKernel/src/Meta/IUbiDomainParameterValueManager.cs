/*
 * Resolves a named domain parameter to an integer value.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Meta
{
    public interface IUbiDomainParameterValueManager
    {
        Int32 GetDomainParameterValue(String parameterName);
    }

}
