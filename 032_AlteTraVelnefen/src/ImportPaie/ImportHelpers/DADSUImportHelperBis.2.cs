using Valdera.Kernel.DateTime;

using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	class DADSUImportHelperBis : DonneeImportHelperBis
	{
		UbiDate _dateDebut
		{
			get
			{
				return FindValueAsDate("DateDebut");
			}
		}
		UbiDate _dateFin
		{
			get
			{
				return FindValueAsDate("DateFin");
			}
		}
		/// <summary>
		/// With no type in the file, the two-phase single-sending declaration type is used.
		/// </summary>
		TypeDeclarationDADSU _typeDeclaration
		{
			get
			{
				short? typeDeclaration = FindValueAsEnum("TypeDeclaration");
				if (typeDeclaration.HasValue)
					return (TypeDeclarationDADSU)typeDeclaration;
				else
					return TypeDeclarationDADSU.DADSU2Phases1Envoi;
			}
		}
		/// <summary>
		/// With no message in the file, the standard message is used.
		/// </summary>
		MessageDADSU _message
		{
			get
			{
				short? message = FindValueAsEnum("Message");
				if (message.HasValue)
					return (MessageDADSU)message;
				else
					return MessageDADSU.Standard;
			}
		}

		public DADSUImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
			: base(elementsParent, mainManager)
		{

		}

		/// <summary>
		/// Start and end dates both have to be present to identify a declaration.
		/// </summary>
		protected override bool VerifiePrimaryKey()
		{
			return _dateDebut != null
				&& _dateFin != null;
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

		/// <summary>
		/// The lookup uses the same message, dates and type that creation fills in, so a second
		/// import of the same period finds the first one.
		/// </summary>
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			return MainManager.DeclarationDADSUManager.GetDADSUBySK(_message, _dateFin, _dateDebut, _typeDeclaration,
				1,
				1,
				1,
				null, null);
		}

		/// <summary>
		/// Only the periodicity is filled from the file; the enum setter is given the current value
		/// to fall back on.
		/// </summary>
		protected override void RemplitPaieObject()
		{
			IDADSU dadsu = (IDADSU)Transactable;
			dadsu.Periodicite = (PeriodiciteDADSU)SetEnum("Periodicite", dadsu.Periodicite);
		}
	}
}
