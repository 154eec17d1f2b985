using System.Collections.Generic;

using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    /// <summary>
    /// Classe contenant les méthodes pour transférer les données du module DADSU.
    /// </summary>
    internal static partial class TransfertDonnees
    {
        /// <summary>
        /// Classe permettant de réaliser le transfert d'un <see cref="ICalculDADSU" />.
        /// </summary>
        private class TransfertCalculDADSU : TransfertObjet<ICalculDADSU>
        {
            /// <summary>
            /// Le modèle de l'objet à transfert.
            /// </summary>
            protected override PaieTransactableModel Model { get { return PaieModel.Instance.DeclarationDADSUModel.CalculDADSUModel; } }

            /// <summary>
            /// Le libellé de la classe associée.
            /// </summary>
            protected override string LibelleClasse { get { return "Calcul DADSU"; } }

            /// <summary>
            /// Renvoi le libellé de l'objet spécifié.
            /// </summary>
            /// <param name="objet">L'objet</param>
            /// <returns>Le libellé associé.</returns>
            protected override string LibelleObjet(ICalculDADSU objet) { return objet.Code + " - " + objet.Libelle; }

            /// <summary>
            /// Copie de l'objet source vers l'objet cible
            /// </summary>
            /// <param name="source">L'objet servant à la copie</param>
            /// <param name="destination">l'objet à copier</param>
            protected override void Copie(ICalculDADSU source, ICalculDADSU destination)
            {
                // The formula is copied as text; any codes it names must already exist in the
                // destination for it to resolve there.
                destination.Libelle = source.Libelle;
                destination.DonneeExterne = source.DonneeExterne;
                destination.Formule = source.Formule;
                destination.TypeCalcul = source.TypeCalcul;
                destination.ZoneCalculee = source.ZoneCalculee;
            }

            /// <summary>
            /// Conversion de la valeur de la clef étrangère cible en clef étrangère sur la source.
            /// </summary>
            /// <param name="source">L'objet cible</param>
            /// <param name="propertyName">le nom de la propriété</param>
            /// <returns>la valeur en string</returns>
            protected override string ConvertFK(ICalculDADSU source, string propertyName)
            {
                // A calculation has no foreign key of its own to convert, so the base conversion
                // is used for every property.
                return base.ConvertFK(source, propertyName);
            }

            /// <summary>
            /// copie de la PK
            /// </summary>
            /// <param name="source">La source</param>
            /// <param name="destination">la destination</param>
            protected override void CopieSK(ICalculDADSU source, ICalculDADSU destination)
            {
                // The code alone is the key, so a destination calculation with the same code is
                // updated rather than duplicated.
                destination.Code = source.Code;
            }

            /// <summary>
            /// Recherche de l'objet cible à partir de son id.
            /// </summary>
            /// <param name="source">L'objet source</param>
            /// <returns>L'objet correspondant</returns>
            protected override ICalculDADSU RechercheById(ICalculDADSU source)
            {
                // Matches only when the destination holds a calculation with the same instance id.
                return DestinationMainManager.DeclarationDADSUManager.GetCalculDADSUByPK(source.InstanceId);
            }

            /// <summary>
            /// Recherche de l'objet cible à partir de l'objet source
            /// </summary>
            /// <param name="source">L'objet source</param>
            /// <returns>l'objet correspondant</returns>
            protected override ICalculDADSU RechercheBySK(ICalculDADSU source)
            {
                // A destination calculation with the same code is the one that gets updated.
                return DestinationMainManager.DeclarationDADSUManager.GetCalculDADSUBySK(source.Code);
            }

            /// <summary>
            /// Renomme le doublon
            /// </summary>
            /// <param name="doublon">le doublon</param>
            /// <param name="sage">Est-ce un SAGE ?</param>
            protected override void RenameSK(ICalculDADSU doublon, bool sage)
            {
                // Duplicate calculations are renamed, not deleted, so links and formulas that
                // point at them still resolve.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            /// <summary>
            /// cree un objet à l'aide de sa source
            /// </summary>
            /// <param name="source">La source</param>
            /// <returns>L'objet cree</returns>
            protected override ICalculDADSU Cree(ICalculDADSU source)
            {
                // The new calculation takes its key and data from the copy steps.
                ICalculDADSU destination = New(source);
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
            protected override IEnumerable<ICalculDADSU> GetListeObjets(IPaieMainManager mainManager)
            {
                // Every annual-declaration calculation of the source file is transferred.
                return mainManager.DeclarationDADSUManager.GetAllCalculDADSUs();
            }
        }

        /// <summary>
        /// Classe permettant de réaliser le transfert d'un <see cref="IAssociationCalculDonneeRubrique" />.
        /// </summary>
        private class TransfertAssociationCalculDonneeRubrique : TransfertObjet<IAssociationCalculDonneeRubrique>
        {
            /// <summary>
            /// Le modèle de l'objet à transfert.
            /// </summary>
            protected override PaieTransactableModel Model { get { return PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeRubriqueModel; } }

            /// <summary>
            /// Le libellé de la classe associée.
            /// </summary>
            protected override string LibelleClasse { get { return "Association CalculDonnee - Rubrique"; } }

            /// <summary>
            /// Renvoi le libellé de l'objet spécifié.
            /// </summary>
            /// <param name="objet">L'objet</param>
            /// <returns>Le libellé associé.</returns>
            protected override string LibelleObjet(IAssociationCalculDonneeRubrique objet)
            {
                // Gives a readable label of the form calculation code - pay-item code.
                return objet.CalculDonnee.Code + " - " + objet.Rubrique.Code;
            }

            /// <summary>
            /// Copie de l'objet source vers l'objet cible
            /// </summary>
            /// <param name="source">L'objet servant à la copie</param>
            /// <param name="destination">l'objet à copier</param>
            protected override void Copie(IAssociationCalculDonneeRubrique source, IAssociationCalculDonneeRubrique destination)
            {
                // Only these four settings are copied; the pair of calculation and pay item is the
                // key and is set in CopieSK.
                destination.Desactive = source.Desactive;
                destination.Element = source.Element;
                destination.Nature = source.Nature;
                destination.Sens = source.Sens;
            }

            /// <summary>
            /// copie de la PK
            /// </summary>
            /// <param name="source">La source</param>
            /// <param name="destination">la destination</param>
            protected override void CopieSK(IAssociationCalculDonneeRubrique source, IAssociationCalculDonneeRubrique destination)
            {
                // The key is the pair of calculation and pay item, so each pair is transferred
                // once.
                destination.IdCalculDonnee = source.IdCalculDonnee;
                destination.IdRubrique = source.IdRubrique;
            }

            /// <summary>
            /// Conversion de la valeur de la clef étrangère cible en clef étrangère sur la source.
            /// </summary>
            /// <param name="source">L'objet cible</param>
            /// <param name="propertyName">le nom de la propriété</param>
            /// <returns>la valeur en string</returns>
            protected override string ConvertFK(IAssociationCalculDonneeRubrique source, string propertyName)
            {
                // Calculation and pay-item ids are turned into their codes so they can be matched
                // in a file whose ids differ.
                return PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeRubriqueModel.IdCalculDonneeProperty.Name == propertyName ? source.CalculDonnee.Code :
                    PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeRubriqueModel.IdRubriqueProperty.Name == propertyName ? source.Rubrique.Code : base.ConvertFK(source, propertyName);
            }

            /// <summary>
            /// Recherche de l'objet cible à partir de son id.
            /// </summary>
            /// <param name="source">L'objet source</param>
            /// <returns>L'objet correspondant</returns>
            protected override IAssociationCalculDonneeRubrique RechercheById(IAssociationCalculDonneeRubrique source)
            {
                // Matches only when the destination holds an association with the same instance
                // id.
                return DestinationMainManager.DeclarationsManager.GetAssociationCalculDonneeRubriqueByPK(source.InstanceId);
            }

            /// <summary>
            /// Recherche de l'objet cible à partir de l'objet source
            /// </summary>
            /// <param name="source">L'objet source</param>
            /// <returns>l'objet correspondant</returns>
            protected override IAssociationCalculDonneeRubrique RechercheBySK(IAssociationCalculDonneeRubrique source)
            {
                // This lookup uses the calculation and pay-item ids already copied by CopieSK.
                return DestinationMainManager.DeclarationsManager.GetAssociationCalculDonneeRubriqueBySK(source.IdCalculDonnee, source.IdRubrique);
            }

            /// <summary>
            /// Renomme le doublon
            /// </summary>
            /// <param name="doublon">le doublon</param>
            /// <param name="sage">Est-ce un SAGE ?</param>
            protected override void RenameSK(IAssociationCalculDonneeRubrique doublon, bool sage)
            {
            }

            /// <summary>
            /// cree un objet à l'aide de sa source
            /// </summary>
            /// <param name="source">La source</param>
            /// <returns>L'objet cree</returns>
            protected override IAssociationCalculDonneeRubrique Cree(IAssociationCalculDonneeRubrique source)
            {
                // The new link takes its key and data from the copy steps.
                IAssociationCalculDonneeRubrique destination = New(source);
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
            protected override IEnumerable<IAssociationCalculDonneeRubrique> GetListeObjets(IPaieMainManager mainManager)
            {
                // Links are gathered through each calculation, so a link whose calculation is not
                // returned by GetAllCalculDADSUs is skipped.
                List<IAssociationCalculDonneeRubrique> list = new List<IAssociationCalculDonneeRubrique>();
                foreach (ICalculDADSU tauxLegal in mainManager.DeclarationDADSUManager.GetAllCalculDADSUs())
                    list.AddRange(tauxLegal.AssociationsCalculDonneeRubrique);

                // Returns an empty list when no calculation has pay-item links.
                return list;
            }
        }

        /// <summary>
        /// Classe permettant de réaliser le transfert d'un <see cref="IAssociationCalculDonneeVariable" />.
        /// </summary>
        private class TransfertAssociationCalculDonneeVariable : TransfertObjet<IAssociationCalculDonneeVariable>
        {
            /// <summary>
            /// Le modèle de l'objet à transfert.
            /// </summary>
            protected override PaieTransactableModel Model { get { return PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeVariableModel; } }

            /// <summary>
            /// Le libellé de la classe associée.
            /// </summary>
            protected override string LibelleClasse { get { return "Association CalculDonnee - Variable"; } }

            /// <summary>
            /// Renvoi le libellé de l'objet spécifié.
            /// </summary>
            /// <param name="objet">L'objet</param>
            /// <returns>Le libellé associé.</returns>
            protected override string LibelleObjet(IAssociationCalculDonneeVariable objet)
            {
                // The variable is shown by its alias, while ConvertFK matches it by its code.
                return objet.CalculDonnee.Code + " - " + objet.Variable.Alias;
            }

            /// <summary>
            /// Copie de l'objet source vers l'objet cible
            /// </summary>
            /// <param name="source">L'objet servant à la copie</param>
            /// <param name="destination">l'objet à copier</param>
            protected override void Copie(IAssociationCalculDonneeVariable source, IAssociationCalculDonneeVariable destination)
            {
                // Only the disabled flag, nature and direction are copied; the pair of calculation
                // and variable is the key.
                destination.Desactive = source.Desactive;
                destination.Nature = source.Nature;
                destination.Sens = source.Sens;
            }

            /// <summary>
            /// copie de la PK
            /// </summary>
            /// <param name="source">La source</param>
            /// <param name="destination">la destination</param>
            protected override void CopieSK(IAssociationCalculDonneeVariable source, IAssociationCalculDonneeVariable destination)
            {
                // The key is the pair of calculation and variable.
                destination.IdCalculDonnee = source.IdCalculDonnee;
                destination.IdVariable = source.IdVariable;
            }

            /// <summary>
            /// Conversion de la valeur de la clef étrangère cible en clef étrangère sur la source.
            /// </summary>
            /// <param name="source">L'objet cible</param>
            /// <param name="propertyName">le nom de la propriété</param>
            /// <returns>la valeur en string</returns>
            protected override string ConvertFK(IAssociationCalculDonneeVariable source, string propertyName)
            {
                // The variable is cast to ICalcul to read its code, so this conversion needs every
                // linked variable to be an ICalcul.
                return PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeVariableModel.IdCalculDonneeProperty.Name == propertyName ? source.CalculDonnee.Code :
                    PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeVariableModel.IdVariableProperty.Name == propertyName ? ((ICalcul)source.Variable).Code : base.ConvertFK(source, propertyName);
            }

            /// <summary>
            /// Recherche de l'objet cible à partir de son id.
            /// </summary>
            /// <param name="source">L'objet source</param>
            /// <returns>L'objet correspondant</returns>
            protected override IAssociationCalculDonneeVariable RechercheById(IAssociationCalculDonneeVariable source)
            {
                // Matches only when the destination holds an association with the same instance
                // id.
                return DestinationMainManager.DeclarationsManager.GetAssociationCalculDonneeVariableByPK(source.InstanceId);
            }

            /// <summary>
            /// Recherche de l'objet cible à partir de l'objet source
            /// </summary>
            /// <param name="source">L'objet source</param>
            /// <returns>l'objet correspondant</returns>
            protected override IAssociationCalculDonneeVariable RechercheBySK(IAssociationCalculDonneeVariable source)
            {
                // This lookup uses the calculation and variable ids copied by CopieSK.
                return DestinationMainManager.DeclarationsManager.GetAssociationCalculDonneeVariableBySK(source.IdCalculDonnee, source.IdVariable);
            }

            /// <summary>
            /// Renomme le doublon
            /// </summary>
            /// <param name="doublon">le doublon</param>
            /// <param name="sage">Est-ce un SAGE ?</param>
            protected override void RenameSK(IAssociationCalculDonneeVariable doublon, bool sage)
            {
            }

            /// <summary>
            /// cree un objet à l'aide de sa source
            /// </summary>
            /// <param name="source">La source</param>
            /// <returns>L'objet cree</returns>
            protected override IAssociationCalculDonneeVariable Cree(IAssociationCalculDonneeVariable source)
            {
                // The new link takes its key and data from the copy steps.
                IAssociationCalculDonneeVariable destination = New(source);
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
            protected override IEnumerable<IAssociationCalculDonneeVariable> GetListeObjets(IPaieMainManager mainManager)
            {
                // Links are gathered through each calculation, in the same way as the pay-item
                // links.
                List<IAssociationCalculDonneeVariable> list = new List<IAssociationCalculDonneeVariable>();
                foreach (ICalculDADSU tauxLegal in mainManager.DeclarationDADSUManager.GetAllCalculDADSUs())
                    list.AddRange(tauxLegal.AssociationsCalculDonneeVariable);

                // Returns an empty list when no calculation has variable links.
                return list;
            }
        }

        /// <summary>
        /// Classe permettant de réaliser le transfert d'un <see cref="IAssociationCalculDonneeCumul" />.
        /// </summary>
        private partial class TransfertAssociationCalculDonneeCumul : TransfertObjet<IAssociationCalculDonneeCumul>
        {
            /// <summary>
            /// Le modèle de l'objet à transfert.
            /// </summary>
            protected override PaieTransactableModel Model { get { return PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeCumulModel; } }

            /// <summary>
            /// Le libellé de la classe associée.
            /// </summary>
            protected override string LibelleClasse { get { return "Association CalculDonnee - Cumul"; } }

            /// <summary>
            /// Renvoi le libellé de l'objet spécifié.
            /// </summary>
            /// <param name="objet">L'objet</param>
            /// <returns>Le libellé associé.</returns>
            protected override string LibelleObjet(IAssociationCalculDonneeCumul objet)
            {
                // Gives a readable label of the form calculation code - total code.
                return objet.CalculDonnee.Code + " - " + objet.Cumul.Code;
            }

            /// <summary>
            /// Copie de l'objet source vers l'objet cible
            /// </summary>
            /// <param name="source">L'objet servant à la copie</param>
            /// <param name="destination">l'objet à copier</param>
            protected override void Copie(IAssociationCalculDonneeCumul source, IAssociationCalculDonneeCumul destination)
            {
                // The direction is the only setting copied; the pair of calculation and total is
                // the key.
                destination.Sens = source.Sens;
            }

            /// <summary>
            /// copie de la PK
            /// </summary>
            /// <param name="source">La source</param>
            /// <param name="destination">la destination</param>
            protected override void CopieSK(IAssociationCalculDonneeCumul source, IAssociationCalculDonneeCumul destination)
            {
                // The key is the pair of calculation and total.
                destination.IdCalculDonnee = source.IdCalculDonnee;
                destination.IdCumul = source.IdCumul;
            }
        }
    }
}
