namespace AlteTra.Model.Outils
{
	using System;
	using System.Resources;
    
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Expressions;
    
	/// <summary>
	/// Classe de base <see cref="ITiersAdresse">ITiersAdresse</see>.
	/// </summary>
	[Serializable()]
	public abstract class TiersAdresseModel : AdresseModel
	{        
	    #region UbiProperty
        /// <summary>
        /// <see cref="ITiersAdresse.IdTiers">IdTiers</see>
        /// </summary>
        public readonly UbiProperty IdTiersProperty;
        /// <summary>
        /// <see cref="ITiersAdresse.Tiers">Tiers</see>
        /// </summary>
        public readonly UbiProperty TiersProperty;
	    #endregion
	    #region UbiIndex
        /// <summary>
        /// Index IdxTiers sur les propriétés : 
        /// <see cref="ITiersAdresse.IdTiers">IdTiers</see>
        /// </summary>
        public readonly UbiIndex IdxTiersIndex;
	    #endregion

		/// <summary>
		/// Constructeur du modèle de la classe abstraite <see cref="ITiersAdresse">TiersAdresse</see>.
		/// </summary>
        /// <param name="type">Type d'implementation de la l'object</param>
        /// <param name="name">Nom du modèle</param>
		protected TiersAdresseModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "TiersAdresse")
		{
            #region UbiProperty
            #region IdTiers
            // NotNull makes IdTiers mandatory, matching the mandatory Tiers link that is resolved
            // from it.
            IdTiersProperty = new UbiProperty(this, "IdTiers", UbiGuid.DefaultDomain, 
                UbiProperty.Flags.NotNull);
            #endregion
            #region Tiers
            // The link is resolved through the ITiers primary key index applied to IdTiers, so
            // Tiers and IdTiers must agree; OppositeMandatory adds a mandatory requirement on the
            // opposite side as well as NotNull here.
            TiersProperty = new UbiProperty(this, "Tiers", 
                new UbiDomainThunk("AlteTra.Model.Outils.ITiers"),
				"ITiers.IdxPrimaryKey(IdTiers)", 
                UbiProperty.Flags.NotNull | UbiProperty.Flags.OppositeMandatory);
            #endregion
            #endregion

            #region UbiIndex
            #region IdxTiers
            // IdxTiers covers IdTiers alone; the three true flags and the empty string are passed
            // as they stand and keep their meaning in UbiIndex.
            IdxTiersIndex = new UbiIndex(this, "IdxTiers", new UbiProperty[]
            { 
                IdTiersProperty
            }, true, true, "", true);
            #endregion
            #endregion

            // IdTiers is tied to InstanceId of IPaieTransactable, so the identifier is read as an
            // instance identifier of that transactable model rather than a free value.
            IdTiersProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
            TableName = "TiersAdresse";
            CanHaveFactoryPatcher = true;
			// Runs last, after the table name and property references are set, so any code added
			// there sees a fully built model.
			ConstructorUserCode();
		}

        /// <summary>
        /// Hides the base method by name only; it is not an override, and the cast holds because
        /// the override below always builds a UbiList&lt;ITiersAdresse&gt;.
        /// </summary>
        public UbiList<ITiersAdresse> NewCollection()
        {
            return (UbiList<ITiersAdresse>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Méthode réécrite pour retourner une collection typée
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits,
            object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ITiersAdresse>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Méthode qui retourne le nom de l'interface.
        /// </summary>
        /// <returns>Le nom de l'interface.</returns>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Outils.ITiersAdresse";
        }

        /// <summary>
        /// Retourne le Resource Manager du modèle pour les besoins de la localisation.
        /// </summary>
        /// <returns>Le nom du Resource Manager.</returns>
        public override ResourceManager GetResourceManager()
        {
            return OutilsBaseStrings.ResourceManager;
        }

		/// <summary>
		/// Constructeur utilisateur.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
	}
}
