/*
 * Exposes an imported payslip's fields to data binding. Getters check for a missing business
 * object and return an empty string or null. Setters write straight to the business object and
 * throw NullReferenceException when none is attached. Date properties convert between the model's
 * date type and DateTime? in both directions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

using ImportPaie = AlteTra.Model.ImportPaie;
using ComponentModel = System.ComponentModel;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    [UbiDataBindingFactoryName("IBulletinImport")]
    [UbiDataBindingManagerType(typeof(BulletinImportBindingManager))]
    public sealed class BulletinImportBindingObject : DonneeImportBindingObject
    {
        #region Constructeurs

        public BulletinImportBindingObject()
        {
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Both accessors use as, so they are null when the wrapped object is not an
        /// IBulletinImport.
        /// </summary>
        private AlteTra.Model.ImportPaie.IBulletinImport _bulletinImport
        {
            get { return Transactable as AlteTra.Model.ImportPaie.IBulletinImport; }
        }

        public AlteTra.Model.ImportPaie.IBulletinImport BulletinImportInstance
        {
            get
            {
                return Transactable as AlteTra.Model.ImportPaie.IBulletinImport;
            }
        }
        public string CodeSalarie
        {
            // Unattached, the getter returns an empty string, not null.
            get { return _bulletinImport == null ? "" : _bulletinImport.CodeSalarie; }
            set { _bulletinImport.CodeSalarie = value; }
        }
        public DateTime? DateDebut
        {
            // Unattached gives null; otherwise the model date is converted to a nullable DateTime.
            // Setting null goes back through FromNullableDateTime.
            get { return _bulletinImport == null ? null : _bulletinImport.DateDebut.ToNullableDateTime(); }
            set { _bulletinImport.DateDebut = value.FromNullableDateTime(); }
        }
        public DateTime? DateFin
        {
            get { return _bulletinImport == null ? null : _bulletinImport.DateFin.ToNullableDateTime(); }
            set { _bulletinImport.DateFin = value.FromNullableDateTime(); }
        }
        public Int32? Numero
        {
            // The nullable integer is passed through without conversion.
            get { return _bulletinImport == null ? null : _bulletinImport.Numero; }
            set { _bulletinImport.Numero = value; }
        }
        public DateTime? DatePaiement
        {
            get { return _bulletinImport == null ? null : _bulletinImport.DatePaiement.ToNullableDateTime(); }
            set { _bulletinImport.DatePaiement = value.FromNullableDateTime(); }
        }
        #endregion

        #region Méthodes

        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
        {
            // Key lookup always throws, matching the manager.
            throw new UbiException("Invalid call to BulletinImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }
        
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Matches only when the InstanceId entry equals this object's InstanceId; a null or
            // non-Guid entry makes the cast throw.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            // New payslips come from ImportPaieManager's factory.
            return PaieMainManager.ImportPaieManager.CreateBulletinImport();
        }
        #endregion
    }
}
