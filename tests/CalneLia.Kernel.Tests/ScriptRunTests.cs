/*
 * Checks three script-engine behaviours: EasyDoc's preprocessing of a template function call, the
 * reset of a formula's running flag when its body throws, and the setting of a mail's boolean
 * field from a script value. Each test builds its object through its own Initialize calls and
 * works on in-memory streams.
 */
using System;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using Sage.Expert.Kernel.Interpreteur;
using Xunit;

namespace CalneLia.Kernel.Tests
{
    public class ScriptRunTests
    {
        [Fact]
        public void ATemplateFunctionGetsItsArgumentsWithoutTheClosingParenthesis()
        {
            var doc = new EasyDoc();
            doc.Initialize();
            doc.InitFunctions();
            CoalaWriteStream ws = CoalaString.WriteStreamOn(string.Empty);

            // The input "(f(x)) fin" must come out as "f(x) fin": the outer parentheses are
            // dropped while the inner pair stays with its argument.
            doc.PreprocessFrom_to_(CoalaString.ReadStreamOn("<#noencoding>(f(x)) fin"), ws);

            Assert.Equal("f(x) fin", ws.Contents());
        }

        [Fact]
        public void AFormulaThatThrowsIsNoLongerMarkedAsRunning()
        {
            var formule = new FormuleGOO { Code = "echec", Corps = (contexte, arguments, sortie) => throw new InvalidOperationException() };
            try
            {
                // ExecuterFormuleHorsContexte_ must let the body's exception through, and
                // EnExecution must be false once it has.
                Assert.Throws<InvalidOperationException>(() => formule.ExecuterFormuleHorsContexte_(formule));

                Assert.False(formule.EnExecution);
            }
            finally
            {
                // The run leaves its interpreter current on this thread.
                InterpreteGOO.interpreteGOOClass._TheInterpreter()?.Dispose();
            }
        }

        [Fact]
        public void AScriptMarksAMailAsDeletedFromTheServer()
        {
            var mail = (Mail)Mail.mailClass.NewInstance();
            mail.Initialize();

            // A boolean of the scripts (type -30008) comes as 1 or 0.
            mail.SetPerformedValue("aEteSupprimeDuServeur", -30008, 1, int.MinValue, int.MinValue, true, true);

            Assert.True(mail.AEteSupprimeDuServeur);
        }
    }
}
