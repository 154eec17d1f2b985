/*
 * Wraps one DSIJ work-accident interruption business object so its period, reason,
 * salary-maintenance flag and amounts can be bound by name. Getters read through the transactable
 * cast to the interruption interface: with nothing attached they return Guid.Empty, an empty
 * string or null depending on the property type. Setters assign directly and need an attached
 * interruption. Dates are converted between the model's date type and nullable DateTime on both
 * read and write. The DSIJ link, creation, lookup by InstanceId and key matching follow the same
 * pattern as the other DSIJ binding objects.
 */
namespace AlteTra.Report.BindingObjects
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	using Valdera.Kernel;
	using Valdera.Kernel.DataBinding;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;

	[UbiDataBindingManagerTypeAttribute(typeof(DSIJInterruptionActivite_ATBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IDSIJInterruptionActivite_AT")]
	public sealed class DSIJInterruptionActivite_ATBindingObject : PaieDataBindingObject
	{
		public DSIJInterruptionActivite_ATBindingObject() : base()
		{}

		/// <summary>
		/// Retourne l'objet DSIJInterruptionActivite_AT.
		/// </summary>
		private AlteTra.Model.DeclarationDSIJ.IDSIJInterruptionActivite_AT _dSIJInterruptionActivite_AT 
		{
			get 
			{ 
				// The as cast makes a transactable of another type look like no transactable,
				// which sends every getter to its empty value.
				return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJInterruptionActivite_AT;
			}
		}
        
		public AlteTra.Model.DeclarationDSIJ.IDSIJInterruptionActivite_AT DSIJInterruptionActivite_ATInstance
		{
			get 
			{ 
				return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJInterruptionActivite_AT;
			}
		}
		
		public Guid IdDSIJ 
		{
			get 
			{
			    if (_dSIJInterruptionActivite_AT == null)
			    {
					return Guid.Empty;
				}
				return _dSIJInterruptionActivite_AT.IdDSIJ;
			}
			// The setters, here and below, have no null test, so writing with no interruption
			// attached throws NullReferenceException.
			set { _dSIJInterruptionActivite_AT.IdDSIJ = value; }
		}
		
		public DateTime? Debut 
		{
			get 
			{
			    if (_dSIJInterruptionActivite_AT == null)
			    {
					return null;
				}
				// The model date goes through UbiDate.ToNullableDateTime before binding; with no
				// object attached the result is null rather than an empty string.
				return UbiDate.ToNullableDateTime(_dSIJInterruptionActivite_AT.Debut);
			}
			// The reverse conversion runs on write, so a bound nullable DateTime, including null,
			// is turned back into the model's date type.
			set { _dSIJInterruptionActivite_AT.Debut = UbiDate.FromNullableDateTime(value); }
		}
		
		public DateTime? Fin 
		{
			get 
			{
			    if (_dSIJInterruptionActivite_AT == null)
			    {
					return null;
				}
				return UbiDate.ToNullableDateTime(_dSIJInterruptionActivite_AT.Fin);
			}
			set { _dSIJInterruptionActivite_AT.Fin = UbiDate.FromNullableDateTime(value); }
		}
		
		public string Motif 
		{
			get 
			{
			    if (_dSIJInterruptionActivite_AT == null)
			    {
					return "";
				}
				return _dSIJInterruptionActivite_AT.Motif;
			}
			set { _dSIJInterruptionActivite_AT.Motif = value; }
		}
		
		public string MaintienSalaire 
		{
			get 
			{
			    if (_dSIJInterruptionActivite_AT == null)
			    {
					return "";
				}
				return _dSIJInterruptionActivite_AT.MaintienSalaire;
			}
			set { _dSIJInterruptionActivite_AT.MaintienSalaire = value; }
		}
		
		public decimal? BrutPerdu 
		{
			get 
			{
			    if (_dSIJInterruptionActivite_AT == null)
			    {
					return null;
				}
				// Amounts pass through without conversion; only the missing-object case is turned
				// into null here.
				return _dSIJInterruptionActivite_AT.BrutPerdu;
			}
			set { _dSIJInterruptionActivite_AT.BrutPerdu = value; }
		}
		
		public decimal? Cotisations 
		{
			get 
			{
			    if (_dSIJInterruptionActivite_AT == null)
			    {
					return null;
				}
				return _dSIJInterruptionActivite_AT.Cotisations;
			}
			set { _dSIJInterruptionActivite_AT.Cotisations = value; }
		}
		
		#region DSIJInterruptionActivite_AT(DSIJ)

		private DSIJBindingObject _newDSIJ()
		{
			// The DSIJ binding object builds its own new model object and is attached to it before
			// being returned.
			DSIJBindingObject objectBD = new DSIJBindingObject();
			objectBD.SetBusinessObject(objectBD.CreateObject());
			return objectBD;
		}

		#region DSIJInterruptionActivite_AT(DSIJ):Get
		
		public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
		{
			get
			{
				// Built fresh on every read with _newDSIJ as its creation callback; it contains
				// the parent DSIJ only when the interruption and its DSIJ are both non-null.
				UbiDataBindingLinkProperty<DSIJBindingObject> objects 
				    = new UbiDataBindingLinkProperty< DSIJBindingObject >(_newDSIJ);
			
				if (_dSIJInterruptionActivite_AT != null && _dSIJInterruptionActivite_AT.DSIJ != null)
				{
					DSIJBindingObject newBindingObject = new DSIJBindingObject();
					newBindingObject.SetBusinessObject(_dSIJInterruptionActivite_AT.DSIJ);
					objects.Add(newBindingObject);
				}
			
				return objects;
			}
		}

		#endregion

		#endregion

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
			if (!keys.Contains("InstanceId"))
			{
			    return null;
			}
			Guid id = (Guid)keys["InstanceId"];
			// Same lookup as the manager: no InstanceId gives null, and a present value must unbox
			// to Guid.
			return PaieMainManager.DeclarationDSIJManager.GetDSIJInterruptionActivite_AT(id);
		}
		
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && order prevents unboxing a missing entry; true only when the dictionary's
            // InstanceId equals this object's InstanceId.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }
		
		public override UbiTransactable CreateObject()
        {
			// The new interruption comes from DeclarationDSIJManager and is returned without being
			// attached to this binding object.
			return PaieMainManager.DeclarationDSIJManager.CreateDSIJInterruptionActivite_AT();
		}
	}
}
