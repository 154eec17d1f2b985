/*
 * Supplies data-binding access to occupational physician records of a DSIJ. Reads go to
 * DeclarationDSIJManager for all records, a filtered and sorted set, or one record by primary key.
 * NewBindingObject wraps each business object in a MedecinTravailDSIJBindingObject. The
 * DataObjectMethod-tagged methods are the typed entry points a data source control can discover.
 * They call the base selection logic and downcast each result, so the base and NewBindingObject
 * must agree on the wrapper type.
 */
namespace AlteTra.DeclarationsSociales
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.PersistenceBroker.OQLMetadata;

    public class MedecinTravailDSIJBindingManager : PaieDataBindingManager
    {
        public MedecinTravailDSIJBindingManager() : base() { }

        public override UbiCollection AllObjects()
        {
            return PaieMainManager.DeclarationDSIJManager.GetAllMedecinTravailDSIJs();
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The wrapper must get its business object here, since its properties all read through
            // it.
            UbiDataBindingObject res = new MedecinTravailDSIJBindingObject();
            res.SetBusinessObject(transactable);
            return res;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                // Has to match the type built by NewBindingObject, or the casts in the Select
                // methods below fail.
                return typeof(MedecinTravailDSIJBindingObject);
            }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // Passes the filter and sort through unchanged, with string.Empty as the second
            // argument.
            return PaieMainManager.DeclarationDSIJManager.GetMedecinTravailDSIJs(suchThat, string.Empty, sortExpression);
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Returns null rather than throwing when "InstanceId" is absent; a non-Guid value
            // under that key throws on the cast.
            if (!keys.Contains("InstanceId")) return null;

            Guid key = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSIJManager.GetMedecinTravailDSIJByPK(key);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<MedecinTravailDSIJBindingObject> SelectObjects()
        {
            // ConvertAll returns a new list; each element cast throws InvalidCastException if base
            // supplies a different wrapper type.
            return base.SelectObjects().ConvertAll<MedecinTravailDSIJBindingObject>(delegate(UbiDataBindingObject item) { return (MedecinTravailDSIJBindingObject) item; });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public MedecinTravailDSIJBindingObject Select(IDictionary keys)
        {
            // A null from base stays null after the cast.
            return (MedecinTravailDSIJBindingObject) base.Select(keys);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<MedecinTravailDSIJBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            // Typed form of the base filtered selection, converted element by element as in
            // SelectObjects.
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<MedecinTravailDSIJBindingObject>(delegate(UbiDataBindingObject item) { return (MedecinTravailDSIJBindingObject) item; });
        }
    }
}
