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
   /// Implémentation du raccourci applicatif de la business IEtablissementDADSURubrique et de son étiquette IBO_EtablissementDADSURubrique
   /// </summary>
   [Serializable]
   [UbiDataBindingManagerType(typeof(EtablissementDADSURubriqueBindingManager))]
   [UbiDataBindingFactoryName("IEtablissementDADSURubrique")]
   public sealed class EtablissementDADSURubriqueBindingObject : ObjetPaieDADSURubriqueBindingObject
   {
      #region Constructeurs

      public EtablissementDADSURubriqueBindingObject() : base()
      {
      }

      #endregion Constructeurs

      #region EtablissementDADSURubrique

      /// <summary>
      /// Raccourci spécifique lité à la classe EtablissementDADSURubrique
      /// </summary>
      public IEtablissementDADSURubrique EtablissementDADSURubriqueInstance => Transactable as IEtablissementDADSURubrique;
      /// <summary>
      /// Propriété primitive de type System.Guid
      /// </summary>
      public System.Guid IdEtablissementDADSU
      {
         get
         {
            // Guid.Empty stands in for "no owning establishment" when no business object is
            // attached.
            return EtablissementDADSURubriqueInstance?.IdEtablissementDADSU ?? Guid.Empty;
         }
         set
         {
            // The setter has no null guard. It only works once SetBusinessObject has attached an
            // IEtablissementDADSURubrique, which is why the parent factories set this last.
            EtablissementDADSURubriqueInstance.IdEtablissementDADSU = value;
         }
      }

      #endregion EtablissementDADSURubrique

      #region EtablissementDADSU

      /// <summary>
      /// Méthode pour création d'instances liées de la business 'EtablissementDADSU' pour la propriété 'EtablissementDADSUInstance' de la business 'IEtablissementDADSURubrique'
      /// </summary>
      private EtablissementDADSUBindingObject NewEtablissementDADSU()
      {
         // The establishment created here is not linked back to this rubrique. Only the instance
         // is created.
         var dataBindingObj = new EtablissementDADSUBindingObject();
         //  Création de la fille - Association aggregation=composite|
         dataBindingObj.SetBusinessObject(dataBindingObj.CreateObject());
         return dataBindingObj;
      }

      /// <summary>
      /// Binding fils EtablissementDADSU de 'IEtablissementDADSURubrique' vers 'EtablissementDADSU'
      /// </summary>
      public UbiDataBindingLinkProperty<EtablissementDADSUBindingObject> EtablissementDADSU
      {
         get
         {
            // This is a zero-or-one link rebuilt on each read. The parent establishment is wrapped
            // in a new binding object every time.
            var liste = new UbiDataBindingLinkProperty<EtablissementDADSUBindingObject>(NewEtablissementDADSU);

            IEtablissementDADSU lstChoice = null;
            // Récupération de la liste liée pour remplir les data-binding
            lstChoice = EtablissementDADSURubriqueInstance?.EtablissementDADSU;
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

      #region Méthodes génériques de gestion des transactables

      /// <summary>
      /// Sélection d'une instance unique à partir d'une clé primaire exprimée sous forme de liste de paires nom-valeur
      /// </summary>
      /// <param name="keys">Liste de paires-nom valeur représentant la clé primaire</param>
      /// <returns>Instance sélectionnée si trouvée, sinon null</returns>
      public override UbiTransactable SelectObject(IDictionary keys)
      {
         // Missing key gives null. A present key must hold a boxed Guid or the cast throws.
         if (!keys.Contains("InstanceId"))
         {
            return null;
         }
         var primaryKeyValue = (System.Guid)keys["InstanceId"];
         return PaieMainManager.DeclarationDADSUManager.GetEtablissementDADSURubriqueByPK(primaryKeyValue);
      }

      /// <summary>
      ///  Confrontation des valeurs de clé primaire courantes des propriétés obligatoires du BO portant une PK déclarée comme servant au binding via Read|Primary avec les valeurs du dictionnaire (commande UbiForge)
      /// </summary>
      /// <param name="values">Le dictionnaire de correspondance des valeurs de clés primaires communes</param>
      /// <returns>true si le dictionnaire contient (et contient exactement) toutes les valeurs des clés primaires communes</returns>
      public override bool IsPrimaryKeyInValues(IDictionary values)
      {
         // Only "InstanceId" is compared. The short-circuit avoids the cast when the key is
         // absent.
         return values.Contains("InstanceId")
                && (Guid)values["InstanceId"] == this.InstanceId;
      }

      /// <summary>
      /// Méthode de création d'une instance de la business 'IEtablissementDADSURubrique'
      /// </summary>
      public override UbiTransactable CreateObject()
      {
         // The declaration manager creates the rubrique. Its IdEtablissementDADSU stays unset
         // until the caller assigns it, as NewEtablissementDADSURubriques does.
         return PaieMainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
      }
      #endregion Méthodes génériques de gestion des transactables
   }

   /// <summary>
   /// Implémentation du manager applicatif associé à la business IEtablissementDADSURubrique et de son étiquette IBO_EtablissementDADSURubrique
   /// </summary>
   public class EtablissementDADSURubriqueBindingManager : ObjetPaieDADSURubriqueBindingManager
   {
      /// <summary>
      /// Création d'un objet raccourci applicatif associé à une business
      /// </summary>
      /// <param name="transactable">La business spécifique liée au raccourci à créer</param>
      /// <returns>L'objet associé au raccourci applicatif de la business</returns>
      public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
      {
         // Attaches the given transactable directly, with no type check beyond what
         // SetBusinessObject does.
         var obj = new EtablissementDADSURubriqueBindingObject();
         obj.SetBusinessObject(transactable);
         return obj;
      }

      /// <summary>
      /// Type de l'objet raccourci applicatif associé à la business IEtablissementDADSURubrique
      /// </summary>
      public override Type DataBindingObjectType { get { return typeof(EtablissementDADSURubriqueBindingObject); } }

      public override UbiTransactable SelectObject(IDictionary keys)
      {
         // Same lookup rule as the binding object's SelectObject.
         if (!keys.Contains("InstanceId"))
         {
            return null;
         }
         var primaryKeyValue = (System.Guid)keys["InstanceId"];
         return PaieMainManager.DeclarationDADSUManager.GetEtablissementDADSURubriqueByPK(primaryKeyValue);
      }

      /// <summary>
      /// Méthode de sélection de la collection des instances de la business 'IEtablissementDADSURubrique'
      /// </summary>
      /// <returns>Collection d'instances de raccourcis applicatifs de la business IEtablissementDADSURubrique</returns>
      [DataObjectMethod(DataObjectMethodType.Select, true)]
      public List<EtablissementDADSURubriqueBindingObject> SelectObjects()
      {
         // Each item from the base is cast to the rubrique binding type. A foreign type throws.
         return base.SelectObjects().ConvertAll(item => (EtablissementDADSURubriqueBindingObject)item);
      }

      /// <summary>
      /// Méthode de sélection d'une instance de raccourci applicatif de la business 'IEtablissementDADSURubrique' par sa clé primaire
      /// </summary>
      /// <param name="keys">Dictionnaire nom-valeur des composants de la clé</param>
      /// <returns>Instance de raccourci applicatif de la business 'IEtablissementDADSURubrique' sélectionnée</returns>
      [DataObjectMethod(DataObjectMethodType.Select, true)]
      public EtablissementDADSURubriqueBindingObject Select(IDictionary keys)
      {
         // A key with no matching row yields null through the cast.
         return (EtablissementDADSURubriqueBindingObject)base.Select(keys);
      }
   }
}
