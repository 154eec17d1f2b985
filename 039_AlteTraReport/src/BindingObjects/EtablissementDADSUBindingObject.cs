using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;

// Ne rien modifier ici, sauf si vous souhaitez réaliser un ajout ou une correction fonctionnelle

namespace AlteTra.Report.BindingObjects
{
   /// <summary>
   /// Implémentation du raccourci applicatif de la business IEtablissementDADSU et de son étiquette IBO_EtablissementDADSU
   /// </summary>
   [Serializable]
   [UbiDataBindingManagerType(typeof(EtablissementDADSUBindingManager))]
   [UbiDataBindingFactoryName("IEtablissementDADSU")]
   public sealed class EtablissementDADSUBindingObject : PaieDataBindingObject
   {
      #region Constructeurs

      public EtablissementDADSUBindingObject() : base()
      {
      }

      #endregion Constructeurs

      #region EtablissementDADSU

      /// <summary>
      /// This alias carries the same value as CodeEtablissement, including the empty string when no
      /// business object is attached.
      /// </summary>
      public String Code => CodeEtablissement;

      /// <summary>
      /// Raccourci spécifique lité à la classe EtablissementDADSU
      /// </summary>
      public IEtablissementDADSU EtablissementDADSUInstance => Transactable as IEtablissementDADSU;

      /// <summary>
      /// Propriété primitive de type System.Guid
      /// </summary>
      public System.Guid IdEtablissement
      {
         get
         {
            // A binding object with no business object attached reads as Guid.Empty rather than
            // throwing, so a report row can still render with an empty identifier.
            return EtablissementDADSUInstance?.IdEtablissement ?? Guid.Empty;
         }
         set
         {
            // The setter has no null check. Assigning before SetBusinessObject has attached an
            // IEtablissementDADSU throws a NullReferenceException, unlike the getter, which falls
            // back to Guid.Empty.
            EtablissementDADSUInstance.IdEtablissement = value;
         }
      }

      /// <summary>
      /// Propriété primitive de type String - Libellé court ou code du champ||Identifiant de l'établissement
      /// </summary>
      public String CodeEtablissement
      {
         get
         {
            // An empty string, not null, is returned when there is no instance or no code, so
            // report expressions never need a null test here.
            return EtablissementDADSUInstance?.CodeEtablissement ?? "";
         }
      }

      /// <summary>
      /// Propriété primitive de type String
      /// </summary>
      public string RaisonSociale
      {
         get
         {
            // Like the code, the company name falls back to an empty string when the instance or
            // the value is missing.
            return EtablissementDADSUInstance?.RaisonSociale ?? "";
         }
      }

      #endregion EtablissementDADSU

      #region Méthodes pour binding fils EtablissementDADSURubriques

      /// <summary>
      /// Méthode pour création d'instances liées fille de la business 'IEtablissementDADSURubrique' pour la propriété 'EtablissementDADSURubrique' de la business 'IEtablissementDADSU'
      /// </summary>
      public EtablissementDADSURubriqueBindingObject NewEtablissementDADSURubriques()
      {
         // Creates a rubrique row already owned by this establishment. The child's business object
         // is created through its own CreateObject, so the declaration manager decides how the new
         // instance is initialised.
         var dataBindingObj = new EtablissementDADSURubriqueBindingObject();
         //  Création de la fille - Association aggregation=composite|
         dataBindingObj.SetBusinessObject(dataBindingObj.CreateObject());
         //  Positionnement de l'identifiant dans la propriété FK
         dataBindingObj.IdEtablissementDADSU = InstanceId;
         return dataBindingObj;
      }

      /// <summary>
      /// Binding fils EtablissementDADSURubriques de 'IEtablissementDADSU' vers 'IEtablissementDADSURubrique'
      /// </summary>
      public UbiDataBindingLinkProperty<EtablissementDADSURubriqueBindingObject> EtablissementDADSURubriques
      {
         get
         {
            // Passing the factory lets the link property create new linked rubriques through
            // NewEtablissementDADSURubriques. A new wrapper list is built on every read, so
            // repeated reads walk the relation again and return distinct binding objects.
            var liste = new UbiDataBindingLinkProperty<EtablissementDADSURubriqueBindingObject>(NewEtablissementDADSURubriques);

            UbiList<IEtablissementDADSURubrique> lstChoice = null;
            // Récupération de la liste liée pour remplir les data-binding
            lstChoice = EtablissementDADSUInstance?.EtablissementDADSURubriques;
            // Remplissage des data-binding
            if (lstChoice != null)
            {
               foreach (var lstChoiceItem in lstChoice)
               {
                  var item = new EtablissementDADSURubriqueBindingObject();
                  // Each business object gets its own fresh wrapper. Wrappers are not shared or
                  // cached between reads.
                  item.SetBusinessObject(lstChoiceItem);
                  liste.Add(item);
               }
            }
            return liste;
         }
      }
      #endregion Méthodes pour binding fils EtablissementDADSURubriques

