/*
 * Holds one total line of the payroll-control edition: a pay-item label, a code and an amount, all
 * fixed at construction and read-only afterwards. Instances made by the nested Factory through the
 * two-argument constructor have null texts and a zero total. The base class is given this class's
 * own model, TOTAL_FACTORY.
 */
using System;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU.Edition
{
    [Serializable]
    public sealed class CtrlMtPaieRubriqueTotal : PaieSerializableObject, ICtrlMtPaieRubriqueTotal
    {
        /// <summary>
        /// This is the CtrlMtPaieRubrique factory, not the nested Factory below; instances are
        /// passed to the base with the nested Factory model.
        /// </summary>
        public static readonly CtrlMtPaieRubrique.Factory FACTORY = new CtrlMtPaieRubrique.Factory();

        /// <summary>
        /// Private model handed to the base by the private constructor; static field initialisers
        /// run in textual order, before any instance is built.
        /// </summary>
        private static readonly Factory TOTAL_FACTORY = new Factory();

        public EditionManagerObject ManagerObject { get; }
        private DADSUPaieManager DadsuManager { get; }

        public CtrlMtPaieRubriqueTotal(object parent, UbiMainManager mainManager) : this(parent, mainManager, true)
        {
        }

        /// <summary>
        /// A parent that is not an EditionManagerObject leaves ManagerObject null. The get-only
        /// properties can be set only here, so the values never change after construction.
        /// </summary>
        public CtrlMtPaieRubriqueTotal(object parentEditionManager, string rubriqueCodeLabel, string code, double montant, DADSUPaieManager dadsuManager) : this(parentEditionManager, null)
        {
            ManagerObject = parentEditionManager as EditionManagerObject;
            DadsuManager = dadsuManager;
            Rubrique = rubriqueCodeLabel;
            Code = code;
            Total = montant;
        }

        private CtrlMtPaieRubriqueTotal(object parent, UbiMainManager mainManager, bool generatedConstructor) : base(TOTAL_FACTORY, parent, mainManager)
        {
        }

        public string Rubrique { get; }

        public string Code { get; }

        public double Total { get; }

        /// <summary>
        /// Creates instances under the model name "IFicheCtrlMtPaieSalarieRubriqueTotal" with no
        /// label, code or amount.
        /// </summary>
        public sealed class Factory : FicheCtrlMtPaieSalarieRubriqueTotalModel
        {
            public Factory() : this(true)
            {
            }

            private Factory(bool generatedConstructor) : base("IFicheCtrlMtPaieSalarieRubriqueTotal", typeof(CtrlMtPaieRubriqueTotal))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                return new CtrlMtPaieRubriqueTotal(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new CtrlMtPaieRubriqueTotal(parent, mainManager);
            }
        }
    }
}
