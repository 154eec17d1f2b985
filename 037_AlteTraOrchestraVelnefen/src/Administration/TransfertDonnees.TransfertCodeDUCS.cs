using System.Collections.Generic;

using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    /// <summary>
    /// Classe contenant les méthodes pour transférer les données du module DUCS.
    /// </summary>
    internal static partial class TransfertDonnees
    {
        /// <summary>
        /// Classe permettant de réaliser le transfert d'un <see cref="ISuffixeFormatCodeDUCS" />.
        /// </summary>
        private class TransfertSuffixeFormatCodeDUCS : TransfertObjet<ISuffixeFormatCodeDUCS>
        {
            /// <summary>
            /// Le modèle de l'objet à transfert.
            /// </summary>
            protected override PaieTransactableModel Model { get { return PaieModel.Instance.DeclarationDUCSModel.SuffixeFormatCodeDUCSModel; } }

            /// <summary>
            /// Copie de l'objet source vers l'objet cible
            /// </summary>
            /// <param name="source">L'objet servant à la copie</param>
            /// <param name="destination">l'objet à copier</param>
            protected override void Copie(ISuffixeFormatCodeDUCS source, ISuffixeFormatCodeDUCS destination)
            {
                // Only amount, base and rate flags are copied here; the link to the parent format
                // is set in CopieSK, because for a suffix that link is part of the key used to
                // find the matching row.
                destination.TauxAT = source.TauxAT;
                destination.Base = source.Base;
                destination.BasePlafonnee = source.BasePlafonnee;
                destination.BaseDeplafonnee = source.BaseDeplafonnee;
                destination.MontantSalarial = source.MontantSalarial;
                destination.MontantPatronal = source.MontantPatronal;
                destination.MtsSalarialPatronalPlafonnes = source.MtsSalarialPatronalPlafonnes;
                destination.MtsSalarialPatronalDeplafonnes = source.MtsSalarialPatronalDeplafonnes;
            }

            /// <summary>
            /// copie de la PK
            /// </summary>
            /// <param name="source">La source</param>
            /// <param name="destination">la destination</param>
            protected override void CopieSK(ISuffixeFormatCodeDUCS source, ISuffixeFormatCodeDUCS destination)
            {
                // The suffix is identified by its parent format plus its own instance id, so the
                // parent id must be set before any lookup or insert uses the key.
                destination.IdFormatCodeDUCS = source.IdFormatCodeDUCS;

                // Vu que les ids sont générés par ENANTA il faut que les suffixes de l'entreprise A soient actualisés
                // au moment du transfert. Sinon Entreprise A sera incohérente sur sa relation entre le format code DUCS
                // et les suffixes le composant.
                if (source.InstanceId == source.FormatCodeDUCS.IdSuffixeMontant)
                    destination.FormatCodeDUCS.IdSuffixeMontant = source.FormatCodeDUCS.IdSuffixeMontant;
                // Each slot of the format is checked on its own because one suffix can fill
                // several slots; a suffix that fills none leaves the destination format's slots
                // untouched.
                if (source.InstanceId == source.FormatCodeDUCS.IdSuffixeMontant2)
                    destination.FormatCodeDUCS.IdSuffixeMontant2 = source.FormatCodeDUCS.IdSuffixeMontant2;
                // Same rule as the amount slot: the destination format points at this suffix only
                // if the source format does too.
                if (source.InstanceId == source.FormatCodeDUCS.IdSuffixePourcentageCotisation)
                    destination.FormatCodeDUCS.IdSuffixePourcentageCotisation = source.FormatCodeDUCS.IdSuffixePourcentageCotisation;
                // The second-quantity slot follows the same rule, so every slot of the format that
                // names this suffix in the source names it in the destination as well.
                if (source.InstanceId == source.FormatCodeDUCS.IdSuffixeQuantite2)
                    destination.FormatCodeDUCS.IdSuffixeQuantite2 = source.FormatCodeDUCS.IdSuffixeQuantite2;
            }

            /// <summary>
            /// Conversion de la valeur de la clef étrangère cible en clef étrangère sur la source.
            /// </summary>
            /// <param name="source">L'objet cible</param>
            /// <param name="propertyName">le nom de la propriété</param>
            /// <returns>la valeur en string</returns>
            protected override string ConvertFK(ISuffixeFormatCodeDUCS source, string propertyName)
            {
                // The parent format is matched across company files by its code rather than its
                // numeric id, since ids are generated per file and differ between source and
                // destination.
                return PaieModel.Instance.DeclarationDUCSModel.SuffixeFormatCodeDUCSModel.IdFormatCodeDUCSProperty.Name == propertyName ? source.FormatCodeDUCS.Code :
                    base.ConvertFK(source, propertyName);
            }

            /// <summary>
            /// Recherche de l'objet cible à partir de son id.
            /// </summary>
            /// <param name="source">L'objet source</param>
            /// <returns>L'objet correspondant</returns>
            protected override ISuffixeFormatCodeDUCS RechercheById(ISuffixeFormatCodeDUCS source)
            {
                // This lookup uses the source instance id as is, so it finds a row only when the
                // destination holds a suffix with the same id.
                return DestinationMainManager.DeclarationDUCSManager.GetSuffixeFormatCodeDUCSByPK(source.InstanceId);
            }

            /// <summary>
            /// Recherche de l'objet cible à partir de l'objet source
            /// </summary>
            /// <param name="source">L'objet source</param>
            /// <returns>l'objet correspondant</returns>
            protected override ISuffixeFormatCodeDUCS RechercheBySK(ISuffixeFormatCodeDUCS source)
            {
                // The key is the pair of parent format id and suffix id, so the same suffix id
                // under a different format counts as a different row.
                return DestinationMainManager.DeclarationDUCSManager.GetSuffixeFormatCodeDUCSBySK(source.IdFormatCodeDUCS, source.InstanceId);
            }

            /// <summary>
            /// Renomme le doublon
            /// </summary>
            /// <param name="doublon">le doublon</param>
            /// <param name="sage">Est-ce un SAGE ?</param>
            protected override void RenameSK(ISuffixeFormatCodeDUCS doublon, bool sage)
            {
            }

            /// <summary>
            /// cree un objet à l'aide de sa source
            /// </summary>
            /// <param name="source">La source</param>
            /// <returns>L'objet cree</returns>
            protected override ISuffixeFormatCodeDUCS Cree(ISuffixeFormatCodeDUCS source)
            {
                // No extra field setup is done here; fields are filled by the copy steps that run
                // around creation.
                ISuffixeFormatCodeDUCS destination = New(source);
                return destination;
            }

            /// <summary>
            /// Retourne quelle type d'action est autorisé sur le transfert
            /// </summary>
            protected override TypeActionTransfert ActionTransfert { get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; } }

            /// <summary>
            /// Retourne quelle type d'action est autorisé sur le doublon
            /// </summary>
            protected override TypeActionDoublon ActionDoublon { get { return TypeActionDoublon.Delete; } }

            /// <summary>
            /// Retourne la liste des objets du type de transfert pour le manager spécifé
            /// </summary>
            /// <param name="mainManager">Le manager à prendre pour la source</param>
            /// <returns>La liste des objets</returns>
            protected override IEnumerable<ISuffixeFormatCodeDUCS> GetListeObjets(IPaieMainManager mainManager)
            {
                // Suffixes are gathered through their parent formats, so a suffix whose format is
                // not returned by GetAllFormatCodeDUCSs is never transferred.
                List<ISuffixeFormatCodeDUCS> list = new List<ISuffixeFormatCodeDUCS>();
                foreach (IFormatCodeDUCS formatCodeDUCS in mainManager.DeclarationDUCSManager.GetAllFormatCodeDUCSs())
                    list.AddRange(formatCodeDUCS.SuffixesCodeDUCS);

                // Returns an empty list when the source has no formats or none of them has
                // suffixes.
                return list;
            }
        }

        /// <summary>
        /// Classe permettant de réaliser le transfert d'un <see cref="ICodeDUCS" />.
        /// </summary>
        private class TransfertCodeDUCS : TransfertObjet<ICodeDUCS>
        {
            /// <summary>
            /// Le modèle de l'objet à transfert.
            /// </summary>
            protected override PaieTransactableModel Model { get { return PaieModel.Instance.DeclarationDUCSModel.CodeDUCSModel; } }

            /// <summary>
            /// Le libellé de la classe associée.
            /// </summary>
            protected override string LibelleClasse { get { return "Code DUCS"; } }

            /// <summary>
            /// Renvoi le libellé de l'objet spécifié.
            /// </summary>
            /// <param name="objet">L'objet</param>
            /// <returns>Le libellé associé.</returns>
            protected override string LibelleObjet(ICodeDUCS objet) { return objet.Code + " - " + objet.Libelle; }

            /// <summary>
            /// Copie de l'objet source vers l'objet cible
            /// </summary>
            /// <param name="source">L'objet servant à la copie</param>
            /// <param name="destination">l'objet à copier</param>
            protected override void Copie(ICodeDUCS source, ICodeDUCS destination)
            {
                // The format link is copied as plain data here and is not part of the key;
                // ConvertFK maps it to the format code so it stays valid in the destination file.
                destination.Libelle = source.Libelle;
                destination.IdFormatCodeDUCS = source.IdFormatCodeDUCS;
                destination.CodeSubstitution = source.CodeSubstitution;
                destination.QualifiantSubstitution1 = source.QualifiantSubstitution1;
                destination.QualifiantSubstitution2 = source.QualifiantSubstitution2;
                destination.RubriquesMontantNul = source.RubriquesMontantNul;
            }

            /// <summary>
            /// Conversion de la valeur de la clef étrangère cible en clef étrangère sur la source.
            /// </summary>
            /// <param name="source">L'objet cible</param>
            /// <param name="propertyName">le nom de la propriété</param>
            /// <returns>la valeur en string</returns>
            protected override string ConvertFK(ICodeDUCS source, string propertyName)
            {
                // A format id means nothing in another company file, so it is converted to the
                // format code, the shared key the destination can resolve.
                return PaieModel.Instance.DeclarationDUCSModel.CodeDUCSModel.IdFormatCodeDUCSProperty.Name == propertyName ? source.FormatCodeDUCS.Code :
                    base.ConvertFK(source, propertyName);
            }

            /// <summary>
            /// copie de la PK
            /// </summary>
            /// <param name="source">La source</param>
            /// <param name="destination">la destination</param>
            protected override void CopieSK(ICodeDUCS source, ICodeDUCS destination)
            {
                // The code alone is the key of a return code, so two codes with the same text in
                // the destination are treated as the same row.
                destination.Code = source.Code;
            }

            /// <summary>
            /// Recherche de l'objet cible à partir de son id.
            /// </summary>
            /// <param name="source">L'objet source</param>
            /// <returns>L'objet correspondant</returns>
            protected override ICodeDUCS RechercheById(ICodeDUCS source)
            {
                // Matches on the source instance id only, which is why the code-based lookup below
                // is also needed.
                return DestinationMainManager.DeclarationDUCSManager.GetCodeDUCSByPK(source.InstanceId);
            }

            /// <summary>
            /// Recherche de l'objet cible à partir de l'objet source
            /// </summary>
            /// <param name="source">L'objet source</param>
            /// <returns>l'objet correspondant</returns>
            protected override ICodeDUCS RechercheBySK(ICodeDUCS source)
            {
                // A match on the code is updated in place when updates are allowed; a different
                // row holding that code is a duplicate.
                return DestinationMainManager.DeclarationDUCSManager.GetCodeDUCSBySK(source.Code);
            }

            /// <summary>
            /// Renomme le doublon
            /// </summary>
            /// <param name="doublon">le doublon</param>
            /// <param name="sage">Est-ce un SAGE ?</param>
            protected override void RenameSK(ICodeDUCS doublon, bool sage)
            {
                // Duplicates are renamed, not deleted, because other rows such as body and
                // pay-item links may still point at the existing return code.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            /// <summary>
            /// cree un objet à l'aide de sa source
            /// </summary>
            /// <param name="source">La source</param>
            /// <returns>L'objet cree</returns>
            protected override ICodeDUCS Cree(ICodeDUCS source)
            {
                ICodeDUCS destination = New(source);
                return destination;
            }

            /// <summary>
            /// Retourne quelle type d'action est autorisé sur le transfert
            /// </summary>
            protected override TypeActionTransfert ActionTransfert { get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; } }

            /// <summary>
            /// Retourne quelle type d'action est autorisé sur le doublon
            /// </summary>
            protected override TypeActionDoublon ActionDoublon { get { return TypeActionDoublon.Rename; } }

            /// <summary>
            /// Retourne la liste des objets du type de transfert pour le manager spécifé
            /// </summary>
            /// <param name="mainManager">Le manager à prendre pour la source</param>
            /// <returns>La liste des objets</returns>
            protected override IEnumerable<ICodeDUCS> GetListeObjets(IPaieMainManager mainManager)
            {
                // Every return code of the source file is transferred, with no filter.
                return mainManager.DeclarationDUCSManager.GetAllCodeDUCSs();
            }
        }

        /// <summary>
        /// Classe permettant de réaliser le transfert d'un <see cref="IAssociationOrganismeRubrique" />.
        /// </summary>
        private class TransfertAssociationOrganismeRubrique : TransfertObjet<IAssociationOrganismeRubrique>
        {
            /// <summary>
            /// Le modèle de l'objet à transfert.
            /// </summary>
            protected override PaieTransactableModel Model { get { return PaieModel.Instance.DeclarationDUCSModel.AssociationOrganismeRubriqueModel; } }

            /// <summary>
            /// Le libellé de la classe associée.
            /// </summary>
            protected override string LibelleClasse { get { return "Association Organisme - " + "Rubrique - Code DUCS"; } }

            /// <summary>
            /// Renvoi le libellé de l'objet spécifié.
            /// </summary>
            /// <param name="objet">L'objet</param>
            /// <returns>Le libellé associé.</returns>
            protected override string LibelleObjet(IAssociationOrganismeRubrique objet) { return objet.Organisme.Code + " - " + objet.Rubrique.Code; }

            /// <summary>
            /// Copie de l'objet source vers l'objet cible
            /// </summary>
            /// <param name="source">L'objet servant à la copie</param>
            /// <param name="destination">l'objet à copier</param>
            protected override void Copie(IAssociationOrganismeRubrique source, IAssociationOrganismeRubrique destination)
            {
                // The return-code link is plain data here, outside the key, so changing it updates
                // the existing association instead of creating a new one.
                destination.IdCodeDUCS = source.IdCodeDUCS;
                destination.CodeAssietteDUCS = source.CodeAssietteDUCS;
                destination.CodeConditionSpecialeCotisationDUCS = source.CodeConditionSpecialeCotisationDUCS;
                destination.CodePopulationInstitutionDUCS = source.CodePopulationInstitutionDUCS;
                destination.CodePopulationNormeDUCS = source.CodePopulationNormeDUCS;
                destination.QualifiantAssietteDUCS = source.QualifiantAssietteDUCS;
                destination.CPNPrioritaire = source.CPNPrioritaire;
            }

            /// <summary>
            /// copie de la PK
            /// </summary>
            /// <param name="source">La source</param>
            /// <param name="destination">la destination</param>
            protected override void CopieSK(IAssociationOrganismeRubrique source, IAssociationOrganismeRubrique destination)
            {
                // The key is the pair of contribution body and pay item; at most one association
                // is expected per pair.
                destination.IdOrganisme = source.IdOrganisme;
                destination.IdRubrique = source.IdRubrique;
            }

            /// <summary>
            /// Conversion de la valeur de la clef étrangère cible en clef étrangère sur la source.
            /// </summary>
            /// <param name="source">L'objet cible</param>
            /// <param name="propertyName">le nom de la propriété</param>
            /// <returns>la valeur en string</returns>
            protected override string ConvertFK(IAssociationOrganismeRubrique source, string propertyName)
            {
                // Each foreign key is turned into the code of the row it points at (body code,
                // pay-item code, return code), so it can be matched in a file whose ids differ.
                // Any other property falls back to the base conversion.
                return PaieModel.Instance.DeclarationDUCSModel.AssociationOrganismeRubriqueModel.IdOrganismeProperty.Name == propertyName ? source.Organisme.Code :
                    PaieModel.Instance.DeclarationDUCSModel.AssociationOrganismeRubriqueModel.IdRubriqueProperty.Name == propertyName ? source.Rubrique.Code : PaieModel.Instance.DeclarationDUCSModel.AssociationOrganismeRubriqueModel.IdCodeDUCSProperty.Name == propertyName ? source.CodeDUCS.Code :
                    base.ConvertFK(source, propertyName);
            }

            /// <summary>
            /// Recherche de l'objet cible à partir de son id.
            /// </summary>
            /// <param name="source">L'objet source</param>
            /// <returns>L'objet correspondant</returns>
            protected override IAssociationOrganismeRubrique RechercheById(IAssociationOrganismeRubrique source)
            {
                // Matches only when the destination holds an association with the same instance
                // id.
                return DestinationMainManager.DeclarationDUCSManager.GetAssociationOrganismeRubriqueByPK(source.InstanceId);
            }

            /// <summary>
            /// Recherche de l'objet cible à partir de l'objet source
            /// </summary>
            /// <param name="source">L'objet source</param>
            /// <returns>l'objet correspondant</returns>
            protected override IAssociationOrganismeRubrique RechercheBySK(IAssociationOrganismeRubrique source)
            {
                // This lookup uses the body id and pay-item id copied by CopieSK, so those must
                // already match rows of the destination.
                return DestinationMainManager.DeclarationDUCSManager.GetAssociationOrganismeRubriqueBySK(source.IdOrganisme, source.IdRubrique);
            }

            /// <summary>
            /// Renomme le doublon
            /// </summary>
            /// <param name="doublon">le doublon</param>
            /// <param name="sage">Est-ce un SAGE ?</param>
            protected override void RenameSK(IAssociationOrganismeRubrique doublon, bool sage)
            {
            }

            /// <summary>
            /// cree un objet à l'aide de sa source
            /// </summary>
            /// <param name="source">La source</param>
            /// <returns>L'objet cree</returns>
            protected override IAssociationOrganismeRubrique Cree(IAssociationOrganismeRubrique source)
            {
                // The new association takes its key and data from the copy steps; nothing else is
                // set here.
                IAssociationOrganismeRubrique destination = New(source);
                return destination;
            }

            /// <summary>
            /// Retourne quelle type d'action est autorisé sur le transfert
            /// </summary>
            protected override TypeActionTransfert ActionTransfert { get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; } }

            /// <summary>
            /// Retourne quelle type d'action est autorisé sur le doublon
            /// </summary>
            protected override TypeActionDoublon ActionDoublon { get { return TypeActionDoublon.Delete; } }

            /// <summary>
            /// Retourne la liste des objets du type de transfert pour le manager spécifé
            /// </summary>
            /// <param name="mainManager">Le manager à prendre pour la source</param>
            /// <returns>La liste des objets</returns>
            protected override IEnumerable<IAssociationOrganismeRubrique> GetListeObjets(IPaieMainManager mainManager)
            {
                // Associations are gathered through their contribution body, so only links owned
                // by a body returned by GetAllOrganismes are transferred.
                List<IAssociationOrganismeRubrique> list = new List<IAssociationOrganismeRubrique>();
                foreach (AlteTra.Model.Dossier.IOrganisme organisme in mainManager.DossierManager.GetAllOrganismes())
                    list.AddRange(organisme.AssociationsOrganismeRubrique);

                // Returns an empty list when there are no bodies or no links.
                return list;
            }
        }
    }
}
