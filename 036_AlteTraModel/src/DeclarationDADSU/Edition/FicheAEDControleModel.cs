/*
 * Describes the fields of a FicheAEDControle record as a metadata factory. The constructor
 * registers one UbiProperty per field on this factory: 45 use the string domain and six hold
 * collections of related record interfaces, and each is marked with SetIsResult. The same factory
 * builds typed lists of IFicheAEDControle through NewCollection, where the parameterless form
 * casts what the base class returns. Object creation is not available at this level, because both
 * CreateObject overloads end in an exception. The class is abstract with a protected constructor,
 * so a derived type supplies the name and Type for the base constructor, and ConstructorUserCode
 * runs last, once every property field is set.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using static AlteTra.Model.Main.PaieSerializableObject;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
/// <summary>Modèle de données FicheAEDControle</summary>
public abstract class FicheAEDControleModel: PaieSerializableObject.Factory 
{
#region Component Properties
/// <summary>
/// Readonly handles to the field descriptors, each assigned once in the constructor, so the
/// descriptor object and its name string are paired in a single place.
/// </summary>
public readonly UbiProperty EmployeurRaisonSocialeProperty;
public readonly UbiProperty SalarieNomNaissanceProperty;
public readonly UbiProperty SalariePrenomProperty;
public readonly UbiProperty SalarieAdresseProperty;
public readonly UbiProperty SalarieAdresseComplementProperty;
public readonly UbiProperty SalarieAdresseCodePostalProperty;
public readonly UbiProperty SalarieDateNaissanceProperty;
public readonly UbiProperty SalarieNomUsageProperty;
public readonly UbiProperty SalarieCiviliteProperty;
public readonly UbiProperty EmployeurAdresseProperty;
public readonly UbiProperty EmployeurAdresseComplementProperty;
public readonly UbiProperty SalarieStatutCadreOuAssimileProperty;
public readonly UbiProperty EmployeurCodePostalProperty;
public readonly UbiProperty EmployeurSiretProperty;
public readonly UbiProperty EmploiDureeDebutProperty;
public readonly UbiProperty EmploiDernierEmploiProperty;
public readonly UbiProperty EmploiDernierLieuProperty;
public readonly UbiProperty EmploiDateNotificationRuptureContratProperty;
public readonly UbiProperty EmployeurVilleProperty;
public readonly UbiProperty EmploiRegimeSpecialSecuProperty;
public readonly UbiProperty EmploiRegimeAlsaceProperty;
public readonly UbiProperty EmploiUniteTempsTravailProperty;
public readonly UbiProperty EmploiDureeTravailEtablissementProperty;
public readonly UbiProperty EmploiDureeTravailSalarieProperty;
public readonly UbiProperty EmploiNatureContratTravailProperty;
public readonly UbiProperty EmploiNatureSpecifiqueContratTravailProperty;
public readonly UbiProperty EmploiStatutParticulierSalarieProperty;
public readonly UbiProperty MotifRuptureContratProperty;
public readonly UbiProperty SalarieNiveauQualificationProperty;
public readonly UbiProperty SalairesPrecedentsDernierJourTravailleProperty;
public readonly UbiProperty SommesVerseesJoursCongesRestantsProperty;
public readonly UbiProperty EmployeurAPENAFProperty;
public readonly UbiProperty SalarieNIRProperty;
public readonly UbiProperty EmploiDureeFinProperty;
public readonly UbiProperty SalarieAdresseVilleProperty;
public readonly UbiProperty SalarieLienParenteProperty;
public readonly UbiProperty SommesVerseesIndemniteTransacProperty;
public readonly UbiProperty SommesVerseesNumeroCaisseProperty;
public readonly UbiProperty SommesVerseesNatureProperty;
/// <summary>
/// These six fields hold collections rather than strings; the constructor sets each one's element
/// type through UbiDomain.ForType on an IFicheAEDControle... interface.
/// </summary>
public readonly UbiProperty ListeCaisseRetraiteComplProperty;
public readonly UbiProperty ListeIndemnitesVerseesProperty;
public readonly UbiProperty ListePrimesVerseesProperty;
public readonly UbiProperty ListePreavisProperty;
public readonly UbiProperty ListeSalairesPrecedentsProperty;
public readonly UbiProperty ListeSommesVerseesRuptureProperty;
public readonly UbiProperty NumeroOrdreProperty;
public readonly UbiProperty SignataireNomProperty;
public readonly UbiProperty SignatairePrenomProperty;
public readonly UbiProperty SignataireContactProperty;
public readonly UbiProperty SignataireQualiteProperty;
public readonly UbiProperty SignataireTelephoneProperty;
#endregion // Component Properties

#region Constructor
///<summary>Constructor du modèle de données FicheAEDControle</summary>
protected FicheAEDControleModel(string name, Type type) : base(name, type)
{
// Every descriptor is built the same way: the owner is this factory, the name string is the field
// name without its Property suffix (EmployeurRaisonSocialeProperty gives
// "EmployeurRaisonSociale"), the domain is UbiString.Domain.Make(0) and the last argument is 259L
// for every property. Renaming a field leaves this string unchanged, so the field and the string
// must be edited together if the stored name should change.
EmployeurRaisonSocialeProperty = new UbiProperty(this, "EmployeurRaisonSociale", UbiString.Domain.Make(0), 259L);
// SetIsResult is called right after each property is created, list properties included, so every
// field of this model carries that marking.
EmployeurRaisonSocialeProperty.SetIsResult();
SalarieNomNaissanceProperty = new UbiProperty(this, "SalarieNomNaissance", UbiString.Domain.Make(0), 259L);
SalarieNomNaissanceProperty.SetIsResult();
SalariePrenomProperty = new UbiProperty(this, "SalariePrenom", UbiString.Domain.Make(0), 259L);
SalariePrenomProperty.SetIsResult();
SalarieAdresseProperty = new UbiProperty(this, "SalarieAdresse", UbiString.Domain.Make(0), 259L);
SalarieAdresseProperty.SetIsResult();
SalarieAdresseComplementProperty = new UbiProperty(this, "SalarieAdresseComplement", UbiString.Domain.Make(0), 259L);
SalarieAdresseComplementProperty.SetIsResult();
SalarieAdresseCodePostalProperty = new UbiProperty(this, "SalarieAdresseCodePostal", UbiString.Domain.Make(0), 259L);
SalarieAdresseCodePostalProperty.SetIsResult();
SalarieDateNaissanceProperty = new UbiProperty(this, "SalarieDateNaissance", UbiString.Domain.Make(0), 259L);
SalarieDateNaissanceProperty.SetIsResult();
SalarieNomUsageProperty = new UbiProperty(this, "SalarieNomUsage", UbiString.Domain.Make(0), 259L);
SalarieNomUsageProperty.SetIsResult();
SalarieCiviliteProperty = new UbiProperty(this, "SalarieCivilite", UbiString.Domain.Make(0), 259L);
SalarieCiviliteProperty.SetIsResult();
EmployeurAdresseProperty = new UbiProperty(this, "EmployeurAdresse", UbiString.Domain.Make(0), 259L);
EmployeurAdresseProperty.SetIsResult();
EmployeurAdresseComplementProperty = new UbiProperty(this, "EmployeurAdresseComplement", UbiString.Domain.Make(0), 259L);
EmployeurAdresseComplementProperty.SetIsResult();
SalarieStatutCadreOuAssimileProperty = new UbiProperty(this, "SalarieStatutCadreOuAssimile", UbiString.Domain.Make(0), 259L);
SalarieStatutCadreOuAssimileProperty.SetIsResult();
EmployeurCodePostalProperty = new UbiProperty(this, "EmployeurCodePostal", UbiString.Domain.Make(0), 259L);
EmployeurCodePostalProperty.SetIsResult();
EmployeurSiretProperty = new UbiProperty(this, "EmployeurSiret", UbiString.Domain.Make(0), 259L);
EmployeurSiretProperty.SetIsResult();
EmploiDureeDebutProperty = new UbiProperty(this, "EmploiDureeDebut", UbiString.Domain.Make(0), 259L);
EmploiDureeDebutProperty.SetIsResult();
EmploiDernierEmploiProperty = new UbiProperty(this, "EmploiDernierEmploi", UbiString.Domain.Make(0), 259L);
EmploiDernierEmploiProperty.SetIsResult();
EmploiDernierLieuProperty = new UbiProperty(this, "EmploiDernierLieu", UbiString.Domain.Make(0), 259L);
EmploiDernierLieuProperty.SetIsResult();
EmploiDateNotificationRuptureContratProperty = new UbiProperty(this, "EmploiDateNotificationRuptureContrat", UbiString.Domain.Make(0), 259L);
EmploiDateNotificationRuptureContratProperty.SetIsResult();
EmployeurVilleProperty = new UbiProperty(this, "EmployeurVille", UbiString.Domain.Make(0), 259L);
EmployeurVilleProperty.SetIsResult();
EmploiRegimeSpecialSecuProperty = new UbiProperty(this, "EmploiRegimeSpecialSecu", UbiString.Domain.Make(0), 259L);
EmploiRegimeSpecialSecuProperty.SetIsResult();
EmploiRegimeAlsaceProperty = new UbiProperty(this, "EmploiRegimeAlsace", UbiString.Domain.Make(0), 259L);
EmploiRegimeAlsaceProperty.SetIsResult();
EmploiUniteTempsTravailProperty = new UbiProperty(this, "EmploiUniteTempsTravail", UbiString.Domain.Make(0), 259L);
EmploiUniteTempsTravailProperty.SetIsResult();
EmploiDureeTravailEtablissementProperty = new UbiProperty(this, "EmploiDureeTravailEtablissement", UbiString.Domain.Make(0), 259L);
EmploiDureeTravailEtablissementProperty.SetIsResult();
EmploiDureeTravailSalarieProperty = new UbiProperty(this, "EmploiDureeTravailSalarie", UbiString.Domain.Make(0), 259L);
EmploiDureeTravailSalarieProperty.SetIsResult();
EmploiNatureContratTravailProperty = new UbiProperty(this, "EmploiNatureContratTravail", UbiString.Domain.Make(0), 259L);
EmploiNatureContratTravailProperty.SetIsResult();
EmploiNatureSpecifiqueContratTravailProperty = new UbiProperty(this, "EmploiNatureSpecifiqueContratTravail", UbiString.Domain.Make(0), 259L);
EmploiNatureSpecifiqueContratTravailProperty.SetIsResult();
EmploiStatutParticulierSalarieProperty = new UbiProperty(this, "EmploiStatutParticulierSalarie", UbiString.Domain.Make(0), 259L);
EmploiStatutParticulierSalarieProperty.SetIsResult();
MotifRuptureContratProperty = new UbiProperty(this, "MotifRuptureContrat", UbiString.Domain.Make(0), 259L);
MotifRuptureContratProperty.SetIsResult();
SalarieNiveauQualificationProperty = new UbiProperty(this, "SalarieNiveauQualification", UbiString.Domain.Make(0), 259L);
SalarieNiveauQualificationProperty.SetIsResult();
SalairesPrecedentsDernierJourTravailleProperty = new UbiProperty(this, "SalairesPrecedentsDernierJourTravaille", UbiString.Domain.Make(0), 259L);
SalairesPrecedentsDernierJourTravailleProperty.SetIsResult();
SommesVerseesJoursCongesRestantsProperty = new UbiProperty(this, "SommesVerseesJoursCongesRestants", UbiString.Domain.Make(0), 259L);
SommesVerseesJoursCongesRestantsProperty.SetIsResult();
EmployeurAPENAFProperty = new UbiProperty(this, "EmployeurAPENAF", UbiString.Domain.Make(0), 259L);
EmployeurAPENAFProperty.SetIsResult();
SalarieNIRProperty = new UbiProperty(this, "SalarieNIR", UbiString.Domain.Make(0), 259L);
SalarieNIRProperty.SetIsResult();
EmploiDureeFinProperty = new UbiProperty(this, "EmploiDureeFin", UbiString.Domain.Make(0), 259L);
EmploiDureeFinProperty.SetIsResult();
SalarieAdresseVilleProperty = new UbiProperty(this, "SalarieAdresseVille", UbiString.Domain.Make(0), 259L);
SalarieAdresseVilleProperty.SetIsResult();
SalarieLienParenteProperty = new UbiProperty(this, "SalarieLienParente", UbiString.Domain.Make(0), 259L);
SalarieLienParenteProperty.SetIsResult();
SommesVerseesIndemniteTransacProperty = new UbiProperty(this, "SommesVerseesIndemniteTransac", UbiString.Domain.Make(0), 259L);
SommesVerseesIndemniteTransacProperty.SetIsResult();
SommesVerseesNumeroCaisseProperty = new UbiProperty(this, "SommesVerseesNumeroCaisse", UbiString.Domain.Make(0), 259L);
SommesVerseesNumeroCaisseProperty.SetIsResult();
SommesVerseesNatureProperty = new UbiProperty(this, "SommesVerseesNature", UbiString.Domain.Make(0), 259L);
SommesVerseesNatureProperty.SetIsResult();
// The collection domain is made from the element interface's domain, so this property holds a
// UbiCollection of IFicheAEDControleCaisseRetraiteCompl items instead of a string; the next lines
// repeat the pattern with other element interfaces.
ListeCaisseRetraiteComplProperty = new UbiProperty(this, "ListeCaisseRetraiteCompl", UbiCollection.MakeDomain(Valdera.Kernel.Meta.UbiDomain.ForType(typeof(IFicheAEDControleCaisseRetraiteCompl))), 259L);
ListeCaisseRetraiteComplProperty.SetIsResult();
ListeIndemnitesVerseesProperty = new UbiProperty(this, "ListeIndemnitesVersees", UbiCollection.MakeDomain(Valdera.Kernel.Meta.UbiDomain.ForType(typeof(IFicheAEDControleIndemnitesVersees))), 259L);
ListeIndemnitesVerseesProperty.SetIsResult();
ListePrimesVerseesProperty = new UbiProperty(this, "ListePrimesVersees", UbiCollection.MakeDomain(Valdera.Kernel.Meta.UbiDomain.ForType(typeof(IFicheAEDControlePrimeVersee))), 259L);
ListePrimesVerseesProperty.SetIsResult();
ListePreavisProperty = new UbiProperty(this, "ListePreavis", UbiCollection.MakeDomain(Valdera.Kernel.Meta.UbiDomain.ForType(typeof(IFicheAEDControlePreavis))), 259L);
ListePreavisProperty.SetIsResult();
ListeSalairesPrecedentsProperty = new UbiProperty(this, "ListeSalairesPrecedents", UbiCollection.MakeDomain(Valdera.Kernel.Meta.UbiDomain.ForType(typeof(IFicheAEDControleSalairesPrecedents))), 259L);
ListeSalairesPrecedentsProperty.SetIsResult();
ListeSommesVerseesRuptureProperty = new UbiProperty(this, "ListeSommesVerseesRupture", UbiCollection.MakeDomain(Valdera.Kernel.Meta.UbiDomain.ForType(typeof(IFicheAEDControleSalairesPrecedents))), 259L);
ListeSommesVerseesRuptureProperty.SetIsResult();
// NumeroOrdre and the signatory fields go back to the plain string domain, with the same 259L
// argument and result marking as the first block.
NumeroOrdreProperty = new UbiProperty(this, "NumeroOrdre", UbiString.Domain.Make(0), 259L);
NumeroOrdreProperty.SetIsResult();
SignataireNomProperty = new UbiProperty(this, "SignataireNom", UbiString.Domain.Make(0), 259L);
SignataireNomProperty.SetIsResult();
SignatairePrenomProperty = new UbiProperty(this, "SignatairePrenom", UbiString.Domain.Make(0), 259L);
SignatairePrenomProperty.SetIsResult();
SignataireContactProperty = new UbiProperty(this, "SignataireContact", UbiString.Domain.Make(0), 259L);
SignataireContactProperty.SetIsResult();
SignataireQualiteProperty = new UbiProperty(this, "SignataireQualite", UbiString.Domain.Make(0), 259L);
SignataireQualiteProperty.SetIsResult();
SignataireTelephoneProperty = new UbiProperty(this, "SignataireTelephone", UbiString.Domain.Make(0), 259L);
SignataireTelephoneProperty.SetIsResult();
// Called after the last property is assigned, so any code added to the hook can already reference
// every property field; moving this call earlier would expose it to unassigned readonly fields.
ConstructorUserCode();
}
#endregion // Constructor

#region NewCollection
/// <summary>Create a new empty collection</summary>
public new UbiList<IFicheAEDControle> NewCollection()
{
// The cast succeeds only when the base call yields a UbiList<IFicheAEDControle>; any other runtime
// type makes it throw InvalidCastException. The new modifier hides the base method, so the typed
// result is seen only when the call is made through this type.
return (UbiList<AlteTra.Model.DeclarationDADSU.Edition.IFicheAEDControle>) base.NewCollection();
}
/// <summary>
/// Always builds a UbiList&lt;IFicheAEDControle&gt;, whatever the declared UbiCollection return
/// type. It passes this factory as owner and forwards the contents, sort expressions, sort bits,
/// restricting values and read-only flag unchanged.
/// </summary>
public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
{
return new UbiList<AlteTra.Model.DeclarationDADSU.Edition.IFicheAEDControle>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
}
protected override string GetDefaultRegistrationKey()
{
// The key is the full name of the IFicheAEDControle interface, the element type of the lists built
// above, not the name of this model class or of a derived type.
return "AlteTra.Model.DeclarationDADSU.Edition.IFicheAEDControle";
}
#endregion // NewCollection

#region CreateObject
/// <summary>CreateObject
/// </summary>
/// <returns>UbiSerializableObject</returns>
public override UbiSerializableObject CreateObject(object parent)
{
// Delegates with a null main manager, so this overload ends in the same exception as the
// two-argument one.
return CreateObject(parent, null);
}
/// <param name="parent">Parent object</param>
/// <param name="mainManager">Mainmanager object</param>
/// <returns>UbiSerializableObject</returns>
public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
{
// Every call on this class throws UbiException. A working instance creation has to come from an
// override in a derived class, and the one-argument overload reaches that override only through
// the virtual call above.
throw new UbiException("Invalid call on model layer");
}
#endregion // CreateObject

#region ConstructorUserCode
/// <summary>
/// Empty hook run at the end of the constructor; anything placed here runs once per factory
/// instance, after all properties are registered and before any derived constructor body.
/// </summary>
private void ConstructorUserCode()
{
}
#endregion // ConstructorUserCode

}
}
