/*
 * Wraps one product record tied to a client as a business object: each typed property reads and
 * writes its value in the base class storage, keyed by a descriptor on the IsisProduitModel, which
 * the nested Factory both is and uses to create instances. Read-only derived values come from an
 * IsisProduitHelperObject obtained through CreateHelper and GetHelper. During validation,
 * ValidateRules clears NombreDeSalariesEnvoye when the contract id changes or the end date moves
 * far enough. After a commit, AfterCommit moves a company's first real pay date forward when a
 * trial subscription becomes a purchase, and it sends mails. Two nested thread jobs start a
 * migration for a product id and later mail the client that the migration is done.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.IsisCiel;
			using AlteTra.Model.Dossier;
			using AlteTra.Model.Main;
			using AlteTra.Model.Parametres;
			using AlteTra.Velnefen.Main;
			using AlteTra.Orchestra.Velnefen.Main;

namespace AlteTra.Orchestra.Velnefen.IsisCiel
{
   /// <summary>
   /// Classe d'implémentation Métier (Layer 1) pour l' objet "IsisProduit".
   /// </summary>
   [System.Serializable]
   public sealed class IsisProduitObject : PaieOrchestraObject, IIsisProduit
   {
      #region Constructeurs / destructeur

      ///////////////////////////////////////////////////////////////////////////////
      // Constructeur
      //
      // NOTE : Les constructeurs ne doivent jamais être appelés directement
      //
      ///////////////////////////////////////////////////////////////////////////////
      private IsisProduitObject(IsisProduitModel model,
                                UbiMainManager mainManager)
         : base(model,
                mainManager)
      {
         // Runs once the base class has been set up with the model and the manager, so any code
         // placed here can already use the property accessors.
         ConstructorUserCode();
      }

      #endregion Constructeurs / destructeur

      #region Propriétés simples

      ///////////////////////////////////////////////////////////////////////////////
      // Propriété IDContrat
      ///////////////////////////////////////////////////////////////////////////////
      public long IDContrat
      {
         get
         {
            // Each stored property reads its value through the base class using the matching
            // descriptor on Model. The getters and setters that follow all use this pattern,
            // changing only the typed helper they call.
            return LongPropertyValue(Model.IDContratProperty);
         }
         set
         {
            // ValidateRules compares this value with the value held before the update, so
            // assigning a different contract id clears NombreDeSalariesEnvoye at the next
            // validation.
            SetLongPropertyValue(Model.IDContratProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété CodeProduit
      ///////////////////////////////////////////////////////////////////////////////
      public string CodeProduit
      {
         get
         {
            return StringPropertyValue(Model.CodeProduitProperty);
         }
         set
         {
            SetStringPropertyValue(Model.CodeProduitProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété DateReferencement
      ///////////////////////////////////////////////////////////////////////////////
      public UbiDate DateReferencement
      {
         get
         {
            return DatePropertyValue(Model.DateReferencementProperty);
         }
         set
         {
            SetDatePropertyValue(Model.DateReferencementProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété DateDebutContrat
      ///////////////////////////////////////////////////////////////////////////////
      public UbiDate DateDebutContrat
      {
         get
         {
            return DatePropertyValue(Model.DateDebutContratProperty);
         }
         set
         {
            SetDatePropertyValue(Model.DateDebutContratProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété DateFinContrat
      ///////////////////////////////////////////////////////////////////////////////
      public UbiDate DateFinContrat
      {
         get
         {
            return DatePropertyValue(Model.DateFinContratProperty);
         }
         set
         {
            // Setting a later end date can also clear NombreDeSalariesEnvoye during validation,
            // but only when the new date passes the old one by more than the configured number of
            // days.
            SetDatePropertyValue(Model.DateFinContratProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété TypeContrat
      ///////////////////////////////////////////////////////////////////////////////
      public TypeContratEnum TypeContrat
      {
         get
         {
            // The stored value comes back untyped from EnumPropertyValue and is cast to
            // TypeContratEnum; TypeAbonnement, Statut, MigrationCiel and TypeClient are read the
            // same way.
            return (TypeContratEnum)EnumPropertyValue(Model.TypeContratProperty);
         }
         set
         {
            // AfterCommit watches this value: a commit that creates a product with Edi, or changes
            // it to Edi from another type, sends the EDI contract mail once.
            SetEnumPropertyValue(Model.TypeContratProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété Quantite
      ///////////////////////////////////////////////////////////////////////////////
      public int Quantite
      {
         get
         {
            return IntPropertyValue(Model.QuantiteProperty);
         }
         set
         {
            SetIntPropertyValue(Model.QuantiteProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété Abandon
      ///////////////////////////////////////////////////////////////////////////////
      public bool Abandon
      {
         get
         {
            return BooleanPropertyValue(Model.AbandonProperty);
         }
         set
         {
            SetBooleanPropertyValue(Model.AbandonProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété DateAbandon
      ///////////////////////////////////////////////////////////////////////////////
      public UbiDate DateAbandon
      {
         get
         {
            return DatePropertyValue(Model.DateAbandonProperty);
         }
         set
         {
            SetDatePropertyValue(Model.DateAbandonProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété SuppressionContrat
      ///////////////////////////////////////////////////////////////////////////////
      public bool SuppressionContrat
      {
         get
         {
            return BooleanPropertyValue(Model.SuppressionContratProperty);
         }
         set
         {
            SetBooleanPropertyValue(Model.SuppressionContratProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété Statut
      ///////////////////////////////////////////////////////////////////////////////
      public StatutClientEsolutionEnum Statut
      {
         get
         {
            return (StatutClientEsolutionEnum)EnumPropertyValue(Model.StatutProperty);
         }
         set
         {
            SetEnumPropertyValue(Model.StatutProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété NombreSalariePresent
      ///////////////////////////////////////////////////////////////////////////////
      public int NombreSalariePresent
      {
         get
         {
            return IntPropertyValue(Model.NombreSalariePresentProperty);
         }
         set
         {
            SetIntPropertyValue(Model.NombreSalariePresentProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété NombreBulletins
      ///////////////////////////////////////////////////////////////////////////////
      public int NombreBulletins
      {
         get
         {
            return IntPropertyValue(Model.NombreBulletinsProperty);
         }
         set
         {
            SetIntPropertyValue(Model.NombreBulletinsProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété IDProduit
      ///////////////////////////////////////////////////////////////////////////////
      public long IDProduit
      {
         get
         {
            return LongPropertyValue(Model.IDProduitProperty);
         }
         set
         {
            SetLongPropertyValue(Model.IDProduitProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété IdIsisClientCiel
      ///////////////////////////////////////////////////////////////////////////////
      public Guid IdIsisClientCiel
      {
         get
         {
            return GuidPropertyValue(Model.IdIsisClientCielProperty);
         }
         set
         {
            SetGuidPropertyValue(Model.IdIsisClientCielProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété IdClientPaie
      ///////////////////////////////////////////////////////////////////////////////
      public Guid? IdClientPaie
      {
         get
         {
            // Nullable read: unlike IdIsisClientCiel, this id can be absent, so the getter uses
            // the nullable Guid accessor.
            return NullableGuidPropertyValue(Model.IdClientPaieProperty);
         }
         set
         {
            // The setter passes a Guid? to SetGuidPropertyValue, so assigning null is possible
            // here.
            SetGuidPropertyValue(Model.IdClientPaieProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété IDClient
      ///////////////////////////////////////////////////////////////////////////////
      public long IDClient
      {
         get
         {
            return LongPropertyValue(Model.IDClientProperty);
         }
         set
         {
            SetLongPropertyValue(Model.IDClientProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété TypeAbonnement
      ///////////////////////////////////////////////////////////////////////////////
      public TypeAbonnementEnum TypeAbonnement
      {
         get
         {
            return (TypeAbonnementEnum)EnumPropertyValue(Model.TypeAbonnementProperty);
         }
         set
         {
            // AfterCommit compares this value with the value before the update, and moving it away
            // from Essai triggers the first-pay-date update and the notification mail.
            SetEnumPropertyValue(Model.TypeAbonnementProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété DepassementBoiteConfirme
      ///////////////////////////////////////////////////////////////////////////////
      public bool DepassementBoiteConfirme
      {
         get
         {
            return BooleanPropertyValue(Model.DepassementBoiteConfirmeProperty);
         }
         set
         {
            SetBooleanPropertyValue(Model.DepassementBoiteConfirmeProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété ForceAutorisation
      ///////////////////////////////////////////////////////////////////////////////
      public bool ForceAutorisation
      {
         get
         {
            return BooleanPropertyValue(Model.ForceAutorisationProperty);
         }
         set
         {
            SetBooleanPropertyValue(Model.ForceAutorisationProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété NombreDeSalariesEnvoye
      ///////////////////////////////////////////////////////////////////////////////
      public bool NombreDeSalariesEnvoye
      {
         get
         {
            return BooleanPropertyValue(Model.NombreDeSalariesEnvoyeProperty);
         }
         set
         {
            // Code that sends the headcount sets this flag, and ValidateRules resets it to false
            // when the contract changes.
            SetBooleanPropertyValue(Model.NombreDeSalariesEnvoyeProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété SupprimeIsis
      ///////////////////////////////////////////////////////////////////////////////
      public bool SupprimeIsis
      {
         get
         {
            return BooleanPropertyValue(Model.SupprimeIsisProperty);
         }
         set
         {
            SetBooleanPropertyValue(Model.SupprimeIsisProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété MigrationCiel
      ///////////////////////////////////////////////////////////////////////////////
      public TypeMigrationEnum MigrationCiel
      {
         get
         {
            return (TypeMigrationEnum)EnumPropertyValue(Model.MigrationCielProperty);
         }
         set
         {
            SetEnumPropertyValue(Model.MigrationCielProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété DateCreationAsString

	  public string DateCreationAsString
      {
         get
         {
            // Computed and read-only: the value is produced by the helper, formatted as year,
            // month and day with no separators according to the implementation's summary.
            return DateCreationAsStringImplementation;
         }
      }

      ///////////////////////////////////////////////////////////////////////////////
      // Propriété IdMigrationControleur
      ///////////////////////////////////////////////////////////////////////////////
      public Guid? IdMigrationControleur
      {
         get
         {
            return NullableGuidPropertyValue(Model.IdMigrationControleurProperty);
         }
         set
         {
            SetGuidPropertyValue(Model.IdMigrationControleurProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété MailMigrationEnvoye
      ///////////////////////////////////////////////////////////////////////////////
      public bool MailMigrationEnvoye
      {
         get
         {
            return BooleanPropertyValue(Model.MailMigrationEnvoyeProperty);
         }
         set
         {
            // EnvoiMailMigrationThread sets this to true inside its own transaction after it has
            // sent the end-of-migration mail.
            SetBooleanPropertyValue(Model.MailMigrationEnvoyeProperty, value);
         }
      }

      ///////////////////////////////////////////////////////////////////////////////
      // Propriété BoiteParBulletins

	  public bool BoiteParBulletins
      {
         get
         {
            // Read-only and computed: the value comes from the helper rather than from a stored
            // property, so it has no setter.
            return BoiteParBulletinsImplementation;
         }
      }

      ///////////////////////////////////////////////////////////////////////////////
      // Propriété BoiteAnnuelle

	  public bool BoiteAnnuelle
      {
         get
         {
            // Computed in the same way as BoiteParBulletins, by delegating to the helper's
            // BoiteAnnuelle.
            return BoiteAnnuelleImplementation;
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété SpecifiqueBellalin
      ///////////////////////////////////////////////////////////////////////////////
      public bool SpecifiqueBellalin
      {
         get
         {
            return BooleanPropertyValue(Model.SpecifiqueAvivaProperty);
         }
         set
         {
            SetBooleanPropertyValue(Model.SpecifiqueAvivaProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété NombreDeBulletinsEnvoye
      ///////////////////////////////////////////////////////////////////////////////
      public bool NombreDeBulletinsEnvoye
      {
         get
         {
            return BooleanPropertyValue(Model.NombreDeBulletinsEnvoyeProperty);
         }
         set
         {
            SetBooleanPropertyValue(Model.NombreDeBulletinsEnvoyeProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété DesactiveParClient
      ///////////////////////////////////////////////////////////////////////////////
      public bool DesactiveParClient
      {
         get
         {
            return BooleanPropertyValue(Model.DesactiveParClientProperty);
         }
         set
         {
            SetBooleanPropertyValue(Model.DesactiveParClientProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété ForceEDI
      ///////////////////////////////////////////////////////////////////////////////
      public bool ForceEDI
      {
         get
         {
            return BooleanPropertyValue(Model.ForceEDIProperty);
         }
         set
         {
            SetBooleanPropertyValue(Model.ForceEDIProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété TypeClient
      ///////////////////////////////////////////////////////////////////////////////
      public TypeClientEnum TypeClient
      {
         get
         {
            return (TypeClientEnum)EnumPropertyValue(Model.TypeClientProperty);
         }
         set
         {
            SetEnumPropertyValue(Model.TypeClientProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété IDProduitISIS
      ///////////////////////////////////////////////////////////////////////////////
      public long IDProduitISIS
      {
         get
         {
            return LongPropertyValue(Model.IDProduitISISProperty);
         }
         set
         {
            SetLongPropertyValue(Model.IDProduitISISProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Propriété CodeProduitISIS
      ///////////////////////////////////////////////////////////////////////////////
      public string CodeProduitISIS
      {
         get
         {
            return StringPropertyValue(Model.CodeProduitISISProperty);
         }
         set
         {
            SetStringPropertyValue(Model.CodeProduitISISProperty, value);
         }
      }
      #endregion Propriétés simples

      #region Propriétés collections

      /// <summary>
      /// Billing entries owned by this product; GetFromIsisFacturations below looks up a single
      /// entry by id through an index instead of scanning this list.
      /// </summary>
      public UbiList<IIsisFacturation> IsisFacturations
      {
         get
         {
            // The collection is stored untyped and cast to the typed list of billing entries
            // linked to this product.
            return (UbiList<IIsisFacturation>)CollectionPropertyValue(Model.IsisFacturationsProperty);
         }
      }

      #endregion Propriétés collections

      #region 1..1 associations

      #endregion

      #region Internal FIND properties (by IDs)

      //DocIgnore
      public IIsisFacturation GetFromIsisFacturations(Guid instanceId)
      {
         // retrieve index
         UbiIndex idx = World.IsisCielModel.IsisFacturationModel.IdxIsisProduitIndex;

         // extract the element from the collection
         return (IIsisFacturation) idx.GetFirstThat(MainManagerObject, InstanceId, instanceId);
      }
      #endregion Internal FIND properties (by IDs)

      #region Internal FIND properties (no IDs)


      #endregion Internal FIND properties (no IDs)

      #region 0..1 associations
      ///////////////////////////////////////////////////////////////////////////////
      // Accesseurs ClientPaie
      ///////////////////////////////////////////////////////////////////////////////
      public IClientPaie ClientPaie
      {
         get
         {
            // This optional association can return null, which is why AfterCommit checks
            // ClientPaie before it uses the client's company bases.
            return (IClientPaie) GetPropertyValue(Model.ClientPaieProperty);
         }
         set
         {
            SetPropertyValue(Model.ClientPaieProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Accesseurs MigrationControleur
      ///////////////////////////////////////////////////////////////////////////////
      public IUtilisateur MigrationControleur
      {
         get
         {
            // Association to the user in charge of the migration; IdMigrationControleur above
            // holds the same link as a nullable id.
            return (IUtilisateur) GetPropertyValue(Model.MigrationControleurProperty);
         }
         set
         {
            SetPropertyValue(Model.MigrationControleurProperty, value);
         }
      }
      ///////////////////////////////////////////////////////////////////////////////
      // Accesseurs ClientCiel
      ///////////////////////////////////////////////////////////////////////////////
      public IIsisClientCiel ClientCiel
      {
         get
         {
            // Optional association; EnvoiMailMigrationThread reads CodeClient from it with a
            // null-conditional so that a missing link does not throw.
            return (IIsisClientCiel) GetPropertyValue(Model.ClientCielProperty);
         }
         set
         {
            SetPropertyValue(Model.ClientCielProperty, value);
         }
      }
      #endregion

      #region Private members

      ///////////////////////////////////////////////////////////////////////////////
      // Spécialisation de la méthode de création d'un helper
      ///////////////////////////////////////////////////////////////////////////////
      protected override PaieOrchestraHelperObject CreateHelper()
      {
         // Called by the base class when a helper is needed; Helper then retrieves that instance
         // by type through GetHelper.
         return new IsisProduitHelperObject(this);
      }

      private IsisProduitModel Model
      {
         get
         {
            // The factory that created this object is the IsisProduitModel itself (Factory derives
            // from it), so the cast gives access to the property descriptors.
            return (IsisProduitModel) GetFactory();
         }
      }

      private IsisProduitObject.Factory.FactoryContext FactoryContext
      {
         get
         {
            // The factory's Context was set to an IsisProduitObject FactoryContext in the Factory
            // constructor, which makes this cast valid for instances built by that factory.
            return (IsisProduitObject.Factory.FactoryContext)GetFactory().Context;
         }
      }

      private void ConstructorUserCode()
      {

      }

      /// <summary>
      /// Traiter le tracage en fin de transaction
      /// </summary>
      /// <param name="transactionState"></param>
      protected override void AfterCommit(StateEnum transactionState)
      {
         // The base commit handling always runs first; the product-specific steps below follow
         // only on Layer1, and they cover two cases: a trial subscription turning into a purchase,
         // and a switch to an EDI contract.
         base.AfterCommit(transactionState);
         // On other layers this method stops here, so neither the date update nor the mails happen
         // on those layers.
         if (Layer != LayerEnum.Layer1)
            return;

         // All three conditions are needed: the commit must be an update, the subscription must
         // have been Essai before the update, and it must no longer be Essai now. A commit that
         // keeps Essai, or that creates a product, skips this branch.
         if (transactionState == StateEnum.Updated
             && ((IIsisProduit)VelnefenContext.BeforeUpdates).TypeAbonnement == TypeAbonnementEnum.Essai
             && TypeAbonnement != TypeAbonnementEnum.Essai)
         {
            // The association is read into a local once so that the null check and the later use
            // refer to the same instance.
            IClientPaie vClientPaie = ClientPaie;

            // Only the first company base is used; a client without any base skips the whole date
            // update.
            if (vClientPaie != null && vClientPaie.BasesSocietes.Count > 0)
            {
               IBaseSociete vBase = vClientPaie.BasesSocietes[0];
               IPaieMainManager vPaieMainManager = vBase.PaieMainManager;
               // The null-conditional leaves vSociete null when the base has no PaieMainManager,
               // and the next check then skips the update instead of throwing.
               ISociete vSociete = vPaieMainManager?.DossierManager.Societe;

               // The date is moved only when the company already has a first real pay date; if it
               // has none, it stays empty.
               if (vSociete?.DatePremierePaieReelle != null)
               {
                  // transaction sur vPaieMainManager
                  using (UbiTransactionScope vTransaction = new UbiTransactionScope(vPaieMainManager))
                  {
                     // This date is built from the local clock at the time of the commit.
                     UbiDate vDateTemp = new UbiDate(System.DateTime.Now);
                     // The new date is the day after the end of the current month. For example, a
                     // commit on day 14 of a 30-day month gives day 30, plus one day, which is the
                     // first day of the next month.
                     vSociete.DatePremierePaieReelle = vDateTemp.EndOfMonth.AddDays(1);
                     // The change is committed in a transaction opened on the payroll manager of
                     // the company, not on this object's manager, so it is saved separately from
                     // the commit that triggered it.
                     vTransaction.Commit();
                     // The subject is built after the commit, so it reports the newly saved
                     // first-pay date together with the client code and the product id.
                     string vMessageSujet = $"Client {ClientCiel.CodeClient}, Produit {IDProduit}, Nouvelle date 1ère paie {vSociete.DatePremierePaieReelle}";
                     // The project mail is sent from inside the using block only after the commit
                     // call has returned; if that call throws, no mail goes out.
                     PaieOrchestraMail.SendMailTexteFromAppliToProjet(vMessageSujet, $"Passage d'une période d'essai à un achat");
                  }
               }
            }
         }

         // Si passage en contrat EDI
         if ((transactionState == StateEnum.Created && TypeContrat == TypeContratEnum.Edi) ||
             (transactionState == StateEnum.Updated && ((IIsisProduit)VelnefenContext.BeforeUpdates).TypeContrat != TypeContrat && TypeContrat == TypeContratEnum.Edi))
            PaieMailHelper.SendMailDossierContratEDI(this);

      }

      /// <summary>
      /// Traitement de validation
      /// </summary>
      public override void ValidateRules(UbiErrorContainer errors)
      {
         // On layers other than Layer1, the method returns before base.ValidateRules, so neither
         // the standard rules nor the rules below run there.
         if (Layer != LayerEnum.Layer1)
            return;

         // Standard rules
         base.ValidateRules(errors);

         // IsisProduit
         IIsisProduit vIsisProduitBeforeUpdates = (IIsisProduit)VelnefenContext.BeforeUpdates;

         //Remise à 0 du flag NombreDeSalariesEnvoyes s'il y a modification du contrat ou de la date de fin de contrat.
         //On vérifie si on change le contrat (s'il ne s'agit pas d'une création)
         if (vIsisProduitBeforeUpdates != null)
         {
            // BeforeUpdates is null when the object is being created, so these comparisons only
            // apply to updates. Any change of contract id clears the headcount-sent flag.
            if (IDContrat != vIsisProduitBeforeUpdates.IDContrat)
            {
               // Clearing the flag here means the headcount is treated as not yet sent for the new
               // contract.
               NombreDeSalariesEnvoye = false;
            }
            // Both dates must be set. The flag is cleared only when the new end date goes past the
            // old one by more than NbJoursAvantEcheanceAnnuelle days. For example, if that setting
            // were 30, extending the end by 20 days keeps the flag, while extending it by 31 days
            // clears it. Moving the end date earlier never clears it.
            if (DateFinContrat != null && vIsisProduitBeforeUpdates.DateFinContrat != null && ((DateFinContrat > vIsisProduitBeforeUpdates.DateFinContrat.AddDays(ValeursDefaut.Instance.Orchestra.NbJoursAvantEcheanceAnnuelle))))
            {
               NombreDeSalariesEnvoye = false;
            }
         }
      }

      #endregion

      #region Helper accessors

      public IsisProduitHelperObject Helper
      {
         get
         {
            // The helper is retrieved by its type from the base class, which creates it through
            // CreateHelper above.
            return GetHelper<IsisProduitHelperObject>();
         }
      }

      #endregion

      #region Implementation des propriétés calculées

      /// <summary>
      /// Indique si la boite est au bulletin
      /// </summary>
      private bool BoiteParBulletinsImplementation
      {
         // Private backing for the public BoiteParBulletins; the rule lives in the helper, so
         // changes to it belong there.
         get { return Helper.BoiteParBulletins; }
      }
      /// <summary>
      /// Indique si la boite est annuelle
      /// </summary>
      private bool BoiteAnnuelleImplementation
      {
         get { return Helper.BoiteAnnuelle; }
      }
      /// <summary>
      /// Retourne la date de création au format AAAAMMJJ
      /// </summary>
      private string DateCreationAsStringImplementation
      {
         // Backing for DateCreationAsString; the formatting is done by the helper.
         get { return Helper.DateCreationAsString; }
      }
      #endregion Implementation des propriétés calculées

      #region Factory

      //DocIgnore
      [System.Serializable]
      public sealed class Factory : IsisProduitModel
      {
         /// <summary>
         /// Internal, so only code in this assembly can build the factory. It registers
         /// IsisProduitObject as the concrete type and "IIsisProduit" as the interface name for the
         /// model.
         /// </summary>
         internal Factory(PaieOrchestraModel model)
            : base(model,
                  typeof(IsisProduitObject),
                  "IIsisProduit")
         {
            // The context has to be assigned here, because the private FactoryContext accessor of
            // each instance casts this value.
            this.Context = new FactoryContext(this);
         }

         public override UbiBaseObject NewInstance(UbiMainManager mainManager)
         {
            // This is the only path to an instance, since the object's constructor is private. The
            // factory passes itself as the model.
            return new IsisProduitObject(this, mainManager);
         }

         #region Factory context

         public sealed new class FactoryContext : PaieOrchestraObject.Factory.FactoryContext
         {
            internal FactoryContext(IsisProduitModel model) 
               : base(model)
            {
               // Runs after the base context has stored the model.
               FactoryContextConstructorUserCode();
            }

            public new IsisProduitModel Model
            {
               get
               {
                  // The stored model was passed as an IsisProduitModel in the constructor, so this
                  // cast restores the specific type.
                  return (IsisProduitModel) base.Model;
               }
            }

            private void FactoryContextConstructorUserCode()
            {

            }
         }
         #endregion
      }
      #endregion Factory

      /// <summary>
      /// Thread de traitement de la migration
      /// </summary>
      public class MigrationThread : PaieOrchestraThread
      {
         /// <summary>
         /// The product id is captured when the thread is built and used later when Traitement
         /// runs.
         /// </summary>
         private readonly long _idProduit;

         /// <summary>
         /// Constructeur
         /// </summary>
         /// <param name="idProduit"></param>
         public MigrationThread(long idProduit)
            : base("MigrationThread")
         {
            // Stored without any check; whether the product exists is left to MigrationCiel.
            _idProduit = idProduit;
         }

         /// <summary>
         /// Traitement de la migration
         /// </summary>
         /// <returns></returns>
         public override string Traitement()
         {
            // A new error container is created for each run and passed by reference to the
            // migration call.
            UbiErrorContainer vErrors = new UbiErrorContainer();
            // The migration goes through the administration manager of the cached main manager, in
            // Migration mode, for the stored product id.
            PaieOrchestraCacheContainer
               .MainManager
               .AdministrationManager
               .MigrationCiel(TypeMigrationCiel.Migration, _idProduit, ref vErrors);

            // The returned text names the product id; it does not report anything from vErrors.
            return $"Migration produit {_idProduit}";
         }
      }

      /// <summary>
      /// Thread de traitement de l'envoi du mail de fin de migration
      /// </summary>
      public class EnvoiMailMigrationThread : PaieOrchestraThread
      {
         /// <summary>
         /// Instance id of the product; Traitement reloads the product by this id, so it reads the
         /// values current at the time it runs.
         /// </summary>
         private readonly Guid _instanceId;

         /// <summary>
         /// Constructeur
         /// </summary>
         /// <param name="instanceId"></param>
         public EnvoiMailMigrationThread(Guid instanceId)
            : base("EnvoiMailMigrationThread")
         {
            // Only the id is kept, not the object, so the thread does not keep a reference to the
            // product.
            _instanceId = instanceId;
         }

         /// <summary>
         /// Envoie du mail pour prévenir le client que la migration est terminée
         /// </summary>
         /// <returns></returns>
         public override string Traitement()
         {
            // The cached main manager is used both to load the product and to open the transaction
            // later in this method.
            IPaieOrchestraMainManager vMainManager = PaieOrchestraCacheContainer.MainManager;
            // Returns null when no product has that id, and the method then ends with the "Aucun
            // mail envoyé" message.
            IIsisProduit vIsisProduit = vMainManager.IsisCielManager.GetIsisProduit(_instanceId);
            if (vIsisProduit != null)
            {
               // The code stays null when the product has no ClientCiel; string.Replace with a
               // null new value removes the placeholder instead of throwing.
               string vCodeClient = vIsisProduit.ClientCiel?.CodeClient;
               IClientPaie vClientPaie = vIsisProduit.ClientPaie;

               // Each link in the chain (payment client, client account, user) must be present. If
               // any is missing, the method skips the mail and ends with the "Aucun mail envoyé"
               // result.
               if (vClientPaie != null)
               {
                  IClientSage vClientSage = vClientPaie.ClientSage;

                  if (vClientSage != null)
                  {
                     IUtilisateur vUtilisateurPrincipal = vClientSage.UtilisateurPrincipal;
                     // When no main user is set, the first user in the client's list receives the
                     // mail. A client with no users gets no mail.
                     if (vUtilisateurPrincipal == null && vClientSage.Utilisateurs.Count > 0)
                     {
                        vUtilisateurPrincipal = vClientSage.Utilisateurs[0];
                     }
                     if (vUtilisateurPrincipal != null)
                     {
                        // The body and the subject come from the default mail texts. The
                        // [[CodeClient]] and [[MailClient]] placeholders are replaced with the
                        // client code and the recipient's address.
                        string vBodyText = MailsDefaut.Instance.MailsToClient.MigrationTermineeTexte;
                        vBodyText = vBodyText.Replace("[[CodeClient]]", vCodeClient);
                        vBodyText = vBodyText.Replace("[[MailClient]]", vUtilisateurPrincipal.Email);

                        string vSubject = MailsDefaut.Instance.MailsToClient.MigrationTermineeObjet;
                        vSubject = vSubject.Replace("[[CodeClient]]", vCodeClient);
                        vSubject = vSubject.Replace("[[MailClient]]", vUtilisateurPrincipal.Email);

                        //Envoi Mail
                        PaieOrchestraMail.SendMailHtmlFromAppli(vUtilisateurPrincipal.Email, vBodyText, vSubject, TypeMarque.TypeMarqueGestion);
                        // The flag is written in a transaction on the main manager, and only after
                        // the send call has returned.
                        using (UbiTransactionScope vTransaction = new UbiTransactionScope(vMainManager))
                        {
                           // Setting MailMigrationEnvoye records that this product's client has
                           // been told the migration is finished.
                           vIsisProduit.MailMigrationEnvoye = true;
                           vTransaction.Commit();
                           // Returning from inside the using block still disposes the transaction
                           // scope after the commit.
                           return "Envoi mail migration " + vCodeClient + " - " + vUtilisateurPrincipal.Email;
                        }

                     }
                  }
               }
            }
            // Reached whenever one of the lookups above finds nothing, so no mail was sent and the
            // flag was left unchanged.
            return $"Aucun mail envoyé IdProduit {_instanceId}";
         }
      }
   }
}
