/*
 * Describes the manager object for the Outils models. It holds one collection property for each of
 * twelve persisted models and exposes each model, plus the two DTO models, through properties that
 * only subclasses can set. The constructor marks the model as a manager, declares the twelve
 * collection properties and then calls the abstract InitSubFactories. Each collection property is
 * bound by a path string to an index of its element interface. For example, historiques lists
 * three * to match the three properties of HistoriqueModel's secondary key.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.Outils
{
	[Serializable]
	public abstract class OutilsManagerModel : AlteTra.Model.Main.PaieTransactableModel
	{
		public readonly Valdera.Kernel.Meta.UbiProperty ColTiersProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ColAdresseProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ColPersonneProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ColFormatChaineProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ColBanqueProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ColPersonneAdresseProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ColTiersAdresseProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ColParametresProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ColHistoriqueProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ColTiersContactProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ColLogTrackingProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ColNotificationProperty;
		/// <summary>
		/// This is called from this class's constructor, so a subclass override runs before the
		/// subclass constructor body. It can rely only on field initializers, not on fields that
		/// the body assigns.
		/// </summary>
		protected abstract void InitSubFactories();
		/// <summary>
		/// Nothing in this class assigns these model properties, so they remain null until a
		/// subclass sets them.
		/// </summary>
		public TiersModel TiersModel { get; protected set; }
		public AdresseModel AdresseModel { get; protected set; }
		public PersonneModel PersonneModel { get; protected set; }
		public FormatChaineModel FormatChaineModel { get; protected set; }
		public BanqueModel BanqueModel { get; protected set; }
		public PersonneAdresseModel PersonneAdresseModel { get; protected set; }
		public TiersAdresseModel TiersAdresseModel { get; protected set; }
		public ParametresModel ParametresModel { get; protected set; }
		public HistoriqueModel HistoriqueModel { get; protected set; }
		public TiersContactModel TiersContactModel { get; protected set; }
		public LogTrackingModel LogTrackingModel { get; protected set; }
		public NotificationModel NotificationModel { get; protected set; }

		/// <summary>
		/// The two DTO models get no collection property, unlike the twelve models above.
		/// </summary>
		public ChaineDtoModel ChaineDtoModel { get; protected set; }
		public ZoomGeneriqueDtoModel ZoomGeneriqueDtoModel { get; protected set; }
		protected OutilsManagerModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name, string externalName)
			: base(world, type, name, externalName)
		{
			// The model is marked as a manager first, before any collection property is declared
			// on it.
			this.SetIsManager();
			// Property Declarations
			this.ColTiersProperty = new Valdera.Kernel.Meta.UbiProperty(this, "tierss", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ITiers.IdxSecondaryKey(*)");
			this.ColAdresseProperty = new Valdera.Kernel.Meta.UbiProperty(this, "adresses", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAdresse.IdxPrimaryKey(*)");
			this.ColPersonneProperty = new Valdera.Kernel.Meta.UbiProperty(this, "personnes", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IPersonne.IdxSecondaryKey(*)");
			this.ColFormatChaineProperty = new Valdera.Kernel.Meta.UbiProperty(this, "formatChaines", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IFormatChaine.IdxSecondaryKey(*,*)");
			this.ColBanqueProperty = new Valdera.Kernel.Meta.UbiProperty(this, "banques", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IBanque.IdxPrimaryKey(*)");
			this.ColPersonneAdresseProperty = new Valdera.Kernel.Meta.UbiProperty(this, "personneAdresses", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IPersonneAdresse.IdxPrimaryKey(*)");
			this.ColTiersAdresseProperty = new Valdera.Kernel.Meta.UbiProperty(this, "tiersAdresses", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ITiersAdresse.IdxPrimaryKey(*)");
			this.ColParametresProperty = new Valdera.Kernel.Meta.UbiProperty(this, "parametress", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IParametres.IdxPrimaryKey(*)");
			// The three * line up with HistoriqueModel's secondary key on IdObjetPaie,
			// NomPropriete and DateFinValidite.
			this.ColHistoriqueProperty = new Valdera.Kernel.Meta.UbiProperty(this, "historiques", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IHistorique.IdxSecondaryKey(*,*,*)");
			this.ColTiersContactProperty = new Valdera.Kernel.Meta.UbiProperty(this, "tiersContacts", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ITiersContact.IdxSecondaryKey(*)");
			this.ColLogTrackingProperty = new Valdera.Kernel.Meta.UbiProperty(this, "logTrackings", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ILogTracking.IdxPrimaryKey(*)");
			// InitSubFactories runs right after this last declaration, so any override can already
			// read all twelve collection properties.
			this.ColNotificationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "notifications", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "INotification.IdxPrimaryKey(*)");
			// Storage Declarations
			// Group Declarations
			// Side Declarations
			// Side Constructor Declaration
			InitSubFactories();
			// End of Side Constructors

			// Key Group Declaration

			//	End of Key Group Declaration


		}
	}
}
