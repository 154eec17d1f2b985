/*
 * Binding manager for suffixe bulletin rubrique DUCS objects. It wraps each transactable in a
 * SuffixeBulletinRubriqueDUCSBindingObject and looks objects up by the "InstanceId" Guid through
 * PaieMainManager.DeclarationDUCSManager. It also exposes typed select methods for data source
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data.SqlClient;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Outils;
using AlteTra.Model.Bulletins;

namespace AlteTra.Report.BindingObjects
{
    public class SuffixeBulletinRubriqueDUCSBindingManager : SuffixeDUCSBindingManager
    {
        public SuffixeBulletinRubriqueDUCSBindingManager()
        { }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Always wraps in this one binding type, whatever the transactable's concrete class.
            UbiDataBindingObject DataBindingObject = new SuffixeBulletinRubriqueDUCSBindingObject();
            DataBindingObject.SetBusinessObject(transactable);
            return DataBindingObject;
        }

        public override Type DataBindingObjectType { get { return typeof(SuffixeBulletinRubriqueDUCSBindingObject); } }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing key gives null. A present value must be a Guid, or the unboxing cast
            // throws.
            if (!keys.Contains("InstanceId")) return null;
            Guid keyInstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDUCSManager.GetSuffixeBulletinRubriqueDUCSByPK(keyInstanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<SuffixeBulletinRubriqueDUCSBindingObject> SelectObjects()
        {
            // Each item is cast. An item of another binding type makes ConvertAll throw
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<SuffixeBulletinRubriqueDUCSBindingObject>
                      (item => (SuffixeBulletinRubriqueDUCSBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new SuffixeBulletinRubriqueDUCSBindingObject Select(System.Collections.IDictionary keys)
        {
            // Typed wrapper over the inherited Select; a null result passes through the cast.
            return (SuffixeBulletinRubriqueDUCSBindingObject)base.Select(keys);
        }
    }
}
