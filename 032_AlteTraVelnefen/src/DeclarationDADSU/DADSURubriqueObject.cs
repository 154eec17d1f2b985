/*
 * Represents one item of a DADS-U declaration as a persistent object whose values all live in the
 * property store inherited from PaieObject, not in fields. Each accessor passes a property
 * descriptor, taken from the nested Factory, to a typed read or write helper of the base class.
 * The Factory is both the type's model and the creator of its instances. The constructor is
 * private, so objects only come from Factory.NewInstance, which hands in that same factory; this
 * is why the private Model accessor can cast GetFactory() back to DADSURubriqueModel. Owner links
 * are kept twice, as ids and as object references, each under its own descriptor.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	[Serializable()]
	public sealed partial class DADSURubriqueObject : AlteTra.Velnefen.Main.PaieObject, IDADSURubrique
	{
		[Serializable()]
		public new sealed partial class Factory : DADSURubriqueModel
		{
			/// <summary>
			/// The base model receives the concrete object type and the interface name, which is
			/// how this factory comes to describe and build DADSURubriqueObject.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSURubriqueObject), "IDADSURubrique")
			{
				// The context is built in the constructor body, after the base model is
				// initialised, so it wraps a complete model.
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Passing this factory as the model is what later lets the Model accessor recover it
			/// from GetFactory().
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DADSURubriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DADSURubriqueModel model) : base(model)
				{
				}
			}
		}

		private DADSURubriqueObject(DADSURubriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Numero
		{
			get { return this.StringPropertyValue(this.Model.NumeroProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroProperty, value); }
		}

		public string Valeur
		{
			get { return this.StringPropertyValue(this.Model.ValeurProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurProperty, value); }
		}

		public Guid IdDADSU
		{
			get { return this.GuidPropertyValue(this.Model.IdDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDADSUProperty, value); }
		}

		/// <summary>
		/// Read through the untyped getter and a cast, not a Guid helper, so an unset value comes
		/// back as null rather than a Guid; the cast accepts only a boxed Guid or null.
		/// </summary>
		public Nullable<Guid> IdObjetPaie
		{
			get { return (Nullable<Guid>) this.GetPropertyValue(this.Model.IdObjetPaieProperty); }
			set { this.SetPropertyValue(this.Model.IdObjetPaieProperty, value); }
		}

		public UbiDate DebutPeriode
		{
			get { return this.DatePropertyValue(this.Model.DebutPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.DebutPeriodeProperty, value); }
		}

		public UbiDate FinPeriode
		{
			get { return this.DatePropertyValue(this.Model.FinPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.FinPeriodeProperty, value); }
		}

		public string ValeurInitiale
		{
			get { return this.StringPropertyValue(this.Model.ValeurInitialeProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurInitialeProperty, value); }
		}

		public bool Initialisee
		{
			get { return this.BooleanPropertyValue(this.Model.InitialiseeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.InitialiseeProperty, value); }
		}

		public string Cle
		{
			get { return this.StringPropertyValue(this.Model.CleProperty); }
			set { this.SetStringPropertyValue(this.Model.CleProperty, value); }
		}

		/// <summary>
		/// The enum goes through the untyped enum helpers, so the getter must cast the result back
		/// to OrigineValeurDADSU.
		/// </summary>
		public OrigineValeurDADSU OrigineValeur
		{
			get { return (OrigineValeurDADSU) this.EnumPropertyValue(this.Model.OrigineValeurProperty); }
			set { this.SetEnumPropertyValue(this.Model.OrigineValeurProperty, value); }
		}

		public int Ordre
		{
			get { return this.IntPropertyValue(this.Model.OrdreProperty); }
			set { this.SetIntPropertyValue(this.Model.OrdreProperty, value); }
		}

		public string Hierarchie
		{
			get { return this.StringPropertyValue(this.Model.HierarchieProperty); }
			set { this.SetStringPropertyValue(this.Model.HierarchieProperty, value); }
		}

		public string Position
		{
			get { return this.StringPropertyValue(this.Model.PositionProperty); }
			set { this.SetStringPropertyValue(this.Model.PositionProperty, value); }
		}

		public string ValeurEnvoyee
		{
			get { return this.StringPropertyValue(this.Model.ValeurEnvoyeeProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurEnvoyeeProperty, value); }
		}

		public Guid IdGroupe
		{
			get { return this.GuidPropertyValue(this.Model.IdGroupeProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGroupeProperty, value); }
		}

		/// <summary>
		/// Same nullable pattern as IdObjetPaie, so an absent value reads as null.
		/// </summary>
		public Nullable<Guid> IdParent
		{
			get { return (Nullable<Guid>) this.GetPropertyValue(this.Model.IdParentProperty); }
			set { this.SetPropertyValue(this.Model.IdParentProperty, value); }
		}

		public string CodeRubriquePaie
		{
			get { return this.StringPropertyValue(this.Model.CodeRubriquePaieProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeRubriquePaieProperty, value); }
		}

		public string InfosComplementaires
		{
			get { return this.StringPropertyValue(this.Model.InfosComplementairesProperty); }
			set { this.SetStringPropertyValue(this.Model.InfosComplementairesProperty, value); }
		}

		/// <summary>
		/// Object references use the untyped store and a cast to the interface; this setter writes
		/// only the DADSU descriptor, while IdDADSU has its own.
		/// </summary>
		public IDADSU DADSU
		{
			get { return (IDADSU) this.GetPropertyValue(this.Model.DADSUProperty); }
			set { this.SetPropertyValue(this.Model.DADSUProperty, value); }
		}

		public IDADSUGroupe DADSUGroupe
		{
			get { return (IDADSUGroupe) this.GetPropertyValue(this.Model.DADSUGroupeProperty); }
			set { this.SetPropertyValue(this.Model.DADSUGroupeProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with a typed one; the cast holds because every instance is made by
		/// Factory, which derives from DADSURubriqueModel.
		/// </summary>
		private new DADSURubriqueModel Model
		{
			get { return (DADSURubriqueModel) this.GetFactory(); }
		}
	}
}
