/*
 * Expression node for a local variable held at a fixed offset on the evaluation context's stack.
 * Reads and writes go through ExpressionContext by StackOffset, and the name is used only for
 * formatting. Whether the node can be assigned is fixed at construction, and SetValue asserts it
 * before writing. The domain is the one supplied to the constructor, and the node has no
 * this-domain.
 */
namespace Valdera.Kernel.Expressions
{
    using System
;
    using Valdera.Kernel.Core
;
    using Valdera.Kernel.Meta
;
    using Valdera.Kernel.Sql
;

    // ______________________________________________________________________________________________
    public sealed class UbiVariableExpression : UbiExpression
    // ==============================================================================================
    {
        /// <summary>
        /// Fixed at construction. It is exposed through IsAssignable and checked by SetValue.
        /// </summary>
        private readonly bool _isAssignable;

        #region Public API

        /// <summary>
        /// The offset is stored as given, with no range check in this class.
        /// </summary>
        public UbiVariableExpression(string name, UbiDomain domain, int stackOffset, bool isAssignable)
        // ------------------------------------------------------------------------------------------
        {
            Name         = name;
            Domain       = domain;
            StackOffset  = stackOffset;
            _isAssignable = isAssignable;
        }


        /// <summary>
        /// Returned by Format. Evaluation uses only StackOffset.
        /// </summary>
        public string Name
        // ------------------------------------------------------------------------------------------
        {
            get;
        }


        /// <summary>
        /// The stack slot used by both GetValue and SetValue.
        /// </summary>
        public int StackOffset
        // ------------------------------------------------------------------------------------------
        {
            get;
        }
        #endregion

        #region "UbiExpression implementation"

        // UbiExpression
        public override UbiDomain Domain
        // ------------------------------------------------------------------------------------------
        {
            get;
        }


        // UbiExpression
        public override UbiDomain ThisDomain
        // ------------------------------------------------------------------------------------------
            => null;


        // Ubi Meta Layer
        protected internal override object GetValue(SbfContext context, object thisObj)
        // ------------------------------------------------------------------------------------------
            => context.ExpressionContext.GetStackValue(StackOffset);


        // Ubi Meta Layer
        protected internal override void SetValue(SbfContext context, object thisObj, object val)
        // ------------------------------------------------------------------------------------------
        {
            // Checked before the write, so callers should consult IsAssignable first.
            UbiCore.Assert(_isAssignable);
            // Writes to the same slot that GetValue reads.
            context.ExpressionContext.SetStackValue(StackOffset, val);
        }

        // UbiExpression
        public override bool IsAssignable
        // ------------------------------------------------------------------------------------------
            => _isAssignable;

        // UbiExpression
        public override string Format(bool exact)
        // ------------------------------------------------------------------------------------------
            => Name;
        #endregion
    }
}
