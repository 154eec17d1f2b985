/*
 * Describes a fee beneficiary for the DADS-U, extending the generic third-party object with a
 * person flag, names, activity and withholding code. It reaches its fees two ways: through two
 * collections, one of DADS-U fee links and one of fees, and through single lookups on each model's
 * secondary key. The two lookups pass their key parts in different orders. Label builds a display
 * name from the stored names on every read.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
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
	public sealed partial class BeneficiaireDADSUObject : AlteTra.Velnefen.Outils.TiersObject, IBeneficiaireDADSU
	{
		[Serializable()]
		public new sealed partial class Factory : BeneficiaireDADSUModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(BeneficiaireDADSUObject), "IBeneficiaireDADSU")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new BeneficiaireDADSUObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.TiersObject.Factory.FactoryContext
			{
				internal FactoryContext(BeneficiaireDADSUModel model) : base(model)
				{
				}
			}
		}

		private BeneficiaireDADSUObject(BeneficiaireDADSUModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public bool IsPerson
		{
			// Chooses the Label form. When true, the name and first name are joined by one space,
			// and a null Prenom is treated as empty by C# concatenation, leaving a trailing space.
			get { return this.BooleanPropertyValue(this.Model.IsPersonProperty); }
			set { this.SetBooleanPropertyValue(this.Model.IsPersonProperty, value); }
		}

		public string Nom
		{
			get { return this.StringPropertyValue(this.Model.NomProperty); }
			set { this.SetStringPropertyValue(this.Model.NomProperty, value); }
		}

		public string Prenom
		{
			get { return this.StringPropertyValue(this.Model.PrenomProperty); }
			set { this.SetStringPropertyValue(this.Model.PrenomProperty, value); }
		}

		public string Activite
		{
			get { return this.StringPropertyValue(this.Model.ActiviteProperty); }
			set { this.SetStringPropertyValue(this.Model.ActiviteProperty, value); }
		}

		public RetenueSource CodeRetenueSource
		{
			// Cast from the raw enum value to RetenueSource on every read.
			get { return (RetenueSource) this.EnumPropertyValue(this.Model.CodeRetenueSourceProperty); }
			set { this.SetEnumPropertyValue(this.Model.CodeRetenueSourceProperty, value); }
		}

		public UbiList<IDADSUHonoraire> DADSUHonoraires
		{
			get { return (UbiList<IDADSUHonoraire>) this.CollectionPropertyValue(this.Model.DADSUHonorairesProperty); }
		}

		/// <summary>
		/// Honoraires de ce bénéficiaire versés par l'établissement donné (clé secondaire : établissement, bénéficiaire, date).
		/// </summary>
		public IHonoraireDADSU GetFromHonorairesDADSU(Guid idBeneficiaireDADSU)
		{
			// Passes the given id as the first key part and this beneficiary's InstanceId as the
			// second, then casts the first match to IHonoraireDADSU.
			return (IHonoraireDADSU) World.DeclarationDADSUModel.HonoraireDADSUModel.SecondaryKey.GetFirstThat(this.MainManagerObject, idBeneficiaireDADSU, this.InstanceId);
		}

		/// <summary>
		/// Une personne est désignée par ses nom et prénom, une société par son nom.
		/// </summary>
		public string Label => IsPerson ? Nom + " " + Prenom : Nom;

		public IDADSUHonoraire GetFromDADSUHonoraires(Guid idBeneficiaireDADSU)
		{
			// Unlike GetFromHonorairesDADSU, this beneficiary's InstanceId is the first key part
			// and the argument is the second. The first match is cast to IDADSUHonoraire.
			return (IDADSUHonoraire)World.DeclarationDADSUModel.DADSUHonoraireModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idBeneficiaireDADSU);
		}

		public UbiList<IHonoraireDADSU> HonorairesDADSU
		{
			// This collection holds IHonoraireDADSU fees, while DADSUHonoraires holds the
			// IDADSUHonoraire fee links. Each comes from its own relation descriptor.
			get { return (UbiList<IHonoraireDADSU>) this.CollectionPropertyValue(this.Model.HonorairesDADSUProperty); }
		}

		private new BeneficiaireDADSUModel Model
		{
			get { return (BeneficiaireDADSUModel) this.GetFactory(); }
		}
	}
}
