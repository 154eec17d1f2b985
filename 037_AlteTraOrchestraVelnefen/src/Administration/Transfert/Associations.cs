/*
 * Supplies the type-specific hooks declared by the generic TransfertObjet base for seven
 * association types, each linking two payroll records, so those links can be moved into a target
 * dossier. Each class names its model and label and states which transfer actions it allows, with
 * Delete as its duplicate action. Copie copies the plain fields and CopieSK copies the two linking
 * ids. ConvertFK turns linking ids into readable codes, and the two Recherche methods look up an
 * existing target row by instance id or by the id pair. Source rows are gathered by walking each
 * parent record's child collection, and lookups reach the target through
 * Context.TargetMainManager.
 */
using System.Collections.Generic;

using AlteTra.Model.Comptabilite;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert;

/// <summary>
/// Transfers links between accounting entries and pay headings. Its ActionTransfert is Insert
/// alone, while every other class in this file combines Insert with Update.
/// </summary>
sealed class TransfertAssociationEcritureRub : TransfertObjet<IAssociationEcritureRub>
{
    /// <summary>
    /// Only code in this assembly can construct it, and the context is handed straight to the base,
    /// which exposes it as Context.
    /// </summary>
    internal TransfertAssociationEcritureRub(TransfertContext transfertContext) : base(transfertContext) { }

    /// <summary>
    /// Model and LibelleClasse come from the shared PaieModel singleton, so every instance reports
    /// the same metadata whatever context it was built with.
    /// </summary>
    protected override PaieTransactableModel Model => PaieModel.Instance.ComptabiliteModel.AssociationEcritureRubModel;
    protected override string LibelleClasse => "AssociationEcritureRub";
    protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert;
    protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;
    /// <summary>
    /// The heading code alone labels the link, so links from two different entries to the same
    /// heading share a label.
    /// </summary>
    protected override string LibelleObjet(IAssociationEcritureRub objet) => objet.CodeRubrique;

    /// <summary>
    /// Copies only the non-key values; the entry and heading ids are written separately by CopieSK,
    /// so a complete copy needs both methods.
    /// </summary>
    protected override void Copie(IAssociationEcritureRub source, IAssociationEcritureRub destination)
    {
        destination.Ajout = source.Ajout;
        destination.MontantRubrique = source.MontantRubrique;
    }

    /// <summary>
    /// The two ids written here are exactly the pair RechercheBySK searches on, which keeps a
    /// copied link findable by its secondary key.
    /// </summary>
    protected override void CopieSK(IAssociationEcritureRub source, IAssociationEcritureRub destination)
    {
        destination.IdEcriture = source.IdEcriture;
        destination.IdRubrique = source.IdRubrique;
    }

    /// <summary>
    /// Replaces a foreign-key property with a readable value: the entry number as text for
    /// IdEcriture and the heading code for IdRubrique. Any other property name falls through to the
    /// base implementation.
    /// </summary>
    protected override string ConvertFK(IAssociationEcritureRub source, string propertyName)
    {
        // Properties are matched by comparing the incoming name with the name the model declares,
        // so the check follows the model's own property names.
        if (PaieModel.Instance.ComptabiliteModel.AssociationEcritureRubModel.IdEcritureProperty.Name == propertyName)
            return source.Ecriture.Numero.ToString();
        if (PaieModel.Instance.ComptabiliteModel.AssociationEcritureRubModel.IdRubriqueProperty.Name == propertyName)
            return source.Rubrique.Code;
        return base.ConvertFK(source, propertyName);
    }

    /// <summary>
    /// Searches the target dossier with the source object's InstanceId, so it returns a match only
    /// where a target row carries that same instance id.
    /// </summary>
    protected override IAssociationEcritureRub RechercheById(IAssociationEcritureRub source)
    {
        return Context.TargetMainManager.ComptabiliteManager.GetAssociationEcritureRubByPK(source.InstanceId);
    }

