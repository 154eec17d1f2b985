/*
 * Represents the fees paid to one beneficiary by one establishment, together with the declarations
 * that report them. The individual amounts are inherited from HonoraireValeurDADSUObject. This
 * class groups them into three nullable totals, for fees, benefits in kind and allowances, through
 * Somme. Declarations are linked through IDADSUHonoraireDeclare associations, created by AddDADSUs
 * and read back through DADSUs or GetFromDADSUHonorairesDeclares. The stored properties read and
 * write through the HonoraireDADSUModel.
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
	public sealed partial class HonoraireDADSUObject : AlteTra.Velnefen.DeclarationDADSU.HonoraireValeurDADSUObject, IHonoraireDADSU
	{
		public UbiList<IDADSU> DADSUs
		{
			// Reads the declarations indirectly through the DADSUHonorairesDeclares association
			// property.
			get { return (UbiList<IDADSU>)GetIndirectCollection(Model.DADSUHonorairesDeclaresProperty); }
		}


		/// <summary>
		/// Links this fee record to a declaration by setting both ids on a new association. The
		/// dADSU argument must not be null.
		/// </summary>
		public IDADSUHonoraireDeclare AddDADSUs(IDADSU dADSU)
		{
			IDADSUHonoraireDeclare association = MainManager.DeclarationDADSUManager.CreateDADSUHonoraireDeclare();
			association.IdHonoraireDADSU = InstanceId;
			association.IdDADSU = dADSU.InstanceId;
			return association;
		}


		[Serializable()]
		public new sealed partial class Factory : HonoraireDADSUModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(HonoraireDADSUObject), "IHonoraireDADSU")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new HonoraireDADSUObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDADSU.HonoraireValeurDADSUObject.Factory.FactoryContext
			{
				internal FactoryContext(HonoraireDADSUModel model) : base(model)
				{
				}
			}
		}

		private HonoraireDADSUObject(HonoraireDADSUModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Null when no beneficiary is linked, because of the null-conditional access.
		/// </summary>
		public string Label => BeneficiaireDADSU?.Label;

		/// <summary>
		/// Sums the eight fee amounts. For example, Commissions 100 and DroitsAuteur 50, with all
		/// others null, give 150. RetenueImpotsRevenu and TVADroitsAuteurs are in none of the three
		/// totals.
		/// </summary>
		public decimal? TotalMontantsHonoraires => Somme(Commissions, Courtages, HonorairesVacations, Ristournes, JetonsPresence, DroitsAuteur, DroitsInventeur, AutresRemunerations);

		public decimal? TotalMontantsAvantages => Somme(Nourriture, Logement, Voiture, NouvellesTechnologies, AutreAvantage);

		public decimal? TotalMontantsIndemnites => Somme(AllocationsForfaitaires, Remboursement, PriseEnChargeEmployeur);

		/// <summary>
		/// Null when no amount is filled in.
		/// </summary>
		private static decimal? Somme(params decimal?[] montants)
		{
			// Starting from null keeps the result null until a value appears. For example, (null,
			// 100, null, 50.5) gives null, then 100, then 150.5. An empty array also gives null.
			decimal? somme = null;
			foreach (decimal? montant in montants)
				if (montant.HasValue)
					somme = (somme ?? 0) + montant.Value;
			return somme;
		}

		public Guid IdBeneficiaireDADSU
		{
			get { return this.GuidPropertyValue(this.Model.IdBeneficiaireDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdBeneficiaireDADSUProperty, value); }
		}

		public Guid IdEtablissementDADSU
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementDADSUProperty, value); }
		}

		public UbiDate Date
		{
			get { return this.DatePropertyValue(this.Model.DateProperty); }
			set { this.SetDatePropertyValue(this.Model.DateProperty, value); }
		}

		public UbiDate DateDeclaration
		{
			get { return this.DatePropertyValue(this.Model.DateDeclarationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDeclarationProperty, value); }
		}

		public IBeneficiaireDADSU BeneficiaireDADSU
		{
			get { return (IBeneficiaireDADSU) this.GetPropertyValue(this.Model.BeneficiaireDADSUProperty); }
			set { this.SetPropertyValue(this.Model.BeneficiaireDADSUProperty, value); }
		}

		public IEtablissementDADSU EtablissementDADSU
		{
			get { return (IEtablissementDADSU) this.GetPropertyValue(this.Model.EtablissementDADSUProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementDADSUProperty, value); }
		}

		public UbiList<IDADSUHonoraireDeclare> DADSUHonorairesDeclares
		{
			get { return (UbiList<IDADSUHonoraireDeclare>) this.CollectionPropertyValue(this.Model.DADSUHonorairesDeclaresProperty); }
		}

		public IDADSUHonoraireDeclare GetFromDADSUHonorairesDeclares(Guid idDADSU)
		{
			// Uses the fee-keyed association index with this record's id and the declaration id.
			return (IDADSUHonoraireDeclare)World.DeclarationDADSUModel.DADSUHonoraireDeclareModel.ByHonoraireDADSUIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idDADSU);
		}

		private new HonoraireDADSUModel Model
		{
			get { return (HonoraireDADSUModel) this.GetFactory(); }
		}
	}
}
