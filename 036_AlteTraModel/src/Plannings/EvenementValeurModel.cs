/*
 * Describes the EvenementValeur record kind, a row tied to an event through IdEvenement and
 * holding NbJours, NbHeures, Montant, a date range and start and end times. The constructor
 * creates the properties first. It then builds the secondary key on IdEvenement and InstanceId
 * that EvenementModel's Valeurs collection queries, and finally sets the key reference and the
 * table name.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Script;
using System.Resources;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.Plannings
{
	#region Classe EvenementValeurModel
	[Serializable]
	public abstract class EvenementValeurModel : PaieTransactableModel
	{
		#region Constructeur d'origine du MetaModel
		protected EvenementValeurModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "EvenementValeur")
		{
			IdEvenementProperty = new UbiProperty(this, "IdEvenement", UbiGuid.DefaultDomain, UbiProperty.Flags.Nullable | UbiProperty.Flags.Indexed);
			// NbJours, NbHeures and Montant use the same domains as the properties of the same
			// names in EvenementModel.
			NbJoursProperty = new UbiProperty(this, "NbJours", UbiDecimal.Domain.Make( 5, 2), UbiProperty.Flags.Nullable);
			NbHeuresProperty = new UbiProperty(this, "NbHeures", UbiDecimal.Domain.Make( 10, 2), UbiProperty.Flags.Nullable);
			MontantProperty = new UbiProperty(this, "Montant", UbiDecimal.Domain.Make( 20, 5, false, "DecimalMontant"), UbiProperty.Flags.Nullable);
			DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain, UbiProperty.Flags.Nullable | UbiProperty.Flags.Indexed);
			DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain, UbiProperty.Flags.Nullable | UbiProperty.Flags.Indexed);
			// HeureDebut and HeureFin carry no Nullable flag, unlike the date range above.
			HeureDebutProperty = new UbiProperty(this, "HeureDebut", UbiTime.DefaultDomain);
			HeureFinProperty = new UbiProperty(this, "HeureFin", UbiTime.DefaultDomain);
			// Evenement resolves its parent through IEvenement.IdxPrimaryKey using IdEvenement,
			// the same column that leads the secondary key below.
			EvenementProperty = new UbiProperty(this, "Evenement", UbiBaseObject.DefaultDomain, "IEvenement.IdxPrimaryKey(IdEvenement)",  UbiProperty.Flags.Nullable);
			// Column order matters here. EvenementModel.Valeurs passes the event's InstanceId as
			// the first value, and that value lines up with IdEvenement; swapping the columns
			// would match it against the row's own InstanceId instead.
			MakeSecondaryKey(new UbiProperty[] {IdEvenementProperty, InstanceIdProperty},  true);
			IdEvenementProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			TableName = "EvenementValeur";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		#endregion
		#region Définition des propriétés
		public readonly UbiProperty IdEvenementProperty;
		public readonly UbiProperty NbJoursProperty;
		public readonly UbiProperty NbHeuresProperty;
		public readonly UbiProperty MontantProperty;
		public readonly UbiProperty DateDebutProperty;
		public readonly UbiProperty DateFinProperty;
		public readonly UbiProperty HeureDebutProperty;
		public readonly UbiProperty HeureFinProperty;
		public readonly UbiProperty EvenementProperty;
		#endregion

		/// <summary>
		/// Nouvelle collection.
		/// </summary>
		/// <returns>La nouvelle collection.</returns>
		public UbiList<IEvenementValeur> NewCollection()
		{
			// The cast relies on the override below returning a UbiList<IEvenementValeur>;
			// otherwise it raises InvalidCastException.
			return (UbiList<IEvenementValeur>)base.NewCollection();
		}
		/// <inheritdoc cref="IUbiClass.NewCollection(object[], UbiExpression[], int, object[], bool)"/>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IEvenementValeur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <inheritdoc cref="WorldObject.GetDefaultRegistrationKey()"/>
		protected override string GetDefaultRegistrationKey()
		{
			// The namespace-qualified name of IEvenementValeur is written as a literal, so it must
			// be edited if that interface moves.
			return "AlteTra.Model.Plannings.IEvenementValeur";
		}

		/// <inheritdoc cref="IUbiClass.GetResourceManager()"/>
		public override ResourceManager GetResourceManager()
		{
			return PlanningsBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode() { }
	}
	#endregion
}
