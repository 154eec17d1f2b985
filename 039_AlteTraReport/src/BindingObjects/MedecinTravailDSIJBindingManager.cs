/*
 * Gives data-bound controls access to MedecinTravailDSIJ records. Queries run through
 * PaieMainManager.DeclarationDSIJManager, and NewBindingObject wraps each result in a
 * MedecinTravailDSIJBindingObject. The three public select methods tagged DataObjectMethod hide
 * the base members with new and cast the untyped binding objects the base returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
    public class MedecinTravailDSIJBindingManager : PaieDataBindingManager
    {
        public MedecinTravailDSIJBindingManager()
        { }

        public override UbiCollection AllObjects()
        {
            // The list is unfiltered, in whatever order GetAllMedecinTravailDSIJs produces.
            return PaieMainManager.DeclarationDSIJManager.GetAllMedecinTravailDSIJs();
        }

        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            UbiDataBindingObject dbObject = new MedecinTravailDSIJBindingObject();
            // The model object is attached after construction; a transactable of another type
            // leaves the wrapper reading empty defaults.
            dbObject.SetBusinessObject(transactable);
            return dbObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(MedecinTravailDSIJBindingObject); }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The caller's filter and sort are forwarded, and the middle argument is always empty.
            return PaieMainManager.DeclarationDSIJManager.GetMedecinTravailDSIJs(suchThat, string.Empty, sortExpression);
        }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // The lookup needs InstanceId. Without it, null is returned; with it, the value is
            // unboxed to Guid, which throws if it holds another type.
            if (!(keys.Contains("InstanceId")))
            {
                return null;
            }
            System.Guid guidcleMedecinTravailDSIJ = (System.Guid)(keys["InstanceId"]);
            return PaieMainManager.DeclarationDSIJManager.GetMedecinTravailDSIJByPK(guidcleMedecinTravailDSIJ);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<MedecinTravailDSIJBindingObject> SelectObjects()
        {
            // ConvertAll preserves order; any element that is not a
            // MedecinTravailDSIJBindingObject would throw InvalidCastException.
            return base.SelectObjects().ConvertAll<MedecinTravailDSIJBindingObject>(delegate(UbiDataBindingObject item) { return (MedecinTravailDSIJBindingObject)item; });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new MedecinTravailDSIJBindingObject Select(System.Collections.IDictionary keys)
        {
            // A null base result stays null after the cast.
            return (MedecinTravailDSIJBindingObject)(base.Select(keys));
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<MedecinTravailDSIJBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
        {
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll <MedecinTravailDSIJBindingObject>(delegate(UbiDataBindingObject item) { return (MedecinTravailDSIJBindingObject)item; });
        }

    }
}
