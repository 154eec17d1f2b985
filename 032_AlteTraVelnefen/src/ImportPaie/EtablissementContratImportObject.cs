/*
 * Imports a contract linking an establishment to an external fund. The inherited fund identifier
 * IDCaisse is the key: VerifiePrimaryKey requires it to resolve, and CreatePaieObject attaches a
 * new establishment contract with that fund to the parent establishment. TrouvePaieObject returns
 * null, so under TransfertPaie the create actions always add a new contract and Modifier or
 * Supprimer change nothing. Filling the created record is left to the inherited RemplitPaieObject.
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
	public sealed class EtablissementContratImportObject : ContratImportObject, IEtablissementContratImport
	{

		#region Constructor 

		private EtablissementContratImportObject(EtablissementContratImportModel model, UbiMainManager mainMng)
			: base(model, mainMng)
		{
			this._constructorUserCode();
		}

		private void _constructorUserCode()
		{
		}

		#endregion

		#region Property Accessors

		#region Property CodeEtablissement

		public string CodeEtablissement
		{
			get
			{
				return this.StringPropertyValue(this._getModel().CodeEtablissementProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().CodeEtablissementProperty, value);
			}
		}

		#endregion

		#endregion

		#region Model Accessors

		private EtablissementContratImportModel _getModel()
		{
			return (EtablissementContratImportModel)this.GetFactory();
		}

		private Factory.FactoryContext _getFactoryContext()
		{
			return (Factory.FactoryContext)this.GetFactory().Context;
		}

		#endregion

		#region Override

		/// <summary>
		/// Only the fund is checked. CodeEtablissement plays no part, because the establishment
		/// comes from the parent passed to TransfertPaie.
		/// </summary>
		protected override bool VerifiePrimaryKey()
		{
			return (ImportHelper.GetPKCaisseExterne(this.IDCaisse, MainManager) != null);
		}

		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			IEtablissementContratExterne contrat = MainManager.LienPaieExterneManager.CreateEtablissementContratExterne();

			// The parent's InstanceId is taken as the establishment id, so the caller must pass
			// the establishment the contract belongs to.
			contrat.IdEtablissement = parent.InstanceId;
			// This lookup already succeeded in VerifiePrimaryKey, which TransfertPaie calls first,
			// so it has a value here.
			contrat.IdCaisseExterne = ImportHelper.GetPKCaisseExterne(this.IDCaisse, MainManager).Value;

			return contrat;
		}

		/// <summary>
		/// Returns null for every parent, whether or not it is an establishment.
		/// </summary>
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			IEtablissement etablissement = parent as IEtablissement;
			if (etablissement != null)
			{
				Nullable<System.Guid> idCaisse = ImportHelper.GetPKCaisseExterne(this.IDCaisse, MainManager);
			}

			return null;
		}
		#endregion

		#region Factory

		[Serializable]
		public sealed new class Factory : EtablissementContratImportModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model)
				: base(model, typeof(EtablissementContratImportObject), "IEtablissementContratImport")
			{
				// Attaches the FactoryContext that _getFactoryContext later casts back.
				this.Context = new FactoryContext(this);
			}

			#region NewInstance

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new EtablissementContratImportObject(this, mainMng);
			}

			#endregion

			#region FactoryContext

			public sealed new class FactoryContext : ContratImportObject.Factory.FactoryContext
			{
				#region constructor
				internal FactoryContext(EtablissementContratImportModel model)
					: base(model)
				{
					this._factoryContextConstructorUserCode();
				}

				private void _factoryContextConstructorUserCode()
				{
				}
				#endregion
				#region Accessors

				public new EtablissementContratImportModel Model
				{
					get
					{
						return (EtablissementContratImportModel)(base.Model);
					}
				}
				#endregion
			}

			#endregion
		}

		#endregion
	}
}
