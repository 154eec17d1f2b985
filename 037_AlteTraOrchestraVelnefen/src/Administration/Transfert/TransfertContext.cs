/*
 * Holds the settings shared by all transfer objects during one run: the application type, the
 * source and target main managers, a flag saying whether the source is the reference base, and the
 * error container. The transfer objects read it through their Context property, for example
 * Context.TargetMainManager for lookups. Every property is get-only, so the values are fixed once
 * a constructor has run.
 */
namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	using Valdera.Kernel.Core;
	using AlteTra.Model.Main;
	using AlteTra.Orchestra.Model.Administration;

	internal sealed class TransfertContext
	{
		/// <summary>
		/// Single-base form: the target is the source manager itself. IsBaseDeReference is called
		/// directly here, so sourceMainManager must not be null.
		/// </summary>
		internal TransfertContext(TypeApplication typeApplication, IPaieMainManager sourceMainManager, UbiErrorContainer errorContainer)
		{
			this.TypeApplication = typeApplication;
			this.SourceMainManager = sourceMainManager;
			this.IsSourceBaseReference = this.SourceMainManager.IsBaseDeReference();
			this.TargetMainManager = sourceMainManager;
			this.ErrorContainer = errorContainer;
		}

		internal TransfertContext(
			TypeApplication typeApplication,
			IPaieMainManager sourceMainManager,
			IPaieMainManager targetMainManager,
			UbiErrorContainer errorContainer)
		{
			this.TypeApplication = typeApplication;
			this.SourceMainManager = sourceMainManager;
			// Unlike the single-base constructor, this one accepts a null source and then treats
			// it as not being the reference base.
			this.IsSourceBaseReference = this.SourceMainManager != null ? this.SourceMainManager.IsBaseDeReference() : false;
			this.TargetMainManager = targetMainManager;
			// Neither constructor sets this flag to anything but false; the other constructor
			// leaves it at the bool default.
			this.IsDestinationPayslipModel = false;
			this.ErrorContainer = errorContainer;
		}

		internal TypeApplication TypeApplication { get; }

		/// <summary>
		/// IsPaie and IsMutualisation are derived from TypeApplication on each read and are never
		/// stored.
		/// </summary>
		internal bool IsPaie => TypeApplication == TypeApplication.PAIE;

		internal bool IsMutualisation => TypeApplication == TypeApplication.MUTUALISATION;

		internal IPaieMainManager SourceMainManager { get; }

		internal bool IsSourceBaseReference { get; }

		internal bool IsDestinationPayslipModel { get; }

		internal IPaieMainManager TargetMainManager { get; }

		internal UbiErrorContainer ErrorContainer { get; }
	}
}
