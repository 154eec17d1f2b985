/*
 * Represents a payroll establishment inside the DADS-U declaration as a model-backed object. Every
 * stored property reads and writes through a property descriptor of the EtablissementDADSUModel
 * returned by GetFactory. Links to declarations go through IDADSUEtablissement association
 * objects. DADSUs reads those links as an indirect collection, and AddDADSUs creates a new link.
 * The GetFrom methods find related child records through model indexes keyed first by this
 * object's InstanceId. Instances are created only by the nested Factory, because the constructor
 * is private.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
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
	public sealed partial class EtablissementDADSUObject : AlteTra.Velnefen.Main.PaieObject, IEtablissementDADSU
	{
		/// <summary>
		/// Resolves the declarations through the DADSUEtablissements association property rather
		/// than storing them directly. The list therefore reflects whichever associations exist.
		/// </summary>
		public UbiList<IDADSU> DADSUs
		{
			get { return (UbiList<IDADSU>)GetIndirectCollection(Model.DADSUEtablissementsProperty); }
		}


		/// <summary>
		/// Creates an association through the declaration manager and points both of its ids at
		/// this establishment and the given declaration. The dADSU argument must not be null,
		/// because its InstanceId is read.
		/// </summary>
		public IDADSUEtablissement AddDADSUs(IDADSU dADSU)
		{
			IDADSUEtablissement association = MainManager.DeclarationDADSUManager.CreateDADSUEtablissement();
			association.IdEtablissementDADSU = InstanceId;
			association.IdDADSU = dADSU.InstanceId;
			return association;
		}


		public IEtablissementDADSURubrique GetFromEtablissementDADSURubriques(string numero, Valdera.Kernel.DateTime.UbiDate dateFinValidite)
		{
			// The secondary key of the rubrique model is searched with this establishment's id,
			// the rubrique number and the end-of-validity date. The first match is returned.
			UbiIndex index = World.DeclarationDADSUModel.EtablissementDADSURubriqueModel.SecondaryKey;
			return (IEtablissementDADSURubrique)index.GetFirstThat(MainManagerObject, InstanceId, numero, dateFinValidite);
		}


		[Serializable()]
		public new sealed partial class Factory : EtablissementDADSUModel
		{
			/// <summary>
			/// Attaches a FactoryContext built on this factory, in the same way as the other DADS-U
			/// object factories.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementDADSUObject), "IEtablissementDADSU")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// The only path that calls the private constructor.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementDADSUObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementDADSUModel model) : base(model)
				{
				}
			}
		}

		private EtablissementDADSUObject(EtablissementDADSUModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		public UbiList<IEtablissementDADSURubrique> EtablissementDADSURubriques
		{
			get { return (UbiList<IEtablissementDADSURubrique>) this.CollectionPropertyValue(this.Model.EtablissementDADSURubriquesProperty); }
		}

		public UbiList<IDSNGroupeEtablissement> DSNGroupesEtablissements
		{
			get { return (UbiList<IDSNGroupeEtablissement>) this.CollectionPropertyValue(this.Model.DSNGroupesEtablissementsProperty); }
		}

		public IEtablissement Etablissement
		{
			get { return (IEtablissement) this.GetPropertyValue(this.Model.EtablissementProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementProperty, value); }
		}

		public UbiList<IDADSUEtablissement> DADSUEtablissements
		{
			get { return (UbiList<IDADSUEtablissement>) this.CollectionPropertyValue(this.Model.DADSUEtablissementsProperty); }
		}

		public UbiList<IHonoraireDADSU> HonorairesDADSU
		{
			get { return (UbiList<IHonoraireDADSU>) this.CollectionPropertyValue(this.Model.HonorairesDADSUProperty); }
		}

		/// <summary>
		/// Follows the Etablissement reference. The null-conditional operator returns null when no
		/// establishment is linked instead of throwing.
		/// </summary>
		public string CodeEtablissement
		{
			// A result: the establishment's code.
			get { return this.Etablissement?.Code; }
		}

		/// <summary>
		/// Read-only here. It is read from the model property and has no setter.
		/// </summary>
		public string RaisonSociale
		{
			get { return this.StringPropertyValue(this.Model.RaisonSocialeProperty); }
		}

		public IDSNGroupeEtablissement GetFromDSNGroupesEtablissements(Guid idDSN)
		{
			// Searches the group index by this establishment's id and the DSN id, and returns the
			// first group found.
			return (IDSNGroupeEtablissement)World.DeclarationDSNModel.DSNGroupeEtablissementModel.ByEtablissementDADSUIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idDSN);
		}

		public IHonoraireDADSU GetFromHonorairesDADSU(Guid idEtablissementDADSU)
		{
			// Searches the fee model's secondary key with this object's id and the given id. The
			// first fee record found is returned.
			return (IHonoraireDADSU) World.DeclarationDADSUModel.HonoraireDADSUModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idEtablissementDADSU);
		}

		public IDADSUEtablissement GetFromDADSUEtablissements(Guid idDADSU)
		{
			return (IDADSUEtablissement)World.DeclarationDADSUModel.DADSUEtablissementModel.ByEtablissementDADSUIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idDADSU);
		}

		/// <summary>
		/// Hides the base Model with the concrete model type so that the property descriptors above
		/// can be reached without casting each time.
		/// </summary>
		private new EtablissementDADSUModel Model
		{
			get { return (EtablissementDADSUModel) this.GetFactory(); }
		}
	}
}
