using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// BindingObject of IEtablissementDSIJ entity.
    /// </summary>
    /// <remarks>
    /// To be part of a one-many/many-many List link property, this object must implement the IXXXX interface
    /// of its bound business object, which you fill in the UbiDataBindingFactoryName attribute below.
    /// </remarks>
    [UbiDataBindingManagerType(typeof(EtablissementDSIJBindingManager))]
    [UbiDataBindingFactoryName("IEtablissementDSIJ")]
    public sealed class EtablissementDSIJBindingObject : PaieDataBindingObject
    {

    
        /// <summary>
        /// Default ctor.
        /// </summary>
        public EtablissementDSIJBindingObject()
		{
		}

        /// <summary>
        /// Creates the bound business object instance.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // Called by the binding framework to get a fresh, unsaved establishment record when a
            // new row is added through this wrapper.
            return PaieMainManager.DeclarationDSIJManager.CreateEtablissementDSIJ();
        }


        #region Backing Store Property
        /// <summary>
        /// Null whenever no business object is bound or the bound one is not an IEtablissementDSIJ.
        /// Every getter below checks for that.
        /// </summary>
        private AlteTra.Model.DeclarationDSIJ.IEtablissementDSIJ _etablissementDSIJ
        {
            get { return Transactable as AlteTra.Model.DeclarationDSIJ.IEtablissementDSIJ; }
        }
        public AlteTra.Model.DeclarationDSIJ.IEtablissementDSIJ EtablissementDSIJInstance
        {
            get { return base.Transactable as AlteTra.Model.DeclarationDSIJ.IEtablissementDSIJ; }
        }
        #endregion

        #region Data Binding Properties
        /// <summary>
        /// Getters give a default (empty Guid, "", null) when nothing is bound, so reports can
        /// render empty rows. Setters do not check, so assigning with nothing bound throws
        /// NullReferenceException.
        /// </summary>
        public Guid IdEtablissementDeclarations
		{
            get { return (_etablissementDSIJ == null ? Guid.Empty : _etablissementDSIJ.IdEtablissementDeclarations); }
			set { _etablissementDSIJ.IdEtablissementDeclarations = value; }
		}
		
		public string TypeMimeRIB
		{
            get { return (_etablissementDSIJ == null ? "" : _etablissementDSIJ.TypeMimeRIB); }
			set { _etablissementDSIJ.TypeMimeRIB = value; }
		}
		
		public System.Byte[] PieceJointeRIB
		{
            get { return (_etablissementDSIJ == null ? null : _etablissementDSIJ.PieceJointeRIB); }
			set { _etablissementDSIJ.PieceJointeRIB = value; }
		}
		
		public Guid? IdContactDSIJ
		{
            get { return (_etablissementDSIJ == null ? null : _etablissementDSIJ.IdContactDSIJ); }
			set { _etablissementDSIJ.IdContactDSIJ = value; }
		}
		/// <summary>
		/// Factory handed to the link list for rows added through binding. The new contact is not
		/// tied to this establishment here.
		/// </summary>
		private ContactDeclarationBindingObject _newContactDSIJ()
        {
            ContactDeclarationBindingObject bo = new ContactDeclarationBindingObject();
            bo.SetBusinessObject(bo.CreateObject());
            return bo;
        }
        /// <summary>
        /// The relation holds a single reference, so this list has at most one item and is empty
        /// when no contact is set. Each read builds a new list, so items added to a previous result
        /// are not kept.
        /// </summary>
        public UbiDataBindingLinkProperty<ContactDeclarationBindingObject> ContactDSIJ
        {
			get
			{
				// Create a new list every time. The list items are the same data binding
				// objects that wrap around the underlying business object list.
				UbiDataBindingLinkProperty<ContactDeclarationBindingObject> list =
					new UbiDataBindingLinkProperty<ContactDeclarationBindingObject>(_newContactDSIJ);
				// Populate the list with the data binding objects first.
				if (_etablissementDSIJ != null && (_etablissementDSIJ.ContactDSIJ != null))
				{
                    ContactDeclarationBindingObject dbo = new ContactDeclarationBindingObject();
                    dbo.SetBusinessObject(_etablissementDSIJ.ContactDSIJ);
                    list.Add(dbo);
				}
				return list;
			}
        }
        
        /// <summary>
        /// Unlike the other factories, this one links the new doctor record back to this
        /// establishment through its id.
        /// </summary>
        private MedecinTravailDSIJBindingObject _newMedecinTravailDSIJ()
        {
            MedecinTravailDSIJBindingObject bo = new MedecinTravailDSIJBindingObject();
            bo.SetBusinessObject(bo.CreateObject());
            // InstanceId must already be set on this wrapper, or the new record gets whatever id
            // the wrapper currently reports.
            bo.IdEtablissementDSIJ = this.InstanceId;
            return bo;
        }
        /// <summary>
        /// Zero or one item, built fresh on every read, as for ContactDSIJ.
        /// </summary>
        public UbiDataBindingLinkProperty<MedecinTravailDSIJBindingObject> MedecinTravailDSIJ
        {
			get
			{
				// Create a new list every time. The list items are the same data binding
				// objects that wrap around the underlying business object list.
				UbiDataBindingLinkProperty<MedecinTravailDSIJBindingObject> list =
					new UbiDataBindingLinkProperty<MedecinTravailDSIJBindingObject>(_newMedecinTravailDSIJ);
				// Populate the list with the data binding objects first.
				if (_etablissementDSIJ != null && (_etablissementDSIJ.MedecinTravailDSIJ != null))
				{
                    MedecinTravailDSIJBindingObject dbo = new MedecinTravailDSIJBindingObject();
                    dbo.SetBusinessObject(_etablissementDSIJ.MedecinTravailDSIJ);
                    list.Add(dbo);
				}
				return list;
			}
        }
        
        private EtablissementDeclarationsBindingObject _newEtablissementDeclarations()
        {
            EtablissementDeclarationsBindingObject bo = new EtablissementDeclarationsBindingObject();
            bo.SetBusinessObject(bo.CreateObject());
            return bo;
        }
        /// <summary>
        /// Zero or one item, built fresh on every read, as for ContactDSIJ.
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementDeclarationsBindingObject> EtablissementDeclarations
        {
			get
			{
				// Create a new list every time. The list items are the same data binding
				// objects that wrap around the underlying business object list.
				UbiDataBindingLinkProperty<EtablissementDeclarationsBindingObject> list =
					new UbiDataBindingLinkProperty<EtablissementDeclarationsBindingObject>(_newEtablissementDeclarations);
				// Populate the list with the data binding objects first.
				if (_etablissementDSIJ != null && (_etablissementDSIJ.EtablissementDeclarations != null))
				{
                    EtablissementDeclarationsBindingObject dbo = new EtablissementDeclarationsBindingObject();
                    dbo.SetBusinessObject(_etablissementDSIJ.EtablissementDeclarations);
                    list.Add(dbo);
				}
				return list;
			}
        }
        
        #endregion


        /// <summary>
        /// Returns null when the dictionary has no "InstanceId" entry. A value there that is not a
        /// boxed Guid makes the cast throw.
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (keys.Contains("InstanceId"))
            {
                Guid primaryKey = (Guid)keys["InstanceId"];
                return PaieMainManager.DeclarationDSIJManager.GetEtablissementDSIJByPK(primaryKey);
            }
            return null;
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The && skips the cast when the key is absent. A present but null or non-Guid value
            // still throws on the unboxing cast.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

    }
}
