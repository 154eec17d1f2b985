/*
 * Holds one history entry pairing a required origin Guid with an optional destination Guid, with
 * values kept by the base class through the model's property descriptors rather than in fields.
 * The nested Factory is the model: NewInstance passes it to the object, and Model and
 * FactoryContext later cast GetFactory() back to reach it.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Security.Model;

using Valdera.Kernel;

using Valdera.Script;

using AlteTra.Model;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.ProcessusPlanPaie;

namespace AlteTra.Velnefen.ProcessusPlanPaie
{
	[Serializable]
	public sealed class HistoriqueRubriqueObject : PaieObject, IHistoriqueRubrique
	{
		private void ConstructorUserCode()
		{
		}
		
		private HistoriqueRubriqueObject(HistoriqueRubriqueModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			this.ConstructorUserCode();
		}
		
		[Serializable]
		public sealed class Factory : HistoriqueRubriqueModel
		{
			/// <summary>
			/// The context must be assigned here, because the FactoryContext property casts
			/// GetFactory().Context without checking.
			/// </summary>
			internal Factory(PaieModel model) : base(model, typeof(HistoriqueRubriqueObject), "IHistoriqueRubrique")
			{
				this.Context = new FactoryContext(this);
			}
			
			public sealed class FactoryContext : PaieObject.Factory.FactoryContext
			{
				private void FactoryContextConstructorUserCode()
				{
				}
				
				internal FactoryContext(HistoriqueRubriqueModel model) : base(model)
				{
					this.FactoryContextConstructorUserCode();
				}
				
				public HistoriqueRubriqueModel Model
				{
					get { return (HistoriqueRubriqueModel)base.Model; }
				}
			}
			
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// Passing this factory as the model is what lets Model recover it through
				// GetFactory().
				return new HistoriqueRubriqueObject(this, mainManager);
			}
		}
		
		public Guid IdRubriqueOrigine
		{
			get { return GuidPropertyValue(this.Model.IdRubriqueOrigineProperty); }
			set { SetGuidPropertyValue(this.Model.IdRubriqueOrigineProperty, value); }
		}
		
		public Guid? IdRubriqueDestination
		{
			// Unlike the origin, the destination is nullable, so a missing value is read back as
			// null rather than a default Guid.
			get { return NullableGuidPropertyValue(this.Model.IdRubriqueDestinationProperty); }
			set { SetGuidPropertyValue(this.Model.IdRubriqueDestinationProperty, value); }
		}
		
		/// <summary>
		/// Retourne le model du manager : la description structurelle du manager.
		/// </summary>
		private HistoriqueRubriqueModel Model
		{
			get { return (HistoriqueRubriqueModel)base.GetFactory(); }
		}
		
		/// <summary>
		/// Retourne le contexte de la factory du model.
		/// </summary>
		private Factory.FactoryContext FactoryContext
		{
			get { return (Factory.FactoryContext)base.GetFactory().Context; }
		}
	} // HistoriqueRubriqueObject
} // AlteTra.Velnefen.ProcessusPlanPaie
