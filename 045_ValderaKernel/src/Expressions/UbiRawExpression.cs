/*
 * Holds only a formula text: Format returns ExpressionFormula unchanged, while evaluation and both
 * domain queries throw a UbiException.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Expressions
{
    /// <summary>
    /// Summary description for UbiRawExpression.
    /// </summary>
    public class UbiRawExpression : UbiExpression {
        protected internal override object GetValue(SbfContext context, object thisObj) {
            throw new UbiException("Invalid call on raw expression");
        }

        public override string Format(bool exact) {
            return ExpressionFormula;
        }

        public override UbiDomain Domain {
            get { throw new UbiException("Invalid call on raw expression"); }
        }

        public override UbiDomain ThisDomain {
            get { throw new UbiException("Invalid call on raw expression"); }
        }
    }
}
