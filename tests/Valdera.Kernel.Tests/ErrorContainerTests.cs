/*
 * Checks that UbiErrorContainer counts an error recorded against an object without a property
 * name. Salarie is a minimal property container whose members all allow editing and do nothing.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class ErrorContainerTests
    {
        private sealed class Salarie : UbiPropertyContainer
        {
            public object BindingKey { get; set; }
            public bool IsEditable => true;
            public bool IsPropertyEditable(string propertyName) => true;
            public void AddPropertyConstraints(UbiEvaluationContext evalContext, UbiExpression expression, string bindingName, UbiValidateConstraints constraints) { }
            public void Validate(UbiEvaluationContext evalContext, UbiErrorContainer errors) { }
        }

        [Fact]
        public void AnErrorOnAnObjectWithoutPropertyNameIsRecorded()
        {
            var errors = new UbiErrorContainer();
            // The cast to string picks the overload that takes a property name, passing null for
            // it.
            errors.AddError(new Salarie(), (string)null, "Matricule absent");

            Assert.Equal(1, errors.ErrorCount);
        }
    }
}
