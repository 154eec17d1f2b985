using System;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSIJ
{
	/// <summary>
	/// Objet metier ou la classe DSIJInterruptionActivite_AT
	/// </summary>
	[Serializable]
	public sealed class DSIJInterruptionActivite_ATObject : PaieObject, IDSIJInterruptionActivite_AT
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="model">The inititalizer model</param>
		/// <param name="mainMng">The main manager</param>
		private DSIJInterruptionActivite_ATObject(DSIJInterruptionActivite_ATModel model, UbiMainManager mainMng) : base(model, mainMng)
		{
			_constructorUserCode();
		}
		/// <summary>
		/// Accesseur sur l'ID de la DSIJ
		/// </summary>
		public System.Guid IdDSIJ
		{
			get
			{
				// Link to the owning DSIJ declaration by identifier, stored alongside the DSIJ
				// navigation property.
				return GuidPropertyValue(_getModel().IdDSIJProperty);
			}
			set
			{
				SetGuidPropertyValue(_getModel().IdDSIJProperty, value);
			}
		}
		/// <summary>
		/// Accesseur sur la date de début de l'AT
		/// </summary>
		public UbiDate Debut
		{
			get
			{
				return DatePropertyValue(_getModel().DebutProperty);
			}
			set
			{
				SetDatePropertyValue(_getModel().DebutProperty, value);
			}
		}
		/// <summary>
		/// Accesseur sur la date de fin de l'AT
		/// </summary>
		public UbiDate Fin
		{
			get
			{
				return DatePropertyValue(_getModel().FinProperty);
			}
			set
			{
				SetDatePropertyValue(_getModel().FinProperty, value);
			}
		}
		/// <summary>
		/// Accesseur sur le motif de l'AT
		/// </summary>
		public string Motif
		{
			get
			{
				return StringPropertyValue(_getModel().MotifProperty);
			}
			set
			{
				SetStringPropertyValue(_getModel().MotifProperty, value);
			}
		}
		/// <summary>
		/// Accesseur sur le fois que l'employé à recu le maintient de son salaire au cours de l'interruption de l'activité
		/// </summary>
		public string MaintienSalaire
		{
			// Kept as text rather than as a number or a boolean, so no check on its format is done
			// here.
			get
			{
				return StringPropertyValue(_getModel().MaintienSalaireProperty);
			}
			set
			{
				SetStringPropertyValue(_getModel().MaintienSalaireProperty, value);
			}
		}
		/// <summary>
		/// Accesseur sur le montant du brut qu'aurait gagné l'employé s'il avait travaillé
		/// </summary>
		public Nullable<decimal> BrutPerdu
		{
			// Nullable, so an amount that was never filled in stays distinct from an amount of
			// zero.
			get
			{
				return NullableDecimalPropertyValue(_getModel().BrutPerduProperty);
			}
			set
			{
				// A null value is passed straight to the setter, which clears the stored amount
				// instead of writing zero.
				SetDecimalPropertyValue(_getModel().BrutPerduProperty, value);
			}
		}
		/// <summary>
		/// Accesseur sur le montant des charges salariales et patronales correspondantes aux salaires présumés
		/// </summary>
		public Nullable<decimal> Cotisations
		{
			// Nullable like BrutPerdu, so missing contributions are not read as zero.
			get
			{
				return NullableDecimalPropertyValue(_getModel().CotisationsProperty);
			}
			set
			{
				SetDecimalPropertyValue(_getModel().CotisationsProperty, value);
			}
		}
		/// <summary>
		/// Accesseur sur la déclaration du dsij
		/// </summary>
		public IDSIJ DSIJ
		{
			get
			{
				// The returned object is cast to IDSIJ; a stored value of another type would throw
				// here.
				return (IDSIJ)GetPropertyValue(_getModel().DSIJProperty);
			}
			set
			{
				// Whether this also updates IdDSIJ depends on the framework and is not done by
				// this setter.
				SetPropertyValue(_getModel().DSIJProperty, value);
			}
		}
		#region Zone Update

		private DSIJInterruptionActivite_ATModel _getModel()
		{
			return (DSIJInterruptionActivite_ATModel)GetFactory();
		}

		private Factory.FactoryContext _getFactoryContext()
		{
			return (Factory.FactoryContext)GetFactory().Context;
		}

		#endregion // Zone Update
		/// <summary>
		/// User code in constructor after initialisation
		/// </summary>
		private void _constructorUserCode()
		{
			// ******************** UserCode Beginning Of ZONE 'Constructor' ******************** 
			// place additional constructor code here
			// ******************** UserCode End Of ZONE 'Constructor' ******************** 
		}
		#region Factory
		/// <summary>
		/// Factory pour la classe "DSIJInterruptionActivite_ATObject".<br></br>
		/// <br></br>Cette factory accepte ou non les heritages de la classe "DSIJInterruptionActivite_ATObject"
		/// en fonction du parametrage de la construction.
		/// </summary>
		[Serializable]
			public sealed class Factory : DSIJInterruptionActivite_ATModel
		{
			#region factory construction

			/// <summary>
			/// Constructeur utilise par la construction.
			/// </summary>
			/// <param name="model">The related model</param>
			internal Factory (  PaieModel model ) : base ( model , typeof ( DSIJInterruptionActivite_ATObject ) , "IDSIJInterruptionActivite_AT" ) 
			{
				// Each factory owns a single context that holds a back-reference to the factory;
				// objects reach it through GetFactory().Context.
				Context = new FactoryContext ( this );
			}
			
			#endregion // factory construction

			#region factory methods

			/// <summary>
			/// Methode de creation d'un nouvel objet,
			/// utilisee par le manager.
			/// </summary>
			/// <returns>
			/// Retourne le nouvel objet cree.
			/// </returns>
			public override UbiBaseObject NewInstance ( UbiMainManager mainMng )
			{
				// The constructor is private, so this factory is the only way to create an
				// instance.
				return new DSIJInterruptionActivite_ATObject ( this , mainMng );
			}
			
			#endregion factory methods

			#region factory context
		
			/// <summary>
			/// Factory context pour la factory de classe "DSIJInterruptionActivite_ATObject".
			/// </summary>
			public sealed class FactoryContext : PaieObject.Factory.FactoryContext
			{
				private void 
					_factoryContextConstructorUserCode()
				{
					// ******************** UserCode Beginning Of ZONE 'Constructor' ******************** 
					// place additional constructor code here
					// ******************** UserCode End Of ZONE 'Constructor' ******************** 
				}

				#region factory application context accessors

				/// <summary>
				/// Accesseur sur la propriété "Model" de la factory de la classe "DSIJInterruptionActivite_AT"
				/// </summary>
				public new DSIJInterruptionActivite_ATModel Model
				{
					get
					{
						return (DSIJInterruptionActivite_ATModel)base.Model;
					}
				}
				
				
				#endregion factory application context accessors
				/// <summary>
				/// Constructeur
				/// </summary>
				/// <param name="model">The related model</param>
				internal FactoryContext ( DSIJInterruptionActivite_ATModel model ) : base ( model )
				{
					this._factoryContextConstructorUserCode () ;
				}
			}
			#endregion factory context
			
		}
		#endregion factory
	}
}
