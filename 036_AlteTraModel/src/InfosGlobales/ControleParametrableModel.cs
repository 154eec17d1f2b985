using System;
using System.Resources;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using AlteTra.Model.Main;
using CmpEnum = Valdera.Kernel.Core.UbiString.Domain.CmpEnum;
using CharConstraintEnum = Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum;

namespace AlteTra.Model.InfosGlobales
{
    #region Modèle de ControleParametrable

    /// <summary>
    /// Modèle contenant les définitions de ControleParametrable.
    /// </summary>
    [System.Serializable]
    public abstract class ControleParametrableModel : PaieTransactableModel
    {
        #region Propriétés du modèle de ControleParametrable

        /// <summary>
        /// Code du contrôle paramétrable
        /// </summary>
        public readonly UbiProperty CodeProperty;
        /// <summary>
        /// Date de début d'application du paramétrage
        /// </summary>
        public readonly UbiProperty DateDebutProperty;
        /// <summary>
        /// Date de fin d'application du paramétrage
        /// </summary>
        public readonly UbiProperty DateFinProperty;
        /// <summary>
        /// Type du contrôle
        /// </summary>
        public readonly UbiProperty TypeProperty;
        /// <summary>
        /// Indique si le controle parametrable est desactive
        /// </summary>
        public readonly UbiProperty DesactiveProperty;
        /// <summary>
        /// Niveau de situation du contrôle
        /// </summary>
        public readonly UbiProperty NiveauProperty;
        /// <summary>
        /// Message associé au contrôle parametrable
        /// </summary>
        public readonly UbiProperty MessageProperty;
        /// <summary>
        /// Condition sur l'activation du contrôle (ne pas permettre la sortie du masque par exemple)
        /// </summary>
        public readonly UbiProperty ConditionActivationProperty;
        /// <summary>
        /// Blocage sur les changements de période de paie sur les contrôles mensuels
        /// </summary>
        public readonly UbiProperty BlocageChangementPeriodeProperty;
        /// <summary>
        /// Libellé du controle paramétrable
        /// </summary>
        public readonly UbiProperty LibelleProperty;
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur du modèle.
        /// </summary>
        protected ControleParametrableModel( UbiBaseWorld world, System.Type type, String name )
        	: base(world, type, name, "ControleParametrable")
        {
            // Code is required and capped at 40 characters; it is the secondary key field below.
            CodeProperty = new UbiProperty( this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make( 40, CmpEnum.Smart, CharConstraintEnum.None ), /*dbKeyableFlags*/ ( UbiProperty.Flags.Required ) );
            // Start and end dates of the setting are both optional, and the model does not check
            // their order.
            DateDebutProperty = new UbiProperty( this, "DateDebut", Valdera.Kernel.DateTime.UbiDate.DefaultDomain );
            DateFinProperty = new UbiProperty( this, "DateFin", Valdera.Kernel.DateTime.UbiDate.DefaultDomain );
            // The control type is a required value of TypeControleParametrableEnum.
            TypeProperty = new UbiProperty( this, "Type", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain( typeof(TypeControleParametrableEnum), false ), /*dbFlags*/ ( UbiProperty.Flags.Required ) );
            DesactiveProperty = new UbiProperty( this, "Desactive", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, /*dbFlags*/ ( UbiProperty.Flags.Required ) );
                        // Desactive is marked as a result property as soon as it is created.
                        DesactiveProperty.SetIsResult();
            // The level is a required value of NiveauControleParametrableEnum.
            NiveauProperty = new UbiProperty( this, "Niveau", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain( typeof(NiveauControleParametrableEnum), false ), /*dbFlags*/ ( UbiProperty.Flags.Required ) );
            // Message and activation condition are optional strings of up to 1024 characters.
            MessageProperty = new UbiProperty( this, "Message", Valdera.Kernel.Core.UbiString.Domain.Make( 1024, CmpEnum.Smart, CharConstraintEnum.None, false, true ) );
            ConditionActivationProperty = new UbiProperty( this, "ConditionActivation", Valdera.Kernel.Core.UbiString.Domain.Make( 1024, CmpEnum.Smart, CharConstraintEnum.None, false, true ) );
            // Required flag about blocking payroll period changes.
            BlocageChangementPeriodeProperty = new UbiProperty( this, "BlocageChangementPeriode", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, /*dbFlags*/ ( UbiProperty.Flags.Required ) );
            LibelleProperty = new UbiProperty( this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make( 100, CmpEnum.Smart, CharConstraintEnum.None, false, true ) );

		// Code alone forms the secondary key.
		MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            TableName = "ControleParametrable";
		  // ConstructorUserCode runs last because it uses DesactiveProperty, which must already
		  // exist.
		  CanHaveFactoryPatcher = true;
		  ConstructorUserCode();
        }
        #endregion

        #region NewCollection

		/// <summary>
		/// Création d'une collection de IControleParametrable.
		/// </summary>
		public UbiList<IControleParametrable> NewCollection()
		{
			// The cast holds because the override below returns a UbiList of
			// IControleParametrable.
			return (UbiList<IControleParametrable>)base.NewCollection();
		}

		/// <summary>
		/// Single place where collections of this model are created.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IControleParametrable>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		#endregion

		#region Methodes du modèle de ControleParametrable

		/// <summary>
		/// Retourner la clé d'enregistrement par défaut du composant Paie.Model.InfosGlobales.IControleParametrable.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// Registration key under which the component is registered by default.
			return "AlteTra.Model.InfosGlobales.IControleParametrable";
		}
		#endregion

		#region Ressources String

		public override ResourceManager GetResourceManager()
		{
			// Uses the shared InfosGlobales resource manager.
			return InfosGlobalesBaseStrings.ResourceManager;
		}
		#endregion
		#region UserCode
		private void ConstructorUserCode()
		{
            // Registers Desactive as a preference; it is only valid once the property has been
            // created earlier in the constructor.
            AddPreferences( new UbiProperty[] { DesactiveProperty } );
		}
		#endregion
	}
	#endregion
}