    protected override IAssociationEcritureRub RechercheBySK(IAssociationEcritureRub source)
    {
        // Looks up by the entry id and heading id pair taken from the source, the same values
        // CopieSK writes onto a copy.
        return Context.TargetMainManager.ComptabiliteManager.GetAssociationEcritureRubBySK(source.IdEcriture, source.IdRubrique);
    }

    /// <summary>
    /// Has no effect: a duplicate of this type is never renamed, whatever the sage flag says.
    /// </summary>
    protected override void RenameSK(IAssociationEcritureRub doublon, bool sage)
    {
    }

    /// <summary>
    /// Builds the target object through the base New helper. The cast throws InvalidCastException
    /// if the interface implementation passed in is not a PaieObject.
    /// </summary>
    protected override IAssociationEcritureRub Cree(IAssociationEcritureRub source)
    {
        var cree = New((PaieObject)source);
        return cree;
    }

    /// <summary>
    /// Collects every link by walking each accounting entry of the manager passed in and appending
    /// its AssociationsEcritureRub. The result is empty when there are no entries, and an entry
    /// with no links adds nothing. It reads from the parameter, not from Context.TargetMainManager.
    /// </summary>
    protected override IEnumerable<IAssociationEcritureRub> GetListeObjets(IPaieMainManager mainManager)
    {
        List<IAssociationEcritureRub> list = new List<IAssociationEcritureRub>();
        foreach (IEcriture ecriture in mainManager.ComptabiliteManager.GetAllEcritures())
            list.AddRange(ecriture.AssociationsEcritureRub);
        return list;
    }
}

/// <summary>
/// Transfers the ordered membership of counters in variable groups. Insert | Update combines two
/// flags, so both actions are allowed.
/// </summary>
sealed class TransfertAssociationGroupeCompteur : TransfertObjet<IAssociationGroupeCompteur>
{
    internal TransfertAssociationGroupeCompteur(TransfertContext transfertContext) : base(transfertContext) { }

    protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.AssociationGroupeCompteurModel;
    protected override string LibelleClasse => "Association Groupe - Compteur";
    protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
    protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;
    /// <summary>
    /// Joins the group code and counter code, for example group G1 and counter C2 give "G1 - C2". A
    /// null Groupe or Compteur makes this throw NullReferenceException.
    /// </summary>
    protected override string LibelleObjet(IAssociationGroupeCompteur objet) => objet.Groupe.Code + " - " + objet.Compteur.Code;

    /// <summary>
    /// Ordre is the only value this method brings across; group and counter ids are left to
    /// CopieSK.
    /// </summary>
    protected override void Copie(IAssociationGroupeCompteur source, IAssociationGroupeCompteur destination)
    {
        destination.Ordre = source.Ordre;
    }

    protected override void CopieSK(IAssociationGroupeCompteur source, IAssociationGroupeCompteur destination)
    {
        destination.IdGroupeVariable = source.IdGroupeVariable;
        destination.IdCompteur = source.IdCompteur;
    }

    /// <summary>
    /// Shows group and counter ids as their codes; other properties go to the base.
    /// </summary>
    protected override string ConvertFK(IAssociationGroupeCompteur source, string propertyName)
    {
        if (PaieModel.Instance.PlanPaieModel.AssociationGroupeCompteurModel.IdGroupeVariableProperty.Name == propertyName)
            return source.Groupe.Code;
        if (PaieModel.Instance.PlanPaieModel.AssociationGroupeCompteurModel.IdCompteurProperty.Name == propertyName)
            return source.Compteur.Code;
        return base.ConvertFK(source, propertyName);
    }

    /// <summary>
    /// Finds a target row only if one carries the source's own InstanceId.
    /// </summary>
    protected override IAssociationGroupeCompteur RechercheById(IAssociationGroupeCompteur source)
    {
        return Context.TargetMainManager.PlanPaieManager.GetAssociationGroupeCompteurByPK(source.InstanceId);
    }

    /// <summary>
    /// Uses the group id and counter id pair, matching what CopieSK writes.
    /// </summary>
    protected override IAssociationGroupeCompteur RechercheBySK(IAssociationGroupeCompteur source)
    {
        return Context.TargetMainManager.PlanPaieManager.GetAssociationGroupeCompteurBySK(source.IdGroupeVariable, source.IdCompteur);
    }

