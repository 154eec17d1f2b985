/*
 * Holds one chosen item of an employee filter: the owning filter, the criterion kind and the id of
 * the chosen employee, establishment, department, service or status. FiltreSalariesObject finds
 * these rows through the secondary key (filter id, criterion type, chosen id), so these three
 * values decide whether an employee passes. All values go through the inherited property store.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Salaries
{
	[Serializable()]
	public sealed partial class FiltreSalariesSelectionObject : AlteTra.Velnefen.Main.PaieObject, IFiltreSalariesSelection
	{
		[Serializable()]
		public new sealed partial class Factory : FiltreSalariesSelectionModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(FiltreSalariesSelectionObject), "IFiltreSalariesSelection")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new FiltreSalariesSelectionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(FiltreSalariesSelectionModel model) : base(model)
				{
				}
			}
		}

		private FiltreSalariesSelectionObject(FiltreSalariesSelectionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The owning filter's id and the first part of the secondary key. IdFiltreSalaries and
		/// FiltreSalaries are separate model properties, and setting one here does not write the
		/// other.
		/// </summary>
		public Guid IdFiltreSalaries
		{
			get { return this.GuidPropertyValue(this.Model.IdFiltreSalariesProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdFiltreSalariesProperty, value); }
		}

		/// <summary>
		/// Compared against a position's or employee's id. Its meaning depends on TypeCritere.
		/// </summary>
		public Guid IdCritere
		{
			get { return this.GuidPropertyValue(this.Model.IdCritereProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCritereProperty, value); }
		}

		/// <summary>
		/// FiltreSalariesObject.GetDescriptif counts rows by this value. GetSalaries matches rows
		/// on it together with IdCritere.
		/// </summary>
		public FiltreSalariesSelectionEnum TypeCritere
		{
			get { return (FiltreSalariesSelectionEnum) this.EnumPropertyValue(this.Model.TypeCritereProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeCritereProperty, value); }
		}

		public IFiltreSalaries FiltreSalaries
		{
			get { return (IFiltreSalaries) this.GetPropertyValue(this.Model.FiltreSalariesProperty); }
			set { this.SetPropertyValue(this.Model.FiltreSalariesProperty, value); }
		}

		/// <summary>
		/// Cast of GetFactory to the concrete model, so the descriptors used above resolve.
		/// </summary>
		private new FiltreSalariesSelectionModel Model
		{
			get { return (FiltreSalariesSelectionModel) this.GetFactory(); }
		}
	}
}
