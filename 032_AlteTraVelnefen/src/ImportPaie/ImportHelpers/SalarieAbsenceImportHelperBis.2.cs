using System.Collections.Generic;
using Valdera.Kernel.Meta;
using AlteTra.Model.ImportPaie;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.BLInterfaces;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal class SalarieAbsenceImportHelperBis : DonneeImportHelperBis
    {
        private UbiDate _dateDebut
        {
            get { return FindValueAsDate("DateDebut"); }
        }

        private UbiDate _dateFin
		{
			get { return FindValueAsDate("DateFin"); }
		}

        /// <summary>
        /// When the file gives no validity date, the end date is used, so an absence from 1 to 5
        /// March is valid on 5 March.
        /// </summary>
        private UbiDate _dateValidite
        {
            get
            {
                UbiDate dateValidite = FindValueAsDate("DateValidite");
                if (dateValidite != null)
                {
                    return dateValidite;
                }
                return _dateFin;
            }
        }

        public SalarieAbsenceImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        /// <summary>
        /// Start and end dates are the absence key, so both are needed to find or create it.
        /// </summary>
        protected override bool VerifiePrimaryKey()
        {
            return _dateDebut != null && _dateFin != null;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ISalarie salarie = parent as ISalarie;
            // A missing declaration record is created so the absence has an owner id; the parent
            // must be an ISalarie.
            ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
            if (salarieDADSU == null)
            {
                salarieDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
                salarieDADSU.IdSalarie = salarie.InstanceId;
            }

            ISalarieAbsenceDADSU salarieAbsenceDADSU = MainManager.DeclarationDADSUManager.CreateSalarieAbsenceDADSU();
            salarieAbsenceDADSU.IdSalarieDADSU = salarieDADSU.InstanceId;
            salarieAbsenceDADSU.DateDebut = _dateDebut;
            salarieAbsenceDADSU.DateFin = _dateFin;

            return salarieAbsenceDADSU;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            ISalarie salarie = parent as ISalarie;
            if (salarie != null)
            {
                ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
                if(salarieDADSU != null)
                {
                    return salarieDADSU.GetFromSalarieAbsencesDADSU(_dateDebut, _dateFin);
                }
            }

            return null;
        }

        /// <summary>
        /// Each Set call keeps the current value passed in as its fallback, so fields absent from
        /// the file leave existing data as it is.
        /// </summary>
        protected override void RemplitPaieObject()
        {
            ISalarieAbsenceDADSU salarieAbsenceDADSU = (ISalarieAbsenceDADSU)Transactable;

            salarieAbsenceDADSU.DateValidite = _dateValidite;
            salarieAbsenceDADSU.Motif = this.SetString("MotifDADSU", salarieAbsenceDADSU.Motif);
            salarieAbsenceDADSU.Duree = this.SetDecimal("Duree", salarieAbsenceDADSU.Duree);
            salarieAbsenceDADSU.TypeDuree = (AlteTra.Model.Outils.DureeEnum)this.SetEnum("Unite", salarieAbsenceDADSU.TypeDuree);
            salarieAbsenceDADSU.TypeValorisation = (AlteTra.Model.Plannings.TypeJourEnum)this.SetEnum("TypeUnite", salarieAbsenceDADSU.TypeValorisation);
        }

        /// <summary>
        /// Absences whose validity date falls within debut..fin and were not handled by this import
        /// are deleted; those with no validity date or outside the period are kept. SalarieDADSU
        /// must not be null here.
        /// </summary>
        internal static void Purge(UbiDate debut, UbiDate fin, ISalarie salarie, List<ISalarieAbsenceDADSU> absencesTraitees)
        {
            foreach (ISalarieAbsenceDADSU absenceDADSU in salarie.SalarieDADSU.SalarieAbsencesDADSU)
            {
                if (absenceDADSU.DateValidite != null && (absenceDADSU.DateValidite >= debut) && (absenceDADSU.DateValidite <= fin))
                {
                    if (!absencesTraitees.Exists(item => item.InstanceId == absenceDADSU.InstanceId))
                    {
                        absenceDADSU.Delete();
                    }
                }
            }
        }
    }
}
