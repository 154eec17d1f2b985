/*
 * Defines the stored domain for monthly DSN declarations. The constructor declares their
 * properties and links the fractions of one declaration to a first fraction through a dedicated
 * index. It also declares a secondary key over eight properties. Changes to Statut and Version
 * both feed one handler, which derives whether a declaration counts as sent and records that on
 * the current Societe in a committed transaction. The handler never turns a true flag back to
 * false. Properties are created before the index and key that list them, and the handler is
 * subscribed only at the end.
 */
using System;

using Valdera.Kernel;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.DeclarationDSN
{
  /// <summary>Modèle de l'objet métier Declaration DSN mensuelle</summary>
  [System.Serializable]
  public abstract class DSNMensuelleModel : DSNAncetreModel
  {
    /// <summary>
    /// These property descriptors are assigned once in the constructor. Some of them are passed by
    /// reference to the index and secondary key built there, so they must exist before those calls.
    /// </summary>
    public readonly UbiProperty IdEtablissementProperty;
    public readonly UbiProperty NumeroFractionProperty;
    public readonly UbiProperty NombreFractionsProperty;
    public readonly UbiProperty IdDSNPremiereFractionProperty;
    public readonly UbiProperty FractionnementAutoriseProperty;
    public readonly UbiProperty ChampDeclarationProperty;
    public readonly UbiProperty RepriseHistoriqueProperty;
    public readonly UbiProperty IdDSNReferenceRepriseProperty;
    public readonly UbiProperty DateEcheanceProperty;
    public readonly UbiProperty NbSalariesProperty;
    public readonly UbiProperty NbContratTravailProperty;
    public readonly UbiProperty NbContratCDIProperty;
    public readonly UbiProperty NbContratCDDProperty;
    public readonly UbiProperty NbContratStagiaireProperty;
    public readonly UbiProperty NbContratApprentiProperty;
    public readonly UbiProperty NbEntreeMoisProperty;
    public readonly UbiProperty NbContratFinMoisProperty;
    public readonly UbiProperty NbArretTravailMoisProperty;
    public readonly UbiProperty NbSuspensionContratMoisProperty;
    public readonly UbiProperty NbBordereauxUrssafProperty;
    public readonly UbiProperty NbVersementUrssafProperty;
    public readonly UbiProperty PrevoyanceCodeProperty;
    public readonly UbiProperty RetraiteComplementaireCodeProperty;
    public readonly UbiProperty CaissesBordereauxProperty;
    public readonly UbiProperty CaissesProperty;
    public readonly UbiProperty CaissesVersementsProperty;
    public readonly UbiProperty CaissesVersementComposantsProperty;
    public readonly UbiProperty StatutPASProperty;
    public readonly UbiProperty EstPASRAUProperty;
    public readonly UbiProperty VersionPASRAUProperty;
    public readonly UbiProperty NaturePASRAUProperty;
    public readonly UbiProperty DSNAutresFractionsProperty;
    public readonly UbiProperty DSNPremiereFractionProperty;
    /// <summary>
    /// This index is built over IdDSNPremiereFraction then InstanceId. The DSNAutresFractions path
    /// refers to it by name.
    /// </summary>
    public readonly UbiIndex IdxDSNPremiereFractionIndex;

    /// <summary>
    /// The base constructor runs first and creates the inherited properties, such as Statut,
    /// Version, Nature and Date, that this constructor uses.
    /// </summary>
    protected DSNMensuelleModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DSNMensuelle")
    {
      // The establishment id, fraction number and fraction count are Mandatory, as are most scalar
      // properties here. The nullable ids, the strings and DateEcheance are passed without that
      // flag.
      IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", global::Valdera.Kernel.Core.UbiGuid.DefaultDomain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NumeroFractionProperty = new UbiProperty(this, "NumeroFraction", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NombreFractionsProperty = new UbiProperty(this, "NombreFractions", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      // This is a nullable Guid. The DSNPremiereFraction relation below is resolved from this
      // value, and other declarations find this one through it.
      IdDSNPremiereFractionProperty = new UbiProperty(this, "IdDSNPremiereFraction", global::Valdera.Kernel.Core.UbiGuid.NullableDomain);
      // The property combines the Mandatory, Virtual and Persistent flags. The next line also
      // marks it with SetIsResult before construction goes on.
      FractionnementAutoriseProperty = new UbiProperty(this, "FractionnementAutorise", global::Valdera.Kernel.Core.UbiBoolean.DefaultDomain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory | global::Valdera.Kernel.Meta.UbiProperty.Flags.Virtual | global::Valdera.Kernel.Meta.UbiProperty.Flags.Persistent);
      this.FractionnementAutoriseProperty.SetIsResult();
      // Enum-backed domains are built from the C# enum type. The second argument is false for
      // every enum property in this domain.
      ChampDeclarationProperty = new UbiProperty(this, "ChampDeclaration", global::Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(ChampDeclarationDSN), false), global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      RepriseHistoriqueProperty = new UbiProperty(this, "RepriseHistorique", global::Valdera.Kernel.Core.UbiBoolean.DefaultDomain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      IdDSNReferenceRepriseProperty = new UbiProperty(this, "IdDSNReferenceReprise", global::Valdera.Kernel.Core.UbiGuid.NullableDomain);
      // DateEcheance is the only date property here and carries no flags.
      DateEcheanceProperty = new UbiProperty(this, "DateEcheance", global::Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
      NbSalariesProperty = new UbiProperty(this, "NbSalaries", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NbContratTravailProperty = new UbiProperty(this, "NbContratTravail", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NbContratCDIProperty = new UbiProperty(this, "NbContratCDI", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NbContratCDDProperty = new UbiProperty(this, "NbContratCDD", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NbContratStagiaireProperty = new UbiProperty(this, "NbContratStagiaire", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NbContratApprentiProperty = new UbiProperty(this, "NbContratApprenti", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NbEntreeMoisProperty = new UbiProperty(this, "NbEntreeMois", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NbContratFinMoisProperty = new UbiProperty(this, "NbContratFinMois", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NbArretTravailMoisProperty = new UbiProperty(this, "NbArretTravailMois", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NbSuspensionContratMoisProperty = new UbiProperty(this, "NbSuspensionContratMois", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NbBordereauxUrssafProperty = new UbiProperty(this, "NbBordereauxUrssaf", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NbVersementUrssafProperty = new UbiProperty(this, "NbVersementUrssaf", global::Valdera.Kernel.Core.UbiInteger.Int32Domain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      // These strings are capped at 255 characters and compared without regard to case. Both codes
      // share exactly this domain setup.
      PrevoyanceCodeProperty = new UbiProperty(this, "PrevoyanceCode", global::Valdera.Kernel.Core.UbiString.Domain.Make(255, global::Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NoCase, global::Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      RetraiteComplementaireCodeProperty = new UbiProperty(this, "RetraiteComplementaireCode", global::Valdera.Kernel.Core.UbiString.Domain.Make(255, global::Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NoCase, global::Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      // The four Caisses properties use the same string setup with a 1024-character cap.
      CaissesBordereauxProperty = new UbiProperty(this, "CaissesBordereaux", global::Valdera.Kernel.Core.UbiString.Domain.Make(1024, global::Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NoCase, global::Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      CaissesProperty = new UbiProperty(this, "Caisses", global::Valdera.Kernel.Core.UbiString.Domain.Make(1024, global::Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NoCase, global::Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      CaissesVersementsProperty = new UbiProperty(this, "CaissesVersements", global::Valdera.Kernel.Core.UbiString.Domain.Make(1024, global::Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NoCase, global::Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      CaissesVersementComposantsProperty = new UbiProperty(this, "CaissesVersementComposants", global::Valdera.Kernel.Core.UbiString.Domain.Make(1024, global::Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NoCase, global::Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      // The StatutPAS enum comes from the Dossier namespace, not from this one.
      StatutPASProperty = new UbiProperty(this, "StatutPAS", global::Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(global::AlteTra.Model.Dossier.StatutPAS), false), global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      EstPASRAUProperty = new UbiProperty(this, "EstPASRAU", global::Valdera.Kernel.Core.UbiBoolean.DefaultDomain, global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      VersionPASRAUProperty = new UbiProperty(this, "VersionPASRAU", global::Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(VersionPASRAU), false), global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      NaturePASRAUProperty = new UbiProperty(this, "NaturePASRAU", global::Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(NaturePASRAU), false), global::Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
      // This is a containment collection. Its path looks up IdxDSNPremiereFraction with this
      // declaration's InstanceId as the first key and * as the second. It therefore gathers the
      // declarations whose IdDSNPremiereFraction holds this declaration's InstanceId.
      DSNAutresFractionsProperty = new UbiProperty(this, "DSNAutresFractions", global::Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNMensuelle.IdxDSNPremiereFraction(InstanceId,*)", global::Valdera.Kernel.Meta.UbiProperty.Flags.Containment);
      // This single-object relation is resolved through the primary key index, using the value of
      // IdDSNPremiereFraction.
      DSNPremiereFractionProperty = new UbiProperty(this, "DSNPremiereFraction", UbiBaseObject.DefaultDomain, "IDSNMensuelle.IdxPrimaryKey(IdDSNPremiereFraction)");
      // The index is created after both properties it lists. Putting IdDSNPremiereFraction first
      // matches the path above, which fixes that column and leaves the second one as *.
      IdxDSNPremiereFractionIndex = new UbiIndex(this, "IdxDSNPremiereFraction", new UbiProperty[] { IdDSNPremiereFractionProperty, InstanceIdProperty }, true, true, "", true);
      // Nature, date, declaration type, field, order number, fraction number, fraction count and
      // establishment id together form a secondary key. NatureProperty, DateProperty,
      // TypeDeclarationProperty and NumeroOrdreProperty come from the base domain.
      MakeSecondaryKey(new UbiProperty[] { NatureProperty, DateProperty, TypeDeclarationProperty, ChampDeclarationProperty, NumeroOrdreProperty, NumeroFractionProperty, NombreFractionsProperty, IdEtablissementProperty }, true);
      TableName = "DSNMensuelle";
      CanHaveFactoryPatcher = false;
      // This call runs last and subscribes to StatutProperty and VersionProperty, which already
      // exist at this point.
      ConstructorUserCode();
    }

    /// <inheritdoc cref="UbiObject.NewCollection()" />
    public new UbiList<IDSNMensuelle> NewCollection()
    {
      // The call goes through UbiDomain so it does not reach this hiding method and recurse. The
      // cast throws InvalidCastException if the base returns another collection type.
      return (UbiList<IDSNMensuelle>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
    }

    /// <inheritdoc cref="UbiObject.NewCollection(object[],UbiExpression[],int,object[],bool)" />
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      // This domain and all five arguments are passed on unchanged.
      return new UbiList<IDSNMensuelle>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    /// <inheritdoc />
    protected override string GetDefaultRegistrationKey()
    {
      // The key is the full name of the IDSNMensuelle interface.
      return "AlteTra.Model.DeclarationDSN.IDSNMensuelle";
    }

    /// <inheritdoc />
    public override System.Resources.ResourceManager GetResourceManager()
    {
      // Labels are read from the same resource set as the other DeclarationDSN models.
      return DeclarationDSNBaseStrings.ResourceManager;
    }

    /// <summary>
    /// Keeps Societe.DsnEnvoyee in step with declarations. The flag is written when it is still
    /// unset, or when it is false and this declaration counts as sent. A true flag is never written
    /// back to false here, so one sent declaration keeps it true.
    /// </summary>
    private void OnAfterSetStatut(UbiTransactable instance)
    {
      // The cast assumes the handler only ever receives instances of this domain.
      IDSNMensuelle dsn = (IDSNMensuelle)instance;
      // A declaration counts as sent only with Statut Envoyee and Version, read as an int, of at
      // least 2. For example, Envoyee with Version 1 gives false, Envoyee with Version 2 gives
      // true, and any other Statut gives false whatever the Version.
      bool envoyee = dsn.Statut == StatutDSN.Envoyee && (int)dsn.Version >= 2;

      // The Societe is taken from the declaration's own manager, through its DossierManager.
      AlteTra.Model.Dossier.ISociete societe = dsn.MainManager.DossierManager.Societe;
      // Trace: with an unset flag and envoyee false, false is written. A later change that makes
      // envoyee true finds false and writes true. From then on both parts of the test are false,
      // so nothing is written.
      if(!societe.DsnEnvoyee.HasValue || (!societe.DsnEnvoyee.Value && envoyee))
      {
        // The write runs in a transaction scope opened on the declaration's main manager.
        using(UbiTransactionScope scope = new UbiTransactionScope(dsn.MainManager))
        {
          societe.DsnEnvoyee = envoyee;
          // Commit is reached only if the assignment did not throw.
          scope.Commit();
        }
      }
    }

    private void ConstructorUserCode()
    {
      // Both properties feed the sent test, so a change to either one runs the check again.
      // Without the Version subscription, raising Version to 2 after Statut was already Envoyee
      // would leave the Societe unchanged.
      StatutProperty.OnAfterSet += OnAfterSetStatut;
      VersionProperty.OnAfterSet += OnAfterSetStatut;
    }
  }
}
