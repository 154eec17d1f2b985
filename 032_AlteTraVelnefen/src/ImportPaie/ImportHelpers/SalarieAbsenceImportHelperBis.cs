/*
 * Imports a DADSU absence of an employee, keyed by start and end date within the employee's
 * SalarieDADSU record. Creation builds the SalarieDADSU first when it is missing and links the
 * absence to it. Filling copies motives, duration, unit and valuation type. It also derives the
 * validity date and the real-time flag from whether a DateValidite cell is present. The static
 * Purge deletes absences whose validity date falls in a period, skipping those of default origin
 * and those listed as handled during the import.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.Plannings;
using AlteTra.Model.Salaries;
using System.Collections.Generic;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class SalarieAbsenceImportHelperBis : DonneeImportHelperBis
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
        /// The validity date falls back to the absence end date when the row has no DateValidite.
        /// </summary>
        private UbiDate _dateValidite
        {
            get
            {
                UbiDate d = FindValueAsDate("DateValidite");
                if (d != null)
                {
                    return d;
                }

                return _dateFin;
            }
        }

        /// <summary>
        /// True exactly when DateValidite is missing, which is also when _dateValidite falls back
        /// to the end date; it feeds DeclarerSurPeriodeAbsence.
        /// </summary>
        private bool _tempsReel
        {
            get
            {
                UbiDate d = FindValueAsDate("DateValidite");
                if (d != null)
                {
                    return false;
                }

                return true;
            }
        }

        public SalarieAbsenceImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        protected override bool VerifiePrimaryKey()
        {
            // Both bounds are required since together they form the lookup key used by
            // GetFromSalarieAbsencesDADSU.
            return _dateDebut != null && _dateFin != null;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ISalarie salarie = parent as ISalarie;
            // The result of the cast is used without a null check, so the parent must be an
            // ISalarie here.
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
                if (salarieDADSU != null)
                {
                    // Matches an existing absence on its start and end dates; an employee with no
                    // DADSU record yields null.
                    return salarieDADSU.GetFromSalarieAbsencesDADSU(_dateDebut, _dateFin);
                }
            }

            return null;
        }

        protected override void RemplitPaieObject()
        {
            ISalarieAbsenceDADSU salarieAbsenceDADSU = (ISalarieAbsenceDADSU)Transactable;
            salarieAbsenceDADSU.DateValidite = _dateValidite;
            salarieAbsenceDADSU.DeclarerSurPeriodeAbsence = _tempsReel;
            salarieAbsenceDADSU.Motif = SetString("MotifDADSU", salarieAbsenceDADSU.Motif);
            salarieAbsenceDADSU.MotifDSN = SetString("MotifDSN", salarieAbsenceDADSU.MotifDSN);
            // A CPS DSN motive clears the DADSU motive just read from MotifDADSU.
            if (salarieAbsenceDADSU.MotifDSN == "CPS")
            {
                salarieAbsenceDADSU.Motif = null;
            }
            salarieAbsenceDADSU.Duree = SetDecimal("Duree", salarieAbsenceDADSU.Duree);
            salarieAbsenceDADSU.TypeDuree = (DureeEnum)SetEnum("Unite", salarieAbsenceDADSU.TypeDuree);
            salarieAbsenceDADSU.TypeValorisation = (TypeJourEnum)SetEnum("TypeUnite", salarieAbsenceDADSU.TypeValorisation);
        }

        /// <summary>
        /// Deletes each absence whose validity date lies in debut to fin inclusive, whose origin is
        /// not ParDefaut, and whose InstanceId is not in absencesTraitees. Absences without a
        /// validity date are kept. salarie.SalarieDADSU is dereferenced directly, so it must exist.
        /// </summary>
        internal static void Purge(UbiDate debut, UbiDate fin, ISalarie salarie, List<ISalarieAbsenceDADSU> absencesTraitees)
        {
            foreach (ISalarieAbsenceDADSU absenceDADSU in salarie.SalarieDADSU.SalarieAbsencesDADSU)
            {
                if (absenceDADSU.DateValidite != null
                     && absenceDADSU.Origine != OrigineObjet.ParDefaut
                    && absenceDADSU.DateValidite >= debut && absenceDADSU.DateValidite <= fin
                    && !absencesTraitees.Exists(item => item.InstanceId == absenceDADSU.InstanceId))
                {
                    absenceDADSU.Delete();
                }
            }
        }
    }
}
