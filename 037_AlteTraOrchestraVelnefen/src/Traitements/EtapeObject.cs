/*
 * Represents a step with a code, a label, an order number, optional action and work ids, and the
 * linked IAction and ITravail objects. Stored values are read and written through typed accessors
 * keyed by EtapeModel properties, reached by casting GetFactory(). CodeAction and CodeTravail are
 * not stored: they are read-only and come from the EtapeHelperObject built in CreateHelper. The
 * nested Factory creates steps through NewInstance and attaches the FactoryContext that the
 * FactoryContext accessor casts.
 */
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Sage.Common.Tools;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.Traitements;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Velnefen.Main;

namespace AlteTra.Orchestra.Velnefen.Traitements
	{
	/// <summary>
	/// Description of EtapeObject.
	/// </summary>	
	[Serializable]
	public sealed class EtapeObject : PaieOrchestraObject, IEtape
		{
		#region ctor	
		/// <summary>
		/// Reachable only through Factory.NewInstance, which passes the factory as model so that
		/// Model's cast succeeds.
		/// </summary>
		private EtapeObject(EtapeModel model, UbiMainManager mainManager) : base (model, mainManager)
			{
			ConstructorUserCode();
			}
		#endregion
		
		#region Public Properties

		public System.String Code
			{
			get
				{		
				return StringPropertyValue(Model.CodeProperty);
				}
			set
				{		
				SetStringPropertyValue(Model.CodeProperty, value);
				}
			}
		public System.String Libelle
			{
			get
				{		
				return StringPropertyValue(Model.LibelleProperty);
				}
			set
				{		
				SetStringPropertyValue(Model.LibelleProperty, value);
				}
			}
		/// <summary>
		/// Stored as an int through the int accessors; nothing here checks its range or uniqueness
		/// among steps.
		/// </summary>
		public System.Int32 Ordre
			{
			get
				{		
				return IntPropertyValue(Model.OrdreProperty);
				}
			set
				{		
				SetIntPropertyValue(Model.OrdreProperty, value);
				}
			}
		/// <summary>
		/// Has no setter and no stored property: each read goes to Helper, so its value depends on
		/// that helper's logic.
		/// </summary>
		public System.String CodeAction
			{
			get
				{		
				return CodeActionImplementation;
				}
			}
		public System.String CodeTravail
			{
			get
				{		
				return CodeTravailImplementation;
				}
			}
		/// <summary>
		/// Nullable Guid, so a step can exist without an action id; the setter passes null through
		/// to SetGuidPropertyValue as well.
		/// </summary>
		public System.Guid? IdAction
			{
			get
				{		
				return NullableGuidPropertyValue(Model.IdActionProperty);
				}
			set
				{		
				SetGuidPropertyValue(Model.IdActionProperty, value);
				}
			}
		public System.Guid? IdTravail
			{
			get
				{		
				return NullableGuidPropertyValue(Model.IdTravailProperty);
				}
			set
				{		
				SetGuidPropertyValue(Model.IdTravailProperty, value);
				}
			}
		/// <summary>
		/// Object link kept under its own property, separate from IdAction; this class does not
		/// copy one into the other.
		/// </summary>
		public IAction Action
			{
			get
				{		
				return (IAction) GetPropertyValue(Model.ActionProperty);
				}
			set
				{		
				SetPropertyValue(Model.ActionProperty, value);
				}
			}
		public ITravail Travail
			{
			get
				{		
				return (ITravail) GetPropertyValue(Model.TravailProperty);
				}
			set
				{		
				SetPropertyValue(Model.TravailProperty, value);
				}
			}
		
		#endregion
		
		#region Shortcut accessors

		private EtapeModel Model
			{
			get
				{
				return (EtapeModel)GetFactory();
				}
			}

		/// <summary>
		/// Casts the factory's Context, which the Factory constructor sets to a FactoryContext; any
		/// other context type would make this cast throw.
		/// </summary>
		private EtapeObject.Factory.FactoryContext FactoryContext
			{
			get
				{
				return (EtapeObject.Factory.FactoryContext) GetFactory().Context;
				}
			}

		#endregion

		#region User code

		private void ConstructorUserCode()
			{
			}

		#endregion

		#region Factory class

		/// <summary>
		/// Fabrique de gestionnaires d'instances de classe EtapeObject et factory instance
		/// </summary>
		[Serializable]
		public sealed class Factory : EtapeModel
			{
			#region ctor

			/// <summary>
			/// Internal, so it is built from inside its assembly, as in
			/// TraitementsManagerObject.Factory.InitSubFactories; it passes IEtape as the name
			/// argument.
			/// </summary>
			internal Factory(PaieOrchestraModel model): base(model, typeof(EtapeObject), "IEtape")
				{
				Context = new FactoryContext(this);
				}

			#endregion

			#region NewInstance

			/// <summary>
			/// Création d'une instance de gestionnaire d'instance de la métaclasse Etape
			/// </summary>
			/// <param name="mainManager">gestionnaire principal de l'instance à créer</param>
			/// <returns>nouvelle instance créée</returns>
			public override UbiBaseObject NewInstance (UbiMainManager mainManager)
				{
				return new EtapeObject(this, mainManager);
				}

			#endregion

			#region FactoryContext class

			/// <summary>
			/// Contexte d'accès aux instances de classe AlteTra.Orchestra.Velnefen.Traitements.EtapeObject.Factory
			/// </summary>			
			public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext
				{						
				#region ctor

				internal FactoryContext(EtapeModel model) : base(model)
					{
					FactoryContextConstructorUserCode();
					}

				/// <summary>
				/// Re-exposes the base Model as EtapeModel; the constructor only accepts an
				/// EtapeModel, so the cast holds for contexts built here.
				/// </summary>
				public EtapeModel Model { get { return (EtapeModel) base.Model; } }

				#endregion

				#region Informations syntaxiques target to source

				#endregion

				#region Informations syntaxiques source to target

				#endregion

				#region User code

				private void FactoryContextConstructorUserCode()
					{
					}

				#endregion
				}

			#endregion
			}

		#endregion

		#region Helper

		/// <summary>
		/// Accès à l'objet de service associé 
		/// Propriété calculée qui donne accès aux méthodes de services non standard.
		/// </summary>
		public EtapeHelperObject Helper
			{
			get
				{
				// Retrieved by type through GetHelper; CreateHelper below produces an
				// EtapeHelperObject, so both must be changed together.
				return this.GetHelper<EtapeHelperObject>();
				}
			}

		/// <summary>
		/// Création de l'objet de service chargé de traiter les services non standards
		/// </summary>
		/// <returns>l'objet de service associé</returns>	
		protected override PaieOrchestraHelperObject CreateHelper()
			{
			return new EtapeHelperObject(this);
			}
		#endregion
		
		#region Implementation

		string CodeActionImplementation
			{
			get
				{		
				return Helper.CodeAction;
				}
			}
		string CodeTravailImplementation
			{
			get
				{		
				return Helper.CodeTravail;
				}
			}
		#endregion
		}	
	}
