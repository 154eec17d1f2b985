/*
 * Abstract base for payment settings. It carries the paying establishment id, periodicity, two
 * detail flags, population code and type, and payment day and month. Every value is nullable or a
 * string and is stored as a PaieObject property keyed by ParametrageVersementModel descriptors.
 * Its Factory registers the abstract type without an interface name and creates no context, so
 * concrete payment settings need their own Factory and FactoryContext deriving from these.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public abstract partial class ParametrageVersementObject : AlteTra.Velnefen.Main.PaieObject, IParametrageVersement
	{
		[Serializable()]
		public new class Factory : ParametrageVersementModel
		{
			/// <summary>
			/// Unlike the sealed factories, this one passes no interface name and assigns no
			/// Context. The FactoryContext below is abstract, so only derived contexts can be
			/// built.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageVersementObject))
			{
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Throws UbiException rather than returning null, so a request for this abstract
				// type fails at once.
				throw new UbiException("Can't create an instance of abstract class 'ParametrageVersementObject'");
			}

			public abstract new class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				/// <summary>
				/// Protected, so only contexts of concrete payment settings can call it.
				/// </summary>
				protected FactoryContext(ParametrageVersementModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Protected, so only subclasses create instances, each through its own factory.
		/// </summary>
		protected ParametrageVersementObject(ParametrageVersementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid? IdEtablissementPayeur
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdEtablissementPayeurProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementPayeurProperty, value); }
		}

		/// <summary>
		/// Null means no periodicity is set. The cast keeps null because the target enum type is
		/// nullable.
		/// </summary>
		public PeriodiciteEnum? Periodicite
		{
			get { return (PeriodiciteEnum?) this.EnumPropertyValue(this.Model.PeriodiciteProperty); }
			set { this.SetEnumPropertyValue(this.Model.PeriodiciteProperty, value); }
		}

		/// <summary>
		/// Three states: null, meaning not chosen, is kept apart from false. The same holds for
		/// DetailMensuel.
		/// </summary>
		public bool? DetailEtablissements
		{
			get { return this.NullableBooleanPropertyValue(this.Model.DetailEtablissementsProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DetailEtablissementsProperty, value); }
		}

		public bool? DetailMensuel
		{
			get { return this.NullableBooleanPropertyValue(this.Model.DetailMensuelProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DetailMensuelProperty, value); }
		}

		public string CodePopulation
		{
			get { return this.StringPropertyValue(this.Model.CodePopulationProperty); }
			set { this.SetStringPropertyValue(this.Model.CodePopulationProperty, value); }
		}

		public string TypePopulation
		{
			get { return this.StringPropertyValue(this.Model.TypePopulationProperty); }
			set { this.SetStringPropertyValue(this.Model.TypePopulationProperty, value); }
		}

		/// <summary>
		/// The byte type bounds the value to 0–255. No day-of-month check is made here, and null
		/// means unset.
		/// </summary>
		public byte? JourPaiement
		{
			get { return this.NullableBytePropertyValue(this.Model.JourPaiementProperty); }
			set { this.SetBytePropertyValue(this.Model.JourPaiementProperty, value); }
		}

		/// <summary>
		/// Null means unset. Like Periodicite, it goes through EnumPropertyValue with a nullable
		/// cast.
		/// </summary>
		public MoisPaiementEnum? MoisPaiement
		{
			get { return (MoisPaiementEnum?) this.EnumPropertyValue(this.Model.MoisPaiementProperty); }
			set { this.SetEnumPropertyValue(this.Model.MoisPaiementProperty, value); }
		}

		private new ParametrageVersementModel Model
		{
			get { return (ParametrageVersementModel) this.GetFactory(); }
		}
	}
}
