/*
 * Persistent activity period of a DADS-U employee. It holds start and end dates with their motifs,
 * separate fiscal dates, the owner's id and reference, and the contract-body periods attached to
 * it. Values are kept in the inherited property store and reached through descriptors of the
 * nested Factory, which is the model and the only creator of instances. Its period lookup uses the
 * same secondary index and key order as the lookup on the contract-body record.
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
	public sealed partial class DADSUSalariePeriodeActiviteObject : AlteTra.Velnefen.Main.PaieObject, IDADSUSalariePeriodeActivite
	{
		[Serializable()]
		public new sealed partial class Factory : DADSUSalariePeriodeActiviteModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSUSalariePeriodeActiviteObject), "IDADSUSalariePeriodeActivite")
			{
				// Built after the base model, so the context wraps a complete model.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Passing this factory is what lets Model cast GetFactory() back.
				return new DADSUSalariePeriodeActiviteObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DADSUSalariePeriodeActiviteModel model) : base(model)
				{
				}
			}
		}

		private DADSUSalariePeriodeActiviteObject(DADSUSalariePeriodeActiviteModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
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
		/// The motifs are plain strings, and together with the two dates they form the key that
		/// DADSUSalarieObject uses to find a period.
		/// </summary>
		public string MotifDebut
		{
			get { return this.StringPropertyValue(this.Model.MotifDebutProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifDebutProperty, value); }
		}

		public string MotifFin
		{
			get { return this.StringPropertyValue(this.Model.MotifFinProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifFinProperty, value); }
		}

		public Guid IdDADSUSalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdDADSUSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDADSUSalarieProperty, value); }
		}

		/// <summary>
		/// The fiscal dates have their own descriptors, and nothing in this class derives them from
		/// DateDebut or DateFin.
		/// </summary>
		public UbiDate DateDebutFiscal
		{
			get { return this.DatePropertyValue(this.Model.DateDebutFiscalProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutFiscalProperty, value); }
		}

		public UbiDate DateFinFiscal
		{
			get { return this.DatePropertyValue(this.Model.DateFinFiscalProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinFiscalProperty, value); }
		}

		/// <summary>
		/// No setter, so this returns the list the store holds for this period.
		/// </summary>
		public UbiList<IDADSUSalarieContratOrganismePeriode> DADSUSalarieContratOrganismePeriodes
		{
			get { return (UbiList<IDADSUSalarieContratOrganismePeriode>) this.CollectionPropertyValue(this.Model.DADSUSalarieContratOrganismePeriodesProperty); }
		}

		/// <summary>
		/// Sends the main manager, this period's InstanceId and the argument to GetFirstThat, then
		/// casts the first match to the period interface.
		/// </summary>
		public IDADSUSalarieContratOrganismePeriode GetFromDADSUSalarieContratOrganismePeriodes(Guid idDADSUSalarieContratOrganisme)
		{
			return (IDADSUSalarieContratOrganismePeriode)World.DeclarationDADSUModel.DADSUSalarieContratOrganismePeriodeModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idDADSUSalarieContratOrganisme);
		}

		/// <summary>
		/// Writes only the reference descriptor, and IdDADSUSalarie is set separately.
		/// </summary>
		public IDADSUSalarie DADSUSalarie
		{
			get { return (IDADSUSalarie) this.GetPropertyValue(this.Model.DADSUSalarieProperty); }
			set { this.SetPropertyValue(this.Model.DADSUSalarieProperty, value); }
		}

		/// <summary>
		/// Hides the base Model; the cast holds because instances come only from Factory, a
		/// DADSUSalariePeriodeActiviteModel.
		/// </summary>
		private new DADSUSalariePeriodeActiviteModel Model
		{
			get { return (DADSUSalariePeriodeActiviteModel) this.GetFactory(); }
		}
	}
}