      #region Méthodes pour binding fils DSNGroupesEtablissements

      /// <summary>
      /// Méthode pour création d'instances liées fille de la business 'IDSNGroupeEtablissement' pour la propriété 'DSNGroupeEtablissement' de la business 'IEtablissementDADSU'
      /// </summary>
      public DSNGroupeEtablissementBindingObject NewDSNGroupesEtablissements()
      {
         // Same pattern as NewEtablissementDADSURubriques: attach the business object first, then
         // set the foreign key to this establishment's InstanceId.
         var dataBindingObj = new DSNGroupeEtablissementBindingObject();
         //  Création de la fille - Association aggregation=composite|
         dataBindingObj.SetBusinessObject(dataBindingObj.CreateObject());
         //  Positionnement de l'identifiant dans la propriété FK
         dataBindingObj.IdEtablissementDADSU = InstanceId;
         return dataBindingObj;
      }

      /// <summary>
      /// Binding fils DSNGroupesEtablissements de 'IEtablissementDADSU' vers 'IDSNGroupeEtablissement'
      /// </summary>
      public UbiDataBindingLinkProperty<DSNGroupeEtablissementBindingObject> DSNGroupesEtablissements
      {
         get
         {
            // A new list is built on each read, holding one wrapper per group currently linked to
            // the instance.
            var liste = new UbiDataBindingLinkProperty<DSNGroupeEtablissementBindingObject>(NewDSNGroupesEtablissements);

            UbiList<IDSNGroupeEtablissement> lstChoice = null;
            // Récupération de la liste liée pour remplir les data-binding
            lstChoice = EtablissementDADSUInstance?.DSNGroupesEtablissements;
            // Remplissage des data-binding
            if (lstChoice != null)
            {
               foreach (var lstChoiceItem in lstChoice)
               {
                  var item = new DSNGroupeEtablissementBindingObject();
                  item.SetBusinessObject(lstChoiceItem);
                  liste.Add(item);
               }
            }
            return liste;
         }
      }
      #endregion Méthodes pour binding fils DSNGroupesEtablissements

      #region Etablissement

      /// <summary>
      /// Méthode pour création d'instances liées de la business 'Etablissement' pour la propriété 'EtablissementInstance' de la business 'IEtablissementDADSU'
      /// </summary>
      private EtablissementBindingObject NewEtablissement()
      {
         // Unlike the collection factories, this one sets no foreign key. The new Etablissement is
         // created unlinked, and attaching it is left to the caller.
         var dataBindingObj = new EtablissementBindingObject();
         //  Création de la fille - Association aggregation=composite|
         dataBindingObj.SetBusinessObject(dataBindingObj.CreateObject());
         return dataBindingObj;
      }

      /// <summary>
      /// Binding fils Etablissement de 'IEtablissementDADSU' vers 'Etablissement'
      /// </summary>
      public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
      {
         get
         {
            // This is a single-valued relation exposed as a link list of zero or one item, so a
            // report can treat it like the collection links.
            var liste = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);

            IEtablissement lstChoice = null;
            // Récupération de la liste liée pour remplir les data-binding
            lstChoice = EtablissementDADSUInstance?.Etablissement;
            // Remplissage des data-binding
            if (lstChoice != null)
            {
               var item = new EtablissementBindingObject();
               item.SetBusinessObject(lstChoice);
               liste.Add(item);
            }
            return liste;
         }
      }
      #endregion Etablissement

      #region Méthodes pour binding ancêtre DADSUs

