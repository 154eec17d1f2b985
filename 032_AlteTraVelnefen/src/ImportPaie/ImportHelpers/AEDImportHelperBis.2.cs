using AlteTra.Velnefen.DADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using AlteTra.Util;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers {
    /// <summary>
    /// Imports an end-of-contract certificate, stored as a declaration record with the AED message
    /// type.
    /// </summary>
    internal class AEDImportHelperBis : DonneeImportHelperBis {

        private UbiDate _dateDebut {
            get { return FindValueAsDate("DateDebut"); }
        }

        private UbiDate _dateSortie {
            get { return FindValueAsDate("DateSortie"); }
        }

        private String _codeSalarie {
            get { return FindValueAsString("CodeSalarie"); }
        }

        public AEDImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager) : base(elementsParent, mainManager) {
        }

        /// <summary>
        /// The employee code must resolve to an employee and both dates must be present; later
        /// methods call .Value on the employee lookup on that basis.
        /// </summary>
        protected override bool VerifiePrimaryKey() {

            if (!ImportHelper.GetPKSalarie(_codeSalarie, this.MainManager).HasValue) {
                return false;
            }

            return _dateDebut != null && _dateSortie != null && !String.IsNullOrEmpty(_codeSalarie);
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent) {

            IDADSU aed = this.MainManager.DeclarationDADSUManager.CreateDADSU();
            aed.IdSalarie = ImportHelper.GetPKSalarie(_codeSalarie, this.MainManager).Value;
            aed.DateDebut = _dateDebut;
            aed.DateFin = _dateSortie;
            aed.TypeDeclaration = TypeDeclarationDADSU.Declaration;
            aed.Message = MessageDADSU.AED;
            DADSUPaieHelper.PatchNormeAED(aed, this.MainManager);
            // The order number is set after the norm is patched, once the record carries its
            // employee and dates.
            DADSUPaie_Old.SetNumeroOrdreAED(this.MainManager, aed);
            return aed;
        }

        /// <summary>
        /// Matches on employee, both dates, message AED and declaration type by scanning every
        /// declaration, so the cost grows with the number of records.
        /// </summary>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent) {
            
            Guid pkSalarie = ImportHelper.GetPKSalarie(_codeSalarie, this.MainManager).Value;
            foreach (IDADSU dadsu in this.MainManager.DeclarationDADSUManager.GetAllDADSUs()) {
                if(dadsu.Message == MessageDADSU.AED && dadsu.DateFin == _dateSortie && dadsu.DateDebut == _dateDebut &&
                    dadsu.TypeDeclaration == TypeDeclarationDADSU.Declaration &&
                    dadsu.IdSalarie.HasValue && dadsu.IdSalarie.GetValueOrDefault() == pkSalarie) {
                    return dadsu;
                }
            }

            return null;
        }

        /// <summary>
        /// Nothing is copied from the import here; all fields are set at creation.
        /// </summary>
        protected override void RemplitPaieObject() {

        }
    }
}
