using System;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.ImportPaie;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Velnefen.ImportPaie
{
	/// <summary>
	/// Objet metier de la classe "HistoriqueImport"
	/// </summary>
	[Serializable]
	public abstract class HistoriqueImportObject :
		DonneeImportObject,
		IHistoriqueImport
	{
		private void _constructorUserCode()
		{
		}

	  	/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="model">model</param>
		/// <param name="mainMng">The main manager.</param>
		protected HistoriqueImportObject ( HistoriqueImportModel model , UbiMainManager mainMng ) : base (model , mainMng) 
		{
			// Runs after the base constructor, so any code added here can read the model
			// properties.
			_constructorUserCode();
		}

		/// <summary>
		/// Accesseur sur la propriété "Nom" du variable
		/// </summary>
		public string Nom
		{
			get
			{
				return StringPropertyValue ( _getModel ().NomProperty) ;
			}
			set
			{
				SetStringPropertyValue ( _getModel ().NomProperty , value );
			}
		}
		/// <summary>
		/// Accesseur sur la date de changement de l'historique
		/// </summary>
		public UbiDate DateChangement
		{
			get
			{
				return DatePropertyValue ( _getModel ().DateChangementProperty) ;
			}
			set
			{
				SetDatePropertyValue ( _getModel ().DateChangementProperty , value );
			}
		}

		/// <summary>
		/// Accesseur sur l'ancienne valeur de l'historique
		/// </summary>
		public string AncienneValeur
		{
			get
			{
				return StringPropertyValue ( _getModel ().AncienneValeurProperty ); 
			}
			set
			{
				SetStringPropertyValue ( _getModel ().AncienneValeurProperty , value ); 
			}
		}
		/// <summary>
		/// Accesseur sur le motif DADSU de l'objet historique (absence, contrat de travail ou periode de travail)
		/// </summary>
		public string MotifDADSU
		{
			// Shared by absence, employment contract and work period history entries, so the code
			// stored here depends on the kind of history.
			get
			{
				return StringPropertyValue ( _getModel ().MotifDADSUProperty );
			}
			set
			{
				SetStringPropertyValue ( _getModel ().MotifDADSUProperty , value );
			}
		}
		#region Zone Update

		private HistoriqueImportModel _getModel ()
		{
			return (HistoriqueImportModel) GetFactory ();
		}

		private Factory.FactoryContext _getFactoryContext ()
		{
			return (Factory.FactoryContext) GetFactory ().Context;
		}

		#endregion // Zone Update
		#region Factory
		/// <summary>
		/// Factory pour la classe "HistoriqueImportObject".<br></br>
		/// <br></br>Cette factory accepte ou non les heritages de la classe "HistoriqueImportObject"
		/// en fonction du parametrage de la construction.
		/// </summary>
		[Serializable]
			public class Factory : HistoriqueImportModel
		{
			#region factory construction

			/// <summary>
			/// Contructeur utilise par la construction.
			/// </summary>
			/// <param name="model">model</param>
			internal Factory (  PaieModel model ) : base ( model , typeof ( HistoriqueImportObject ) ) 
			{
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
				// This class is abstract; instances can only come from factories of derived
				// classes.
				throw new UbiException("Can't create an instance of abstract class 'HistoriqueImportObject'");
			}
			
			#endregion factory methods

			#region factory context
		
			/// <summary>
			/// Factory context pour la factory de classe "HistoriqueImportObject".
			/// </summary>
			public abstract class FactoryContext : DonneeImportObject.Factory.FactoryContext
			{
				private void 
					_factoryContextConstructorUserCode()
				{
				}

				#region factory application context accessors

				/// <summary>
				/// Accesseur sur la propriété "Model" de la factory de la classe "HistoriqueImport"
				/// </summary>
				public new HistoriqueImportModel Model
				{
					get
					{
						return (HistoriqueImportModel)base.Model;
					}
				}
				
				
				#endregion factory application context accessors
				/// <summary>
				/// Protected because only the factory contexts of derived history classes build
				/// this context.
				/// </summary>
				protected FactoryContext ( HistoriqueImportModel model ) : base ( model )
				{
					this._factoryContextConstructorUserCode () ;
				}
			}
			#endregion factory context
			
		}
		#endregion factory
	}
}