    /// <summary>
    /// Has no effect, so duplicates of this type are never renamed.
    /// </summary>
    protected override void RenameSK(IAssociationGroupeCompteur doublon, bool sage)
    {
    }

    /// <summary>
    /// The PaieObject cast throws if the source is not a PaieObject.
    /// </summary>
    protected override IAssociationGroupeCompteur Cree(IAssociationGroupeCompteur source)
    {
        var cree = New((PaieObject)source);
        return cree;
    }

    /// <summary>
    /// Takes the counter links of every variable group from the given manager. Groups without links
    /// add nothing, and no groups gives an empty list.
    /// </summary>
    protected override IEnumerable<IAssociationGroupeCompteur> GetListeObjets(IPaieMainManager mainManager)
    {
        List<IAssociationGroupeCompteur> list = new List<IAssociationGroupeCompteur>();
        foreach (IGroupeVariable groupeVariable in mainManager.PlanPaieManager.GetAllGroupeVariables())
            list.AddRange(groupeVariable.AssociationsGroupeCompteur);
        return list;
    }
}

/// <summary>
/// Same pattern as the counter class, applied to cumulative totals attached to variable groups.
/// </summary>
sealed class TransfertAssociationGroupeCumul : TransfertObjet<IAssociationGroupeCumul>
{
    internal TransfertAssociationGroupeCumul(TransfertContext transfertContext) : base(transfertContext) { }

    protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.AssociationGroupeCumulModel;
    protected override string LibelleClasse => "Association Groupe - Cumul";
    protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
    protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;
    /// <summary>
    /// Label pattern "group code - cumul code"; throws if Groupe or Cumul is null.
    /// </summary>
    protected override string LibelleObjet(IAssociationGroupeCumul objet) => objet.Groupe.Code + " - " + objet.Cumul.Code;

    /// <summary>
    /// Only Ordre is copied; the group and cumul ids belong to CopieSK.
    /// </summary>
    protected override void Copie(IAssociationGroupeCumul source, IAssociationGroupeCumul destination)
    {
        destination.Ordre = source.Ordre;
    }

    protected override void CopieSK(IAssociationGroupeCumul source, IAssociationGroupeCumul destination)
    {
        destination.IdGroupeVariable = source.IdGroupeVariable;
        destination.IdCumul = source.IdCumul;
    }

    /// <summary>
    /// Group id becomes Groupe.Code and cumul id becomes Cumul.Code; anything else uses the base
    /// conversion.
    /// </summary>
    protected override string ConvertFK(IAssociationGroupeCumul source, string propertyName)
    {
        if (PaieModel.Instance.PlanPaieModel.AssociationGroupeCumulModel.IdGroupeVariableProperty.Name == propertyName)
            return source.Groupe.Code;
        if (PaieModel.Instance.PlanPaieModel.AssociationGroupeCumulModel.IdCumulProperty.Name == propertyName)
            return source.Cumul.Code;
        return base.ConvertFK(source, propertyName);
    }

    /// <summary>
    /// Matches only a target row with the same InstanceId as the source.
    /// </summary>
    protected override IAssociationGroupeCumul RechercheById(IAssociationGroupeCumul source)
    {
        return Context.TargetMainManager.PlanPaieManager.GetAssociationGroupeCumulByPK(source.InstanceId);
    }

    /// <summary>
    /// Looks up by the group id and cumul id pair written by CopieSK.
    /// </summary>
    protected override IAssociationGroupeCumul RechercheBySK(IAssociationGroupeCumul source)
    {
        return Context.TargetMainManager.PlanPaieManager.GetAssociationGroupeCumulBySK(source.IdGroupeVariable, source.IdCumul);
    }

    /// <summary>
    /// Has no effect: duplicates are not renamed.
    /// </summary>
    protected override void RenameSK(IAssociationGroupeCumul doublon, bool sage)
    {
    }

