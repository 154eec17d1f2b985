using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDADSU;

// Ne rien modifier ici, sauf si vous souhaitez réaliser un ajout ou une correction fonctionnelle

namespace AlteTra.Report.BindingObjects
{
   /// <summary>
   /// Implémentation du raccourci applicatif de la business IHonoraireDADSU et de son étiquette IBO_HonoraireDADSU
   /// </summary>
   [Serializable]
   [UbiDataBindingManagerType(typeof(HonoraireDADSUBindingManager))]
   [UbiDataBindingFactoryName("IHonoraireDADSU")]
   public sealed class HonoraireDADSUBindingObject : HonoraireValeurDADSUBindingObject
   {
      #region Constructeurs

      public HonoraireDADSUBindingObject() : base()
      {
      }

      #endregion Constructeurs

      #region HonoraireDADSU

      /// <summary>
      /// Propriété de de sélection/consultation
      /// </summary>
      public String CodeEtablissement => ( EtablissementDADSU.Count == 1 ) ? EtablissementDADSU.SingleItem.CodeEtablissement : "";

      /// <summary>
      /// Propriété de de sélection/consultation
      /// </summary>
      public String NicEtablissement => ( EtablissementDADSU.Count == 1 ) ? EtablissementDADSU.SingleItem.Etablissement.SingleItem.Nic : "";

      /// <summary>
      /// Propriété de de sélection/consultation
      /// </summary>
      public String LabelEtablissement => ( EtablissementDADSU.Count == 1 ) ? EtablissementDADSU.SingleItem.RaisonSociale : "";

      /// <summary>
      /// Propriété de de sélection/consultation
      /// </summary>
      public String LabelBeneficiaire => ( BeneficiaireDADSU.Count == 1 ) ? BeneficiaireDADSU.SingleItem.Label : "";

      /// <summary>
      /// Propriété de de sélection/consultation
      /// </summary>
      public String CodeBeneficiaire => ( BeneficiaireDADSU.Count == 1 ) ? BeneficiaireDADSU.SingleItem.Code : "";

      /// <summary>
      /// Propriété calculée - Raccourci calculé vers HonoraireDADSUInstance.TotalMontantsHonoraires
      /// </summary>
      public System.Nullable<decimal> TotalMontantsHonoraires
      {
         // Null both when no instance is attached and when the business total itself is null. The
         // report cannot tell the two apart.
         get => HonoraireDADSUInstance?.TotalMontantsHonoraires;
      }

      /// <summary>
      /// Propriété calculée - Raccourci calculé vers HonoraireDADSUInstance.TotalMontantsAvantages
      /// </summary>
      public System.Nullable<decimal> TotalMontantsAvantages
      {
         // Passes the business total through unchanged, or null without an instance.
         get => HonoraireDADSUInstance?.TotalMontantsAvantages;
      }

      /// <summary>
      /// Propriété calculée - Raccourci calculé vers HonoraireDADSUInstance.TotalMontantsIndemnites
      /// </summary>
      public System.Nullable<decimal> TotalMontantsIndemnites
      {
         // Null when there is no instance, otherwise the business value as is.
         get => HonoraireDADSUInstance?.TotalMontantsIndemnites;
      }

