/*
 * Defines, for each kind of payroll reference data, a subclass of TransfertObjet that supplies the
 * per-type hooks used to carry objects from a source main manager into DestinationMainManager. The
 * kinds are contract termination reasons, holidays, regions, conventional statuses, agreement
 * groups, collective agreements, particular contracts, family situations, and the status–rubric
 * and agreement–status links. A subclass names its model and a label, and splits the copy into
 * plain data (Copie) and secondary key (CopieSK). It finds the matching destination object first
 * by InstanceId and then by secondary key, and builds new objects in Cree. Source objects come
 * from GetListeObjets on the manager passed in, while every lookup shown reads
 * DestinationMainManager. Each subclass allows both insert and update, and states whether a
 * clashing destination duplicate is renamed with a prefix or deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    internal static partial class TransfertDonnees
    {
        #region Motif de rupture de contrat
        private partial class TransfertMotifRuptureContrat : TransfertObjet<IMotifRuptureContrat>
        {
            /// <summary>
            /// Looks for a destination reason carrying the same InstanceId as the source, so the
            /// source primary key is used as is on the destination side.
            /// </summary>
            protected override IMotifRuptureContrat RechercheById(IMotifRuptureContrat source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetMotifRuptureContratByPK(source.InstanceId);
            }

            /// <summary>
            /// Second lookup, by business Code: it matches a destination reason with the same Code
            /// even when its primary key differs.
            /// </summary>
            protected override IMotifRuptureContrat RechercheBySK(IMotifRuptureContrat source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetMotifRuptureContratBySK(source.Code);
            }

            /// <summary>
            /// Goes with ActionDoublon Rename: the clashing destination record is kept, only its
            /// Code is rewritten by _addPrefixeDoublon, with sage passed through unchanged.
            /// </summary>
            protected override void RenameSK(IMotifRuptureContrat doublon, bool sage)
            {
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            /// <summary>
            /// New builds the destination from the source; unlike regions, statuses and agreements,
            /// this type has no profile sub-object to swap afterwards.
            /// </summary>
            protected override IMotifRuptureContrat Cree(IMotifRuptureContrat source)
            {
                var destination = New(source);

                return destination;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                // The two flags are combined with bitwise OR, so missing reasons may be inserted
                // and existing ones updated.
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // A destination reason that clashes on Code is renamed, not deleted; see RenameSK.
                get { return TypeActionDoublon.Rename; }
            }

            protected override IEnumerable<IMotifRuptureContrat> GetListeObjets(IPaieMainManager mainManager)
            {
                // Reads every reason from the manager given as argument, which is the side being
                // copied from, not DestinationMainManager.
                return mainManager.InfosGlobalesManager.GetAllMotifRuptureContrats();
            }
        }
        #endregion

        #region Jour férié
        /// <summary>
        /// Transfers holidays, whose secondary key is the date Jour rather than a code string.
        /// </summary>
        private class TransfertJourFerie : TransfertObjet<IJourFerie>
        {
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.JourFerieModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Jour férié"; }
            }

            protected override string LibelleObjet(IJourFerie objet)
            {
                // Holidays have no Code, so the label is the date in localized form.
                return objet.Jour.ToLocalizedString();
            }

            protected override void Copie(IJourFerie source, IJourFerie destination)
            {
                // Only Fixe and Libelle count as data here; Jour is the key and is copied on its
                // own in CopieSK.
                destination.Fixe = source.Fixe;
                destination.Libelle = source.Libelle;
            }

            protected override void CopieSK(IJourFerie source, IJourFerie destination)
            {
                // The date is the whole secondary key, so setting it is what makes the destination
                // match the source in RechercheBySK.
                destination.Jour = source.Jour;
            }

            protected override IJourFerie RechercheById(IJourFerie source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetJourFerieByPK(source.InstanceId);
            }

            protected override IJourFerie RechercheBySK(IJourFerie source)
            {
                // Matches by date: a destination holiday on the same Jour is treated as the same
                // holiday.
                return DestinationMainManager.InfosGlobalesManager.GetJourFerieBySK(source.Jour);
            }

            protected override void RenameSK(IJourFerie doublon, bool sage)
            {
                // Rien à faire : les doublons seront effacés par la suite.
            }

            /// <summary>
            /// New alone is enough here; no sub-object has to be replaced.
            /// </summary>
            protected override IJourFerie Cree(IJourFerie source)
            {
                var destination = New(source);

                return destination;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // Clashing destination holidays are deleted rather than renamed, which is why
                // RenameSK does nothing for this type.
                get { return TypeActionDoublon.Delete; }
            }

            protected override IEnumerable<IJourFerie> GetListeObjets(IPaieMainManager mainManager)
            {
                // Reads every holiday of the source manager.
                return mainManager.InfosGlobalesManager.GetAllJoursFeries();
            }
        }
        #endregion

        #region Régions
        /// <summary>
        /// Transfers regions keyed by Code; each region owns a RegionProfil that Cree rebuilds from
        /// the source profile.
        /// </summary>
        private class TransfertRegion : TransfertObjet<IRegion>
        {
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.RegionModel; }
            }
            
            protected override string LibelleClasse
            {
                get { return "Région"; }
            }

            protected override string LibelleObjet(IRegion objet)
            {
                // Regions are labelled by their Code.
                return objet.Code;
            }

            protected override void Copie(IRegion source, IRegion destination)
            {
                // Only Libelle is refreshed on update; RegionProfil is set only in Cree, so an
                // existing region keeps its own profile when updated.
                destination.Libelle = source.Libelle;
            }
            
            protected override void CopieSK(IRegion source, IRegion destination)
            {
                destination.Code = source.Code;
            }

            protected override IRegion RechercheById(IRegion source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetRegionByPK(source.InstanceId);
            }

            protected override IRegion RechercheBySK(IRegion source)
            {
                // Secondary-key lookup by Code, used when no destination region has the source
                // InstanceId.
                return DestinationMainManager.InfosGlobalesManager.GetRegionBySK(source.Code);
            }

            protected override void RenameSK(IRegion doublon, bool sage)
            {
                // The region stays in the destination under a prefixed Code built by
                // _addPrefixeDoublon, which frees the original Code for the incoming region.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            protected override IRegion Cree(IRegion source)
            {
                var destination = New(source);

                // N'est pas créé par défaut : on efface le tout de suite
                destination.RegionProfil.Delete();
                // The delete above has to come first: once this assignment runs,
                // destination.RegionProfil points at the new object and the default profile can no
                // longer be reached through it.
                destination.RegionProfil = NewPaieObject(source.RegionProfil);

                return destination;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // Clashing regions are renamed, so none is lost from the destination.
                get { return TypeActionDoublon.Rename; }
            }

            protected override IEnumerable<IRegion> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.InfosGlobalesManager.GetAllRegions();
            }
        }
        #endregion

        #region Statuts conventionnels
        /// <summary>
        /// Transfers conventional statuses keyed by Code, each owning a StatutConventionnelProfil
        /// rebuilt in Cree; status–rubric links and agreement–status links refer to these statuses.
        /// </summary>
        private class TransfertStatutConventionnel : TransfertObjet<IStatutConventionnel>
        {
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.StatutConventionnelModel; }
            }
            
            protected override string LibelleClasse
            {
                get { return "Statut conventionnel"; }
            }

            protected override string LibelleObjet(IStatutConventionnel objet)
            {
                return objet.Code;
            }

            protected override void Copie(IStatutConventionnel source, IStatutConventionnel destination)
            {
                destination.Libelle = source.Libelle;
                // TypeStatutConventionnel is copied together with Libelle, so it follows the
                // source on creation and on update alike.
                destination.TypeStatutConventionnel = source.TypeStatutConventionnel;
            }
            
            protected override void CopieSK(IStatutConventionnel source, IStatutConventionnel destination)
            {
                destination.Code = source.Code;
            }

            protected override IStatutConventionnel RechercheById(IStatutConventionnel source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetStatutConventionnelByPK(source.InstanceId);
            }

            protected override IStatutConventionnel RechercheBySK(IStatutConventionnel source)
            {
                // Lookup by Code, which is also what ConvertFK returns for the status side of the
                // links below.
                return DestinationMainManager.InfosGlobalesManager.GetStatutConventionnelBySK(source.Code);
            }

            protected override void RenameSK(IStatutConventionnel doublon, bool sage)
            {
                // Renaming keeps the destination status, and so any link that refers to it, while
                // freeing its Code.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            protected override IStatutConventionnel Cree(IStatutConventionnel source)
            {
                var destination = New(source);

                // N'est pas créé par défaut : on efface le tout de suite
                destination.StatutConventionnelProfil.Delete();
                // The delete above must come first: after this assignment the default profile is
                // no longer reachable through StatutConventionnelProfil.
                destination.StatutConventionnelProfil = NewPaieObject(source.StatutConventionnelProfil);

                return destination;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Rename; }
            }

            protected override IEnumerable<IStatutConventionnel> GetListeObjets(IPaieMainManager mainManager)
            {
                // Reads every status of the source manager.
                return mainManager.InfosGlobalesManager.GetAllStatutConventionnels();
            }
        }
        #endregion

        #region Association statut - rubrique
        /// <summary>
        /// Transfers the links between a conventional status and a rubric; the pair of ids is the
        /// whole key of a link.
        /// </summary>
        private class TransfertAssociationStatutRubrique : TransfertObjet<IAssociationStatutRubrique>
        {
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.AssociationStatutRubriqueModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Association Statut - Rubrique"; }
            }

            protected override string LibelleObjet(IAssociationStatutRubrique objet)
            {
                // Label built from both codes; for instance a status coded CAD linked to rubric
                // R01 gives "CAD - R01".
                return objet.StatutConventionnel.Code + " - " + objet.Rubrique.Code;
            }

            /// <summary>
            /// Left empty because a link has no field outside its secondary key, which CopieSK
            /// copies.
            /// </summary>
            protected override void Copie(IAssociationStatutRubrique source, IAssociationStatutRubrique destination)
            {
            }

            protected override void CopieSK(IAssociationStatutRubrique source, IAssociationStatutRubrique destination)
            {
                // Both ids are copied as held by the source link.
                destination.IdStatutConventionnel = source.IdStatutConventionnel;
                destination.IdRubrique = source.IdRubrique;
            }

            /// <summary>
            /// For the two id properties of a link, returns the Code of the referenced status or
            /// rubric instead of an id; any other property is left to the base conversion. With
            /// propertyName equal to IdRubriqueProperty.Name and a rubric coded R01, the result is
            /// R01.
            /// </summary>
            protected override string ConvertFK(IAssociationStatutRubrique source, string propertyName)
            {
                // Names are read from the model properties, so the test follows the model and not
                // a literal string.
                if (PaieModel.Instance.InfosGlobalesModel.AssociationStatutRubriqueModel.IdStatutConventionnelProperty.Name == propertyName)
                {
                    return source.StatutConventionnel.Code;
                }
                if (PaieModel.Instance.InfosGlobalesModel.AssociationStatutRubriqueModel.IdRubriqueProperty.Name == propertyName)
                {
                    return source.Rubrique.Code;
                }

                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationStatutRubrique RechercheById(IAssociationStatutRubrique source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetAssociationStatutRubriqueByPK(source.InstanceId);
            }

            protected override IAssociationStatutRubrique RechercheBySK(IAssociationStatutRubrique source)
            {
                // Looks the link up with the two ids held by the source link.
                return DestinationMainManager.InfosGlobalesManager.GetAssociationStatutRubriqueBySK(source.IdStatutConventionnel, source.IdRubrique);
            }

            protected override void RenameSK(IAssociationStatutRubrique doublon, bool sage)
            {
                // Les doublons ne seront jamais renommés car ils seront effacés par la suite.
            }

            protected override IAssociationStatutRubrique Cree(IAssociationStatutRubrique source)
            {
                // New alone builds the link; there is no sub-object to replace.
                var destination = New(source);

                return destination;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // Clashing links are deleted, never renamed, in line with the empty RenameSK.
                get { return TypeActionDoublon.Delete; }
            }

            protected override IEnumerable<IAssociationStatutRubrique> GetListeObjets(IPaieMainManager mainManager)
            {
                // Links are not read on their own: they are gathered from each status's
                // AssociationsStatutRubrique, so a source with no status yields an empty list.
                List<IAssociationStatutRubrique> retour = new List<IAssociationStatutRubrique>();
                foreach (IStatutConventionnel statutConventionnel in mainManager.InfosGlobalesManager.GetAllStatutConventionnels())
                {
                    retour.AddRange(statutConventionnel.AssociationsStatutRubrique);
                }
                return retour;
            }
        }
        #endregion

        #region Groupes de conventions
        /// <summary>
        /// Transfers groups of collective agreements, keyed by Code; agreements point to a group
        /// through IdGroupeConvention.
        /// </summary>
        private class TransfertGroupeConvention : TransfertObjet<IGroupeConvention>
        {
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.GroupeConventionModel; }
            }
            
            protected override string LibelleClasse
            {
                get { return "Groupe Convention collective"; }
            }

            protected override string LibelleObjet(IGroupeConvention objet)
            {
                return objet.Code;
            }

            protected override void Copie(IGroupeConvention source, IGroupeConvention destination)
            {
                // Only Libelle is copied as data for a group.
                destination.Libelle = source.Libelle;
            }
            
            protected override void CopieSK(IGroupeConvention source, IGroupeConvention destination)
            {
                destination.Code = source.Code;
            }

            protected override IGroupeConvention RechercheById(IGroupeConvention source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetGroupeConventionByPK(source.InstanceId);
            }

            protected override IGroupeConvention RechercheBySK(IGroupeConvention source)
            {
                // Lookup by Code, the same value ConvertFK gives for an agreement's group
                // reference.
                return DestinationMainManager.InfosGlobalesManager.GetGroupeConventionBySK(source.Code);
            }

            protected override void RenameSK(IGroupeConvention doublon, bool sage)
            {
                // The destination group stays in place under a prefixed Code built by
                // _addPrefixeDoublon.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            protected override IGroupeConvention Cree(IGroupeConvention source)
            {
                var destination = New(source);

                return destination;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // Clashing groups are renamed, not deleted.
                get { return TypeActionDoublon.Rename; }
            }

            protected override IEnumerable<IGroupeConvention> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.InfosGlobalesManager.GetAllGroupesConventions();
            }
        }
        #endregion

        #region Convention collective
        /// <summary>
        /// Transfers collective agreements, keyed by Code, each owning a ConventionCollectiveProfil
        /// and linked to a group and to statuses.
        /// </summary>
        private class TransfertConventionCollective : TransfertObjet<IConventionCollective>
        {
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.ConventionCollectiveModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Convention collective"; }
            }

            protected override string LibelleObjet(IConventionCollective objet)
            {
                return objet.Code;
            }

            protected override void Copie(IConventionCollective source, IConventionCollective destination)
            {
                // CodeBrochure, CodeIDCC, Libelle, Description, Type and the group link are
                // refreshed on both creation and update.
                destination.CodeBrochure = source.CodeBrochure;
                destination.CodeIDCC = source.CodeIDCC;
                destination.Libelle = source.Libelle;
                destination.Description = source.Description;
                destination.Type = source.Type;
                // The group is copied as an id here, while ConvertFK gives the group's Code for
                // this same property.
                destination.IdGroupeConvention = source.IdGroupeConvention;
            }

            protected override void CopieSK(IConventionCollective source, IConventionCollective destination)
            {
                destination.Code = source.Code;
            }

            /// <summary>
            /// For IdGroupeConvention, returns the Code of the source agreement's group instead of
            /// its id; other properties go to the base conversion.
            /// </summary>
            protected override string ConvertFK(IConventionCollective source, string propertyName)
            {
                if (PaieModel.Instance.InfosGlobalesModel.ConventionCollectiveModel.IdGroupeConventionProperty.Name == propertyName)
                {
                    return source.GroupeConvention.Code;
                }

                return base.ConvertFK(source, propertyName);
            }

            protected override IConventionCollective RechercheById(IConventionCollective source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetConventionCollectiveByPK(source.InstanceId);
            }

            protected override IConventionCollective RechercheBySK(IConventionCollective source)
            {
                // Lookup by Code when no destination agreement has the source InstanceId.
                return DestinationMainManager.InfosGlobalesManager.GetConventionCollectiveBySK(source.Code);
            }

            protected override void RenameSK(IConventionCollective doublon, bool sage)
            {
                // The clashing destination agreement keeps existing under a prefixed Code.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            protected override IConventionCollective Cree(IConventionCollective source)
            {
                // Creation runs in three steps: build from the source, copy Desactivee, then swap
                // the default profile for one built from the source profile. Desactivee is not
                // part of Copie, so updating an existing agreement leaves its value unchanged.
                var destination = New(source);

                destination.Desactivee = source.Desactivee; // pour ne pas devoir passer par BuildOC avant

                // N'est pas créé par défaut : on efface le tout de suite
                destination.ConventionCollectiveProfil.Delete();
                // The delete above must run first: after this assignment the default profile is no
                // longer reachable through ConventionCollectiveProfil.
                destination.ConventionCollectiveProfil = NewPaieObject(source.ConventionCollectiveProfil);

                return destination;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Rename; }
            }

            protected override IEnumerable<IConventionCollective> GetListeObjets(IPaieMainManager mainManager)
            {
                // Reads every agreement of the source manager.
                return mainManager.InfosGlobalesManager.GetAllConventionsCollectives();
            }
        }
        #endregion

        #region Association convention - statut
        /// <summary>
        /// Transfers the links between a collective agreement and a conventional status; like the
        /// status–rubric links, the pair of ids is the whole key.
        /// </summary>
        private class TransfertAssociationConventionStatut : TransfertObjet<IAssociationConventionStatut>
        {
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.AssociationConventionStatutModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Association Convention - Statut"; }
            }
            
            protected override string LibelleObjet(IAssociationConventionStatut objet)
            {
                // Label built from both codes, agreement first; for instance agreement C1 with
                // status CAD gives "C1 - CAD".
                return objet.ConventionCollective.Code + " - " + objet.StatutConventionnel.Code;
            }

            /// <summary>
            /// Left empty because a link has no field outside its secondary key.
            /// </summary>
            protected override void Copie(IAssociationConventionStatut source, IAssociationConventionStatut destination)
            {
            }

            protected override void CopieSK(IAssociationConventionStatut source, IAssociationConventionStatut destination)
            {
                destination.IdConventionCollective = source.IdConventionCollective;
                destination.IdStatutConventionnel = source.IdStatutConventionnel;
            }

            /// <summary>
            /// For the two id properties, returns the Code of the referenced agreement or status;
            /// any other property goes to the base conversion.
            /// </summary>
            protected override string ConvertFK(IAssociationConventionStatut source, string propertyName)
            {
                if (PaieModel.Instance.InfosGlobalesModel.AssociationConventionStatutModel.IdConventionCollectiveProperty.Name == propertyName)
                {
                    return source.ConventionCollective.Code;
                }
                if (PaieModel.Instance.InfosGlobalesModel.AssociationConventionStatutModel.IdStatutConventionnelProperty.Name == propertyName)
                {
                    return source.StatutConventionnel.Code;
                }

                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationConventionStatut RechercheById(IAssociationConventionStatut source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetAssociationConventionStatutByPK(source.InstanceId);
            }

            protected override IAssociationConventionStatut RechercheBySK(IAssociationConventionStatut source)
            {
                // Looks the link up with the two ids held by the source link.
                return DestinationMainManager.InfosGlobalesManager.GetAssociationConventionStatutBySK(source.IdConventionCollective, source.IdStatutConventionnel);
            }

            protected override void RenameSK(IAssociationConventionStatut doublon, bool sage)
            {
                // Les doublons ne seront jamais renommés car ils seront effacés par la suite.
            }

            protected override IAssociationConventionStatut Cree(IAssociationConventionStatut source)
            {
                var destination = New(source);
             
                return destination;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // Clashing links are deleted, never renamed, in line with the empty RenameSK.
                get { return TypeActionDoublon.Delete; }
            }

            protected override IEnumerable<IAssociationConventionStatut> GetListeObjets(IPaieMainManager mainManager)
            {
                // Links are gathered from each agreement's AssociationsConventionStatut; a source
                // with no agreement yields an empty list.
                List<IAssociationConventionStatut> retour = new List<IAssociationConventionStatut>();
                foreach (IConventionCollective convention in mainManager.InfosGlobalesManager.GetAllConventionsCollectives())
                {
                    retour.AddRange(convention.AssociationsConventionStatut);
                }
                return retour;
            }
        }
        #endregion

        #region Contrats particuliers
        /// <summary>
        /// Transfers particular contracts, keyed by Code.
        /// </summary>
        private class TransfertContratParticulier : TransfertObjet<IContratParticulier>
        {
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.ContratParticulierModel; }
            }
            
            protected override string LibelleClasse
            {
                get { return "Contrat particulier"; }
            }

            protected override string LibelleObjet(IContratParticulier objet)
            {
                return objet.Code;
            }

            protected override void Copie(IContratParticulier source, IContratParticulier destination)
            {
                destination.Libelle = source.Libelle;
                // ZoneAidee is copied along with Libelle, on creation and on update.
                destination.ZoneAidee = source.ZoneAidee;
            }
            
            protected override void CopieSK(IContratParticulier source, IContratParticulier destination)
            {
                destination.Code = source.Code;
            }

            protected override IContratParticulier RechercheById(IContratParticulier source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetContratParticulierByPK(source.InstanceId);
            }

            protected override IContratParticulier RechercheBySK(IContratParticulier source)
            {
                // Lookup by Code when no destination contract has the source InstanceId.
                return DestinationMainManager.InfosGlobalesManager.GetContratParticulierBySK(source.Code);
            }

            protected override void RenameSK(IContratParticulier doublon, bool sage)
            {
                // The clashing destination contract keeps existing under a prefixed Code.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            protected override IContratParticulier Cree(IContratParticulier source)
            {
                var destination = New(source);

                return destination;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // Clashing contracts are renamed, not deleted.
                get { return TypeActionDoublon.Rename; }
            }

            protected override IEnumerable<IContratParticulier> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.InfosGlobalesManager.GetAllContratParticuliers();
            }
        }
        #endregion

        #region Situation familiale
        private partial class TransfertSituationFamiliale : TransfertObjet<ISituationFamiliale>
        {
            /// <summary>
            /// Family situations are keyed by Code; a clash with an existing destination situation
            /// is resolved by renaming it in RenameSK.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.SituationFamilialeModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Situation familiale"; }
            }

            protected override string LibelleObjet(ISituationFamiliale objet)
            {
                return objet.Code;
            }

            protected override void Copie(ISituationFamiliale source, ISituationFamiliale destination)
            {
                // Only Libelle is copied as data for a family situation.
                destination.Libelle = source.Libelle;
            }

            protected override void CopieSK(ISituationFamiliale source, ISituationFamiliale destination)
            {
                destination.Code = source.Code;
            }

            protected override ISituationFamiliale RechercheById(ISituationFamiliale source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetSituationFamilialeByPK(source.InstanceId);
            }

            protected override ISituationFamiliale RechercheBySK(ISituationFamiliale source)
            {
                // Lookup by Code when no destination situation has the source InstanceId.
                return DestinationMainManager.InfosGlobalesManager.GetSituationFamilialeBySK(source.Code);
            }

            protected override void RenameSK(ISituationFamiliale doublon, bool sage)
            {
                // The clashing destination situation stays in place under a prefixed Code built by
                // _addPrefixeDoublon.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }
        }
        #endregion
    }
}
