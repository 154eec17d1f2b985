/*
 * Declares property metadata for two record shapes that are both keyed by a client code and a
 * product id, each as an abstract factory over PaieOrchestraSerializableObject.Factory. Each
 * constructor builds one UbiProperty per field, giving it a value domain and, for most fields, the
 * Mandatory flag. It then calls ConstructorUserCode once every field is assigned. Collections come
 * back as UbiList of the matching interface, and a literal registration key ties each model to
 * that interface name. Neither model creates objects: both CreateObject overloads end in
 * UbiException unless a subclass overrides the two-argument one.
 */
namespace AlteTra.Orchestra.Model.IsisCiel {
  /// <summary>
  /// Metadata for a record with a client code, a product id, a subscription type, two dates and an
  /// active-employee count. It also holds eighteen Int32 fields named for months, from
  /// OctobrePrecedente through MarsSuivante, followed by a PeriodeEnCours text and a QuantiteIsis
  /// count.
  /// </summary>
  public abstract class EtatFacturationDtoModel : AlteTra.Orchestra.Model.Main.PaieOrchestraSerializableObject.Factory {
    /// <summary>
    /// Every field is readonly and is assigned once in the constructor body. That body runs only
    /// after base(name, type) returns, so any code reached during the base constructor would still
    /// see these fields as null.
    /// </summary>
    public readonly Valdera.Kernel.Meta.UbiProperty CodeClientProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty IDProduitProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty TypeAbonnementProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DateEcheanceProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DatePremierePaieProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty NbSalariesActifsProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty RaisonSocialeProperty;
    /// <summary>
    /// The eighteen month fields from here down to MarsSuivante all share Int32Domain and the
    /// Mandatory flag. In this model, only the two dates, RaisonSociale and PeriodeEnCours are
    /// declared without Mandatory.
    /// </summary>
    public readonly Valdera.Kernel.Meta.UbiProperty OctobrePrecedenteProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty NovembrePrecedenteProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DecembrePrecedenteProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty JanvierProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty FevrierProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty MarsProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty AvrilProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty MaiProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty JuinProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty JuilletProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty AoutProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty SeptembreProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty OctobreProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty NovembreProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DecembreProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty JanvierSuivanteProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty FevrierSuivanteProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty MarsSuivanteProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty PeriodeEnCoursProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty QuantiteIsisProperty;
    protected EtatFacturationDtoModel(string name, System.Type type) : 
        base(name, type) {
      // CodeClient uses a string domain built from 15 and AsciiWithSpace. MigrationProduitDtoModel
      // below builds the identical domain, so a change to the code format has to be made in both
      // places to keep the two models matching.
      this.CodeClientProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CodeClient", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.AsciiWithSpace, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      // IDProduit is Int64, whereas NbSalariesActifs and every month counter use Int32; the two
      // integer domains are not interchangeable when copying values between them.
      this.IDProduitProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IDProduit", Valdera.Kernel.Core.UbiInteger.Int64Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      // The allowed values are derived from the type TypeAbonnementEnum, and false is passed as
      // the second argument to MakeDomain.
      this.TypeAbonnementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "TypeAbonnement", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Orchestra.Model.IsisCiel.TypeAbonnementEnum), false), (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      // DateEcheance and DatePremierePaie are the only dates in this model, and neither passes a
      // flags argument, so neither is Mandatory.
      this.DateEcheanceProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateEcheance", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
      this.DatePremierePaieProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DatePremierePaie", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
      this.NbSalariesActifsProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NbSalariesActifs", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      // RaisonSociale, and PeriodeEnCours further down, use the same string domain built from 100,
      // Accent, None, false and true. Neither of them passes the Mandatory flag.
      this.RaisonSocialeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "RaisonSociale", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Accent, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      this.OctobrePrecedenteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "OctobrePrecedente", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.NovembrePrecedenteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NovembrePrecedente", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.DecembrePrecedenteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DecembrePrecedente", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.JanvierProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Janvier", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.FevrierProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Fevrier", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.MarsProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Mars", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.AvrilProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Avril", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.MaiProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Mai", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.JuinProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Juin", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.JuilletProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Juillet", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.AoutProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Aout", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.SeptembreProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Septembre", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.OctobreProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Octobre", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.NovembreProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Novembre", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.DecembreProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Decembre", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.JanvierSuivanteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "JanvierSuivante", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.FevrierSuivanteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "FevrierSuivante", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.MarsSuivanteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "MarsSuivante", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.PeriodeEnCoursProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PeriodeEnCours", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Accent, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      this.QuantiteIsisProperty = new Valdera.Kernel.Meta.UbiProperty(this, "QuantiteIsis", Valdera.Kernel.Core.UbiInteger.Int32Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      // Runs only after every property field above has been assigned, so code placed in it can
      // read any of them without meeting null.
      this.ConstructorUserCode();
    }
    