    protected override IAssociationGroupeCumul Cree(IAssociationGroupeCumul source)
    {
        var cree = New((PaieObject)source);
        return cree;
    }

    /// <summary>
    /// Walks the same variable groups as the counter class but reads each group's
    /// AssociationsGroupeCumul collection instead.
    /// </summary>
    protected override IEnumerable<IAssociationGroupeCumul> GetListeObjets(IPaieMainManager mainManager)
    {
        List<IAssociationGroupeCumul> list = new List<IAssociationGroupeCumul>();
        foreach (IGroupeVariable groupeVariable in mainManager.PlanPaieManager.GetAllGroupeVariables())
            list.AddRange(groupeVariable.AssociationsGroupeCumul);
        return list;
    }
}

/// <summary>
/// Same pattern again, linking variable groups to pay headings.
/// </summary>
sealed class TransfertAssociationGroupeRubrique : TransfertObjet<IAssociationGroupeRubrique>
{
    internal TransfertAssociationGroupeRubrique(TransfertContext transfertContext) : base(transfertContext) { }

    protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.AssociationGroupeRubriqueModel;
    protected override string LibelleClasse => "Association Groupe - Rubrique";
    protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
    protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;
    /// <summary>
    /// Label pattern "group code - heading code"; throws if either navigation property is null.
    /// </summary>
    protected override string LibelleObjet(IAssociationGroupeRubrique objet) => objet.Groupe.Code + " - " + objet.Rubrique.Code;

    /// <summary>
    /// Position in the group is the only value carried over here.
    /// </summary>
    protected override void Copie(IAssociationGroupeRubrique source, IAssociationGroupeRubrique destination)
    {
        destination.Ordre = source.Ordre;
    }

    protected override void CopieSK(IAssociationGroupeRubrique source, IAssociationGroupeRubrique destination)
    {
        destination.IdGroupeVariable = source.IdGroupeVariable;
        destination.IdRubrique = source.IdRubrique;
    }

    /// <summary>
    /// Group id is shown as Groupe.Code and heading id as Rubrique.Code.
    /// </summary>
    protected override string ConvertFK(IAssociationGroupeRubrique source, string propertyName)
    {
        if (PaieModel.Instance.PlanPaieModel.AssociationGroupeRubriqueModel.IdGroupeVariableProperty.Name == propertyName)
            return source.Groupe.Code;
        if (PaieModel.Instance.PlanPaieModel.AssociationGroupeRubriqueModel.IdRubriqueProperty.Name == propertyName)
            return source.Rubrique.Code;
        return base.ConvertFK(source, propertyName);
    }

    protected override IAssociationGroupeRubrique RechercheById(IAssociationGroupeRubrique source)
    {
        return Context.TargetMainManager.PlanPaieManager.GetAssociationGroupeRubriqueByPK(source.InstanceId);
    }

    /// <summary>
    /// The group id and heading id pair used here is the one CopieSK sets.
    /// </summary>
    protected override IAssociationGroupeRubrique RechercheBySK(IAssociationGroupeRubrique source)
    {
        return Context.TargetMainManager.PlanPaieManager.GetAssociationGroupeRubriqueBySK(source.IdGroupeVariable, source.IdRubrique);
    }

    protected override void RenameSK(IAssociationGroupeRubrique doublon, bool sage)
    {
    }

    protected override IAssociationGroupeRubrique Cree(IAssociationGroupeRubrique source)
    {
        var cree = New((PaieObject)source);
        return cree;
    }

    /// <summary>
    /// Reads each variable group's AssociationsGroupeRubrique, flattened into one list.
    /// </summary>
    protected override IEnumerable<IAssociationGroupeRubrique> GetListeObjets(IPaieMainManager mainManager)
    {
        List<IAssociationGroupeRubrique> list = new List<IAssociationGroupeRubrique>();
        foreach (IGroupeVariable groupeVariable in mainManager.PlanPaieManager.GetAllGroupeVariables())
            list.AddRange(groupeVariable.AssociationsGroupeRubrique);
        return list;
    }
}

