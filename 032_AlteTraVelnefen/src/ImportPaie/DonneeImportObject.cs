/*
 * Common base for every imported payroll data line. It stores the import bookkeeping (owning
 * import, order, requested action and imported flag) and runs the transfer of the line into the
 * payroll objects. TransfertPaie is the entry point: it checks the line's key through
 * VerifiePrimaryKey and then, depending on Action, calls the subclass's TrouvePaieObject,
 * CreatePaieObject and RemplitPaieObject. It keeps the target object in Transactable and finally
 * calls TransfertSousObjets. The protected Set helpers let subclasses merge imported values into
 * existing ones, keeping the current value when the import leaves a field blank.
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
	public abstract class DonneeImportObject : PaieObject, IDonneeImport
	{
		#region Attribut

		/// <summary>
		/// The payroll object this line was last matched to or created as; only TransfertPaie
		/// assigns it.
		/// </summary>
		private IPaieTransactable _transactable;

		#endregion

		#region Constructor

		protected DonneeImportObject(DonneeImportModel model, UbiMainManager mainMng)
			: base(model, mainMng)
		{
			this._constructorUserCode();
		}

		private void _constructorUserCode()
		{
		}

		#endregion

		#region Concrete Interface

		#region Property Accessors

		#region Property IdImport

		public Guid IdImport
		{
			get
			{
				return this.GuidPropertyValue(this._getModel().IdImportProperty);
			}
			set
			{
				this.SetGuidPropertyValue(this._getModel().IdImportProperty, value);
			}
		}

		#endregion

		#region Property Importe

		/// <summary>
		/// TransfertPaie sets this to true once the line's action has been applied; it is never
		/// reset to false when nothing was done.
		/// </summary>
		public bool Importe
		{
			get
			{
				return this.BooleanPropertyValue(this._getModel().ImporteProperty);
			}
			set
			{
				this.SetBooleanPropertyValue(this._getModel().ImporteProperty, value);
			}
		}

		#endregion

		#region Property Action
		
		/// <summary>
		/// Chooses the branch that TransfertPaie follows; FillDefaultValues sets it to
		/// CreerModifier.
		/// </summary>
		public ActionImportEnum Action
		{
			get
			{
				return (ActionImportEnum)(this.EnumPropertyValue(this._getModel().ActionProperty));
			}
			set
			{
				this.SetEnumPropertyValue(this._getModel().ActionProperty, value);
			}
		}

		#endregion

		#region Property Ordre

		public Int64 Ordre
		{
			get
			{
				return this.LongPropertyValue(this._getModel().OrdreProperty);
			}
			set
			{
				this.SetLongPropertyValue(this._getModel().OrdreProperty, value);
			}
		}

		#endregion

		#region Property Import

		public AlteTra.Model.ImportPaie.IImport Import
		{
			get
			{
				return (IImport)this.GetPropertyValue(this._getModel().ImportProperty);
			}
			set
			{
				this.SetPropertyValue(this._getModel().ImportProperty, value);
			}
		}

		#endregion

		#endregion

		#region Model Accessors

		private DonneeImportModel _getModel()
		{
			return (DonneeImportModel)this.GetFactory();
		}

		private Factory.FactoryContext _getFactoryContext()
		{
			return (Factory.FactoryContext)this.GetFactory().Context;
		}

		#endregion

		#region Inner Types

		#region Factory

		[Serializable]
		public new class Factory : DonneeImportModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model)
				: base(model, typeof(DonneeImportObject))
			{ }

			#region NewInstance

			/// <summary>
			/// Throws because the class is abstract; each concrete subclass factory returns its own
			/// instance.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				throw new UbiException("Can't create an instance of abstract class 'DonneeImportObject'");
			}

			#endregion

			#region FactoryContext

			public abstract new class FactoryContext : PaieObject.Factory.FactoryContext
			{
				#region constructor
				protected FactoryContext(DonneeImportModel model)
					: base(model)
				{
					this._factoryContextConstructorUserCode();
				}

				private void _factoryContextConstructorUserCode()
				{
				}
				#endregion
				#region Accessors

				public new DonneeImportModel Model
				{
					get
					{
						return (DonneeImportModel)(base.Model);
					}
				}
				#endregion
			}

			#endregion
		}

		#endregion

		#endregion
		#endregion	//	Concrete Interface

		#region Methodes

		#region methodes d'aide

		/// <summary>
		/// Starts from the current reference's id, or null when there is none, and keeps it when
		/// value is null, empty or unknown. A two-character value is looked up as an ISO2 country
		/// code and any other length by SK. For example, "FR" goes to the ISO2 lookup and "FRA" to
		/// the SK lookup.
		/// </summary>
		protected Nullable<System.Guid> SetPays(string value, IPays property)
		{
			Nullable<System.Guid> returnValue =  property == null ? null : new Nullable<System.Guid>( property.InstanceId);

			if (String.IsNullOrEmpty(value)) return returnValue;
			
			IPays newPays = value.Length == 2 ? MainManager.InfosGlobalesManager.GetPaysByIdxPaysByCodeISO2(value) : MainManager.InfosGlobalesManager.GetPaysBySK(value);
			if (newPays != null) returnValue = new Nullable<System.Guid>(newPays.InstanceId);

			return returnValue;

		}

		protected Nullable<System.Guid> SetSituationFamiliale(string value, ISituationFamiliale property)
		{
			Nullable<System.Guid> returnValue = property == null ? null : new Nullable<System.Guid>(property.InstanceId);

			if (String.IsNullOrEmpty(value)) return returnValue;

			ISituationFamiliale newObject = MainManager.InfosGlobalesManager.GetSituationFamilialeBySK(value);
			if (newObject != null) returnValue = new Nullable<System.Guid>(newObject.InstanceId);

			return returnValue;

		}

		protected Nullable<System.Guid> SetConventionCollective(string value, IConventionCollective property)
		{
			Nullable<System.Guid> returnValue = property == null ? null : new Nullable<System.Guid>(property.InstanceId);

			if (String.IsNullOrEmpty(value)) return returnValue;

			IConventionCollective newObject = MainManager.InfosGlobalesManager.GetConventionCollectiveBySK(value);
			if (newObject != null) returnValue = new Nullable<System.Guid>(newObject.InstanceId);

			return returnValue;

		}

		/// <summary>
		/// Unlike the nullable helpers, this returns Guid.Empty rather than null when there is no
		/// current reference and no match.
		/// </summary>
		protected Guid SetStatutConventionnel(string value, IStatutConventionnel property)
		{
			Guid returnValue = property == null ? System.Guid.Empty : property.InstanceId;

			if (String.IsNullOrEmpty(value)) return returnValue;
			
			IStatutConventionnel newObject = MainManager.InfosGlobalesManager.GetStatutConventionnelBySK(value);
			if (newObject != null) returnValue = newObject.InstanceId;

			return returnValue;

		}

		/// <summary>
		/// Resolves the code through ImportHelper.GetPKEtablissement and, like
		/// SetStatutConventionnel, falls back to Guid.Empty.
		/// </summary>
		protected Guid SetEtablissement(string value, IEtablissement property)
		{
			Guid returnValue = property == null ? System.Guid.Empty : property.InstanceId;

			if (String.IsNullOrEmpty(value)) return returnValue;

			Nullable<Guid> newEtablissement = ImportHelper.GetPKEtablissement(value, MainManager);
			if (newEtablissement.HasValue) returnValue = newEtablissement.Value;

			return returnValue;
		}

		protected Nullable<System.Guid> SetApe(string value, IApe property)
		{
			Nullable<System.Guid> returnValue = property == null ? null : new Nullable<System.Guid>(property.InstanceId);

			if (String.IsNullOrEmpty(value)) return returnValue;

			IApe newObject = MainManager.InfosGlobalesManager.GetApeBySK(value);
			if (newObject != null) returnValue = new Nullable<System.Guid>(newObject.InstanceId);

			return returnValue;
		}

		/// <summary>
		/// Only null keeps the current value, so an empty string replaces it; the reference helpers
		/// above treat an empty string the same as null.
		/// </summary>
		protected string SetString(string value, string property)
		{
			string returnValue = property;

			if (value != null) returnValue = value;

			return returnValue;
		}

		protected UbiDate SetDate(UbiDate value, UbiDate property)
		{
			UbiDate returnValue = property;

			if (value != null) returnValue = value;

			return returnValue;

		}

		/// <summary>
		/// SetInt, SetDecimal and SetEnum overwrite only when the nullable input has a value. For
		/// example, SetInt(null, 5) returns 5 and SetInt(7, 5) returns 7.
		/// </summary>
		protected int SetInt(Nullable<int> value, int property)
		{
			int returnValue = property;

			if (value.HasValue) returnValue = value.Value;

			return returnValue;

		}

		protected decimal SetDecimal(Nullable<decimal> value, decimal property)
		{
			decimal returnValue = property;

			if (value.HasValue) returnValue = value.Value;

			return returnValue;
		}

		protected short SetEnum(Nullable<short> value, short property)
		{
			short returnValue = property;

			if (value.HasValue) returnValue = value.Value;

			return returnValue;

		}
		#endregion

		#region protected

		/// <summary>
		/// Must return false when the line's key cannot be resolved. TransfertPaie then skips the
		/// line entirely, including TransfertSousObjets, so CreatePaieObject can rely on the
		/// lookups checked here.
		/// </summary>
		protected abstract bool VerifiePrimaryKey();

		protected abstract IPaieTransactable CreatePaieObject(IPaieTransactable parent);

		/// <summary>
		/// Returns the existing payroll object that matches this line under parent, or null when
		/// there is none.
		/// </summary>
		protected abstract IPaieTransactable TrouvePaieObject(IPaieTransactable parent);

		/// <summary>
		/// Fills Transactable from the imported values; it is called only after Transactable has
		/// been set.
		/// </summary>
		protected abstract void RemplitPaieObject();

		protected IPaieTransactable Transactable
		{
			get { return _transactable; }
			private set { _transactable = value; }
		}

		/// <summary>
		/// Hook for lines that carry child lines. It is empty by default and is called after the
		/// action whether or not anything was imported.
		/// </summary>
		protected virtual void TransfertSousObjets()
		{
		}

		#endregion

		#region internal

		/// <summary>
		/// The parent is the payroll object the line belongs under, and it is passed unchanged to
		/// the subclass hooks.
		/// </summary>
		internal void TransfertPaie(IPaieTransactable parent)
		{
			if (!this.VerifiePrimaryKey()) return;
		
			switch (this.Action)
			{
				case ActionImportEnum.Creer:
					
					// Creer never overwrites. When a match exists the line is left alone:
					// Transactable keeps its earlier value and Importe is not set.
					IPaieTransactable trouve = this.TrouvePaieObject(parent);
					if (trouve == null)
					{
						this.Transactable = CreatePaieObject(parent);
						this.RemplitPaieObject();
						this.Importe = true;
					}
					break;

				case ActionImportEnum.Modifier :
					
					// Modifier only updates an existing object and does nothing when none is
					// found.
					this.Transactable = this.TrouvePaieObject(parent);
					if (this.Transactable != null)
					{
						this.RemplitPaieObject();
						this.Importe = true;
					}
					break;

				case ActionImportEnum.CreerModifier :
					
					// CreerModifier always ends with a filled object, using the found one when
					// possible and creating one otherwise.
					this.Transactable = this.TrouvePaieObject(parent);
					if (this.Transactable == null)
						this.Transactable = CreatePaieObject(parent);
					this.RemplitPaieObject();
					this.Importe = true;
					break;

				case ActionImportEnum.Supprimer :
					// Supprimer deletes through the found object itself and makes no
					// RemplitPaieObject call.
					this.Transactable = this.TrouvePaieObject(parent);
					if (this.Transactable != null)
					{
						this.Transactable.Delete();
						this.Importe = true;
					}
					break;

			}

			// Runs for every action, including an Action value that matches no case, as long as
			// the key check passed.
			this.TransfertSousObjets();
		}

		#endregion

		#region Override BizObject Method

		public override void FillDefaultValues()
		{
			// Runs after the base defaults, so a new line defaults to CreerModifier.
			base.FillDefaultValues();
			this.Action =  ActionImportEnum.CreerModifier;
		}

		#endregion

		#endregion
	}
}
