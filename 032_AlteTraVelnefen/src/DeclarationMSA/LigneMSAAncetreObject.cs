/*
 * Abstract base for declaration-line objects whose fields are stored through a shared model. The
 * nested Factory is itself that model: the object gets its factory back through GetFactory() and
 * casts it to reach the property descriptors. The typed properties read and write values through
 * the inherited PaieObject helpers, keyed by those descriptors.
 */
using System;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationMSA;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationMSA
{
	[Serializable]
	public abstract class LigneMSAAncetreObject : PaieObject, ILigneMSAAncetre
	{
		protected LigneMSAAncetreObject(LigneMSAAncetreModel model, UbiMainManager mainManager) : base(model,mainManager)
		{
			ConstructorUserCode();
		}

		[Serializable]
		public class Factory: LigneMSAAncetreModel
		{
		internal Factory(AlteTra.Model.Main.PaieModel model) : base (model, typeof(LigneMSAAncetreObject)) { }
		
		/// <summary>
		/// This factory cannot build objects of its own type, so any call throws UbiException.
		/// </summary>
		public override UbiBaseObject NewInstance(UbiMainManager mainManager)
		{
		   throw new UbiException(String.Format ("Can't create an instance of abstract class 'LigneMSAAncetreObject'"));
		}

		public abstract class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
		{
			protected FactoryContext (LigneMSAAncetreModel model) : base (model)
			{
				FactoryContextConstructorUserCode();
			}

			/// <summary>
			/// Narrows the inherited Model to the line-specific model type so callers need no cast.
			/// </summary>
			public LigneMSAAncetreModel Model { get { return (LigneMSAAncetreModel) base.Model; } }

			private void FactoryContextConstructorUserCode()
			{
			}

		}
		}

		/// <summary>
		/// Casting the factory works because Factory derives from LigneMSAAncetreModel.
		/// </summary>
		private LigneMSAAncetreModel Model { get { return (LigneMSAAncetreModel) GetFactory() ; } }

		private Factory.FactoryContext FactoryContext { get { return (Factory.FactoryContext) this.GetFactory().Context; } }


		public string IdentifiantEntreprise { get { return StringPropertyValue(Model.IdentifiantEntrepriseProperty); } set { SetStringPropertyValue(Model.IdentifiantEntrepriseProperty, value); } }
		public Guid IdMSA { get { return GuidPropertyValue(Model.IdMSAProperty); } set { SetGuidPropertyValue(Model.IdMSAProperty, value); } }
		public Guid? IdMSAEntite { get { return NullableGuidPropertyValue(Model.IdMSAEntiteProperty); } set { SetGuidPropertyValue(Model.IdMSAEntiteProperty, value); } }
		public string IdentifiantEntrepriseInitial { get { return StringPropertyValue(Model.IdentifiantEntrepriseInitialProperty); } set { SetStringPropertyValue(Model.IdentifiantEntrepriseInitialProperty, value); } }

		/// <summary>
		/// The value stored under MSAProperty must implement IMSA, or this cast throws
		/// InvalidCastException.
		/// </summary>
		public AlteTra.Model.DeclarationMSA.IMSA MSA { get { return (AlteTra.Model.DeclarationMSA.IMSA) GetPropertyValue(Model.MSAProperty); } set { SetPropertyValue(Model.MSAProperty, value); } }


        private void ConstructorUserCode()
        {
        }

	}
}
