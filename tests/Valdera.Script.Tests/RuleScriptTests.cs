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
            protected override object GetGlobalVariableValue(string name) => null;
        }

        /// <summary>
        /// Parses and compiles the sources as the script engine does: one block per source, every
        /// block compiled against all of them.
        /// </summary>
        private static Dictionary<string, DefinitionBlock> _compile(CompilationResult result, params (string Name, string Text)[] sources)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            var parser = new DefinitionBlockParser();
            var blocks = new Dictionary<string, DefinitionBlock>();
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
            Assert.Equal(42.5m, salaire.GetValue(new Contexte()));
        }

        [Fact]
        public void TypeCheckingRejectsAWrongOperand()
        {
            var result = new CompilationResult(default(SourceLocation));

            _compile(result, ("Paie", "Total := 1 + vrai"));

            var error = Assert.Single(result.Diagnoses, d => d.Severity == Severity.Error);
            Assert.Equal("impossible d'ajouter Boolean à Int64", error.Message);
        }
    }
}
