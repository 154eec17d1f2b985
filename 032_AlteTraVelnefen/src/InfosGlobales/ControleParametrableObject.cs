/*
 * Holds a configurable check: a code and label, a start and end date, a type and a level, the
 * message and the activation condition, and two flags. Every value is read and written through the
 * descriptors of ControleParametrableModel, reached by the private Model accessor. Nothing here
 * evaluates the condition or the dates. Instances come only from the nested Factory, registered
 * under IControleParametrable.
 */
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.InfosGlobales
{
	[Serializable()]
	public sealed partial class ControleParametrableObject : AlteTra.Velnefen.Main.PaieObject, IControleParametrable
	{
		[Serializable()]
		public new sealed partial class Factory : ControleParametrableModel
		{
			/// <summary>
			/// Registers the type under the IControleParametrable name and installs a context that
			/// only forwards to the PaieObject one.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ControleParametrableObject), "IControleParametrable")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ControleParametrableObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ControleParametrableModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so only Factory.NewInstance builds the object, bound to its factory and
		/// manager.
		/// </summary>
		private ControleParametrableObject(ControleParametrableModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		/// <summary>
		/// Both dates use the kernel's UbiDate type and are read and set independently of each
		/// other.
		/// </summary>
		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		/// <summary>
		/// Type and Niveau are cast straight to non-nullable enums, unlike the nullable Type of
		/// CategorieObject.
		/// </summary>
		public TypeControleParametrableEnum Type
		{
			get { return (TypeControleParametrableEnum) this.EnumPropertyValue(this.Model.TypeProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeProperty, value); }
		}

		public bool Desactive
		{
			get { return this.BooleanPropertyValue(this.Model.DesactiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DesactiveProperty, value); }
		}

		public NiveauControleParametrableEnum Niveau
		{
			get { return (NiveauControleParametrableEnum) this.EnumPropertyValue(this.Model.NiveauProperty); }
			set { this.SetEnumPropertyValue(this.Model.NiveauProperty, value); }
		}

		public string Message
		{
			get { return this.StringPropertyValue(this.Model.MessageProperty); }
			set { this.SetStringPropertyValue(this.Model.MessageProperty, value); }
		}

		public string ConditionActivation
		{
			get { return this.StringPropertyValue(this.Model.ConditionActivationProperty); }
			set { this.SetStringPropertyValue(this.Model.ConditionActivationProperty, value); }
		}

		/// <summary>
		/// These flags are read with BooleanPropertyValue, so they have no null state, unlike the
		/// bool? fields elsewhere.
		/// </summary>
		public bool BlocageChangementPeriode
		{
			get { return this.BooleanPropertyValue(this.Model.BlocageChangementPeriodeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.BlocageChangementPeriodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		private new ControleParametrableModel Model
		{
			get { return (ControleParametrableModel) this.GetFactory(); }
		}
	}
}
