/*
 * Specialises ProfilObject for a profile tied to an ISalariePoste. It adds the IdSalariePoste and
 * SalariePoste properties, a typed Helper, and a Factory that is both its model and its only
 * creator. FillDefaultValues runs the base defaults and then sets TypeProfil to PosteSalarie. The
 * Label, GetCode and GetLibelle overrides read through SalariePoste, so SalariePoste must be set
 * before they are called.
 */
using System;
using Valdera.Kernel.DateTime;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;



using AlteTra.Model;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;


using AlteTra.Model.Salaries;
using AlteTra.Velnefen.PlanPaie;

using AlteTra.Model.PlanPaie;


namespace AlteTra.Velnefen.Salaries
{
	[Serializable()]
	public sealed partial class SalariePosteProfilObject: ProfilObject , ISalariePosteProfil 
	{
		public new AlteTra.Model.Salaries.SalariePosteProfilHelperObject Helper
		{
			// Hides the base Helper with a typed view; the cast matches the type that NewHelper
			// creates.
			get { return (AlteTra.Model.Salaries.SalariePosteProfilHelperObject)base.Helper; }
		}

		protected override AlteTra.Model.PlanPaie.ProfilHelperObject NewHelper()
		{
			return new AlteTra.Model.Salaries.SalariePosteProfilHelperObject(this);
		}

		[Serializable()]
		public sealed partial class Factory : SalariePosteProfilModel
		{
			internal Factory(PaieModel model) : base(model, typeof(SalariePosteProfilObject), "ISalariePosteProfil") 
			{
				this.Context = new FactoryContext(this);
			}
			public override UbiBaseObject NewInstance(UbiMainManager mainManager) 
			{
				return new SalariePosteProfilObject(this, mainManager);
			}
			
			public sealed partial class FactoryContext :  ProfilObject.Factory.FactoryContext
			{
				internal FactoryContext(SalariePosteProfilModel model) : base(model) { FactoryContextConstructorUserCode(); }
				public new SalariePosteProfilModel Model { get { return (SalariePosteProfilModel) base.Model; } }
				partial void FactoryContextConstructorUserCode();
			}
		}
		private SalariePosteProfilObject(SalariePosteProfilModel model, UbiMainManager mainManager): base(model, mainManager) { ConstructorUserCode(); }
		public Guid IdSalariePoste
		{
			get { return GuidPropertyValue(Model.IdSalariePosteProperty); }
			set { SetGuidPropertyValue(Model.IdSalariePosteProperty, value); }
		}
		public override string Label { get { return this.LabelImplementation; } }
		public ISalariePoste SalariePoste
		{
			get { return (ISalariePoste) GetPropertyValue(Model.SalariePosteProperty); }
			set { SetPropertyValue(Model.SalariePosteProperty, value); }
		}
		
		private SalariePosteProfilModel Model { get { return (SalariePosteProfilModel) GetFactory(); } }
		private Factory.FactoryContext FactoryContext { get { return (Factory.FactoryContext) GetFactory().Context; } }
		partial void ConstructorUserCode();
		private void ValeurInitialeTypeProfil() {
			TypeProfil = TypeProfilEnum.PosteSalarie;
		}
		public override void FillDefaultValues()
		{
			// The base defaults run first, so the TypeProfil value set next is not overwritten by
			// them.
			base.FillDefaultValues();
			ValeurInitialeTypeProfil();
		}
		private string LabelImplementation
		{
			get
			{
				// Example: with code S1, Nom N and Prenom P, the label is MsgDonnees.Salarie
				// followed by " : S1 - N P".
				return MsgDonnees.Salarie + " : " +GetCode() + " - " + GetLibelle();
			}
		}
		public override string GetCode()
		{
			// The code is the CodeSalarie of the linked SalariePoste, not a value stored on this
			// profile.
			return SalariePoste.CodeSalarie;
		}
		public override string GetLibelle()
		{
			ISalarie salarie = SalariePoste.Salarie;
			// Joins Nom and Prenom with a single space character, giving "N P" for Nom N and
			// Prenom P.
			return salarie.Nom + ' ' + salarie.Prenom;
		}
	}
}
