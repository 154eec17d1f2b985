using System;
using System.Collections.Generic;
using AlteTra.Model.ImportPaie;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.BLInterfaces;
using AlteTra.Velnefen.Salaries;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal class SalarieChangementSituationImportHelperBis : DonneeImportHelperBis
    {
        private UbiDate _dateChangement
        {
            get { return FindValueAsDate("DateChangement"); }
        }

        private string _motifDADSU
        {
            get { return FindValueAsString("MotifDADSU"); }
        }

        private bool? _avecInterruption
        {
            get { return FindValueAsNullableBool("AvecInterruption"); }
        }

        public SalarieChangementSituationImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        protected override bool VerifiePrimaryKey()
        {
            // Change date and reason together form the key of a status change.
            return _dateChangement != null && !String.IsNullOrEmpty(_motifDADSU);
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            return null;
        }

        /// <summary>
        /// This lookup also creates the change and, if needed, the declaration record, so
        /// CreatePaieObject is never needed. Interruption flag is set only on creation and is not
        /// updated for an existing change.
        /// </summary>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            SalarieObject salarie = parent as SalarieObject;

            ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
            if (salarieDADSU == null)
            {
                salarieDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
                salarieDADSU.IdSalarie = salarie.InstanceId;
            }

            ISalarieChangementSituationDADSU salarieChangementSituationDADSU = salarieDADSU.GetFromSalarieChangementsSituationsDADSU(_dateChangement, _motifDADSU);
            if (salarieChangementSituationDADSU == null)
            {
                salarieChangementSituationDADSU = MainManager.DeclarationDADSUManager.CreateSalarieChangementSituationDADSU();
                salarieChangementSituationDADSU.IdSalarieDADSU = salarieDADSU.InstanceId;
                salarieChangementSituationDADSU.DateChangement = _dateChangement;
                salarieChangementSituationDADSU.Motif = _motifDADSU;
                salarieChangementSituationDADSU.AvecInterruption = _avecInterruption;
                salarieChangementSituationDADSU.Exclu = false;
            }

            return salarieChangementSituationDADSU;
        }

        protected override void RemplitPaieObject()
        {
        }

        /// <summary>
        /// Changes dated within debut..fin that this import did not handle are deleted; undated
        /// ones are kept.
        /// </summary>
        internal static void Purge(UbiDate debut, UbiDate fin, ISalarie salarie, List<ISalarieChangementSituationDADSU> changementsTraites)
        {
            foreach (ISalarieChangementSituationDADSU changementDADSU in salarie.SalarieDADSU.SalarieChangementsSituationsDADSU)
            {
                if (changementDADSU.DateChangement != null && (changementDADSU.DateChangement >= debut) && (changementDADSU.DateChangement <= fin))
                {
                    if (!changementsTraites.Exists(item => item.InstanceId == changementDADSU.InstanceId))
                    {
                        changementDADSU.Delete();
                    }
                }
            }
        }
    }
}