      /// <summary>
      /// Raccourci spécifique lité à la classe HonoraireDADSU
      /// </summary>
      public IHonoraireDADSU HonoraireDADSUInstance => Transactable as IHonoraireDADSU;
      /// <summary>
      /// Propriété primitive de type System.Guid
      /// </summary>
      public System.Guid IdBeneficiaireDADSU
      {
         get
         {
            // Guid.Empty means either no instance or no beneficiary identifier.
            return HonoraireDADSUInstance?.IdBeneficiaireDADSU ?? Guid.Empty;
         }
         set
         {
            // This setter dereferences the instance without a check, so it must only be called
            // after a business object is attached.
            HonoraireDADSUInstance.IdBeneficiaireDADSU = value;
         }
      }
      /// <summary>
      /// Propriété primitive de type System.Guid
      /// </summary>
      public System.Guid IdEtablissementDADSU
      {
         get
         {
            // Guid.Empty when the binding object has no business object.
            return HonoraireDADSUInstance?.IdEtablissementDADSU ?? Guid.Empty;
         }
         set
         {
            // Throws NullReferenceException if no business object is attached. The factories set
            // it only after SetBusinessObject.
            HonoraireDADSUInstance.IdEtablissementDADSU = value;
         }
      }
      /// <summary>
      /// Propriété primitive de type System.Nullable<System.DateTime>
      /// </summary>
      public System.Nullable<System.DateTime> Date
      {
         get
         {
            // The business date is stored in the UbiDate representation and converted here. No
            // instance gives null, not DateTime.MinValue.
            return HonoraireDADSUInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(HonoraireDADSUInstance.Date) : null;
         }
         set
         {
            // The value is converted back through UbiDate.FromNullableDateTime, so a null date is
            // handed to the business object in that converted form. The instance must be attached.
            HonoraireDADSUInstance.Date = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
         }
      }

      /// <summary>
      /// Propriété primitive de type System.Nullable<System.DateTime>
      /// </summary>
      public System.Nullable<System.DateTime> DateDeclaration
      {
         get
         {
            // Same conversion as Date: null when no instance is attached.
            return HonoraireDADSUInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(HonoraireDADSUInstance.DateDeclaration) : null;
         }
         set
         {
            // The setter requires an attached instance and stores the converted value.
            HonoraireDADSUInstance.DateDeclaration = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
         }
      }

      #endregion HonoraireDADSU

      #region BeneficiaireDADSU

      /// <summary>
      /// Méthode pour création d'instances liées de la business 'BeneficiaireDADSU' pour la propriété 'BeneficiaireDADSU' de la business 'IHonoraireDADSU'
      /// </summary>
      private BeneficiaireDADSUBindingObject NewBeneficiaireDADSU()
      {
         // The beneficiary created here is not linked to this fee. No foreign key is set.
         var dataBindingObj = new BeneficiaireDADSUBindingObject();
         //  Création de la fille - Association aggregation=composite|
         dataBindingObj.SetBusinessObject(dataBindingObj.CreateObject());
         return dataBindingObj;
      }

      /// <summary>
      /// Binding fils BeneficiaireDADSU de 'IHonoraireDADSU' vers 'BeneficiaireDADSU'
      /// </summary>
      public UbiDataBindingLinkProperty<BeneficiaireDADSUBindingObject> BeneficiaireDADSU
      {
         get
         {
            // A zero-or-one link rebuilt on each access. The Count and SingleItem reads in the
            // label shortcuts depend on this.
            var liste = new UbiDataBindingLinkProperty<BeneficiaireDADSUBindingObject>(NewBeneficiaireDADSU);

            IBeneficiaireDADSU lstChoice = null;
            // Récupération de la liste liée pour remplir les data-binding
            lstChoice = HonoraireDADSUInstance?.BeneficiaireDADSU;
            // Remplissage des data-binding
            if (lstChoice != null)
            {
               var item = new BeneficiaireDADSUBindingObject();
               item.SetBusinessObject(lstChoice);
               liste.Add(item);
            }
            return liste;
         }
      }
      #endregion BeneficiaireDADSU

      #region EtablissementDADSU

      /// <summary>
      /// Méthode pour création d'instances liées de la business 'EtablissementDADSU' pour la propriété 'EtablissementDADSU' de la business 'IHonoraireDADSU'
      /// </summary>
      private EtablissementDADSUBindingObject NewEtablissementDADSU()
      {
         // Creates an unlinked establishment. IdEtablissementDADSU on this fee is not updated.
         var dataBindingObj = new EtablissementDADSUBindingObject();
         //  Création de la fille - Association aggregation=composite|
         dataBindingObj.SetBusinessObject(dataBindingObj.CreateObject());
         return dataBindingObj;
      }