    /// <summary>
    /// Typed wrapper over base.NewCollection(). The explicit cast throws InvalidCastException if
    /// the base hands back anything other than a UbiList of IEtatFacturationDto, which is the type
    /// the override below constructs. A null result passes through the cast as null.
    /// </summary>
    public Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IEtatFacturationDto> NewCollection() {
      return ((Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IEtatFacturationDto>)(base.NewCollection()));
    }
    
    /// <summary>
    /// Passes every argument through unchanged and binds the new list to this factory, so the
    /// collection's element type is IEtatFacturationDto.
    /// </summary>
    public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
      return new Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IEtatFacturationDto>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }
    
    /// <summary>
    /// The key is a string literal rather than being built from typeof, so renaming the
    /// IEtatFacturationDto interface does not update it.
    /// </summary>
    protected override string GetDefaultRegistrationKey() {
      return "AlteTra.Orchestra.Model.IsisCiel.IEtatFacturationDto";
    }
    
    /// <summary>
    /// Forwards with a null main manager. A subclass that overrides only the two-argument overload
    /// therefore changes the behaviour of this one as well.
    /// </summary>
    public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent) {
      return this.CreateObject(parent, null);
    }
    
    /// <summary>
    /// Object creation is refused at this level: every call that reaches this body throws
    /// UbiException, including calls routed through the one-argument overload.
    /// </summary>
    public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager) {
      throw new Valdera.Kernel.Core.UbiException("Invalid call on model layer");
    }
    
    private void ConstructorUserCode() {
    }
  }
  
  /// <summary>
  /// Metadata for a record that reuses the billing model's IDProduit and CodeClient domains and
  /// adds RaisonSociale, DateCreation, Controleur and RapportInterne. Only IDProduit and CodeClient
  /// carry the Mandatory flag.
  /// </summary>
  public abstract class MigrationProduitDtoModel : AlteTra.Orchestra.Model.Main.PaieOrchestraSerializableObject.Factory {
    public readonly Valdera.Kernel.Meta.UbiProperty IDProduitProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty CodeClientProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty RaisonSocialeProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DateCreationProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty ControleurProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty RapportInterneProperty;
    protected MigrationProduitDtoModel(string name, System.Type type) : 
        base(name, type) {
      this.IDProduitProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IDProduit", Valdera.Kernel.Core.UbiInteger.Int64Domain, (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.CodeClientProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CodeClient", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.AsciiWithSpace, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory));
      this.RaisonSocialeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "RaisonSociale", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Accent, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      // DateCreation is the only date in this model, and like the other three trailing fields it
      // is optional.
      this.DateCreationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateCreation", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
      this.ControleurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Controleur", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Accent, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      // RapportInterne takes a memo domain built with Make(true) instead of a length-bounded
      // string, and it is the only memo field in this model.
      this.RapportInterneProperty = new Valdera.Kernel.Meta.UbiProperty(this, "RapportInterne", Valdera.Kernel.Core.UbiMemo.Domain.Make(true));
      this.ConstructorUserCode();
    }
    
    /// <summary>
    /// Uses the same cast pattern as the billing model, so it throws InvalidCastException if the
    /// base yields a list with a different element type.
    /// </summary>
    public Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IMigrationProduitDto> NewCollection() {
      return ((Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IMigrationProduitDto>)(base.NewCollection()));
    }
    
    public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
      return new Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IMigrationProduitDto>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }
    
    /// <summary>
    /// A string literal again, so it does not follow a rename of IMigrationProduitDto.
    /// </summary>
    protected override string GetDefaultRegistrationKey() {
      return "AlteTra.Orchestra.Model.IsisCiel.IMigrationProduitDto";
    }
    
    /// <summary>
    /// Forwards with a null main manager, which means it ends in the exception thrown by the
    /// overload below.
    /// </summary>
    public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent) {
      return this.CreateObject(parent, null);
    }
    
    /// <summary>
    /// Always throws UbiException at this level. A subclass must override this overload for either
    /// CreateObject call to return an object.
    /// </summary>
    public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager) {
      throw new Valdera.Kernel.Core.UbiException("Invalid call on model layer");
    }
    
    private void ConstructorUserCode() {
    }
  }
}
