
using Valdera.Script.Compiler;
using Valdera.Script.Helpers;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Delegate for setting the value of a member of an object.
    /// </summary>
    /// <param name="target">Target object. Can be null for static members.</param>
    /// <param name="value">Value to set.</param>
    internal delegate void MemberSetterDelegate(object target, object value);

    /// <summary>
    /// Represents a member of an object.
    /// </summary>
    /// <remarks>
    /// This expression refers to the value of a member (property, field, event) on a target object.
    /// </remarks>
    public class MemberExpression : Expression
    {
        private readonly MemberEvalDelegate _eval;     // evaluation callback
        
        internal MemberExpression(ParseNode parseNode, Expression target, string memberName, TypeDescriptor type, MemberEvalDelegate eval)
            : base(parseNode)
        {
            Target = target;
            MemberName = memberName;
            Type = type;
            _eval = eval;
        }

        public override TypeDescriptor Type { get; }

        #region Properties

        /// <summary>
        /// Gets the object target object this memeber belongs to.
        /// </summary>
        public Expression Target { get; }

        /// <summary>
        /// Gets the name of the member.
        /// </summary>
        public string MemberName { get; }

        #endregion

        /// <summary>
        /// A null target means the member is resolved without a receiver; an untyped target returns
        /// the node uncompiled.
        /// </summary>
        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            Expression target = null;

            //
            // Compile the target
            //

            if (Target != null)
            {
                target = Target.CompileType(typeCompiler);
                if (target.Type == null)
                    return this;
            }

            //
            // Resolve the member
            //

            Expression result = typeCompiler.ResolveMember(this, target, MemberName);
            // Failure to resolve is a hard compilation error, unlike untyped operands.
            if (result == null)
                throw CompilationException(string.Format(ParserStrings.CannotResolve, MemberName));
            return result;
        }

        public override object GetValue(EvaluationContext context)
        {
            try
            {
                //
                // Get the target value
                //

                object target = (Target is TypeExpression) ? null : Target.GetValue(context);

                //
                // Receive the member value
                //

                return _eval(target);
            }
            catch (System.Exception e)
            {
                throw EvaluationException(context, string.Format(ParserStrings.MemberGetFailed, MemberName), e);
            }
        }

        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            Target?.ClearDebugInformations();
        }

        protected internal override bool IsConstant => false;
    }
}
