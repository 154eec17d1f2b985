/*
 * Imports one rubric line of a payslip: it resolves the rubric by its code, creates a
 * payslip-rubric record under the parent payslip, and copies the amounts onto it. TransfertPaie in
 * the base class calls VerifiePrimaryKey, then CreatePaieObject, then RemplitPaieObject, in that
 * order. The created record is held in Transactable between the last two calls. Since
 * TrouvePaieObject finds nothing, only the create actions produce records. Each imported amount is
 * optional, and a missing one keeps whatever the record already holds.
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
	public sealed class BulletinRubriqueImportObject : DonneeImportObject, IBulletinRubriqueImport
	{


		#region Constructor 

		private BulletinRubriqueImportObject(BulletinRubriqueImportModel model, UbiMainManager mainMng)
			: base(model, mainMng)
		{
			this._constructorUserCode();
		}

		private void _constructorUserCode()
		{
		}

		#endregion

		#region Property Accessors

		#region Property CodeRubrique

		/// <summary>
		/// Only a getter is exposed; the code is read to look up the rubric in VerifiePrimaryKey
		/// and again in CreatePaieObject.
		/// </summary>
		public string CodeRubrique
		{
			get
			{
				return this.StringPropertyValue(this._getModel().CodeRubriqueProperty);
			}
		}

		#endregion

		#region Property Base

		public Nullable<decimal> Base
		{
			get
			{
				return this.NullableDecimalPropertyValue(this._getModel().BaseProperty);
			}
			set
			{
				this.SetDecimalPropertyValue(this._getModel().BaseProperty, value);
			}
		}

		#endregion

		#region Property TauxSalarial

		public Nullable<decimal> TauxSalarial
		{
			get
			{
				return this.NullableDecimalPropertyValue(this._getModel().TauxSalarialProperty);
			}
			set
			{
				this.SetDecimalPropertyValue(this._getModel().TauxSalarialProperty, value);
			}
		}

		#endregion

		#region Property ValeurSalariale

		public Nullable<decimal> ValeurSalariale
		{
			get
			{
				return this.NullableDecimalPropertyValue(this._getModel().ValeurSalarialeProperty);
			}
			set
			{
				this.SetDecimalPropertyValue(this._getModel().ValeurSalarialeProperty, value);
			}
		}

		#endregion

		#region Property TauxPatronal

		public Nullable<decimal> TauxPatronal
		{
			get
			{
				return this.NullableDecimalPropertyValue(this._getModel().TauxPatronalProperty);
			}
			set
			{
				this.SetDecimalPropertyValue(this._getModel().TauxPatronalProperty, value);
			}
		}

		#endregion

		#region Property SensRubrique

		/// <summary>
		/// Stored through the model's enum property. A null value means the import gives no
		/// direction, and RemplitPaieObject then keeps the record's current one.
		/// </summary>
		public Nullable<SensEnum> SensRubrique
		{
			get
			{
				return (Nullable<SensEnum>)(this.EnumPropertyValue(this._getModel().SensRubriqueProperty));
			}
			set
			{
				this.SetEnumPropertyValue(this._getModel().SensRubriqueProperty, value);
			}
		}

		#endregion

		#region Property ValeurPatronale

		public Nullable<decimal> ValeurPatronale
		{
			get
			{
				return this.NullableDecimalPropertyValue(this._getModel().ValeurPatronaleProperty);
			}
			set
			{
				this.SetDecimalPropertyValue(this._getModel().ValeurPatronaleProperty, value);
			}
		}

		#endregion

		#region Property LibelleRubrique

		public string LibelleRubrique
		{
			get
			{
				return this.StringPropertyValue(this._getModel().LibelleRubriqueProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().LibelleRubriqueProperty, value);
			}
		}

		#endregion

		#region Property TypeRubrique

		public Nullable<TypeRubriqueEnum> TypeRubrique
		{
			get
			{
				return (Nullable<TypeRubriqueEnum>)(this.EnumPropertyValue(this._getModel().TypeRubriqueProperty));
			}
			set
			{
				this.SetEnumPropertyValue(this._getModel().TypeRubriqueProperty, value);
			}
		}

		#endregion

		#region Property IdBulletinImport

		public Guid IdBulletinImport
		{
			get
			{
				return this.GuidPropertyValue(this._getModel().IdBulletinImportProperty);
			}
			set
			{
				this.SetGuidPropertyValue(this._getModel().IdBulletinImportProperty, value);
			}
		}

		#endregion

		#endregion

		#region Model Accessors

		private BulletinRubriqueImportModel _getModel()
		{
			return (BulletinRubriqueImportModel)this.GetFactory();
		}

		private Factory.FactoryContext _getFactoryContext()
		{
			return (Factory.FactoryContext)this.GetFactory().Context;
		}

		#endregion

		#region Override

		/// <summary>
		/// Rejects the line when the rubric code matches no stored rubric, so CreatePaieObject can
		/// rely on the lookup succeeding.
		/// </summary>
		protected override bool VerifiePrimaryKey()
		{
			return (ImportHelper.GetPKRubrique(this.CodeRubrique, MainManager) != null);
		}

		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{

			// VerifiePrimaryKey has already checked this same lookup, so idRubrique has a value
			// here.
			Nullable<System.Guid> idRubrique = ImportHelper.GetPKRubrique(this.CodeRubrique, MainManager);

			IBulletinRubrique bulRub = this.MainManager.BulletinsManager.CreateBulletinRubrique();
			// The parent passed to TransfertPaie is taken as the payslip, and its InstanceId
			// becomes the record's payslip id.
			bulRub.IdBulletin = parent.InstanceId;
			bulRub.IdRubrique = idRubrique.Value;
			// Ordre comes from the base import object, so the record takes the position given by
			// the import line.
			bulRub.Ordre = this.Ordre;

			return bulRub;
		}

		/// <summary>
		/// Always null, so the create actions always add a new rubric record and Modifier or
		/// Supprimer leave the payslip unchanged.
		/// </summary>
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			return null;
		}

		protected override void RemplitPaieObject()
		{
			// TransfertPaie sets Transactable just before this call; under the create actions it
			// is the record built by CreatePaieObject.
			IBulletinRubrique bulRub = (IBulletinRubrique)this.Transactable;

			// The nullable enum is converted to a nullable short so SetEnum can keep the record's
			// current direction when the import gives none, and the result is then cast back to
			// SensEnum.
			bulRub.Sens = (SensEnum)this.SetEnum((Nullable<short>)this.SensRubrique, (short)bulRub.Sens);
			// Each SetDecimal keeps the record's value when the imported value is null. For
			// example, with Base null and a record base of 1500, the base stays 1500; with Base
			// 1600, the record gets 1600.
			bulRub.Base = this.SetDecimal(this.Base, bulRub.Base);
			bulRub.TauxSalarial = this.SetDecimal(this.TauxSalarial, bulRub.TauxSalarial);
			bulRub.TauxPatronal = this.SetDecimal(this.TauxPatronal, bulRub.TauxPatronal);
			bulRub.ValeurSalariale = this.SetDecimal(this.ValeurSalariale, bulRub.ValeurSalariale);
			bulRub.ValeurPatronale = this.SetDecimal(this.ValeurPatronale, bulRub.ValeurPatronale);
		}
		#endregion

		#region Factory

		[Serializable]
		public sealed new class Factory : BulletinRubriqueImportModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model)
				: base(model, typeof(BulletinRubriqueImportObject), "IBulletinRubriqueImport")
			{
				// Attaches the FactoryContext that _getFactoryContext casts back.
				this.Context = new FactoryContext(this);
			}

			#region NewInstance

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new BulletinRubriqueImportObject(this, mainMng);
			}

			#endregion

			#region FactoryContext

			public sealed new class FactoryContext : DonneeImportObject.Factory.FactoryContext
			{
				#region constructor
				internal FactoryContext(BulletinRubriqueImportModel model)
					: base(model)
				{
					this._factoryContextConstructorUserCode();
				}

				private void _factoryContextConstructorUserCode()
				{
				}
				#endregion
				#region Accessors

				public new BulletinRubriqueImportModel Model
				{
					get
					{
						return (BulletinRubriqueImportModel)(base.Model);
					}
				}
				#endregion
			}

			#endregion
		}

		#endregion
	}
}
