/*
 * Supplies child view configurations by interface name and validates expression strings.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;


namespace Valdera.Kernel.Meta
{
    public interface IUbiViewConfigurationProvider
    {
       UbiViewConfiguration GetChildConfiguration(String interfaceName);
       UbiViewConfiguration.ValidationResult ValidateExpression(String expression);
    }
}
