/*
 * Links one DADS-U declaration to one DADS-U establishment, holding both identifiers, the declared
 * state and a do-not-send flag. The declaration and establishment references have no setters, so
 * the link is made through IdDADSU and IdEtablissementDADSU, as DADSUObject.AddEtablissementsDADSU
 * does. The establishment code comes from the linked establishment, while the company name is read
 * from this object's own descriptor. The fees declared for this link can be read as a collection
 * or looked up one beneficiary at a time.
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
	public sealed partial class DADSUEtablissementObject : AlteTra.Velnefen.Main.PaieObject, IDADSUEtablissement
	{
		[Serializable()]
		public new sealed partial class Factory : DADSUEtablissementModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSUEtablissementObject), "IDADSUEtablissement")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DADSUEtablissementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DADSUEtablissementModel model) : base(model)
				{
				}
			}
		}

		private DADSUEtablissementObject(DADSUEtablissementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdDADSU
		{
			get { return this.GuidPropertyValue(this.Model.IdDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDADSUProperty, value); }
		}

		public Guid IdEtablissementDADSU
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementDADSUProperty, value); }
		}

		public DeclareEnum Declare
		{
			get { return (DeclareEnum) this.EnumPropertyValue(this.Model.DeclareProperty); }
			set { this.SetEnumPropertyValue(this.Model.DeclareProperty, value); }
		}

		/// <summary>
		/// Not stored. The null-conditional read gives null when no establishment is linked,
		/// instead of throwing.
		/// </summary>
		public string CodeEtablissement
		{
			// A result: the code of its establishment record.
			get { return this.EtablissementDADSU?.CodeEtablissement; }
		}

		public string RaisonSocialeEtablissement
		{
			// Read-only here, unlike CodeEtablissement: it comes from this object's own model
			// descriptor, not from the linked establishment.
			get { return this.StringPropertyValue(this.Model.RaisonSocialeEtablissementProperty); }
		}

		public bool NePasEnvoyer
		{
			get { return this.BooleanPropertyValue(this.Model.NePasEnvoyerProperty); }
			set { this.SetBooleanPropertyValue(this.Model.NePasEnvoyerProperty, value); }
		}

		public IDADSU DADSU
		{
			// DADSU and EtablissementDADSU have no setter, so only the two identifiers above can
			// change which records this link joins.
			get { return (IDADSU) this.GetPropertyValue(this.Model.DADSUProperty); }
		}

		public IEtablissementDADSU EtablissementDADSU
		{
			get { return (IEtablissementDADSU) this.GetPropertyValue(this.Model.EtablissementDADSUProperty); }
		}

		public UbiList<IDADSUHonoraire> DADSUHonoraires
		{
			get { return (UbiList<IDADSUHonoraire>) this.CollectionPropertyValue(this.Model.DADSUHonorairesProperty); }
		}

		public IDADSUHonoraire GetFromDADSUHonoraires(Guid idBeneficiaireDADSU)
		{
			// Keys the DADS-U fee lookup with this link's InstanceId first and the beneficiary id
			// second. It returns the first match.
			return (IDADSUHonoraire)World.DeclarationDADSUModel.DADSUHonoraireModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idBeneficiaireDADSU);
		}

		private new DADSUEtablissementModel Model
		{
			get { return (DADSUEtablissementModel) this.GetFactory(); }
		}
	}
}
