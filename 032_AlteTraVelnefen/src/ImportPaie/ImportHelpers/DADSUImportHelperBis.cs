/*
 * Imports a DADSU declaration keyed by its message, start and end dates and declaration type. Both
 * dates are required, a missing type or message gets a default value, and only Periodicite and
 * MotifDepot are filled on the found or created declaration.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class DADSUImportHelperBis : DonneeImportHelperBis
    {
        public DADSUImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager) : base(elementsParent, mainManager)
        {
        }

        private UbiDate _dateDebut
        {
            get { return FindValueAsDate("DateDebut"); }
        }

        private UbiDate _dateFin
        {
            get { return FindValueAsDate("DateFin"); }
        }

        private TypeDeclarationDADSU _typeDeclaration
        {
            get
            {
                // When FindValueAsEnum returns null, VERSEMENTS_APPOINT is used; otherwise the
                // short is converted through int to the enum.
                short? retVal = FindValueAsEnum("TypeDeclaration");
                return retVal == null ? TypeDeclarationDADSU.VERSEMENTS_APPOINT : (TypeDeclarationDADSU) (int) retVal;
            }
        }

        private MessageDADSU _message
        {
            get
            {
                // Same fallback pattern as the declaration type, with SIGNATURE_DECLARATION as the
                // default.
                short? retVal = FindValueAsEnum("Message");
                return retVal == null ? MessageDADSU.SIGNATURE_DECLARATION : (MessageDADSU) (int) retVal;
            }
        }

        protected override bool VerifiePrimaryKey()
        {
            // DateFin nulle ou DateDebut nulle
            if (_dateDebut == null || _dateFin == null)
                return false;
            else
                return true;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            IDADSU dadsu = MainManager.DeclarationDADSUManager.CreateDADSU();
            dadsu.DateDebut = _dateDebut;
            dadsu.DateFin = _dateFin;
            dadsu.TypeDeclaration = _typeDeclaration;
            dadsu.Message = _message;
            return dadsu;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // The key values are the ones CreatePaieObject assigns to a new declaration; the end
            // date is passed before the start date.
            return MainManager.DeclarationDADSUManager.GetDADSUBySK(_message, _dateFin, _dateDebut, _typeDeclaration, 0, 0, 0);
        }

        protected override void RemplitPaieObject()
        {
            IDADSU dadsu = (IDADSU) Transactable;
            dadsu.Periodicite = (PeriodiciteDADSU) SetEnum("Periodicite", dadsu.Periodicite);
            dadsu.MotifDepot = SetString("MotifDepot", dadsu.MotifDepot);
        }
    }
}
