/*
 * Represents an entry grid model: descriptive texts, establishment and status bounds, scope flags,
 * and two child collections, the grid lines and the selection criteria. Scalar properties go
 * through the base getters and setters, keyed by descriptors from the Factory model, and the
 * collections come from CollectionPropertyValue. The two GetFrom methods find a single child by
 * querying the child type's secondary key index, with this grid's InstanceId as the first key part
 * followed by the caller's values. They work on the index and do not scan Lignes or Selections.
 * The nested Factory registers the type and is the only creator of instances.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class ModeleSaisieGrilleObject : AlteTra.Velnefen.Main.PaieObject, IModeleSaisieGrille
	{
		/// <summary>
		/// Key order must match the line index: owner grid id, then column order, then the id
		/// passed by the caller. The lowercase parameter instanceId is distinct from the InstanceId
		/// property used as the first key.
		/// </summary>
		public IModeleSaisieGrilleLigne GetFromLignes(int ordreColonne, Guid instanceId)
		{
			// The index belongs to the line model, not to this grid, so the grid's id must be
			// supplied as the first key.
			UbiIndex index = World.PlanPaieModel.ModeleSaisieGrilleLigneModel.SecondaryKey;
			return (IModeleSaisieGrilleLigne)index.GetFirstThat(MainManagerObject, InstanceId, ordreColonne, instanceId);
		}

		/// <summary>
		/// Same pattern on the selection index, in this order: grid id, criterion type, criterion
		/// id.
		/// </summary>
		public IModeleSaisieGrilleSelection GetFromSelections(ModeleSaisieGrilleSelectionEnum typeCritere, Guid idCritere)
		{
			UbiIndex index = World.PlanPaieModel.ModeleSaisieGrilleSelectionModel.SecondaryKey;
			return (IModeleSaisieGrilleSelection)index.GetFirstThat(MainManagerObject, InstanceId, typeCritere, idCritere);
		}


		[Serializable()]
		public new sealed partial class Factory : ModeleSaisieGrilleModel
		{
			/// <summary>
			/// Registers ModeleSaisieGrilleObject under the interface name IModeleSaisieGrille,
			/// then attaches a context built from this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ModeleSaisieGrilleObject), "IModeleSaisieGrille")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ModeleSaisieGrilleObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ModeleSaisieGrilleModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so NewInstance on the Factory is the only way to build an instance.
		/// </summary>
		private ModeleSaisieGrilleObject(ModeleSaisieGrilleModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		/// <summary>
		/// The establishment range is kept as two strings. The TousEtablissements flag below is a
		/// separate property, and nothing here ties it to these bounds.
		/// </summary>
		public string EtablissementDebut
		{
			get { return this.StringPropertyValue(this.Model.EtablissementDebutProperty); }
			set { this.SetStringPropertyValue(this.Model.EtablissementDebutProperty, value); }
		}

		public string EtablissementFin
		{
			get { return this.StringPropertyValue(this.Model.EtablissementFinProperty); }
			set { this.SetStringPropertyValue(this.Model.EtablissementFinProperty, value); }
		}

		/// <summary>
		/// The conventional status range works the same way as the establishment range, alongside
		/// the separate TousStatuts flag.
		/// </summary>
		public string StatutConventionnelDebut
		{
			get { return this.StringPropertyValue(this.Model.StatutConventionnelDebutProperty); }
			set { this.SetStringPropertyValue(this.Model.StatutConventionnelDebutProperty, value); }
		}

		public string StatutConventionnelFin
		{
			get { return this.StringPropertyValue(this.Model.StatutConventionnelFinProperty); }
			set { this.SetStringPropertyValue(this.Model.StatutConventionnelFinProperty, value); }
		}

		public bool TousEtablissements
		{
			get { return this.BooleanPropertyValue(this.Model.TousEtablissementsProperty); }
			set { this.SetBooleanPropertyValue(this.Model.TousEtablissementsProperty, value); }
		}

		public bool TousStatuts
		{
			get { return this.BooleanPropertyValue(this.Model.TousStatutsProperty); }
			set { this.SetBooleanPropertyValue(this.Model.TousStatutsProperty, value); }
		}

		public bool TousSalaries
		{
			get { return this.BooleanPropertyValue(this.Model.TousSalariesProperty); }
			set { this.SetBooleanPropertyValue(this.Model.TousSalariesProperty, value); }
		}

		public bool Favori
		{
			get { return this.BooleanPropertyValue(this.Model.FavoriProperty); }
			set { this.SetBooleanPropertyValue(this.Model.FavoriProperty, value); }
		}

		public bool ModifieUtilisateur
		{
			get { return this.BooleanPropertyValue(this.Model.ModifieUtilisateurProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ModifieUtilisateurProperty, value); }
		}

		public bool Utilise
		{
			get { return this.BooleanPropertyValue(this.Model.UtiliseProperty); }
			set { this.SetBooleanPropertyValue(this.Model.UtiliseProperty, value); }
		}

		/// <summary>
		/// Has no setter, so callers cannot replace the list object. They get the list held in the
		/// base collection slot for LignesProperty.
		/// </summary>
		public UbiList<IModeleSaisieGrilleLigne> Lignes
		{
			get { return (UbiList<IModeleSaisieGrilleLigne>) this.CollectionPropertyValue(this.Model.LignesProperty); }
		}

		/// <summary>
		/// Also read-only. GetFromSelections offers a keyed lookup of the same children without
		/// walking this list.
		/// </summary>
		public UbiList<IModeleSaisieGrilleSelection> Selections
		{
			get { return (UbiList<IModeleSaisieGrilleSelection>) this.CollectionPropertyValue(this.Model.SelectionsProperty); }
		}

		/// <summary>
		/// Narrows the inherited Model to ModeleSaisieGrilleModel. The cast holds because only this
		/// type's Factory creates instances.
		/// </summary>
		private new ModeleSaisieGrilleModel Model
		{
			get { return (ModeleSaisieGrilleModel) this.GetFactory(); }
		}
	}
}
