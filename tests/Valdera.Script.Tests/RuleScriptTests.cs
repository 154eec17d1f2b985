/*
 * Compiles rule scripts written in French and checks both diagnoses and evaluated results.
 * _compile parses each named source into a definition block, then compiles every block with a
 * compiler that can see all the blocks, so imports and references between blocks resolve. Errors
 * are collected in the CompilationResult passed in, not thrown. Expressions are then compiled from
 * a block by member name and evaluated against Contexte.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Valdera.Script.Blocks;
using Valdera.Script.Compiler;
using Valdera.Script.Interface;
using Xunit;

namespace Valdera.Script.Tests
{
    public class RuleScriptTests
    {
        private class Contexte : EvaluationContext
        {
            /// <summary>
            /// Every global variable reads as null, so results depend only on the script sources.
            /// </summary>
            protected override object GetGlobalVariableValue(string name) => null;
        }

        /// <summary>
        /// Parses and compiles the sources as the script engine does: one block per source, every
        /// block compiled against all of them.
        /// </summary>
        private static Dictionary<string, DefinitionBlock> _compile(CompilationResult result, params (string Name, string Text)[] sources)
        {
            // The thread culture is set before any parsing; the sources write decimal numbers with
            // a comma, as in 0,5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            var parser = new DefinitionBlockParser();
            var blocks = new Dictionary<string, DefinitionBlock>();
            // All sources are parsed before any is compiled, since a block may refer to a block
            // that comes after it; a repeated name replaces the earlier block.
            foreach (var source in sources)
                blocks[source.Name] = parser.ParseDefinitionBlock(new CompilationContext(source.Name, result), source.Text);
            foreach (var block in blocks.Values)
                block.Compile(new DefinitionBlockCompiler(parser.Grammar, block, new CompilationContext(block.Name, result), blocks, CompilationOption.Default));
            return blocks;
        }

        [Fact]
        public void RuleWithSyntaxErrorGetsItsDiagnosis()
        {
            var result = new CompilationResult(default(SourceLocation));

            // The parenthesis opened before 1 is never closed.
            _compile(result, ("Paie", "Brut := (1 + 2"));

            var error = result.Diagnoses.First(d => d.Severity == Severity.Error);
            Assert.Equal(1, error.Begin.Line);
            Assert.Contains("closing character missing", error.Message);
        }

        [Fact]
        public void FormulaCallsTheFunctionItImports()
        {
            var result = new CompilationResult(default(SourceLocation));
            var blocks = _compile(result,
                ("Commun", "Double(X : entier) := X * 2"),
                ("Paie", "importer Commun\nSalaire := Double(21) + 0,5"));

            Assert.DoesNotContain(result.Diagnoses, d => d.Severity == Severity.Error);
            var salaire = blocks["Paie"].CompileExpression("Salaire", new ExpressionParser(), false);
            // Double(21) = 42, plus 0,5 gives 42.5, returned as a decimal.
            Assert.Equal(42.5m, salaire.GetValue(new Contexte()));
        }

        [Fact]
        public void TypeCheckingRejectsAWrongOperand()
        {
            var result = new CompilationResult(default(SourceLocation));

            _compile(result, ("Paie", "Total := 1 + vrai"));

            // Single also checks that adding a boolean to an integer produces exactly one error.
            var error = Assert.Single(result.Diagnoses, d => d.Severity == Severity.Error);
            Assert.Equal("impossible d'ajouter Boolean à Int64", error.Message);
        }
        [Fact]
        public void CallsAndReferencesBetweenBlocksCompile()
        {
            var result = new CompilationResult(default(SourceLocation));
            var blocks = _compile(result,
                ("Commun.Taux", "_Base := 10\nTaux := _Base * 2"),
                ("Commun.Plafond", "_Base := 100\nPlafond := _Base"),
                ("Paie", "importer Commun\nUn := 1\nTotal := Un() + Taux + Plafond + Commun.Taux.Taux"));

            // Private helpers of two imported blocks share a name; a call with empty parentheses.
            Assert.DoesNotContain(result.Diagnoses, d => d.Severity == Severity.Error);
            // Un() = 1, Taux = 10 * 2 = 20, Plafond = 100, and Commun.Taux.Taux is the same 20, so
            // 1 + 20 + 100 + 20 = 141. Each Taux and Plafond uses the _Base of its own block.
            Assert.Equal(141L, blocks["Paie"].CompileExpression("Total", new ExpressionParser(), false).GetValue(new Contexte()));
        }

        [Fact]
        public void SortTakesOneCriterionOrAList()
        {
            var result = new CompilationResult(default(SourceLocation));
            var blocks = _compile(result, ("Paie", "Un := { 3, 1, 2 } triés par élément\nListe := { 3, 1, 2 } triés par (élément croissant, élément décroissant)"));

            Assert.DoesNotContain(result.Diagnoses, d => d.Severity == Severity.Error);
            foreach (var name in new[] { "Un", "Liste" })
                Assert.Equal(new object[] { 1L, 2L, 3L }, ((System.Collections.IEnumerable)blocks["Paie"].CompileExpression(name, new ExpressionParser(), false).GetValue(new Contexte())).Cast<object>());
        }

        [Fact]
        public void LiteralCutAtLineEndGetsADiagnosis()
        {
            foreach (var text in new[] { "Heure := 12:", "Jour := 12/", "Nombre := 1e" })
            {
                // A new result for each text keeps the diagnoses of one case from passing another.
                var result = new CompilationResult(default(SourceLocation));

                _compile(result, ("Paie", text));

                Assert.Contains(result.Diagnoses, d => d.Severity == Severity.Error && d.Begin.Line == 1);
            }
        }

        [Fact]
        public void PrivateMemberStaysHiddenAfterAPrivilegedCompilation()
        {
            var result = new CompilationResult(default(SourceLocation));
            var paie = _compile(result, ("Paie", "_Secret := 7\nPublic := 1"))["Paie"];

            // With true, the private member can be compiled and gives 7; the later call with false
            // must still refuse it.
            Assert.Equal(7L, paie.CompileExpression("_Secret", new ExpressionParser(), true).GetValue(new Contexte()));
            Assert.Throws<Helpers.CompilationException>(() => paie.CompileExpression("_Secret", new ExpressionParser(), false));
        }
    }
}
