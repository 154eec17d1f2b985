using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Expressions;
using System.Resources;
using AlteTra.Model.Main;
using AlteTra.Model.Bulletins;

namespace AlteTra.Model.Dossier
{
	/// <summary>
	/// Classe abstraite du modèle de la CompteRenduMetierPas
	/// </summary>
	[Serializable]
	public abstract class CompteRenduMetierPasModel : PaieTransactableModel
	{
		#region Properties

        /// <summary>
        /// Propriété du métamodèle IdentifiantCrm
        /// </summary>
		public readonly UbiProperty IdentifiantCrmProperty;

        /// <summary>
        /// Propriété du métamodèle Siret
        /// </summary>
		public readonly UbiProperty SiretProperty;

        /// <summary>
        /// Propriété du métamodèle Fichier
        /// </summary>
		public readonly UbiProperty FichierProperty;

        /// <summary>
        /// Propriété du métamodèle DateImport
        /// </summary>
		public readonly UbiProperty DateImportProperty;

        /// <summary>
        /// Propriété du métamodèle DateHeureRecepetion
        /// </summary>
		public readonly UbiProperty DateHeureRecepetionProperty;

        /// <summary>
        /// Propriété du métamodèle EstImportManuel
        /// </summary>
        public readonly UbiProperty EstImportManuelProperty;
        #endregion

		#region Indexes

        /// <summary>
        /// Index du métamodèle IndexIdentifiantCrm
        /// </summary>
		public readonly UbiIndex IndexIdentifiantCrmIndex;

        /// <summary>
        /// Index du métamodèle IndexSiret
        /// </summary>
		public readonly UbiIndex IndexSiretIndex;
		#endregion
		
		#region Constructor
        /// <summary>
        /// Constructeur de CompteRenduMetierPasModel
        /// </summary>
		protected CompteRenduMetierPasModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "CompteRenduMetierPas")
		{
			// Mandatory, capped at 100 characters and compared by equality; it is also half of the
			// secondary key declared below.
			IdentifiantCrmProperty = new UbiProperty(this, "IdentifiantCrm", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.No), UbiProperty.Flags.Mandatory);
			// Capped at 14 characters, the fixed length of a SIRET.
			SiretProperty = new UbiProperty(this, "Siret", UbiString.Domain.Make(14, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.No), UbiProperty.Flags.Mandatory);
			// The received file is stored as raw bytes, so one record holds the whole document.
			FichierProperty = new UbiProperty(this, "Fichier", UbiByteArray.Domain.Make(true));
			DateImportProperty = new UbiProperty(this, "DateImport", UbiTimestamp.DefaultDomain);
			// Uses the not-nullable timestamp domain because reception time is part of the
			// secondary key; a missing value would leave the key incomplete.
			DateHeureRecepetionProperty = new UbiProperty(this, "DateHeureRecepetion", UbiTimestamp.NotNullableDomain, UbiProperty.Flags.Mandatory);
            // The second argument gives the explicit storage column name.
            EstImportManuelProperty = new UbiProperty(this, "EstImportManuel", "estImportManuel", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			
			//Index
			IndexIdentifiantCrmIndex = new UbiIndex(this, "IndexIdentifiantCrm", new UbiProperty[] { IdentifiantCrmProperty }, false, true, "", true);
			// Indexes the SIRET alone so that reports can be listed per establishment without
			// needing the identifier.
			IndexSiretIndex = new UbiIndex(this, "IndexSiret", new UbiProperty[] { SiretProperty }, false, true, "", true);
			// One record per identifier and reception time. The same identifier received again at
			// another time is stored as a separate row, not merged.
			MakeSecondaryKey(new UbiProperty[] { IdentifiantCrmProperty, DateHeureRecepetionProperty }, true);
			TableName = "CompteRenduMetierPas";
			// Factory patching is disabled, so this model is used as declared here.
			CanHaveFactoryPatcher = false;
			// Runs last, once every property, index and key exists, so user code can rely on them.
			ConstructorUserCode();
		}
		#endregion

		#region PopulateCollection methods
		/// <summary>
		/// Création d'une collection typée de ICompteRenduMetierPas
		/// </summary>
		public UbiList<ICompteRenduMetierPas> NewCollection()
		{
			// The cast holds because the overload below always builds a UbiList of
			// ICompteRenduMetierPas.
			return (UbiList<ICompteRenduMetierPas>) base.NewCollection();
		}

        /// <summary>
        /// Création d'une collection typée de ICompteRenduMetierPas initialisée avec des valeurs
        /// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ICompteRenduMetierPas>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		#region Access to registration properties
		/// <summary>"Get"
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// This key must match the interface's full name, or registration looks up the wrong
			// type.
			return "AlteTra.Model.Dossier.ICompteRenduMetierPas";
		}
		#endregion

        /// <summary>
        /// Obtention du resource manager
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
		#region User code

		void ConstructorUserCode()
		{
		}
		#endregion
	}
}
