///
/// Created by the 4Dev tool 6.20.0.27750
///
using System;
using AlteTra.Velnefen.PlanPaie;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Bulletins
{
	/// <summary>
	/// IBulletinProfil implementation
	/// </summary>
	[Serializable]
	public sealed class BulletinProfilObject : ProfilObject, Model.Bulletins.IBulletinProfil
	{
		/// <summary>
		/// Hides the base Helper with a typed view; NewHelper below returns the
		/// BulletinProfilHelperObject this cast expects.
		/// </summary>
		public new Model.Bulletins.BulletinProfilHelperObject Helper
		{
			get { return (Model.Bulletins.BulletinProfilHelperObject)base.Helper; }
		}

		protected override ProfilHelperObject NewHelper()
		{
			return new Model.Bulletins.BulletinProfilHelperObject(this);
		}

		#region constructor & factory
		
		/// <summary>
		/// The constructor is private, so instances come only from Factory.NewInstance.
		/// </summary>
		private BulletinProfilObject(Model.Bulletins.BulletinProfilModel model, UbiMainManager mainManager)
				: base(model, mainManager)
		{
			ConstructorUserCode();
		}
		
		/// <summary>
		/// BulletinProfil Factory
		/// </summary>
		[Serializable]
		public sealed class Factory : Model.Bulletins.BulletinProfilModel
		{
			/// <summary>
			/// Factory is both the model for BulletinProfilObject and the creator of its instances,
			/// registered as "IBulletinProfil".
			/// </summary>
			internal Factory(Model.Main.PaieModel model)
					: base(model, typeof(BulletinProfilObject), "IBulletinProfil")
			{
				Context = new FactoryContext(this);
			}
			
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new BulletinProfilObject(this, mainManager);
			}
			
			/// <summary>
			/// BulletinProfil FactoryContext
			/// </summary>
			public sealed class FactoryContext : ProfilObject.Factory.FactoryContext
			{
				internal FactoryContext(Model.Bulletins.BulletinProfilModel model)
						: base(model)
				{
					FactoryContextConstructorUserCode();
				}
				
				/// <summary>
				/// Model binding
				/// </summary>
				public new Model.Bulletins.BulletinProfilModel Model
				{
					get
					{
						return (Model.Bulletins.BulletinProfilModel)base.Model;
					}
				}
				
				private void FactoryContextConstructorUserCode()
				{
				}
			}
		}
		#endregion
		
		
		#region diagnostic
		#region simple properties
		public Guid IdBulletin
		{
			get
			{
				return GuidPropertyValue(Model.IdBulletinProperty);
			}
			set
			{
				SetGuidPropertyValue(Model.IdBulletinProperty, value);
			}
		}
		
		/// <summary>
		/// Built on every read from the linked bulletin, so it changes when the bulletin's code,
		/// post or dates change.
		/// </summary>
		public override string Label
		{
			get
			{
				return LabelImplementation;
			}
		}
		#endregion

		#region relations
		public Model.Bulletins.IBulletin Bulletin
		{
			get
			{
				return (Model.Bulletins.IBulletin)GetPropertyValue(Model.BulletinProperty);
			}
			set
			{
				SetPropertyValue(Model.BulletinProperty, value);
			}
		}
		#endregion

		#region transferts
		#endregion

		#region accessors
		private Model.Bulletins.BulletinProfilModel Model
		{
			get
			{
				return (Model.Bulletins.BulletinProfilModel)GetFactory();
			}
		}

		private BulletinProfilObject.Factory.FactoryContext FactoryContext
		{
			get
			{
				return (BulletinProfilObject.Factory.FactoryContext)GetFactory().Context;
			}
		}
		#endregion

		#region methods

		private void ConstructorUserCode()
		{
		}

		/// <summary>
		/// Profiles of this class default to the NonSenseBulletin profile type.
		/// </summary>
		private void ValeurInitialeTypeProfil()
        {
			this.TypeProfil = TypeProfilEnum.NonSenseBulletin;
        }
		
		/// <summary>
		/// Filling default values for persistents properties events
		/// </summary>
		public override void FillDefaultValues()
		{
			// Running after base.FillDefaultValues means this TypeProfil value is the one that
			// remains if the base also sets it.
			base.FillDefaultValues();
			ValeurInitialeTypeProfil();
		}
		#endregion

		#region field accessors
		private string LabelImplementation
        {
			get
            {
				// Example shape: the MsgDonnees.Bulletin text, " : ", the bulletin code, " - ",
				// then the libelle from GetLibelle.
				return MsgDonnees.Bulletin + " : " + GetCode() + " - " + GetLibelle();
			}
		}
		#endregion
		#region externalized methods
		/// <summary>
		/// Récuperation du code d'un profil de bulletin
		/// </summary>
		public override string GetCode()
		{
			// Bulletin must be linked; with no bulletin this dereference throws
			// NullReferenceException.
			var bulletin = Bulletin;
			return bulletin.Code;
		}
		
		/// <summary>
		/// Récuperation du libelle d'un profil de bulletin
		/// </summary>
		public override string GetLibelle()
		{
			var bulletin = Bulletin;
			// Combines the salary post profile's own libelle with the bulletin's start and end
			// dates in their default string form; the bulletin, its SalariePoste and its
			// SalariePosteProfil must all be set.
			return bulletin.SalariePoste.SalariePosteProfil.GetLibelle() + " : " + bulletin.DateDebut + " - " + bulletin.DateFin;
		}
		#endregion
		#endregion
	}
}
