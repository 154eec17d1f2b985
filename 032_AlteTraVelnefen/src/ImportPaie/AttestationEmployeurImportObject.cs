/*
 * Turns one imported employer-certificate line into a new payroll declaration for an employee. The
 * base class's TransfertPaie drives it: VerifiePrimaryKey decides whether the line is processed at
 * all. Because TrouvePaieObject never finds an existing record, the create actions build a fresh
 * declaration through CreatePaieObject, and the modify and delete actions change nothing.
 * Properties read and write through the model's property descriptors. The nested Factory builds
 * instances and gives each one its FactoryContext.
 */
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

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
	public sealed class AttestationEmployeurImportObject : DonneeImportObject, IAttestationEmployeurImport
	{

		#region Constructor 

		private AttestationEmployeurImportObject(AttestationEmployeurImportModel model, UbiMainManager mainMng)
			: base(model, mainMng)
		{
			this._constructorUserCode();
		}

		private void _constructorUserCode()
		{
		}

		#endregion

		#region Property Accessors

		#region Property CodeSalarie

		public string CodeSalarie
		{
			get
			{
				return this.StringPropertyValue(this._getModel().CodeSalarieProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().CodeSalarieProperty, value);
			}
		}

		#endregion

		#region Property DateSortie

		public UbiDate DateSortie
		{
			get
			{
				return this.DatePropertyValue(this._getModel().DateSortieProperty);
			}
			set
			{
				this.SetDatePropertyValue(this._getModel().DateSortieProperty, value);
			}
		}

		#endregion

		#region Property DateDebut

		public UbiDate DateDebut
		{
			get
			{
				return this.DatePropertyValue(this._getModel().DateDebutProperty);
			}
			set
			{
				this.SetDatePropertyValue(this._getModel().DateDebutProperty, value);
			}
		}

		#endregion

		#endregion

		#region Model Accessors

		private AttestationEmployeurImportModel _getModel()
		{
			return (AttestationEmployeurImportModel)this.GetFactory();
		}

		private Factory.FactoryContext _getFactoryContext()
		{
			return (Factory.FactoryContext)this.GetFactory().Context;
		}

		#endregion

		#region Override

		/// <summary>
		/// A line is processed only when its employee code resolves to a stored employee and both
		/// the start and exit dates are present; otherwise TransfertPaie returns before running any
		/// action.
		/// </summary>
		protected override bool VerifiePrimaryKey()
		{
			return (ImportHelper.GetPKSalarie(this.CodeSalarie, MainManager) != null) &&
					this.DateDebut != null &&
					this.DateSortie != null;
		}

		/// <summary>
		/// Runs only after VerifiePrimaryKey has succeeded, so the employee lookup is expected to
		/// return a value and .Value does not throw. The period runs from DateDebut to DateSortie.
		/// The message, declaration type and one-off periodicity are the same for every line of
		/// this kind, and the parent argument is not used.
		/// </summary>
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			IDADSU dadsu = MainManager.DeclarationDADSUManager.CreateDADSU();
			dadsu.IdSalarie = new System.Nullable<Guid>(ImportHelper.GetPKSalarie(this.CodeSalarie, MainManager).Value);
			dadsu.DateDebut = this.DateDebut;
			dadsu.DateFin = this.DateSortie;
			dadsu.Message = MessageDADSU.AttestationEmployeur;
			dadsu.TypeDeclaration = TypeDeclarationDADSU.SignalementCessionRupture;
			dadsu.Periodicite = PeriodiciteDADSU.Ponctuelle;
			return dadsu;
		}

		/// <summary>
		/// Returning null means Creer and CreerModifier always create a new declaration, while
		/// Modifier and Supprimer find nothing to act on.
		/// </summary>
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			return null;
		}

		/// <summary>
		/// Empty because CreatePaieObject already sets every field this line carries.
		/// </summary>
		protected override void RemplitPaieObject()
		{
		}
		#endregion

		#region Factory

		[Serializable]
		public sealed new class Factory : AttestationEmployeurImportModel
		{
			/// <summary>
			/// Registers the object type under its interface name and attaches a FactoryContext
			/// built on this factory, which _getFactoryContext later casts back.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model)
				: base(model, typeof(AttestationEmployeurImportObject), "IAttestationEmployeurImport")
			{
				this.Context = new FactoryContext(this);
			}

			#region NewInstance

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new AttestationEmployeurImportObject(this, mainMng);
			}

			#endregion

			#region FactoryContext

			public sealed new class FactoryContext : DonneeImportObject.Factory.FactoryContext
			{
				#region constructor
				internal FactoryContext(AttestationEmployeurImportModel model)
					: base(model)
				{
					this._factoryContextConstructorUserCode();
				}

				private void _factoryContextConstructorUserCode()
				{
				}
				#endregion
				#region Accessors

				public new AttestationEmployeurImportModel Model
				{
					get
					{
						return (AttestationEmployeurImportModel)(base.Model);
					}
				}
				#endregion
			}

			#endregion
		}

		#endregion
	}
}
