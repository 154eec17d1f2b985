/*
 * Wraps a grid tranche record whose properties are all read and written through descriptors on its
 * GrilleTrancheModel, reached by casting GetFactory(), so the object keeps no fields of its own.
 * Its lines are found through the line model's secondary key, scoped by this tranche's InstanceId.
 * The nested Factory builds instances and gives itself a FactoryContext. Expression checks go to
 * the base ValidateExpression, and copying goes to a helper object.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class GrilleTrancheObject : AlteTra.Velnefen.Main.PaieObject, IGrilleTranche
	{
		/// <summary>
		/// Asks the line model's secondary key index for the first entry keyed by this main
		/// manager, this tranche's InstanceId and the given numero, so numero only has meaning
		/// within one tranche.
		/// </summary>
		public IGrilleTrancheLigne GetFromGrilleTrancheLignes(int numero)
		{
			UbiIndex index = World.PlanPaieModel.GrilleTrancheLigneModel.SecondaryKey;
			return (IGrilleTrancheLigne)index.GetFirstThat(MainManagerObject, InstanceId, numero);
		}


		/// <summary>
		/// Has no setter: the list comes from the collection descriptor and is cast to its typed
		/// form on each read.
		/// </summary>
		public UbiList<IGrilleTrancheLigne> GrilleTrancheLignes
		{
			get { return (UbiList<IGrilleTrancheLigne>)this.CollectionPropertyValue(((GrilleTrancheModel)this.GetFactory()).GrilleTrancheLignesProperty); }
		}

		/// <summary>
		/// This reference and IdGrilleVersion below are separate model properties; each is set on
		/// its own here.
		/// </summary>
		public IGrilleVersion GrilleVersion
		{
			get { return (IGrilleVersion)this.GetPropertyValue(((GrilleTrancheModel)this.GetFactory()).GrilleVersionProperty); }
			set { this.SetPropertyValue(((GrilleTrancheModel)this.GetFactory()).GrilleVersionProperty, value); }
		}

		public Guid IdGrilleVersion
		{
			get { return this.GuidPropertyValue(((GrilleTrancheModel)this.GetFactory()).IdGrilleVersionProperty); }
			set { this.SetGuidPropertyValue(((GrilleTrancheModel)this.GetFactory()).IdGrilleVersionProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(((GrilleTrancheModel)this.GetFactory()).LibelleProperty); }
			set { this.SetStringPropertyValue(((GrilleTrancheModel)this.GetFactory()).LibelleProperty, value); }
		}

		public TypeOperateurEnum Operateur
		{
			get { return (TypeOperateurEnum)this.EnumPropertyValue(((GrilleTrancheModel)this.GetFactory()).OperateurProperty); }
			set { this.SetEnumPropertyValue(((GrilleTrancheModel)this.GetFactory()).OperateurProperty, value); }
		}

		/// <summary>
		/// ValeurTestee, its domain and ValeurTesteeStockee are three separate properties;
		/// ValidateCompleteExpressions checks only the stored one.
		/// </summary>
		public UbiVariant ValeurTestee
		{
			get { return (UbiVariant)this.GetPropertyValue(((GrilleTrancheModel)this.GetFactory()).ValeurTesteeProperty); }
			set { this.SetPropertyValue(((GrilleTrancheModel)this.GetFactory()).ValeurTesteeProperty, value); }
		}

		public long? ValeurTesteeDomaine
		{
			get { return this.NullableLongPropertyValue(((GrilleTrancheModel)this.GetFactory()).ValeurTesteeDomaineProperty); }
			set { this.SetLongPropertyValue(((GrilleTrancheModel)this.GetFactory()).ValeurTesteeDomaineProperty, value); }
		}

		public object ValeurTesteeStockee
		{
			get { return this.GetPropertyValue(((GrilleTrancheModel)this.GetFactory()).ValeurTesteeStockeeProperty); }
			set { this.SetPropertyValue(((GrilleTrancheModel)this.GetFactory()).ValeurTesteeStockeeProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : GrilleTrancheModel
		{
			/// <summary>
			/// Context is set only after the base constructor has bound the model to
			/// GrilleTrancheObject, since the FactoryContext is built from this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(GrilleTrancheObject), "IGrilleTranche")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new GrilleTrancheObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(GrilleTrancheModel model) : base(model)
				{
				}
			}
		}

		private GrilleTrancheObject(GrilleTrancheModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Checks the tested value expression; errors go into the container.
		/// </summary>
		public void ValidateCompleteExpressions(UbiErrorContainer errors)
		{
			// Only ValeurTesteeStockeeProperty is checked, using this tranche's own typed model.
			ValidateExpression(Model.ValeurTesteeStockeeProperty, errors);
		}

		/// <summary>
		/// Copies the given tranche into this one through the tranche's helper.
		/// </summary>
		public void Recopie(Guid idGrilleTranche)
		{
			// A new helper is built around this tranche on every call.
			new AlteTra.Model.PlanPaie.GrilleTrancheHelperObject(this).Recopie(idGrilleTranche);
		}

		/// <summary>
		/// Hides the base Model with the typed factory; the properties above repeat the same cast
		/// inline.
		/// </summary>
		private new GrilleTrancheModel Model
		{
			get { return (GrilleTrancheModel) this.GetFactory(); }
		}
	}
}
