/*
 * Abstract base holding the eighteen nullable fee amounts shared by fee records. Each amount reads
 * through NullableDecimalPropertyValue and writes through SetDecimalPropertyValue on the
 * HonoraireValeurDADSUModel descriptors, so null means "not filled in". RazValeurs clears all
 * eighteen amounts. AddValeurs adds another set of amounts into this one field by field, using
 * Ajoute. Concrete subclasses supply their own factory, because this one refuses to create
 * instances.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	[Serializable()]
	public abstract partial class HonoraireValeurDADSUObject : AlteTra.Velnefen.Main.PaieObject, IHonoraireValeurDADSU
	{
		/// <summary>
		/// Base factory for the abstract type. No interface name is passed, and it sets no Context.
		/// </summary>
		[Serializable()]
		public new class Factory : HonoraireValeurDADSUModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(HonoraireValeurDADSUObject))
			{
			}

			/// <summary>
			/// Always throws. Instances must come from a concrete subclass's factory.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				throw new UbiException("Can't create an instance of abstract class 'HonoraireValeurDADSUObject'");
			}

			public abstract new class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				protected FactoryContext(HonoraireValeurDADSUModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Protected, so it can be called only from subclass constructors.
		/// </summary>
		protected HonoraireValeurDADSUObject(HonoraireValeurDADSUModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The getter returns null when no value is stored. The setter passes the nullable value
		/// through, so assigning null clears the amount.
		/// </summary>
		public Decimal? Commissions
		{
			get { return this.NullableDecimalPropertyValue(this.Model.CommissionsProperty); }
			set { this.SetDecimalPropertyValue(this.Model.CommissionsProperty, value); }
		}

		public Decimal? Courtages
		{
			get { return this.NullableDecimalPropertyValue(this.Model.CourtagesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.CourtagesProperty, value); }
		}

		public Decimal? HonorairesVacations
		{
			get { return this.NullableDecimalPropertyValue(this.Model.HonorairesVacationsProperty); }
			set { this.SetDecimalPropertyValue(this.Model.HonorairesVacationsProperty, value); }
		}

		public Decimal? Ristournes
		{
			get { return this.NullableDecimalPropertyValue(this.Model.RistournesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RistournesProperty, value); }
		}

		public Decimal? JetonsPresence
		{
			get { return this.NullableDecimalPropertyValue(this.Model.JetonsPresenceProperty); }
			set { this.SetDecimalPropertyValue(this.Model.JetonsPresenceProperty, value); }
		}

		public Decimal? DroitsAuteur
		{
			get { return this.NullableDecimalPropertyValue(this.Model.DroitsAuteurProperty); }
			set { this.SetDecimalPropertyValue(this.Model.DroitsAuteurProperty, value); }
		}

		public Decimal? DroitsInventeur
		{
			get { return this.NullableDecimalPropertyValue(this.Model.DroitsInventeurProperty); }
			set { this.SetDecimalPropertyValue(this.Model.DroitsInventeurProperty, value); }
		}

		public Decimal? AutresRemunerations
		{
			get { return this.NullableDecimalPropertyValue(this.Model.AutresRemunerationsProperty); }
			set { this.SetDecimalPropertyValue(this.Model.AutresRemunerationsProperty, value); }
		}

		public Decimal? RetenueImpotsRevenu
		{
			get { return this.NullableDecimalPropertyValue(this.Model.RetenueImpotsRevenuProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RetenueImpotsRevenuProperty, value); }
		}

		public Decimal? Nourriture
		{
			get { return this.NullableDecimalPropertyValue(this.Model.NourritureProperty); }
			set { this.SetDecimalPropertyValue(this.Model.NourritureProperty, value); }
		}

		public Decimal? Logement
		{
			get { return this.NullableDecimalPropertyValue(this.Model.LogementProperty); }
			set { this.SetDecimalPropertyValue(this.Model.LogementProperty, value); }
		}

		public Decimal? Voiture
		{
			get { return this.NullableDecimalPropertyValue(this.Model.VoitureProperty); }
			set { this.SetDecimalPropertyValue(this.Model.VoitureProperty, value); }
		}

		public Decimal? NouvellesTechnologies
		{
			get { return this.NullableDecimalPropertyValue(this.Model.NouvellesTechnologiesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.NouvellesTechnologiesProperty, value); }
		}

		public Decimal? AutreAvantage
		{
			get { return this.NullableDecimalPropertyValue(this.Model.AutreAvantageProperty); }
			set { this.SetDecimalPropertyValue(this.Model.AutreAvantageProperty, value); }
		}

		public Decimal? AllocationsForfaitaires
		{
			get { return this.NullableDecimalPropertyValue(this.Model.AllocationsForfaitairesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.AllocationsForfaitairesProperty, value); }
		}

		public Decimal? Remboursement
		{
			get { return this.NullableDecimalPropertyValue(this.Model.RemboursementProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RemboursementProperty, value); }
		}

		public Decimal? PriseEnChargeEmployeur
		{
			get { return this.NullableDecimalPropertyValue(this.Model.PriseEnChargeEmployeurProperty); }
			set { this.SetDecimalPropertyValue(this.Model.PriseEnChargeEmployeurProperty, value); }
		}

		public void RazValeurs()
		{
			// A chained assignment stores the same null value in every property from right to
			// left. Together with the next line, it covers the same eighteen amounts that
			// AddValeurs touches.
			Commissions = Courtages = HonorairesVacations = Ristournes = JetonsPresence = DroitsAuteur = DroitsInventeur = AutresRemunerations = RetenueImpotsRevenu = null;
			Nourriture = Logement = Voiture = NouvellesTechnologies = AutreAvantage = AllocationsForfaitaires = Remboursement = PriseEnChargeEmployeur = TVADroitsAuteurs = null;
		}

		/// <summary>
		/// Adds otherValeurs into this object amount by amount. otherValeurs must not be null. An
		/// amount that is null on both sides stays null. A new amount property must be added here
		/// and in RazValeurs to keep the two in step.
		/// </summary>
		public void AddValeurs(IHonoraireValeurDADSU otherValeurs)
		{
			Commissions = Ajoute(Commissions, otherValeurs.Commissions);
			Courtages = Ajoute(Courtages, otherValeurs.Courtages);
			HonorairesVacations = Ajoute(HonorairesVacations, otherValeurs.HonorairesVacations);
			Ristournes = Ajoute(Ristournes, otherValeurs.Ristournes);
			JetonsPresence = Ajoute(JetonsPresence, otherValeurs.JetonsPresence);
			DroitsAuteur = Ajoute(DroitsAuteur, otherValeurs.DroitsAuteur);
			DroitsInventeur = Ajoute(DroitsInventeur, otherValeurs.DroitsInventeur);
			AutresRemunerations = Ajoute(AutresRemunerations, otherValeurs.AutresRemunerations);
			RetenueImpotsRevenu = Ajoute(RetenueImpotsRevenu, otherValeurs.RetenueImpotsRevenu);
			Nourriture = Ajoute(Nourriture, otherValeurs.Nourriture);
			Logement = Ajoute(Logement, otherValeurs.Logement);
			Voiture = Ajoute(Voiture, otherValeurs.Voiture);
			NouvellesTechnologies = Ajoute(NouvellesTechnologies, otherValeurs.NouvellesTechnologies);
			AutreAvantage = Ajoute(AutreAvantage, otherValeurs.AutreAvantage);
			AllocationsForfaitaires = Ajoute(AllocationsForfaitaires, otherValeurs.AllocationsForfaitaires);
			Remboursement = Ajoute(Remboursement, otherValeurs.Remboursement);
			PriseEnChargeEmployeur = Ajoute(PriseEnChargeEmployeur, otherValeurs.PriseEnChargeEmployeur);
			TVADroitsAuteurs = Ajoute(TVADroitsAuteurs, otherValeurs.TVADroitsAuteurs);
		}

		/// <summary>
		/// Null only when both amounts are null.
		/// </summary>
		private static Decimal? Ajoute(Decimal? montant, Decimal? autre)
		{
			// Each side is treated as 0 only when at least one side has a value. For example,
			// (null, null) gives null, (null, 5) gives 5 and (10, 5) gives 15.
			return montant.HasValue || autre.HasValue ? (montant ?? 0) + (autre ?? 0) : null;
		}

		/// <summary>
		/// Declared after the helpers but handled like the other amounts. It is both cleared by
		/// RazValeurs and accumulated by AddValeurs.
		/// </summary>
		public Decimal? TVADroitsAuteurs
		{
			get { return this.NullableDecimalPropertyValue(this.Model.TVADroitsAuteursProperty); }
			set { this.SetDecimalPropertyValue(this.Model.TVADroitsAuteursProperty, value); }
		}

		/// <summary>
		/// Gives the typed model whose property descriptors all the accessors above use.
		/// </summary>
		private new HonoraireValeurDADSUModel Model
		{
			get { return (HonoraireValeurDADSUModel) this.GetFactory(); }
		}
	}
}