      /// <summary>
      /// Binding fils EtablissementDADSU de 'IHonoraireDADSU' vers 'EtablissementDADSU'
      /// </summary>
      public UbiDataBindingLinkProperty<EtablissementDADSUBindingObject> EtablissementDADSU
      {
         get
         {
            // Each read wraps the fee's current establishment anew. An empty list results when it
            // is null.
            var liste = new UbiDataBindingLinkProperty<EtablissementDADSUBindingObject>(NewEtablissementDADSU);

            IEtablissementDADSU lstChoice = null;
            // Récupération de la liste liée pour remplir les data-binding
            lstChoice = HonoraireDADSUInstance?.EtablissementDADSU;
            // Remplissage des data-binding
            if (lstChoice != null)
            {
               var item = new EtablissementDADSUBindingObject();
               item.SetBusinessObject(lstChoice);
               liste.Add(item);
            }
            return liste;
         }
      }
      #endregion EtablissementDADSU

      #region Méthodes pour binding ancêtre DADSUs

      /// <summary>
      /// Binding ancêtre DADSUs de 'IHonoraireDADSU' vers 'IDADSU'
      /// </summary>
      public UbiDataBindingLinkProperty<DADSUBindingObject> DADSUs
      {
         get
         {
            // No factory is passed, so declarations cannot be created through this ancestor link.
            var liste = new UbiDataBindingLinkProperty<DADSUBindingObject>();

            UbiList<IDADSU> lstChoice = null;
            // Récupération de la liste liée pour remplir les data-binding
            lstChoice = HonoraireDADSUInstance?.DADSUs;
            // Remplissage des data-binding
            if (lstChoice != null)
            {
               foreach (var lstChoiceItem in lstChoice)
               {
                  var item = new DADSUBindingObject();
                  item.SetBusinessObject(lstChoiceItem);
                  liste.Add(item);
               }
            }
            return liste;
         }
      }
      #endregion Méthodes pour binding ancêtre DADSUs

      #region Méthodes pour binding fils DADSUHonorairesDeclares

      /// <summary>
      /// Méthode pour création d'instances liées fille de la business 'IDADSUHonoraireDeclare' pour la propriété 'DADSUHonoraireDeclare' de la business 'IHonoraireDADSU'
      /// </summary>
      public DADSUHonoraireDeclareBindingObject NewDADSUHonorairesDeclares()
      {
         // The declared-fee row is tied to this fee through IdHonoraireDADSU. It is set after
         // SetBusinessObject because that setter needs the attached instance.
         var dataBindingObj = new DADSUHonoraireDeclareBindingObject();
         //  Création de la fille - Association aggregation=composite|
         dataBindingObj.SetBusinessObject(dataBindingObj.CreateObject());
         //  Positionnement de l'identifiant dans la propriété FK
         dataBindingObj.IdHonoraireDADSU = InstanceId;
         return dataBindingObj;
      }

      /// <summary>
      /// Binding fils DADSUHonorairesDeclares de 'IHonoraireDADSU' vers 'IDADSUHonoraireDeclare'
      /// </summary>
      public UbiDataBindingLinkProperty<DADSUHonoraireDeclareBindingObject> DADSUHonorairesDeclares
      {
         get
         {
            // Rebuilt on every read from the fee's current declared entries.
            var liste = new UbiDataBindingLinkProperty<DADSUHonoraireDeclareBindingObject>(NewDADSUHonorairesDeclares);

            UbiList<IDADSUHonoraireDeclare> lstChoice = null;
            // Récupération de la liste liée pour remplir les data-binding
            lstChoice = HonoraireDADSUInstance?.DADSUHonorairesDeclares;
            // Remplissage des data-binding
            if (lstChoice != null)
            {
               foreach (var lstChoiceItem in lstChoice)
               {
                  var item = new DADSUHonoraireDeclareBindingObject();
                  item.SetBusinessObject(lstChoiceItem);
                  liste.Add(item);
               }
            }
            return liste;
         }
      }
      #endregion Méthodes pour binding fils DADSUHonorairesDeclares

      #region Méthodes génériques de gestion des transactables

