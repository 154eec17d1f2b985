/*
 * Exposes an IDSIJSubrogation business object, held by the base class as its Transactable, as flat
 * properties for data binding. Getters fall back to a default (null, empty string or Guid.Empty)
 * when no object is bound. Setters write straight through, so SetBusinessObject must have bound an
 * object first. The DSIJ link property and the two lookup overrides work through
 * PaieMainManager.DeclarationDSIJManager and key on InstanceId.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// BindingObject of IDSIJSubrogation entity.
    /// </summary>
    /// <remarks>
    /// To be part of a one-many/many-many List link property, this object must implement the IXXXX interface
    /// of its bound business object, which you fill in the UbiDataBindingFactoryName attribute below.
    /// </remarks>
    [UbiDataBindingManagerType(typeof(DSIJSubrogationBindingManager))]
    [UbiDataBindingFactoryName("IDSIJSubrogation")]
    public sealed class DSIJSubrogationBindingObject : PaieDataBindingObject
    {

    
        /// <summary>
        /// Default ctor.
        /// </summary>
        public DSIJSubrogationBindingObject()
		{
		}

        /// <summary>
        /// Creates the bound business object instance.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // Only creates the entity; the caller then binds it with SetBusinessObject, as
            // _newDSIJ below does for its DSIJ object.
            return PaieMainManager.DeclarationDSIJManager.CreateDSIJSubrogation();
        }


        #region Backing Store Property
        /// <summary>
        /// The 'as' cast yields null when nothing is bound or the bound object is not an
        /// IDSIJSubrogation. That null is what every getter below tests before reading.
        /// </summary>
        private AlteTra.Model.DeclarationDSIJ.IDSIJSubrogation _dSIJSubrogation
        {
            get { return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJSubrogation; }
        }
        /// <summary>
        /// Public twin of the private accessor that gives callers the typed business object itself;
        /// it is null in the same cases.
        /// </summary>
        public AlteTra.Model.DeclarationDSIJ.IDSIJSubrogation DSIJSubrogationInstance
        {
            get { return base.Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJSubrogation; }
        }
        #endregion

        #region Data Binding Properties
        public Nullable<DateTime> Debut
		{
            // The entity date goes through UbiDate in both directions, so the bound control only
            // sees a Nullable DateTime; an unbound object reads as null.
            get { return (_dSIJSubrogation == null ? null : UbiDate.ToNullableDateTime(_dSIJSubrogation.Debut)); }
			// Requires a bound business object, otherwise the dereference throws; the same holds
			// for every setter below.
			set { _dSIJSubrogation.Debut = UbiDate.FromNullableDateTime(value); }
		}
		
		public Nullable<DateTime> Fin
		{
            get { return (_dSIJSubrogation == null ? null : UbiDate.ToNullableDateTime(_dSIJSubrogation.Fin)); }
			set { _dSIJSubrogation.Fin = UbiDate.FromNullableDateTime(value); }
		}
		
		public System.String Siret
		{
            // Strings read as "" rather than null when unbound, so a bound control shows an empty
            // field instead of receiving null.
            get { return (_dSIJSubrogation == null ? "" : _dSIJSubrogation.Siret); }
			set { _dSIJSubrogation.Siret = value; }
		}
		
		public Guid IdDSIJ
		{
            // Guid.Empty stands for "no object bound", not for a stored key.
            get { return (_dSIJSubrogation == null ? Guid.Empty : _dSIJSubrogation.IdDSIJ); }
			set { _dSIJSubrogation.IdDSIJ = value; }
		}
		
		public System.String MaintienSalaire
		{
            get { return (_dSIJSubrogation == null ? "" : _dSIJSubrogation.MaintienSalaire); }
			set { _dSIJSubrogation.MaintienSalaire = value; }
		}
		
		public System.String IBAN1
		{
            get { return (_dSIJSubrogation == null ? "" : _dSIJSubrogation.IBAN1); }
			set { _dSIJSubrogation.IBAN1 = value; }
		}
		
		public System.String IBAN2
		{
            get { return (_dSIJSubrogation == null ? "" : _dSIJSubrogation.IBAN2); }
			set { _dSIJSubrogation.IBAN2 = value; }
		}
		
		public System.String IBAN3
		{
            get { return (_dSIJSubrogation == null ? "" : _dSIJSubrogation.IBAN3); }
			set { _dSIJSubrogation.IBAN3 = value; }
		}
		
		public System.String IBAN4
		{
            get { return (_dSIJSubrogation == null ? "" : _dSIJSubrogation.IBAN4); }
			set { _dSIJSubrogation.IBAN4 = value; }
		}
		
		public System.String IBAN5
		{
            get { return (_dSIJSubrogation == null ? "" : _dSIJSubrogation.IBAN5); }
			set { _dSIJSubrogation.IBAN5 = value; }
		}
		
		public System.String IBAN6
		{
            get { return (_dSIJSubrogation == null ? "" : _dSIJSubrogation.IBAN6); }
			set { _dSIJSubrogation.IBAN6 = value; }
		}
		
		public System.String IBAN7
		{
            get { return (_dSIJSubrogation == null ? "" : _dSIJSubrogation.IBAN7); }
			set { _dSIJSubrogation.IBAN7 = value; }
		}
		
		/// <summary>
		/// Read-only, so two-way binding can only read it. The value comes from the entity as is;
		/// this class does not build it from IBAN1 to IBAN8.
		/// </summary>
		public System.String IBAN
		{
            get { return (_dSIJSubrogation == null ? "" : _dSIJSubrogation.IBAN); }
		}
		
		public System.String IBAN8
		{
            get { return (_dSIJSubrogation == null ? "" : _dSIJSubrogation.IBAN8); }
			set { _dSIJSubrogation.IBAN8 = value; }
		}
		
		public System.String IBANPaysChk
		{
            get { return (_dSIJSubrogation == null ? "" : _dSIJSubrogation.IBANPaysChk); }
			set { _dSIJSubrogation.IBANPaysChk = value; }
		}
		/// <summary>
		/// Factory handed to the link list for new items: it wraps a freshly created DSIJ entity
		/// and does not set any link back to this subrogation.
		/// </summary>
		private DSIJBindingObject _newDSIJ()
        {
            DSIJBindingObject bo = new DSIJBindingObject();
            bo.SetBusinessObject(bo.CreateObject());
            return bo;
        }
        public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
        {
			// Each read returns a new list. It has zero items when unbound or when no DSIJ is
			// linked, otherwise one fresh wrapper around the linked DSIJ.
			get
			{
				// Create a new list every time. The list items are the same data binding
				// objects that wrap around the underlying business object list.
				UbiDataBindingLinkProperty<DSIJBindingObject> list =
					new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJ);
				// Populate the list with the data binding objects first.
				if (_dSIJSubrogation != null && (_dSIJSubrogation.DSIJ != null))
				{
                    DSIJBindingObject dbo = new DSIJBindingObject();
                    dbo.SetBusinessObject(_dSIJSubrogation.DSIJ);
                    list.Add(dbo);
				}
				return list;
			}
        }
        
        #endregion


        /// <summary>
        /// Same lookup as the manager's SelectObject: a missing InstanceId key gives null, and a
        /// value that is not a boxed Guid makes the cast throw.
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (keys.Contains("InstanceId"))
            {
                Guid primaryKey = (Guid)keys["InstanceId"];
                return PaieMainManager.DeclarationDSIJManager.GetDSIJSubrogationByPK(primaryKey);
            }
            return null;
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // && short-circuits, so the indexer is only read when the key exists. For example,
            // values {InstanceId: G} returns true only when G equals this object's InstanceId.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

    }
}
