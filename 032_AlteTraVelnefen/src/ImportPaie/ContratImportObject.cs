/*
 * Abstract base for imported contract lines, holding the contract identifier, fund identifier and
 * affiliation number shared by its subclasses. It adds no lookup or creation logic of its own.
 * Concrete subclasses supply VerifiePrimaryKey, CreatePaieObject and TrouvePaieObject, and
 * TransfertPaie in DonneeImportObject calls them in order. Its Factory cannot create instances; it
 * exists so that subclass factories and contexts can derive from it.
 */
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

using AlteTra.Model.ImportPaie;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.LienPaieExterne;

namespace AlteTra.Velnefen.ImportPaie
{
	[Serializable()]
	public abstract class ContratImportObject : DonneeImportObject, IContratImport
	{


		#region Constructor 

		protected ContratImportObject(ContratImportModel model, UbiMainManager mainMng)
			: base(model, mainMng)
		{
			this._constructorUserCode();
		}

		private void _constructorUserCode()
		{
		}

		#endregion

		#region Property Accessors

		#region Property IDContrat

		public string IDContrat
		{
			get
			{
				return this.StringPropertyValue(this._getModel().IDContratProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().IDContratProperty, value);
			}
		}

		#endregion

		#region Property IDCaisse

		/// <summary>
		/// Identifies the external fund; the establishment contract import resolves it with
		/// ImportHelper.GetPKCaisseExterne.
		/// </summary>
		public string IDCaisse
		{
			get
			{
				return this.StringPropertyValue(this._getModel().IDCaisseProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().IDCaisseProperty, value);
			}
		}

		#endregion

		#region Property NumeroAffiliation

		public string NumeroAffiliation
		{
			get
			{
				return this.StringPropertyValue(this._getModel().NumeroAffiliationProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().NumeroAffiliationProperty, value);
			}
		}

		#endregion

		#endregion

		#region Model Accessors

		private ContratImportModel _getModel()
		{
			return (ContratImportModel)this.GetFactory();
		}

		private Factory.FactoryContext _getFactoryContext()
		{
			return (Factory.FactoryContext)this.GetFactory().Context;
		}

		#endregion

		#region Override

		/// <summary>
		/// Runs after TransfertPaie has set Transactable, and the cast expects the subclass to have
		/// created or found an IContratExterne.
		/// </summary>
		protected override void RemplitPaieObject()
		{
			IContratExterne contrat = (IContratExterne)this.Transactable;
		}
		#endregion

		#region Factory

		[Serializable]
		public new class Factory : ContratImportModel
		{
			/// <summary>
			/// Unlike the concrete factories, it passes no interface name and assigns no Context.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model)
				: base(model, typeof(ContratImportObject))
			{ }

			#region NewInstance

			/// <summary>
			/// Always throws because the class is abstract; instances come from subclass factories
			/// such as the establishment contract factory.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				throw new UbiException("Can't create an instance of abstract class 'ContratImportObject'");
			}

			#endregion

			#region FactoryContext

			public abstract new class FactoryContext : DonneeImportObject.Factory.FactoryContext
			{
				#region constructor
				protected FactoryContext(ContratImportModel model)
					: base(model)
				{
					this._factoryContextConstructorUserCode();
				}

				private void _factoryContextConstructorUserCode()
				{
				}
				#endregion
				#region Accessors

				public new ContratImportModel Model
				{
					get
					{
						return (ContratImportModel)(base.Model);
					}
				}
				#endregion
			}

			#endregion
		}

		#endregion
	}
}