      /// <summary>
      /// Sélection d'une instance unique à partir d'une clé primaire exprimée sous forme de liste de paires nom-valeur
      /// </summary>
      /// <param name="keys">Liste de paires-nom valeur représentant la clé primaire</param>
      /// <returns>Instance sélectionnée si trouvée, sinon null</returns>
      public override UbiTransactable SelectObject(IDictionary keys)
      {
         // Returns null when "InstanceId" is absent. The value must be a boxed Guid or the cast
         // throws.
         if (!keys.Contains("InstanceId"))
         {
            return null;
         }
         var primaryKeyValue = (System.Guid)keys["InstanceId"];
         return PaieMainManager.DeclarationDADSUManager.GetHonoraireDADSUByPK(primaryKeyValue);
      }

      /// <summary>
      ///  Confrontation des valeurs de clé primaire courantes des propriétés obligatoires du BO portant une PK déclarée comme servant au binding via Read|Primary avec les valeurs du dictionnaire (commande UbiForge)
      /// </summary>
      /// <param name="values">Le dictionnaire de correspondance des valeurs de clés primaires communes</param>
      /// <returns>true si le dictionnaire contient (et contient exactement) toutes les valeurs des clés primaires communes</returns>
      public override bool IsPrimaryKeyInValues(IDictionary values)
      {
         // Only "InstanceId" decides the match. The cast runs only when the key exists.
         return values.Contains("InstanceId")
                && (Guid)values["InstanceId"] == this.InstanceId;
      }

      /// <summary>
      /// Méthode de création d'une instance de la business 'IHonoraireDADSU'
      /// </summary>
      public override UbiTransactable CreateObject()
      {
         // The new fee has neither establishment nor beneficiary until its identifiers are set.
         return PaieMainManager.DeclarationDADSUManager.CreateHonoraireDADSU();
      }
      #endregion Méthodes génériques de gestion des transactables
   }

   /// <summary>
   /// Implémentation du manager applicatif associé à la business IHonoraireDADSU et de son étiquette IBO_HonoraireDADSU
   /// </summary>
   public class HonoraireDADSUBindingManager : HonoraireValeurDADSUBindingManager
   {
      /// <summary>
      /// Création d'un objet raccourci applicatif associé à une business
      /// </summary>
      /// <param name="transactable">La business spécifique liée au raccourci à créer</param>
      /// <returns>L'objet associé au raccourci applicatif de la business</returns>
      public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
      {
         // Wraps the given transactable without creating anything.
         var obj = new HonoraireDADSUBindingObject();
         obj.SetBusinessObject(transactable);
         return obj;
      }

      /// <summary>
      /// Type de l'objet raccourci applicatif associé à la business IHonoraireDADSU
      /// </summary>
      public override Type DataBindingObjectType { get { return typeof(HonoraireDADSUBindingObject); } }

      public override UbiTransactable SelectObject(IDictionary keys)
      {
         // Same key rule as the binding object's SelectObject.
         if (!keys.Contains("InstanceId"))
         {
            return null;
         }
         var primaryKeyValue = (System.Guid)keys["InstanceId"];
         return PaieMainManager.DeclarationDADSUManager.GetHonoraireDADSUByPK(primaryKeyValue);
      }

      /// <summary>
      /// Méthode de sélection de la collection des instances de la business 'IHonoraireDADSU'
      /// </summary>
      /// <returns>Collection d'instances de raccourcis applicatifs de la business IHonoraireDADSU</returns>
      [DataObjectMethod(DataObjectMethodType.Select, true)]
      public List<HonoraireDADSUBindingObject> SelectObjects()
      {
         // An item of another binding type makes the cast in ConvertAll throw.
         return base.SelectObjects().ConvertAll(item => (HonoraireDADSUBindingObject)item);
      }

      /// <summary>
      /// Méthode de sélection d'une instance de raccourci applicatif de la business 'IHonoraireDADSU' par sa clé primaire
      /// </summary>
      /// <param name="keys">Dictionnaire nom-valeur des composants de la clé</param>
      /// <returns>Instance de raccourci applicatif de la business 'IHonoraireDADSU' sélectionnée</returns>
      [DataObjectMethod(DataObjectMethodType.Select, true)]
      public HonoraireDADSUBindingObject Select(IDictionary keys)
      {
         // Returns null when no fee matches the key.
         return (HonoraireDADSUBindingObject)base.Select(keys);
      }
   }
}