      /// <summary>
      /// Binding ancêtre DADSUs de 'IEtablissementDADSU' vers 'IDADSU'
      /// </summary>
      public UbiDataBindingLinkProperty<DADSUBindingObject> DADSUs
      {
         get
         {
            // No factory is passed, so this ancestor link only exposes existing DADSU declarations
            // and offers no way to create one from here.
            var liste = new UbiDataBindingLinkProperty<DADSUBindingObject>();

            UbiList<IDADSU> lstChoice = null;
            // Récupération de la liste liée pour remplir les data-binding
            lstChoice = EtablissementDADSUInstance?.DADSUs;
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

      #region Méthodes pour binding fils DADSUEtablissements

      /// <summary>
      /// Méthode pour création d'instances liées fille de la business 'IDADSUEtablissement' pour la propriété 'DADSUEtablissement' de la business 'IEtablissementDADSU'
      /// </summary>
      public DADSUEtablissementBindingObject NewDADSUEtablissements()
      {
         // Attach first, then set the foreign key. The order matters for the same reason as in the
         // other child factories.
         var dataBindingObj = new DADSUEtablissementBindingObject();
         //  Création de la fille - Association aggregation=composite|
         dataBindingObj.SetBusinessObject(dataBindingObj.CreateObject());
         //  Positionnement de l'identifiant dans la propriété FK
         dataBindingObj.IdEtablissementDADSU = InstanceId;
         return dataBindingObj;
      }

      /// <summary>
      /// Binding fils DADSUEtablissements de 'IEtablissementDADSU' vers 'IDADSUEtablissement'
      /// </summary>
      public UbiDataBindingLinkProperty<DADSUEtablissementBindingObject> DADSUEtablissements
      {
         get
         {
            // The list is rebuilt on every access from the instance's current DADSUEtablissements.
            var liste = new UbiDataBindingLinkProperty<DADSUEtablissementBindingObject>(NewDADSUEtablissements);

            UbiList<IDADSUEtablissement> lstChoice = null;
            // Récupération de la liste liée pour remplir les data-binding
            lstChoice = EtablissementDADSUInstance?.DADSUEtablissements;
            // Remplissage des data-binding
            if (lstChoice != null)
            {
               foreach (var lstChoiceItem in lstChoice)
               {
                  var item = new DADSUEtablissementBindingObject();
                  item.SetBusinessObject(lstChoiceItem);
                  liste.Add(item);
               }
            }
            return liste;
         }
      }
      #endregion Méthodes pour binding fils DADSUEtablissements

      #region Méthodes pour binding fils HonorairesDADSU

      /// <summary>
      /// Méthode pour création d'instances liées fille de la business 'IHonoraireDADSU' pour la propriété 'HonoraireDADSU' de la business 'IEtablissementDADSU'
      /// </summary>
      public HonoraireDADSUBindingObject NewHonorairesDADSU()
      {
         // Fee rows created here are tied to this establishment through IdEtablissementDADSU. The
         // business object must be attached before that assignment.
         var dataBindingObj = new HonoraireDADSUBindingObject();
         //  Création de la fille - Association aggregation=composite|
         dataBindingObj.SetBusinessObject(dataBindingObj.CreateObject());
         //  Positionnement de l'identifiant dans la propriété FK
         dataBindingObj.IdEtablissementDADSU = InstanceId;
         return dataBindingObj;
      }

      /// <summary>
      /// Binding fils HonorairesDADSU de 'IEtablissementDADSU' vers 'IHonoraireDADSU'
      /// </summary>
      public UbiDataBindingLinkProperty<HonoraireDADSUBindingObject> HonorairesDADSU
      {
         get
         {
            // Each read builds a fresh list wrapping the establishment's current fees.
            var liste = new UbiDataBindingLinkProperty<HonoraireDADSUBindingObject>(NewHonorairesDADSU);

            UbiList<IHonoraireDADSU> lstChoice = null;
            // Récupération de la liste liée pour remplir les data-binding
            lstChoice = EtablissementDADSUInstance?.HonorairesDADSU;
            // Remplissage des data-binding
            if (lstChoice != null)
            {
               foreach (var lstChoiceItem in lstChoice)
               {
                  var item = new HonoraireDADSUBindingObject();
                  item.SetBusinessObject(lstChoiceItem);
                  liste.Add(item);
               }
            }
            return liste;
         }
      }
      #endregion Méthodes pour binding fils HonorairesDADSU

      #region Méthodes génériques de gestion des transactables

      /// <summary>
      /// Sélection d'une instance unique à partir d'une clé primaire exprimée sous forme de liste de paires nom-valeur
      /// </summary>
      /// <param name="keys">Liste de paires-nom valeur représentant la clé primaire</param>
      /// <returns>Instance sélectionnée si trouvée, sinon null</returns>
      public override UbiTransactable SelectObject(IDictionary keys)
      {
         // A dictionary without an "InstanceId" entry means no match, and this returns null
         // instead of throwing. A null keys argument is not guarded and would throw.
         if (!keys.Contains("InstanceId"))
         {
            return null;
         }
         // This is an unboxing cast. A value stored as a string or any other non-Guid type throws
         // InvalidCastException, and a null value throws NullReferenceException.
         var primaryKeyValue = (System.Guid)keys["InstanceId"];
         return PaieMainManager.DeclarationDADSUManager.GetEtablissementDADSUByPK(primaryKeyValue);
      }

      /// <summary>
      ///  Confrontation des valeurs de clé primaire courantes des propriétés obligatoires du BO portant une PK déclarée comme servant au binding via Read|Primary avec les valeurs du dictionnaire (commande UbiForge)
      /// </summary>
      /// <param name="values">Le dictionnaire de correspondance des valeurs de clés primaires communes</param>
      /// <returns>true si le dictionnaire contient (et contient exactement) toutes les valeurs des clés primaires communes</returns>
      public override bool IsPrimaryKeyInValues(IDictionary values)
      {
         // The && short-circuits, so the cast is only attempted when the key is present. Extra
         // entries in the dictionary do not affect the result; only "InstanceId" is compared.
         return values.Contains("InstanceId")
                && (Guid)values["InstanceId"] == this.InstanceId;
      }

      /// <summary>
      /// Méthode de création d'une instance de la business 'IEtablissementDADSU'
      /// </summary>
      public override UbiTransactable CreateObject()
      {
         // The declaration manager creates the instance. The new object has no parent link until a
         // caller sets its foreign key.
         return PaieMainManager.DeclarationDADSUManager.CreateEtablissementDADSU();
      }
      #endregion Méthodes génériques de gestion des transactables
   }

   /// <summary>
   /// Implémentation du manager applicatif associé à la business IEtablissementDADSU et de son étiquette IBO_EtablissementDADSU
   /// </summary>
   public class EtablissementDADSUBindingManager : PaieDataBindingManager
   {
      /// <summary>
      /// Création d'un objet raccourci applicatif associé à une business
      /// </summary>
      /// <param name="transactable">La business spécifique liée au raccourci à créer</param>
      /// <returns>L'objet associé au raccourci applicatif de la business</returns>
      public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
      {
         // Wraps an existing business object without creating a new one. Whatever transactable is
         // passed is attached as is.
         var obj = new EtablissementDADSUBindingObject();
         obj.SetBusinessObject(transactable);
         return obj;
      }

      /// <summary>
      /// Type de l'objet raccourci applicatif associé à la business IEtablissementDADSU
      /// </summary>
      public override Type DataBindingObjectType { get { return typeof(EtablissementDADSUBindingObject); } }

      public override UbiTransactable SelectObject(IDictionary keys)
      {
         // The manager repeats the binding object's lookup rule: no "InstanceId" means null, and
         // the value must be a boxed Guid.
         if (!keys.Contains("InstanceId"))
         {
            return null;
         }
         var primaryKeyValue = (System.Guid)keys["InstanceId"];
         return PaieMainManager.DeclarationDADSUManager.GetEtablissementDADSUByPK(primaryKeyValue);
      }

      /// <summary>
      /// Méthode de sélection de la collection des instances de la business 'IEtablissementDADSU'
      /// </summary>
      /// <returns>Collection d'instances de raccourcis applicatifs de la business IEtablissementDADSU</returns>
      [DataObjectMethod(DataObjectMethodType.Select, true)]
      public List<EtablissementDADSUBindingObject> SelectObjects()
      {
         // Every item returned by the base is cast. An item of any other binding type makes
         // ConvertAll throw InvalidCastException.
         return base.SelectObjects().ConvertAll(item => (EtablissementDADSUBindingObject)item);
      }

      /// <summary>
      /// Méthode de sélection d'une instance de raccourci applicatif de la business 'IEtablissementDADSU' par sa clé primaire
      /// </summary>
      /// <param name="keys">Dictionnaire nom-valeur des composants de la clé</param>
      /// <returns>Instance de raccourci applicatif de la business 'IEtablissementDADSU' sélectionnée</returns>
      [DataObjectMethod(DataObjectMethodType.Select, true)]
      public EtablissementDADSUBindingObject Select(IDictionary keys)
      {
         // The cast accepts null, so a key that matches nothing comes back as null rather than an
         // exception.
         return (EtablissementDADSUBindingObject)base.Select(keys);
      }
   }
}
