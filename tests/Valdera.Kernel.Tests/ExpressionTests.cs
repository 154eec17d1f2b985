/*
 * Compiles expression text with UbiJavaExpressionCompiler and checks three things: evaluation with
 * operator precedence, the message given for a syntax error, and that formatting a parsed select
 * statement gives back its source text.
 */
using Valdera.Kernel.Expressions;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class ExpressionTests
    {
        [Fact]
        public void CompilesAndEvaluatesAnExpression()
        {
            var compiler = new UbiJavaExpressionCompiler();
            UbiExpression expression = compiler.ParseExpression(new UbiCompilationContext(), "2 + 3 * 4", null);

            // Multiplication binds first: 3 * 4 = 12, then 2 + 12 = 14. The result is converted,
            // so the check does not depend on which numeric type the evaluator returns.
            Assert.Equal(14, System.Convert.ToInt32(expression.GetValue(new UbiEvaluationContext(), null)));
        }

        [Fact]
        public void AnExpressionWithASyntaxErrorGivesItsMessage()
        {
            var compiler = new UbiJavaExpressionCompiler();
            // ThrowsAny also accepts exception types derived from Exception; the stray closing
            // parenthesis has no matching opening one.
            var error = Assert.ThrowsAny<System.Exception>(() => compiler.ParseExpression(new UbiCompilationContext(), "2 + 3 )", null));

            Assert.Contains("Erreur de syntaxe dans l'expression", error.Message);
        }

        [Fact]
        public void FormatsTheCaseValuesOfASelectStatement()
        {
            var compiler = new UbiJavaExpressionCompiler();
            UbiExpression statement = compiler.ParseExpression(new UbiCompilationContext(), "@select 2 @case 1 {} @case 2 {}", null);

            // Format(true) must reproduce the select statement and both of its cases exactly as
            // they were written.
            Assert.Equal("@select 2 @case 1 {} @case 2 {}", statement.Format(true));
        }
    }
}