/// <summary>
/// Links variable groups to variables. Unlike the other group classes, the variable side is
/// identified by Alias rather than Code.
/// </summary>
sealed class TransfertAssociationGroupeVariable : TransfertObjet<IAssociationGroupeVariable>
{
    internal TransfertAssociationGroupeVariable(TransfertContext transfertContext) : base(transfertContext) { }

    protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.AssociationGroupeVariableModel;
    protected override string LibelleClasse => "Association Groupe - Variable";
    protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
    protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;
    /// <summary>
    /// For example, group G1 and a variable with alias "base" give "G1 - base".
    /// </summary>
    protected override string LibelleObjet(IAssociationGroupeVariable objet) => objet.Groupe.Code + " - " + objet.Variable.Alias;

    /// <summary>
    /// Only Ordre is copied; the group and variable ids are set by CopieSK.
    /// </summary>
    protected override void Copie(IAssociationGroupeVariable source, IAssociationGroupeVariable destination)
    {
        destination.Ordre = source.Ordre;
    }

    protected override void CopieSK(IAssociationGroupeVariable source, IAssociationGroupeVariable destination)
    {
        destination.IdGroupeVariable = source.IdGroupeVariable;
        destination.IdVariable = source.IdVariable;
    }

    /// <summary>
    /// The variable id converts to Variable.Alias, consistent with the label above.
    /// </summary>
    protected override string ConvertFK(IAssociationGroupeVariable source, string propertyName)
    {
        if (PaieModel.Instance.PlanPaieModel.AssociationGroupeVariableModel.IdGroupeVariableProperty.Name == propertyName)
            return source.Groupe.Code;
        if (PaieModel.Instance.PlanPaieModel.AssociationGroupeVariableModel.IdVariableProperty.Name == propertyName)
            return source.Variable.Alias;
        return base.ConvertFK(source, propertyName);
    }

    protected override IAssociationGroupeVariable RechercheById(IAssociationGroupeVariable source)
    {
        return Context.TargetMainManager.PlanPaieManager.GetAssociationGroupeVariableByPK(source.InstanceId);
    }

    /// <summary>
    /// Looks up by the group id and variable id pair.
    /// </summary>
    protected override IAssociationGroupeVariable RechercheBySK(IAssociationGroupeVariable source)
    {
        return Context.TargetMainManager.PlanPaieManager.GetAssociationGroupeVariableBySK(source.IdGroupeVariable, source.IdVariable);
    }

    protected override void RenameSK(IAssociationGroupeVariable doublon, bool sage)
    {
    }

    protected override IAssociationGroupeVariable Cree(IAssociationGroupeVariable source)
    {
        var cree = New((PaieObject)source);
        return cree;
    }

    /// <summary>
    /// Reads each variable group's AssociationsGroupeVariable collection.
    /// </summary>
    protected override IEnumerable<IAssociationGroupeVariable> GetListeObjets(IPaieMainManager mainManager)
    {
        List<IAssociationGroupeVariable> list = new List<IAssociationGroupeVariable>();
        foreach (IGroupeVariable groupeVariable in mainManager.PlanPaieManager.GetAllGroupeVariables())
            list.AddRange(groupeVariable.AssociationsGroupeVariable);
        return list;
    }
}

/// <summary>
/// Transfers the per-organisation DUCS settings of a pay heading. The key pair is organisation and
/// heading, and the DUCS code id travels as an ordinary field.
/// </summary>
sealed class TransfertAssociationOrganismeRubrique : TransfertObjet<IAssociationOrganismeRubrique>
{
    internal TransfertAssociationOrganismeRubrique(TransfertContext transfertContext) : base(transfertContext) { }

    protected override PaieTransactableModel Model => PaieModel.Instance.DeclarationDUCSModel.AssociationOrganismeRubriqueModel;
    protected override string LibelleClasse => "Association Organisme - Rubrique - Code DUCS";
    protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
    protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;
    protected override string LibelleObjet(IAssociationOrganismeRubrique objet) => objet.Organisme.Code + " - " + objet.Rubrique.Code;

