using Valdera.Kernel.Meta;
using System;
using AlteTra.Velnefen.Declarations;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.DeclarationDSIJ
{
	/// <summary>
	/// Classe du business object ParametrageDSIJEmetteur
	/// </summary>
	[Serializable]
	public sealed class ParametrageDSIJEmetteurObject : ParametrageDeclarationEtablissementObject , IParametrageDSIJEmetteur
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="model">Le model</param>
		/// <param name="mainMng">Le manager principal</param>
		private ParametrageDSIJEmetteurObject ( ParametrageDSIJEmetteurModel model , UbiMainManager mainMng ) : base(model, mainMng) 
		{
			// Emitter settings add no properties of their own and take everything from the
			// establishment-level declaration settings base class.
			_constructorUserCode();
		}
		#region Zone Update

		private ParametrageDSIJEmetteurModel _getModel ()
		{
			// This cast holds only for objects built by the nested Factory, which passes itself in
			// as the model.
			return (ParametrageDSIJEmetteurModel) GetFactory ();
		}

		private Factory.FactoryContext _getFactoryContext ()
		{
			return (Factory.FactoryContext) GetFactory ().Context;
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
		/// Factory pour la classe "ParametrageDSIJEmetteurObject".<br></br>
		/// <br></br>Cette factory accepte ou non les heritages de la classe "ParametrageDSIJEmetteurObject"
		/// en fonction du parametrage de la construction.
		/// </summary>
		[Serializable]
			public sealed class Factory : ParametrageDSIJEmetteurModel
		{
			#region factory construction

			/// <summary>
			/// Contructeur de la classe
			/// </summary>
			/// <param name="model">Le model</param>
			internal Factory (  PaieModel model ) : base ( model , typeof ( ParametrageDSIJEmetteurObject ) , "IParametrageDSIJEmetteur" ) 
			{
				// The context is created in the factory constructor, so any object built later can
				// already reach it.
				Context = new FactoryContext ( this );
			}
			
			#endregion // factory construction

			#region factory methods

			/// <summary>
			/// Methode de creation d'un nouvel objet
			/// Cette methode est utilisée par le manager.
			/// </summary>
			/// <returns>
			/// Le nouvel objet cree.
			/// </returns>
			public override UbiBaseObject NewInstance ( UbiMainManager mainMng )
			{
				// The private constructor makes this factory method the only place an instance can
				// be created.
				return new ParametrageDSIJEmetteurObject ( this , mainMng );
			}
			
			#endregion factory methods

			#region factory context
		
			/// <summary>
			/// Factory context de la classe "ParametrageDSIJEmetteurObject".
			/// </summary>
			public sealed class FactoryContext : ParametrageDeclarationEtablissementObject.Factory.FactoryContext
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
				/// Accesseur sur la propriété "Model" de la factory de la classe "ParametrageDSIJEmetteur"
				/// </summary>
				public new ParametrageDSIJEmetteurModel Model
				{
					get
					{
						return (ParametrageDSIJEmetteurModel)base.Model;
					}
				}
				
				
				#endregion factory application context accessors
				/// <summary>
				/// Internal because only the nested Factory builds this context, one per factory.
				/// </summary>
				internal FactoryContext ( ParametrageDSIJEmetteurModel model ) : base ( model )
				{
					this._factoryContextConstructorUserCode () ;
				}
			}
			#endregion factory context
			
		}
		#endregion factory
	}
}
