/*
 * Imports one external employee datum (name, employee code and value) and maps it onto a DADSU
 * rubric of that employee. The base import object works through the overrides here:
 * VerifiePrimaryKey checks the key, TrouvePaieObject looks up an existing rubric, CreatePaieObject
 * builds a new one, and RemplitPaieObject copies the value into it. Instances come from the nested
 * Factory.
 */
using System;
using System.Data.SqlClient;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.Salaries;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Salaries;
using AlteTra.Model.Parametres;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Velnefen.ImportPaie
{
	/// <summary>
	/// Description résumée de SalarieDonneeExterneImportObject.
	/// </summary>
	[Serializable]
	public sealed class SalarieDonneeExterneImportObject: DonneeImportObject, ISalarieDonneeExterneImport
	{
		/// <summary>
		/// Private, so in this code instances are made only through Factory.NewInstance.
		/// </summary>
		private SalarieDonneeExterneImportObject(SalarieDonneeExterneImportModel model, UbiMainManager mainMng)
			: base(model, mainMng)
		{
			_constructorUserCode();
		}

		#region "Public properties"
		/// <summary>
		/// The properties have no backing fields and read and write through the model's property
		/// descriptors.
		/// </summary>
		public string Nom
		{
			get { return StringPropertyValue(_getModel().NomProperty); }
			set { SetStringPropertyValue(_getModel().NomProperty, value); }
		}
		public string CodeSalarie
		{
			get { return StringPropertyValue(_getModel().CodeSalarieProperty); }
			set { SetStringPropertyValue(_getModel().CodeSalarieProperty, value); }
		}
		public string Valeur
		{
			get { return StringPropertyValue(_getModel().ValeurProperty); }
			set { SetStringPropertyValue(_getModel().ValeurProperty, value); }
		}
		#endregion

		#region "Private methods"
		/// <summary>
		/// The cast holds because Factory, which creates every instance, derives from
		/// SalarieDonneeExterneImportModel.
		/// </summary>
		private SalarieDonneeExterneImportModel _getModel()
		{
			return (SalarieDonneeExterneImportModel)GetFactory();
		}

		private Factory.FactoryContext _getFactoryContext()
		{
			return (Factory.FactoryContext)GetFactory().Context;
		}
		#endregion

		#region "Protected methods"
		#region Constructor
		private void _constructorUserCode()
		{
		}
		#endregion
		#region Override !!
		protected override bool VerifiePrimaryKey()
		{
			// Nom is the key, so a null or empty name such as "" fails the check.
			return !String.IsNullOrEmpty(Nom);
		}

		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			ISalarie salarie = parent as ISalarie;
			ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
			// When the employee has no DADSU record yet, a new one is created and linked by the
			// employee's InstanceId, so the rubric gets a parent id.
			if(salarieDADSU == null)
			{
				salarieDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
				salarieDADSU.IdSalarie = salarie.InstanceId;
			}

			ISalarieDADSURubrique salarieDADSURubrique = MainManager.DeclarationDADSUManager.CreateSalarieDADSURubrique();
			salarieDADSURubrique.IdSalarieDADSU = salarieDADSU.InstanceId;
			// The rubric number is the imported Nom, the same key TrouvePaieObject passes to the
			// lookup.
			salarieDADSURubrique.Numero = Nom;
			return salarieDADSURubrique;
		}

		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			ISalarie salarie = parent as ISalarie;
			// Lookup returns null when the parent is not an employee or has no DADSU record,
			// rather than creating anything.
			if(salarie != null)
			{
				ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
				if(salarieDADSU != null)
				{
					return MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(salarieDADSU.InstanceId, Nom, null);
				}
			}
			return null;
		}

		protected override void RemplitPaieObject()
		{
			// Transactable is expected to be the rubric found or created for this object, so the
			// cast targets ISalarieDADSURubrique.
			ISalarieDADSURubrique salarieDADSURubrique = (ISalarieDADSURubrique)Transactable;
			salarieDADSURubrique.Valeur = Valeur;
		}
		#endregion
		#endregion

		#region "Embedded classes"
		#region Factory
		[Serializable]
		public sealed class Factory : SalarieDonneeExterneImportModel
		{
			internal Factory(PaieModel model)
				: base(model, typeof(SalarieDonneeExterneImportObject), "ISalarieDonneeExterneImport")
			{
				// The context is set at construction so that _getFactoryContext can cast it to
				// FactoryContext.
				Context = new FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new SalarieDonneeExterneImportObject(this, mainMng);
			}

			#region Factory Context
			public sealed class FactoryContext : DonneeImportObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieDonneeExterneImportModel model)
					: base(model)
				{
					_factoryContextConstructorUserCode();
				}

				public SalarieDonneeExterneImportModel Model
				{
					// Narrows the base Model to the concrete import model type.
					get { return (SalarieDonneeExterneImportModel)base.Model; }
				}

				#region Constructor context User Code
				private void _factoryContextConstructorUserCode()
				{
				}
				#endregion
			}
			#endregion
		}
		#endregion
		#endregion
	}
}
