using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// BindingObject of IDSIJPieceJointe entity.
    /// </summary>
    /// <remarks>
    /// To be part of a one-many/many-many List link property, this object must implement the IXXXX interface
    /// of its bound business object, which you fill in the UbiDataBindingFactoryName attribute below.
    /// </remarks>
    [UbiDataBindingManagerType(typeof(DSIJPieceJointeBindingManager))]
    [UbiDataBindingFactoryName("IDSIJPieceJointe")]
    public sealed class DSIJPieceJointeBindingObject : PaieDataBindingObject
    {

    
        /// <summary>
        /// Default ctor.
        /// </summary>
        public DSIJPieceJointeBindingObject()
		{
		}

        /// <summary>
        /// Creates the bound business object instance.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // Fresh, unsaved attachment record for rows added through binding.
            return PaieMainManager.DeclarationDSIJManager.CreateDSIJPieceJointe();
        }


        #region Backing Store Property
        /// <summary>
        /// Null when unbound. Getters then return defaults, and setters throw
        /// NullReferenceException.
        /// </summary>
        private AlteTra.Model.DeclarationDSIJ.IDSIJPieceJointe _dSIJPieceJointe
        {
            get { return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJPieceJointe; }
        }
        public AlteTra.Model.DeclarationDSIJ.IDSIJPieceJointe DSIJPieceJointeInstance
        {
            get { return base.Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJPieceJointe; }
        }
        #endregion

        #region Data Binding Properties
        public Guid IdDSIJ
		{
            get { return (_dSIJPieceJointe == null ? Guid.Empty : _dSIJPieceJointe.IdDSIJ); }
			set { _dSIJPieceJointe.IdDSIJ = value; }
		}
		
		public string NomFichier
		{
            get { return (_dSIJPieceJointe == null ? "" : _dSIJPieceJointe.NomFichier); }
			set { _dSIJPieceJointe.NomFichier = value; }
		}
		
		public string TypeMime
		{
            get { return (_dSIJPieceJointe == null ? "" : _dSIJPieceJointe.TypeMime); }
			set { _dSIJPieceJointe.TypeMime = value; }
		}
		
		/// <summary>
		/// Raw file content. Null when unbound, and the model's own value otherwise.
		/// </summary>
		public System.Byte[] Fichier
		{
            get { return (_dSIJPieceJointe == null ? null : _dSIJPieceJointe.Fichier); }
			set { _dSIJPieceJointe.Fichier = value; }
		}
		/// <summary>
		/// New DSIJ records made here are not linked to this attachment.
		/// </summary>
		private DSIJBindingObject _newDSIJ()
        {
            DSIJBindingObject bo = new DSIJBindingObject();
            bo.SetBusinessObject(bo.CreateObject());
            return bo;
        }
        /// <summary>
        /// Zero or one item, rebuilt on every read.
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
        {
			get
			{
				// Create a new list every time. The list items are the same data binding
				// objects that wrap around the underlying business object list.
				UbiDataBindingLinkProperty<DSIJBindingObject> list =
					new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJ);
				// Populate the list with the data binding objects first.
				if (_dSIJPieceJointe != null && (_dSIJPieceJointe.DSIJ != null))
				{
                    DSIJBindingObject dbo = new DSIJBindingObject();
                    dbo.SetBusinessObject(_dSIJPieceJointe.DSIJ);
                    list.Add(dbo);
				}
				return list;
			}
        }
        
        #endregion


        /// <summary>
        /// Looks up by key through GetDSIJPieceJointe, not a ByPK method. Returns null when no
        /// "InstanceId" is present.
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (keys.Contains("InstanceId"))
            {
                Guid primaryKey = (Guid)keys["InstanceId"];
                return PaieMainManager.DeclarationDSIJManager.GetDSIJPieceJointe(primaryKey);
            }
            return null;
        }

        /// <summary>
        /// The cast is skipped when the key is absent. A null or non-Guid value throws.
        /// </summary>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

    }
}
