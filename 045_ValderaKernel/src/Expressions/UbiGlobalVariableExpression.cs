/*
 * Expression node that names a process global variable. Evaluation looks the name up in the
 * context's global store, formatting returns the bare name, and the node has no this-domain and
 * adds no edit constraints. The domain is the one given to the constructor and is not checked
 * against the stored value.
 */
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Expressions
{
    // Expression pour designer une variable globale du process

    public sealed class UbiGlobalVariableExpression : UbiExpression
    {
        private readonly string _name;

        public UbiGlobalVariableExpression(string name, UbiDomain domain)
        {
            _name = name;
            Domain = domain;
        }

        /// <summary>
        /// The value is read on each evaluation, so it reflects what was registered at that time.
        /// </summary>
        protected internal override object GetValue(SbfContext context, object thisObj) =>
            context.ExpressionContext.GetGlobalValue(_name);

        public override void AddEditConstraints(UbiEvaluationContext evalContext, object thisObj, string bindingName,
            UbiValidateConstraints constraints)
        {
        }

        public override UbiDomain Domain { get; }

        public override string Format(bool exact) => _name;

        public override UbiDomain ThisDomain => null;
    }
}
