using System;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSIJ
{
	/// <summary>
	/// Classe du métier
	/// Définition opérationnelle des comportements liés à la classe métier DSIJJustificatifDroitsModel.
	/// </summary>
	[Serializable]
	public sealed class DSIJJustificatifDroitsObject: AlteTra.Velnefen.Main.PaieObject, AlteTra.Model.DeclarationDSIJ.IDSIJJustificatifDroits
	{
		// constructeur standard (ne pas utiliser)
		private DSIJJustificatifDroitsObject(AlteTra.Model.DeclarationDSIJ.DSIJJustificatifDroitsModel model, UbiMainManager mainMng) : base(model, mainMng) { 
			_constructorUserCode();
		} 
		
		#region Property

		/// <summary>
		/// Accès à la propriété IdDSIJ de l'instance
		/// </summary>
		public System.Guid IdDSIJ {
			get {
				return base.GuidPropertyValue(_getModel().IdDSIJProperty);
			}
			set {
				base.SetGuidPropertyValue(_getModel().IdDSIJProperty, value);
			}	
		}
		/// <summary>
		/// Accès à la propriété Periode de l'instance
		/// </summary>
		public System.Nullable<int> Periode {
			get {
				return base.NullableIntPropertyValue(_getModel().PeriodeProperty);
			}
			set {
				// Periode may be null, while Indice below is always an int. Both are written
				// through SetIntPropertyValue.
				base.SetIntPropertyValue(_getModel().PeriodeProperty, value);
			}	
		}
		/// <summary>
		/// Accès à la propriété Debut de l'instance
		/// </summary>
		public UbiDate Debut {
			get {
				return base.DatePropertyValue(_getModel().DebutProperty);
			}
			set {
				// These setters do not check that Debut comes before Fin.
				base.SetDatePropertyValue(_getModel().DebutProperty, value);
			}	
		}
		/// <summary>
		/// Accès à la propriété Fin de l'instance
		/// </summary>
		public UbiDate Fin {
			get {
				return base.DatePropertyValue(_getModel().FinProperty);
			}
			set {
				base.SetDatePropertyValue(_getModel().FinProperty, value);
			}	
		}
		/// <summary>
		/// Accès à la propriété HeuresTravaillees de l'instance
		/// </summary>
		public System.Nullable<decimal> HeuresTravaillees {
			get {
				// This is nullable, so an hours value that was never set reads as null and not
				// zero. Callers must handle both cases.
				return base.NullableDecimalPropertyValue(_getModel().HeuresTravailleesProperty);
			}
			set {
				base.SetDecimalPropertyValue(_getModel().HeuresTravailleesProperty, value);
			}	
		}
		/// <summary>
		/// Accès à la propriété Cotisations de l'instance
		/// </summary>
		public System.Nullable<decimal> Cotisations {
			get {
				// Like the hours, the contributions amount may be null, and null is not the same
				// as a zero amount.
				return base.NullableDecimalPropertyValue(_getModel().CotisationsProperty);
			}
			set {
				base.SetDecimalPropertyValue(_getModel().CotisationsProperty, value);
			}	
		}
		/// <summary>
		/// Accès à la propriété Indice de l'instance
		/// </summary>
		public int Indice {
			get {
				return base.IntPropertyValue(_getModel().IndiceProperty);
			}
			set {
				base.SetIntPropertyValue(_getModel().IndiceProperty, value);
			}	
		}
		/// <summary>
		/// Accès à la propriété DSIJ de l'instance
		/// </summary>
		public IDSIJ DSIJ {
			get {
				// The stored value is cast to IDSIJ. The setter only accepts IDSIJ, so the cast
				// matches what can be written.
				return (IDSIJ)base.GetPropertyValue(_getModel().DSIJProperty);
			}
			set {
				base.SetPropertyValue(_getModel().DSIJProperty, value);
			}	
		}

		#endregion

		#region Méthodes privées

		private DSIJJustificatifDroitsModel _getModel() {
			// The cast holds because Factory derives from DSIJJustificatifDroitsModel and passes
			// itself as the model in NewInstance.
			return (DSIJJustificatifDroitsModel)GetFactory();
		}
	
		private Factory.FactoryContext _getFactoryContext() 
		{
			return (Factory.FactoryContext)GetFactory().Context;
		} 

		private void _constructorUserCode() { 
		} 

		#endregion

		
		/// <summary>
		/// Classe interne utilisée pour définir la fabrique de l'objet métier DSIJJustificatifDroitsObject
		/// </summary>	
		[Serializable]
		public sealed class Factory: AlteTra.Model.DeclarationDSIJ.DSIJJustificatifDroitsModel
		{

			internal Factory(AlteTra.Model.Main.PaieModel model):base(model, typeof(DSIJJustificatifDroitsObject),"IDSIJJustificatifDroits")
			{
				// _getFactoryContext casts this context back, so it must be set in the
				// constructor.
				base.Context = new FactoryContext(this);
			}

			#region Metier

			public override UbiBaseObject NewInstance(UbiMainManager mainMng) {
				// This is the only way to build an instance, since the constructor is private.
				return new DSIJJustificatifDroitsObject(this, mainMng);
			}

			#endregion

			/// <summary>
			/// Classe de contexte interne utilisée pour définir la fabrique de l'objet métier DSIJJustificatifDroitsObject
			/// </summary>
			public sealed class FactoryContext: AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				#region Accesseurs

				/// <summary>
				/// Accès au modèle de l'instance
				/// </summary>
				public new AlteTra.Model.DeclarationDSIJ.DSIJJustificatifDroitsModel Model
				{
					get { return (DSIJJustificatifDroitsModel)base.Model; }
				} // Model

				#endregion

				

				void _factoryContextConstructorUserCode()
				{
				} // _factoryContextConstructorUserCode

				internal FactoryContext(DSIJJustificatifDroitsModel model):base(model)
				{
					_factoryContextConstructorUserCode();
				} // FactoryContext

			} // FactoryContext
		} // Factory
	} // DSIJJustificatifDroitsObject
}
