/*
 * Import object for one history entry of an employee, keyed by the property name Nom and the
 * DateChangement. It first looks for an existing entry with the same employee, name and date. When
 * none is found, it creates one. The new entry ends its validity the day before the change, and it
 * records a DADSU change of situation when a motif is given. RemplitPaieObject then writes
 * AncienneValeur into whichever entry was found or created. The nested Factory builds instances
 * for the ISalarieHistoriqueImport interface.
 */
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;

namespace AlteTra.Velnefen.ImportPaie
{
	[Serializable]
	public sealed class SalarieHistoriqueImportObject : HistoriqueImportObject, ISalarieHistoriqueImport
	{
		private void _constructorUserCode()
		{
		}

		protected override bool VerifiePrimaryKey()
		{
			// Nom and DateChangement are the same values TrouvePaieObject uses to find the entry,
			// so both must be present.
			return !string.IsNullOrEmpty(Nom)
				&& DateChangement != null;
		}

		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			ISalarie salarie = parent as ISalarie;
			ISalarieHistorique salarieHistorique = MainManager.SalariesManager.CreateSalarieHistorique();
			salarieHistorique.IdObjetPaie = salarie.InstanceId;
			salarieHistorique.NomPropriete = Nom;
			// The old value stays valid up to the day before the change. For example, a change
			// dated day 10 gives an end of validity on day 9.
			salarieHistorique.DateFinValidite = DateChangement.AddDays(-1);

			if (!string.IsNullOrEmpty(MotifDADSU))
			{
				ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
				// An existing DADSU record of the employee is reused. A new one is created and
				// linked only when the employee has none.
				if (salarieDADSU == null)
				{
					salarieDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
					salarieDADSU.IdSalarie = salarie.InstanceId;
				}
				ISalarieChangementSituationDADSU salarieDADSUCS = MainManager.DeclarationDADSUManager.CreateSalarieChangementSituationDADSU();
				salarieDADSUCS.IdSalarieDADSU = salarieDADSU.InstanceId;
				salarieDADSUCS.DateChangement = DateChangement;
				salarieDADSUCS.Motif = MotifDADSU;
				// The new change of situation is recorded with Exclu set to false.
				salarieDADSUCS.Exclu = false;
			}

			return salarieHistorique;
		}

		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			ISalarie salarie = parent as ISalarie;
			// The lookup uses the employee's InstanceId, Nom and DateChangement. A parent that is
			// not an ISalarie yields null.
			return salarie == null
				? null : MainManager.SalariesManager.GetSalarieHistoriqueBySK(salarie.InstanceId, Nom, DateChangement);
		}

		protected override void RemplitPaieObject()
		{
			ISalarieHistorique salarieHistorique = (ISalarieHistorique)Transactable;
			// Transactable is the entry that was found or created. AncienneValeur is wrapped in a
			// UbiVariant of kind 4L before it is stored.
			salarieHistorique.Valeur = new UbiVariant(MainManager, 4L, AncienneValeur);
		}

		private SalarieHistoriqueImportObject(SalarieHistoriqueImportModel model, UbiMainManager mainMng)
			: base(model, mainMng)
		{
			_constructorUserCode();
		}

		public string CodeSalarie
		{
			get
			{
				return base.StringPropertyValue(_getModel().CodeSalarieProperty);
			}
			set
			{
				base.SetStringPropertyValue(_getModel().CodeSalarieProperty, value);
			}
		}

		private SalarieHistoriqueImportModel _getModel()
		{
			return (SalarieHistoriqueImportModel)base.GetFactory();
		}

		private Factory.FactoryContext _getFactoryContext()
		{
			return (Factory.FactoryContext)base.GetFactory().Context;
		}

		[Serializable]
		public sealed class Factory : SalarieHistoriqueImportModel
		{
			internal Factory(PaieModel model)
				: base(model, typeof(SalarieHistoriqueImportObject), "ISalarieHistoriqueImport")
			{
				base.Context = new FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new SalarieHistoriqueImportObject(this, mainMng);
			}

			public sealed class FactoryContext : HistoriqueImportObject.Factory.FactoryContext
			{
				private void _factoryContextConstructorUserCode()
				{
				}

				internal FactoryContext(SalarieHistoriqueImportModel model)
					: base(model)
				{
					_factoryContextConstructorUserCode();
				}

				public SalarieHistoriqueImportModel Model
				{
					get
					{
						return (SalarieHistoriqueImportModel)base.Model;
					}
				}
			}
		}
	}
}