    /// <summary>
    /// Copies seven DUCS-related values, far more than the other classes, which copy at most two.
    /// </summary>
    protected override void Copie(IAssociationOrganismeRubrique source, IAssociationOrganismeRubrique destination)
    {
        // IdCodeDUCS is copied here as a plain value and not as part of the key, yet ConvertFK
        // still treats it as a foreign key.
        destination.IdCodeDUCS = source.IdCodeDUCS;
        destination.CodeAssietteDUCS = source.CodeAssietteDUCS;
        destination.CodeConditionSpecialeCotisationDUCS = source.CodeConditionSpecialeCotisationDUCS;
        destination.CodePopulationInstitutionDUCS = source.CodePopulationInstitutionDUCS;
        destination.CodePopulationNormeDUCS = source.CodePopulationNormeDUCS;
        destination.QualifiantAssietteDUCS = source.QualifiantAssietteDUCS;
        destination.CPNPrioritaire = source.CPNPrioritaire;
    }

    protected override void CopieSK(IAssociationOrganismeRubrique source, IAssociationOrganismeRubrique destination)
    {
        destination.IdOrganisme = source.IdOrganisme;
        destination.IdRubrique = source.IdRubrique;
    }

    protected override string ConvertFK(IAssociationOrganismeRubrique source, string propertyName)
    {
        if (PaieModel.Instance.DeclarationDUCSModel.AssociationOrganismeRubriqueModel.IdOrganismeProperty.Name == propertyName)
            return source.Organisme.Code;
        if (PaieModel.Instance.DeclarationDUCSModel.AssociationOrganismeRubriqueModel.IdRubriqueProperty.Name == propertyName)
            return source.Rubrique.Code;
        // Third foreign key, checked after the two key properties: the DUCS code id becomes
        // CodeDUCS.Code. This throws if CodeDUCS is null.
        if (PaieModel.Instance.DeclarationDUCSModel.AssociationOrganismeRubriqueModel.IdCodeDUCSProperty.Name == propertyName)
            return source.CodeDUCS.Code;
        return base.ConvertFK(source, propertyName);
    }

    protected override IAssociationOrganismeRubrique RechercheById(IAssociationOrganismeRubrique source)
    {
        return Context.TargetMainManager.DeclarationDUCSManager.GetAssociationOrganismeRubriqueByPK(source.InstanceId);
    }

    /// <summary>
    /// Only the organisation and heading ids form the secondary key; the DUCS code plays no part in
    /// finding an existing row.
    /// </summary>
    protected override IAssociationOrganismeRubrique RechercheBySK(IAssociationOrganismeRubrique source)
    {
        return Context.TargetMainManager.DeclarationDUCSManager.GetAssociationOrganismeRubriqueBySK(source.IdOrganisme, source.IdRubrique);
    }

    /// <summary>
    /// Has no effect, so duplicates are never renamed.
    /// </summary>
    protected override void RenameSK(IAssociationOrganismeRubrique doublon, bool sage)
    {
    }

    protected override IAssociationOrganismeRubrique Cree(IAssociationOrganismeRubrique source)
    {
        var cree = New((PaieObject)source);
        return cree;
    }

    /// <summary>
    /// Organisations come from DossierManager, although the model and the lookups belong to
    /// DeclarationDUCS. Each organisation contributes its AssociationsOrganismeRubrique.
    /// </summary>
    protected override IEnumerable<IAssociationOrganismeRubrique> GetListeObjets(IPaieMainManager mainManager)
    {
        List<IAssociationOrganismeRubrique> list = new List<IAssociationOrganismeRubrique>();
        foreach (IOrganisme organisme in mainManager.DossierManager.GetAllOrganismes())
            list.AddRange(organisme.AssociationsOrganismeRubrique);
        return list;
    }
}

/// <summary>
/// Transfers which headings belong to which profiles. A link whose profile is of type Commun is
/// remapped onto the target dossier's common profile.
/// </summary>
sealed class TransfertAssociationProfilRubrique : TransfertObjet<IAssociationProfilRub>
{
    internal TransfertAssociationProfilRubrique(TransfertContext transfertContext) : base(transfertContext) { }

    protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.AssociationProfilRubModel;
    protected override string LibelleClasse => "Association Profil - Rubrique";
    protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
    protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;
    /// <summary>
    /// Uses the profile's Label rather than a code, and ConvertFK does the same.
    /// </summary>
    protected override string LibelleObjet(IAssociationProfilRub objet) => objet.Profil.Label + " - " + objet.Rubrique.Code;

    protected override void Copie(IAssociationProfilRub source, IAssociationProfilRub destination)
    {
        // Copies the TypeProfil stored on the link itself. CopieSK separately checks the
        // TypeProfil of the linked profile.
        destination.TypeProfil = source.TypeProfil;
    }

    /// <summary>
    /// Example: a source link whose profile is Commun gets IdProfil set to the target's
    /// ProfilCommun.InstanceId, not the source IdProfil. A link to any other profile keeps its
    /// source profile id, and the heading id is always copied as is.
    /// </summary>
    protected override void CopieSK(IAssociationProfilRub source, IAssociationProfilRub destination)
    {
        // Reads source.Profil, so a link with a null Profil throws here before any id is written.
        if (source.Profil.TypeProfil == TypeProfilEnum.Commun)
            destination.IdProfil = Context.TargetMainManager.PlanPaieManager.ProfilCommun.InstanceId;
        else
            destination.IdProfil = source.IdProfil;
        destination.IdRubrique = source.IdRubrique;
    }

    protected override string ConvertFK(IAssociationProfilRub source, string propertyName)
    {
        // Profile id is shown as Profil.Label and heading id as Rubrique.Code.
        if (PaieModel.Instance.PlanPaieModel.AssociationProfilRubModel.IdProfilProperty.Name == propertyName)
            return source.Profil.Label;
        if (PaieModel.Instance.PlanPaieModel.AssociationProfilRubModel.IdRubriqueProperty.Name == propertyName)
            return source.Rubrique.Code;
        return base.ConvertFK(source, propertyName);
    }

    /// <summary>
    /// Unlike RechercheBySK, this lookup does no Commun remapping: it uses the source's own
    /// InstanceId.
    /// </summary>
    protected override IAssociationProfilRub RechercheById(IAssociationProfilRub source)
    {
        return Context.TargetMainManager.PlanPaieManager.GetAssociationProfilRubByPK(source.InstanceId);
    }

    protected override IAssociationProfilRub RechercheBySK(IAssociationProfilRub source)
    {
        // The lookup uses the same profile id CopieSK writes, so for a default-association profile
        // the key searched is the key the copy is stored under.
        if (source.Profil.TypeProfil == TypeProfilEnum.Commun)
            return Context.TargetMainManager.PlanPaieManager.GetAssociationProfilRubBySK(Context.TargetMainManager.PlanPaieManager.ProfilCommun.InstanceId, source.IdRubrique);
        // For any profile other than Commun, the key is the source profile id and heading id,
        // unchanged.
        return Context.TargetMainManager.PlanPaieManager.GetAssociationProfilRubBySK(source.IdProfil, source.IdRubrique);
    }

    /// <summary>
    /// Has no effect, so duplicates are not renamed.
    /// </summary>
    protected override void RenameSK(IAssociationProfilRub doublon, bool sage)
    {
    }

    protected override IAssociationProfilRub Cree(IAssociationProfilRub source)
    {
        var cree = New((PaieObject)source);
        return cree;
    }

    /// <summary>
    /// Profiles come from TransfertDonnees.GetListeProfils for the given manager, and each one's
    /// AssociationsProfilRub is appended to a single list.
    /// </summary>
    protected override IEnumerable<IAssociationProfilRub> GetListeObjets(IPaieMainManager mainManager)
    {
        List<IAssociationProfilRub> list = new List<IAssociationProfilRub>();
        foreach (IProfil profil in TransfertDonnees.GetListeProfils(mainManager))
            list.AddRange(profil.AssociationsProfilRub);
        return list;
    }
}
