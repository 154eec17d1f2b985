namespace AlteTra.Model.DeclarationDADSU
{
	using System;
	using Valdera.Kernel;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Domains;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Util;
	using Valdera.Kernel.Collections;
	using AlteTra.Model.Main;

	/// <summary>
	/// Représente un changement de situation d'un salarié au cours d'une période de DADSU
	/// Ce changement de situation va être dans ce cas remonter suivant le modèle de la DADSU
	/// </summary>
	[Serializable]
	public abstract class SalarieChangementSituationDADSUModel : PaieTransactableModel
	{
		public readonly UbiProperty IdSalarieDADSUProperty;
		public readonly UbiProperty DateChangementProperty;
		public readonly UbiProperty MotifProperty;
		public readonly UbiProperty ExcluProperty;
		public readonly UbiProperty AvecInterruptionProperty;
		public readonly UbiProperty MotifMSAProperty;
		public readonly UbiProperty SalarieDADSUProperty;


		/// <summary>
		/// Fields first, then the key, the reference, the table and the personal-data levels, which
		/// all use those fields.
		/// </summary>
		protected SalarieChangementSituationDADSUModel(UbiBaseWorld world, Type type, string name)
		 : base(world, type, name, "SalarieChangementSituationDADSU")
		{
			//Declarations
			IdSalarieDADSUProperty = new UbiProperty(this, "IdSalarieDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.RequiredProperty);
			// The change date, reason and exclusion flag are mandatory. AvecInterruption may be
			// null, so there are three states: unset, with interruption and without.
			DateChangementProperty = new UbiProperty(this, "DateChangement", UbiDate.DefaultDomain, UbiProperty.Flags.RequiredProperty);
			MotifProperty = new UbiProperty(this, "Motif", UbiString.Domain.Make(40), UbiProperty.Flags.RequiredProperty);
			ExcluProperty = new UbiProperty(this, "Exclu", UbiBoolean.DefaultDomain, UbiProperty.Flags.RequiredProperty);
			AvecInterruptionProperty = new UbiProperty(this, "AvecInterruption", UbiBoolean.NullableDomain);
			// MotifMSA is optional, up to 40 characters, yet it is the last part of the secondary
			// key. Two changes differing only by this reason can therefore coexist on the same
			// date.
			MotifMSAProperty = new UbiProperty(this, "MotifMSA", UbiString.Domain.Make(40, true));
			// The parent employee declaration is resolved by primary key from IdSalarieDADSU. This
			// is the same id the parent uses as the first key part to list its changes.
			SalarieDADSUProperty = new UbiProperty(this, "SalarieDADSU", UbiBaseObject.DefaultDomain, "ISalarieDADSU.IdxPrimaryKey(IdSalarieDADSU)", UbiProperty.Flags.RequiredProperty);

			//Definitions
			MakeSecondaryKey(new UbiProperty[]{IdSalarieDADSUProperty, DateChangementProperty, MotifProperty, MotifMSAProperty}, true);
			// IdSalarieDADSU refers to IPaieTransactable.InstanceId, linking each change to its
			// declared employee.
			IdSalarieDADSUProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			TableName = "SalarieChangementSituationDADSU";
			CanHaveFactoryPatcher = false;
			// Every change field is registered at Level1 except the parent link, which is Level3
			// like the employee identifier.
			AddGdprProperties();
			ConstructorUserCode();
		}

		#region Methodes
		/// <summary>
		/// The base registrations come first. Keep one entry per personal field when adding
		/// properties.
		/// </summary>
		protected override void AddGdprProperties()
		{
			base.AddGdprProperties();
			GdprProperties.Add(new GdprProperty(this.IdSalarieDADSUProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(this.DateChangementProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(this.MotifProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(this.ExcluProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(this.AvecInterruptionProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(this.MotifMSAProperty, GdprLevel.Level1));
		}
		#endregion

		#region Collections
		/// <summary>
		/// Creates an empty collection constrained to the domain ISalarieChangementSituationDADSU
		/// </summary>
		/// <returns>A new list.<seealso cref="ISalarieChangementSituationDADSU" /></returns>
		public new UbiList<ISalarieChangementSituationDADSU> NewCollection()
		{
			 // The cast relies on the overload below always producing a
			 // UbiList<ISalarieChangementSituationDADSU>.
			 return (UbiList<ISalarieChangementSituationDADSU>) base.NewCollection();
		}

		/// <summary>
		/// Creates a new collection.
		/// </summary>
		/// <param name="contents">contents.</param>
		/// <param name="sortExpressions">sortExpressions.</param>
		/// <param name="sortBits">sortBits.</param>
		/// <param name="restrictingValues">restrictingValues.</param>
		/// <param name="readOnly">readOnly.</param>
		/// <returns>A new list</returns>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISalarieChangementSituationDADSU>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion
		#region structure interne meta
		/// <summary>
		/// Obtient la clé par défaut pour chercher le type dans l'assemblage au moment de la désérialisation.
		/// </summary>
		/// <returns>La clé par défaut.</returns>
		protected override string GetDefaultRegistrationKey()
		{
			// The deserialization lookup uses this string, so it must track the interface's full
			// name.
			return "AlteTra.Model.DeclarationDADSU.ISalarieChangementSituationDADSU";
		}
		/// <summary>
		/// Obtient le gestionnaire de ressources, contenant les ressources des classes de ce package.
		/// </summary>
		/// <remarks>Pour toute interface sur ce modèle, doit retourner le resource manager de la classe concrète.</remarks>
		/// <returns>Le gestionnaire de ressources des classes de ce package.</returns>
		public override System.Resources.ResourceManager GetResourceManager()
		{
		  return  DeclarationDADSUBaseStrings.ResourceManager;
		}
		#endregion

		#region User Code
		private void ConstructorUserCode()
		{
		}
		#endregion
	}
}
