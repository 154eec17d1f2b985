/*
 * Represents an event linked to a SalariePoste. It carries start, end and validity dates, morning
 * and afternoon flags, and figures for days, working days, calendar days, hours and amount. It
 * also holds a nature, an optional SalarieArretTravailDSN link and a list of value lines. Every
 * property reads or writes a slot in the base object through a descriptor taken from the
 * EvenementModel returned by GetFactory. CodeNature and CodeSalarie have no setter here.
 * GetFromValeurs finds one value line of this event through the value model's secondary key, and
 * instances come only from the nested Factory.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Plannings;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Plannings
{
	[Serializable()]
	public sealed partial class EvenementObject : AlteTra.Velnefen.Main.PaieObject, IEvenement
	{
		[Serializable()]
		public new sealed partial class Factory : EvenementModel
		{
			/// <summary>
			/// Registers the type under IEvenement and attaches a context bound to this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EvenementObject), "IEvenement")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EvenementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(EvenementModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so events are created only through Factory.NewInstance.
		/// </summary>
		private EvenementObject(EvenementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Commentaire
		{
			get { return this.StringPropertyValue(this.Model.CommentaireProperty); }
			set { this.SetStringPropertyValue(this.Model.CommentaireProperty, value); }
		}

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
		/// Read from its own stored slot rather than taken from NatureEvenement.
		/// </summary>
		public string CodeNature
		{
			get { return this.StringPropertyValue(this.Model.CodeNatureProperty); }
		}

		public decimal Montant
		{
			get { return this.DecimalPropertyValue(this.Model.MontantProperty); }
			set { this.SetDecimalPropertyValue(this.Model.MontantProperty, value); }
		}

		public decimal NbJours
		{
			get { return this.DecimalPropertyValue(this.Model.NbJoursProperty); }
			set { this.SetDecimalPropertyValue(this.Model.NbJoursProperty, value); }
		}

		public decimal NbHeures
		{
			get { return this.DecimalPropertyValue(this.Model.NbHeuresProperty); }
			set { this.SetDecimalPropertyValue(this.Model.NbHeuresProperty, value); }
		}

		/// <summary>
		/// Read-only here, like CodeNature, and read from its own slot rather than taken from
		/// SalariePoste.
		/// </summary>
		public string CodeSalarie
		{
			get { return this.StringPropertyValue(this.Model.CodeSalarieProperty); }
		}

		/// <summary>
		/// ApresMidi and Matin each have their own slot and are read and written independently.
		/// </summary>
		public bool ApresMidi
		{
			get { return this.BooleanPropertyValue(this.Model.ApresMidiProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ApresMidiProperty, value); }
		}

		public bool Matin
		{
			get { return this.BooleanPropertyValue(this.Model.MatinProperty); }
			set { this.SetBooleanPropertyValue(this.Model.MatinProperty, value); }
		}

		public INatureEvenement NatureEvenement
		{
			get { return (INatureEvenement) this.GetPropertyValue(this.Model.NatureEvenementProperty); }
			set { this.SetPropertyValue(this.Model.NatureEvenementProperty, value); }
		}

		public UbiList<IEvenementValeur> Valeurs
		{
			get { return (UbiList<IEvenementValeur>) this.CollectionPropertyValue(this.Model.ValeursProperty); }
		}

		public IEvenementValeur GetFromValeurs(Guid instanceId)
		{
			// The secondary key is this event's InstanceId followed by the line's id, so only
			// lines of this event can match.
			return (IEvenementValeur)World.PlanningsModel.EvenementValeurModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		/// <summary>
		/// Non-nullable, unlike IdSalarieArretTravailDSN, which reads back as null when unset.
		/// </summary>
		public Guid IdSalariePoste
		{
			get { return this.GuidPropertyValue(this.Model.IdSalariePosteProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalariePosteProperty, value); }
		}

		public ISalarieArretTravailDSN SalarieArretTravailDSN
		{
			get { return (ISalarieArretTravailDSN) this.GetPropertyValue(this.Model.SalarieArretTravailDSNProperty); }
			set { this.SetPropertyValue(this.Model.SalarieArretTravailDSNProperty, value); }
		}

		public Guid IdNatureEvenement
		{
			get { return this.GuidPropertyValue(this.Model.IdNatureEvenementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdNatureEvenementProperty, value); }
		}

		public ISalariePoste SalariePoste
		{
			get { return (ISalariePoste) this.GetPropertyValue(this.Model.SalariePosteProperty); }
			set { this.SetPropertyValue(this.Model.SalariePosteProperty, value); }
		}

		public UbiDate DateValidite
		{
			get { return this.DatePropertyValue(this.Model.DateValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateValiditeProperty, value); }
		}

		public Guid? IdSalarieArretTravailDSN
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdSalarieArretTravailDSNProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieArretTravailDSNProperty, value); }
		}

		/// <summary>
		/// NbJoursOuvres and NbJoursCalendaires are stored apart from NbJours, and this class
		/// computes none of them from another.
		/// </summary>
		public decimal NbJoursOuvres
		{
			get { return this.DecimalPropertyValue(this.Model.NbJoursOuvresProperty); }
			set { this.SetDecimalPropertyValue(this.Model.NbJoursOuvresProperty, value); }
		}

		public decimal NbJoursCalendaires
		{
			get { return this.DecimalPropertyValue(this.Model.NbJoursCalendairesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.NbJoursCalendairesProperty, value); }
		}

		/// <summary>
		/// Cast of the factory, which every accessor uses to reach its property descriptor.
		/// </summary>
		private new EvenementModel Model
		{
			get { return (EvenementModel) this.GetFactory(); }
		}
	}
}
