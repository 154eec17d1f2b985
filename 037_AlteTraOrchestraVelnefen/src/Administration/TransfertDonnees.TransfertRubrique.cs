/*
 * Carries payroll-plan data (rubriques, their versions and DUCS suffixes, group links and model
 * profiles) from a source database into a destination one, each kind through a nested class that
 * fills in the hooks of the generic TransfertObjet<T>. For each kind, GetListeObjets lists the
 * objects of a manager, RechercheById and RechercheBySK look for a matching destination object by
 * instance id or by secondary key through DestinationMainManager, Cree builds a new one, CopieSK
 * and Copie move key and data fields, and ConvertFK turns foreign keys into readable codes.
 * Objects treated as duplicates are either renamed with a prefix or deleted, as ActionDoublon
 * says. The rubrique transfer also keeps state across a run: _avantTransfert notes each user
 * rubrique with the FlagSageEnum.Sage rubrique before it, Copie records the new orders of those
 * rubriques, and _apresTransfert shifts the user rubriques and computes NumeroMax, so one instance
 * must see these three steps in that order.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Meta;
using System.Xml.Serialization;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Outils;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Velnefen.DeclarationDUCS;
using AlteTra.Velnefen.PlanPaie;
using AlteTra.CalculsDADSU;
using System.Data.SqlServerCe;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDUCS;

#endregion

namespace AlteTra.Orchestra.Velnefen.Administration
{
	internal static partial class TransfertDonnees
	{
        #region Objets copiés

        #region Association Groupe - Compteur

        partial class TransfertAssociationGroupeCompteur : TransfertObjet<IAssociationGroupeCompteur>
		{
            #region Redefinition

            /// <summary>
            /// Looks in the destination base, not the source, for the association carrying the same
            /// instance id as the source one.
            /// </summary>
            protected override IAssociationGroupeCompteur RechercheById(IAssociationGroupeCompteur source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationGroupeCompteurByPK(source.InstanceId);
            }

            /// <summary>
            /// The secondary key of an association is the pair of group id and counter id, so two
            /// associations linking the same group and counter count as the same object.
            /// </summary>
            protected override IAssociationGroupeCompteur RechercheBySK(IAssociationGroupeCompteur source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationGroupeCompteurBySK(source.IdGroupeVariable, source.IdCompteur);
            }

            protected override void RenameSK(IAssociationGroupeCompteur doublon, bool sage)
            {
                // le changement de sk n'a pas de sens pour les associations
            }

            /// <summary>
            /// Builds the destination association from the source through the base class's New; no
            /// field is set here beyond what New does.
            /// </summary>
            protected override IAssociationGroupeCompteur Cree(IAssociationGroupeCompteur source)
            {
                IAssociationGroupeCompteur pastille = New(source);

                return pastille;
            }

            /// <summary>
            /// Both updating matching objects and inserting new ones are allowed, the two flags
            /// being combined with a bitwise or.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Update | TypeActionTransfert.Insert;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // On supprime la donnée de la destination car il n'y a pas de sens sur la modification, avant c'etait une suppression de la source qui se faisait
                get { return TypeActionDoublon.Delete; }
            }

            /// <summary>
            /// Associations are not read directly: each group of the given manager is visited and
            /// its AssociationsGroupeCompteur appended, so the list holds, group after group, every
            /// association reachable from a group.
            /// </summary>
            protected override IEnumerable<IAssociationGroupeCompteur> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationGroupeCompteur> liste = new List<IAssociationGroupeCompteur>();

                // on doit passer par les groupes
                foreach (IGroupeVariable groupe in mainManager.PlanPaieManager.GetAllGroupeVariables())
                {
                    liste.AddRange(groupe.AssociationsGroupeCompteur);
                }
                return liste;
            }
            #endregion

        }
		#endregion

        #region Rubrique

        /// <summary>
        /// Transfers rubriques keyed by Code and renames duplicates. When the source is the
        /// reference base, it also keeps user rubriques placed right after the FlagSageEnum.Sage
        /// rubrique they followed, through state filled by _avantTransfert, then Copie, then read
        /// by _apresTransfert.
        /// </summary>
        class TransfertRubrique : TransfertObjet<IRubrique>
        {
            #region Attributs
            /// <summary>
            /// Set by Copie once a destination rubrique with a nonzero order receives a different
            /// order from the source; while false, _apresTransfert only computes NumeroMax and
            /// leaves user rubriques untouched.
            /// </summary>
            public bool RubriquesRenumerotees = false;

            /*
             * On a besoin de savoir le plus grand numero des deux bases pour déterminer le plus grand numero
             * des rubriques utilisateur en fin de transfert et autoriser la création de nouvelles rubriques utilisateur
             */
            private long _numeroMaxDestination = -1;
            /// <summary>
            /// Both maxima start at -1 so the first order seen replaces them, and they are only
            /// raised in Copie when the source is the reference base; otherwise NumeroMax ends at
            /// -1 unless renumbering is flagged.
            /// </summary>
            private long _numeroMaxSource = -1;
            /// <summary>
            /// Read after the run: the highest order among source rubriques, destination rubriques
            /// as they stood before copy and, when renumbering happened, user rubriques before and
            /// after their shift.
            /// </summary>
            public long NumeroMax = -1;

            /// <summary>
            /// Snapshot of one user rubrique and the flagged rubrique just before it in destination
            /// order, taken before any copy changes those orders.
            /// </summary>
            private class infosOrdre
            {
                public IRubrique RubriqueUtilisateur;
                /// <summary>
                /// Copie compares this id with destination.InstanceId to fill
                /// NouveauNumeroPrecedente; it stays null when the user rubrique came before every
                /// flagged rubrique.
                /// </summary>
                public Guid? IdPrecedenteSage;
                public String CodePrecedente;
                /// <summary>
                /// Order of the preceding flagged rubrique before the transfer; subtracted from
                /// NouveauNumeroPrecedente to get the shift.
                /// </summary>
                public long? AncienNumeroPrecedente;
                /// <summary>
                /// Stays null until Copie meets the preceding rubrique as a destination; if still
                /// null at the end, _apresTransfert reports that rubrique as deleted instead of
                /// shifting.
                /// </summary>
                public long? NouveauNumeroPrecedente;

                /// <summary>
                /// A null precedente leaves IdPrecedenteSage, AncienNumeroPrecedente and
                /// CodePrecedente all null, which _apresTransfert reads as "no predecessor".
                /// </summary>
                public infosOrdre(IRubrique rubriqueUtilisateur, IRubrique precedente)
                {
                    RubriqueUtilisateur = rubriqueUtilisateur;
                    if (precedente != null) // sinon pas de rubrique précedente, si la rubrique n'était pas la 1ère
                    {
                        IdPrecedenteSage = precedente.InstanceId;
                        AncienNumeroPrecedente = precedente.Ordre;
                        CodePrecedente = precedente.Code;
                    }
                }
            };

            /// <summary>
            /// One entry per user rubrique of the destination, in destination order; stays empty
            /// when the source is not the reference base.
            /// </summary>
            private readonly List<infosOrdre> _listeRubriquesUtilisateur = new List<infosOrdre>();

            #endregion

            #region Redefinition

            /// <summary>
            /// Runs before any copy, so the orders it records are still the destination's original
            /// ones.
            /// </summary>
            protected override void _avantTransfert()
            {
                if (IsSourceBaseReference == false)
                    return;
                // Recherche des rubriques utilisateur avant la base source

                IRubrique precedente = null;
                // In order, each non-flagged rubrique is stored with the last flagged rubrique
                // seen so far, and each flagged rubrique becomes the new predecessor. Example:
                // flagged A at 100, user X at 105, user Y at 110, flagged B at 200 ties both X and
                // Y to A; a user rubrique before any flagged one gets none.
                foreach (IRubrique rub in DestinationMainManager.PlanPaieManager.GetAllRubriquesByOrdre())
                {
                    if (rub.FlagSage != FlagSageEnum.Sage)
                        _listeRubriquesUtilisateur.Add(new infosOrdre(rub, precedente));

                    if (rub.FlagSage == FlagSageEnum.Sage)
                        precedente = rub;
                }
            }

            /// <summary>
            /// Uses what _avantTransfert and Copie gathered, so it must run after all rubriques are
            /// copied.
            /// </summary>
            protected override void _apresTransfert()
            {
                // on cherche le numero max des deux bases
                NumeroMax = Math.Max(_numeroMaxDestination, _numeroMaxSource);

                if (RubriquesRenumerotees == false)
                    return; // pas besoin de gérer le numéro d'ordre des rubriques, on renvoie le numéro le plus grand

                // traitement des rubriques utilisateur
                foreach (var info in _listeRubriquesUtilisateur)
                {
                    // recherche du numero max pour les rubriques residuelles
                    if (info.RubriqueUtilisateur.Ordre > NumeroMax)
                        NumeroMax = info.RubriqueUtilisateur.Ordre;

                    // Kept before any shift so the message can show both old and new order.
                    long ancienNumero = info.RubriqueUtilisateur.Ordre;

                    // la rubrique précedente existait
                    if (info.IdPrecedenteSage != null)
                    {
                        // la rubrique précedente existe toujours, on decale le numeroordre de la difference des numeros ordre
                        if (info.NouveauNumeroPrecedente != null)
                        {
                            // The shift is the predecessor's new order minus its old one, so the
                            // user rubrique keeps its gap. Example: A moved from 100 to 300, X at
                            // 105 becomes 305. AncienNumeroPrecedente has a value here because it
                            // is set together with IdPrecedenteSage.
                            long difference = info.NouveauNumeroPrecedente.Value - info.AncienNumeroPrecedente.Value;
                            // Equal orders leave the rubrique as it is and add no message.
                            if (difference != 0) // changement de numéro
                            {
                                info.RubriqueUtilisateur.Ordre += difference;
                                // Only an information entry is added; the new order is already set
                                // on the rubrique.
                                ErrorContainer.AddInformation(null, "", String.Format("{0} : La rubrique {1} a été renumérotée, ancien numéro {2}, nouveau numéro {3}.", LibelleClasse, LibelleObjet(info.RubriqueUtilisateur), ancienNumero, info.RubriqueUtilisateur.Ordre));
                            }
                        }   // la rubrique précedente a été supprimée, on ne fait rien (erreur utilisateur), on ajoute juste un message pour evnetuelement corriger le numeroOrdre
                        else
                            ErrorContainer.AddInformation(null, "", String.Format("{0} : La rubrique {1} avait un numéro d'ordre qui suivait la rubrique {2}. La rubrique {2} a été supprimée, vérifiez le numéro d'ordre pour le calcul.", LibelleClasse, LibelleObjet(info.RubriqueUtilisateur), info.CodePrecedente));
                    }

                    // Checked again after the shift, since an upward shift can exceed the maximum;
                    // the check at the top of the loop covers the old order when the shift goes
                    // down.
                    if (info.RubriqueUtilisateur.Ordre > NumeroMax)
                        NumeroMax = info.RubriqueUtilisateur.Ordre;
                }
            }

            /// <summary>
            /// Same RubriqueModel whose property names ConvertFK compares against.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.RubriqueModel; }
            }

            protected override string LibelleClasse
            {
                get
                {
                    return "Rubrique";
                }
            }
            /// <summary>
            /// A rubrique is named by its code in messages, including the renumbering ones of
            /// _apresTransfert.
            /// </summary>
            protected override string LibelleObjet(IRubrique objet)
            {
                return objet.Code;
            }

            /// <summary>
            /// Copies every data field from source to destination, a few guarded by
            /// IsSourceBaseReference; in the reference case it also flags renumbering, fills the
            /// predecessors' new orders and raises both maxima, all before Ordre is overwritten
            /// further down.
            /// </summary>
            protected override void Copie(IRubrique source, IRubrique destination)
            {
                destination.Base = source.Base;

                // Outside the reference case CodeDUCS and LibelleCodeDUCS are never touched.
                if (IsSourceBaseReference)
                {
                    // on ne met pas a jour si la valeur de la source est vide (si on est passé par le fichier xmltar, et que l'utilisateur à rempli un sur les deux besoin de garder la valeur saisit la première fois)
                    if (!String.IsNullOrEmpty(source.CodeDUCS) && String.IsNullOrEmpty(destination.CodeDUCS))
                        destination.CodeDUCS = source.CodeDUCS;
                    // idem 
                    if (!String.IsNullOrEmpty(source.LibelleCodeDUCS) && String.IsNullOrEmpty(destination.LibelleCodeDUCS))
                        destination.LibelleCodeDUCS = source.LibelleCodeDUCS;
                }

                destination.ConditionAffectation = source.ConditionAffectation;
                destination.ConditionApplication = source.ConditionApplication;
                destination.DateRegularisation = source.DateRegularisation;
                destination.ExclueGarantieNetAPayer = source.ExclueGarantieNetAPayer;
                destination.FrontSaisieElements = source.FrontSaisieElements;
                destination.IdAssiette = source.IdAssiette;
                destination.IdCodeDUCS = source.IdCodeDUCS;
                // When the source is not the reference base, IdOrganisme is not copied at all,
                // even if the source has one.
                if (IsSourceBaseReference && source.IdOrganisme.HasValue) // si idOrganisme n'est pas défini, on ne modifie pas la valeur déjà présente
                {
                    destination.IdOrganisme = source.IdOrganisme;
                }
                destination.IdTranche = source.IdTranche;
                destination.Libelle = source.Libelle;
                destination.LibelleCourt = source.LibelleCourt;
                destination.ModeCalcul = source.ModeCalcul;
                destination.MoisActivation = source.MoisActivation;
                destination.MoisInitialisation = source.MoisInitialisation;
                destination.ReinitialisationSortieDuSalarie = source.ReinitialisationSortieDuSalarie;
                destination.MoisRegularisation = source.MoisRegularisation;
                destination.MontantPatronal = source.MontantPatronal;
                destination.MontantSalarial = source.MontantSalarial;

                if (IsSourceBaseReference)
                {
                    // A destination order of 0 is not counted as renumbering; any other
                    // difference, say destination 120 and source 130, sets RubriquesRenumerotees.
                    if ((destination.Ordre != 0) && (destination.Ordre != source.Ordre))
                        RubriquesRenumerotees = true;

                    // on cherche si une rubrique principale a été renumérotée
                    var t = _listeRubriquesUtilisateur.FindAll(delegate(infosOrdre item)
                    {
                        // Picks every user rubrique whose predecessor is this destination
                        // rubrique; several user rubriques can share one predecessor.
                        return item.IdPrecedenteSage == destination.InstanceId;
                    });

                    foreach (var res in t)
                    {
                        // The source order is the order this predecessor will hold after the
                        // assignment below, which _apresTransfert uses to compute the shift.
                        res.NouveauNumeroPrecedente = source.Ordre;
                    }

                    // recherche du numeroMax des deux bases pour utilisation ultérieure du numeramteur
                    #region mise à jour du numero Max
                    if (_numeroMaxSource < source.Ordre)
                        _numeroMaxSource = source.Ordre;

                    // Must read destination.Ordre before it is overwritten below, so this maximum
                    // reflects destination orders as they were before the transfer.
                    if (_numeroMaxDestination < destination.Ordre)
                        _numeroMaxDestination = destination.Ordre;
                    #endregion
                }

                // Copied in every case, so outside the reference case a destination rubrique
                // simply takes the source order with no tracking.
                destination.Ordre = source.Ordre;
                destination.Sens = source.Sens;
                destination.TauxPatronal = source.TauxPatronal;
                destination.TauxSalarial = source.TauxSalarial;
                destination.TypeOrganisme = source.TypeOrganisme;
                destination.TypeRubrique = source.TypeRubrique;

                // attributs n'existant qu'à partir de SVIP4
                destination.Aide = source.Aide;
                destination.CodeAssietteDUCS = source.CodeAssietteDUCS;
                destination.CodeConditionSpecialeCotisationDUCS = source.CodeConditionSpecialeCotisationDUCS;
                destination.CodePopulationNormeDUCS = source.CodePopulationNormeDUCS;
                destination.QualifiantAGFFAPEC = source.QualifiantAGFFAPEC;
                destination.QualifiantAssietteDUCS = source.QualifiantAssietteDUCS;
                destination.QualifiantLigneCotisationDUCS = source.QualifiantLigneCotisationDUCS;
            }

            /// <summary>
            /// Code is the secondary key RechercheBySK searches on.
            /// </summary>
            protected override void CopieSK(IRubrique source, IRubrique destination)
            {
                destination.Code = source.Code;
            }

            /// <summary>
            /// Turns a foreign-key property into the code of the object it points to, checking
            /// assiette, organisme, tranche and DUCS code in that order; any other property goes to
            /// the base class. Example: the IdTranche property returns source.Tranche.Code.
            /// </summary>
            protected override string ConvertFK(IRubrique source, string propertyName)
            {
                UbiPropertyGeneric propAssiette = PaieModel.Instance.PlanPaieModel.RubriqueModel.IdAssietteProperty;
                if (propAssiette.Name == propertyName)
                    return source.Assiette.Code;

                UbiPropertyGeneric propOrganisme = PaieModel.Instance.PlanPaieModel.RubriqueModel.IdOrganismeProperty;
                if (propOrganisme.Name == propertyName)
                    return source.Organisme.Code;

                UbiPropertyGeneric propTranche = PaieModel.Instance.PlanPaieModel.RubriqueModel.IdTrancheProperty;
                if (propTranche.Name == propertyName)
                    return source.Tranche.Code;

                UbiPropertyGeneric propDuc = PaieModel.Instance.PlanPaieModel.RubriqueModel.IdCodeDUCSProperty;
                if (propDuc.Name == propertyName)
                    return source.CodeDUCSEdi.Code;

                return base.ConvertFK(source, propertyName);
            }

            protected override IRubrique RechercheById(IRubrique source)
            {
                return DestinationMainManager.PlanPaieManager.GetRubriqueByPK(source.InstanceId);
            }

            protected override IRubrique RechercheBySK(IRubrique source)
            {
                // Matching is by code alone, so a destination rubrique with another instance id
                // but the same code is found here.
                return DestinationMainManager.PlanPaieManager.GetRubriqueBySK(source.Code);
            }

            /// <summary>
            /// The sage flag is passed through to _addPrefixeDoublon, which builds the prefixed
            /// code.
            /// </summary>
            protected override void RenameSK(IRubrique doublon, bool sage)
            {
                doublon.Code = TransfertDonnees._addPrefixeDoublon(doublon.Code, sage);
            }

            /// <summary>
            /// Active, FrontActivee and FrontFavori are set only at creation and not in Copie, so
            /// an update keeps the destination's values for them.
            /// </summary>
            protected override IRubrique Cree(IRubrique source)
            {
                IRubrique pastille = New(source);

                // ces attributs ne dépendent pas d'un fichier référentiel, on les reprend de la base source
                pastille.Active = source.Active;
                pastille.FrontActivee = source.FrontActivee;
                pastille.FrontFavori = source.FrontFavori;

                return pastille;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Update | TypeActionTransfert.Insert;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // Unlike the association and version transfers, duplicates are handled by
                // RenameSK, which prefixes their code.
                get { return TypeActionDoublon.Rename; }
            }

            /// <summary>
            /// Returns every rubrique of the given manager with no ordering, unlike _avantTransfert
            /// which reads them by order.
            /// </summary>
            protected override IEnumerable<IRubrique> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.PlanPaieManager.GetAllRubriques();
            }

            #endregion

        }
		#endregion

        #region Rubrique - Plan Paie

        /// <summary>
        /// Transfers rubrique versions, one per pair of rubrique and plan update; only base,
        /// amounts and rates are copied as data.
        /// </summary>
        class TransfertRubriqueVersion : TransfertObjet<IRubriqueVersion>
        {
            #region Redefinition

            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.RubriqueVersionModel; }
            }
            protected override String LibelleClasse
            {
                get
                {
                    return "Rubrique - Plan paie";
                }
            }

            protected override string LibelleObjet(IRubriqueVersion objet)
            {
                // Label joins the rubrique code and the plan update's label with " - ".
                return objet.Rubrique.Code + " - " + objet.MiseAJourPlanPaie.Libelle;
            }

            protected override void Copie(IRubriqueVersion source, IRubriqueVersion destination)
            {
                destination.Base = source.Base;
                destination.MontantPatronal = source.MontantPatronal;
                destination.MontantSalarial = source.MontantSalarial;
                destination.TauxPatronal = source.TauxPatronal;
                destination.TauxSalarial = source.TauxSalarial;
            }

            /// <summary>
            /// The secondary key is the pair of rubrique id and plan-update id, the same pair
            /// RechercheBySK searches on.
            /// </summary>
            protected override void CopieSK(IRubriqueVersion source, IRubriqueVersion destination)
            {
                destination.IdRubrique = source.IdRubrique;
                destination.IdMiseAJourPlanPaie = source.IdMiseAJourPlanPaie;
            }

            /// <summary>
            /// IdRubrique maps to the rubrique code, while IdMiseAJourPlanPaie maps to the plan
            /// update's label rather than a code.
            /// </summary>
            protected override string ConvertFK(IRubriqueVersion source, string propertyName)
            {
                UbiPropertyGeneric propRubrique = PaieModel.Instance.PlanPaieModel.RubriqueVersionModel.IdRubriqueProperty;
                if (propRubrique.Name == propertyName)
                    return source.Rubrique.Code;

                UbiPropertyGeneric propMiseajourpp = PaieModel.Instance.PlanPaieModel.RubriqueVersionModel.IdMiseAJourPlanPaieProperty;
                if (propMiseajourpp.Name == propertyName)
                    return source.MiseAJourPlanPaie.Libelle;

                return base.ConvertFK(source, propertyName);
            }

            protected override IRubriqueVersion RechercheById(IRubriqueVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetRubriqueVersionByPK(source.InstanceId);
            }

            protected override IRubriqueVersion RechercheBySK(IRubriqueVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetRubriqueVersionBySK(source.IdRubrique, source.IdMiseAJourPlanPaie);
            }

            protected override void RenameSK(IRubriqueVersion doublon, bool sage)
            {
                //rien. La rubrique est déjà renommée par le transfert des rubriques.
            }

            protected override IRubriqueVersion Cree(IRubriqueVersion source)
            {
                IRubriqueVersion pastille = New(source);

                return pastille;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Update | TypeActionTransfert.Insert;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // Duplicates are deleted, which fits RenameSK doing nothing for versions.
                get { return TypeActionDoublon.Delete; }
            }

            /// <summary>
            /// Versions are reached through each rubrique of the given manager, so the list holds
            /// every version attached to a rubrique, grouped by rubrique.
            /// </summary>
            protected override IEnumerable<IRubriqueVersion> GetListeObjets(IPaieMainManager mainManager)
            {
                System.Collections.Generic.List<IRubriqueVersion> liste = new System.Collections.Generic.List<IRubriqueVersion>();

                foreach (IRubrique rub in mainManager.PlanPaieManager.GetAllRubriques())
                {
                    liste.AddRange(rub.Versions);
                }
                return liste;
            }

            #endregion
        }
		#endregion     

        #region Suffixe Rubrique DUCS

        /// <summary>
        /// Transfers the DUCS suffix tied to a rubrique; its secondary key is the rubrique id
        /// alone, so a lookup finds at most one suffix per rubrique.
        /// </summary>
        class TransfertSuffixeRubriqueDUCS : TransfertObjet<ISuffixeRubriqueDUCS>
        {
            #region Redefinition

            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.DeclarationDUCSModel.SuffixeRubriqueDUCSModel; }
            }
            protected override String LibelleClasse
            {
                get
                {
                    return "Rubrique - Suffixe DUCS";
                }
            }

            protected override string LibelleObjet(ISuffixeRubriqueDUCS objet)
            {
                return objet.Rubrique.Code;
            }

            /// <summary>
            /// Copies the DUCS rate, base and amount fields only; the link to the rubrique is set
            /// by CopieSK.
            /// </summary>
            protected override void Copie(ISuffixeRubriqueDUCS source, ISuffixeRubriqueDUCS destination)
            {
                destination.TauxAT = source.TauxAT;
                destination.Base = source.Base;
                destination.BasePlafonnee = source.BasePlafonnee;
                destination.BaseDeplafonnee = source.BaseDeplafonnee;
                destination.MontantSalarial = source.MontantSalarial;
                destination.MontantPatronal = source.MontantPatronal;
                destination.MtsSalarialPatronalPlafonnes = source.MtsSalarialPatronalPlafonnes;
                destination.MtsSalarialPatronalDeplafonnes = source.MtsSalarialPatronalDeplafonnes;
            }

            protected override void CopieSK(ISuffixeRubriqueDUCS source, ISuffixeRubriqueDUCS destination)
            {
                destination.IdRubrique = source.IdRubrique;
            }

            protected override string ConvertFK(ISuffixeRubriqueDUCS source, string propertyName)
            {
                UbiPropertyGeneric propRubrique = PaieModel.Instance.DeclarationDUCSModel.SuffixeRubriqueDUCSModel.IdRubriqueProperty;
                if (propRubrique.Name == propertyName)
                    return source.Rubrique.Code;

                return base.ConvertFK(source, propertyName);
            }

            protected override ISuffixeRubriqueDUCS RechercheById(ISuffixeRubriqueDUCS source)
            {
                return DestinationMainManager.DeclarationDUCSManager.GetSuffixeRubriqueDUCSByPK(source.InstanceId);
            }

            protected override ISuffixeRubriqueDUCS RechercheBySK(ISuffixeRubriqueDUCS source)
            {
                // Searched through the DUCS declaration manager, not the plan manager used for
                // rubriques.
                return DestinationMainManager.DeclarationDUCSManager.GetSuffixeRubriqueDUCSBySK(source.IdRubrique);
            }

            protected override void RenameSK(ISuffixeRubriqueDUCS doublon, bool sage)
            {
                //rien. La rubrique est déjà renommée par le transfert des Rubriques.
            }

            protected override ISuffixeRubriqueDUCS Cree(ISuffixeRubriqueDUCS source)
            {
                ISuffixeRubriqueDUCS pastille = New(source);

                return pastille;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Update | TypeActionTransfert.Insert;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Delete; }
            }

            /// <summary>
            /// Rubriques without a suffix add nothing, so the list holds one suffix per rubrique
            /// that has one and no null entries.
            /// </summary>
            protected override IEnumerable<ISuffixeRubriqueDUCS> GetListeObjets(IPaieMainManager mainManager)
            {
                List<ISuffixeRubriqueDUCS> liste = new List<ISuffixeRubriqueDUCS>();

                foreach (IRubrique rub in mainManager.PlanPaieManager.GetAllRubriques())
                {
                    if (rub.SuffixeRubriqueDUCS != null)
                        liste.Add(rub.SuffixeRubriqueDUCS);
                }
                return liste;
            }

            #endregion

        }
		#endregion   

        #region Association Groupe - Rubrique

        /// <summary>
        /// Transfers the link between a variable group and a rubrique, keyed by the two ids; Ordre
        /// is the only data field copied.
        /// </summary>
        class TransfertAssociationGroupeRubrique : TransfertObjet<IAssociationGroupeRubrique>
		{
            #region Redefinition

            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.AssociationGroupeRubriqueModel; }
            }

            protected override string LibelleClasse
            {
                get
                {
                    return "Association Groupe - Rubrique";
                }
            }
            protected override string LibelleObjet(IAssociationGroupeRubrique objet)
            {
                // Label joins the group code and the rubrique code with " - ".
                return objet.Groupe.Code + " - " + objet.Rubrique.Code;
            }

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
            /// IdGroupeVariable maps to the group code and IdRubrique to the rubrique code; other
            /// properties go to the base class.
            /// </summary>
            protected override string ConvertFK(IAssociationGroupeRubrique source, string propertyName)
            {
                UbiPropertyGeneric propGroupe = PaieModel.Instance.PlanPaieModel.AssociationGroupeRubriqueModel.IdGroupeVariableProperty;
                if (propGroupe.Name == propertyName)
                    return source.Groupe.Code;

                UbiPropertyGeneric propRubrique = PaieModel.Instance.PlanPaieModel.AssociationGroupeRubriqueModel.IdRubriqueProperty;
                if (propRubrique.Name == propertyName)
                    return source.Rubrique.Code;

                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationGroupeRubrique RechercheById(IAssociationGroupeRubrique source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationGroupeRubriqueByPK(source.InstanceId);
            }

            protected override IAssociationGroupeRubrique RechercheBySK(IAssociationGroupeRubrique source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationGroupeRubriqueBySK(source.IdGroupeVariable, source.IdRubrique);
            }

            protected override void RenameSK(IAssociationGroupeRubrique doublon, bool sage)
            {
                // le changement de sk n'a pas de sens pour les associations
            }

            protected override IAssociationGroupeRubrique Cree(IAssociationGroupeRubrique source)
            {
                IAssociationGroupeRubrique pastille = New(source);

                return pastille;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Update | TypeActionTransfert.Insert;
                }
            }

            /// <summary>
            /// As for group-counter links, duplicates are deleted since RenameSK does nothing here.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                // On supprime la donnée de la destination car il n'y a pas de sens sur la modification, avant c'etait une suppression de la source qui se faisait
                get { return TypeActionDoublon.Delete; }
            }

            /// <summary>
            /// Links are read through each group of the given manager, group after group, in the
            /// same way as the counter associations.
            /// </summary>
            protected override IEnumerable<IAssociationGroupeRubrique> GetListeObjets(IPaieMainManager mainManager)
            {
                System.Collections.Generic.List<IAssociationGroupeRubrique> liste = new System.Collections.Generic.List<IAssociationGroupeRubrique>();

                // on doit passer par les groupes
                foreach(IGroupeVariable groupe in mainManager.PlanPaieManager.GetAllGroupeVariables())
                {
                    liste.AddRange(groupe.AssociationsGroupeRubrique);
                }
                return liste;
            }
            #endregion

		}
		#endregion

        #region ProfilModele

        partial class TransfertProfilModele : TransfertObjet<IProfilModele>
		{
            #region Redefinition

            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.ProfilModeleModel; }
            }

            protected override string LibelleClasse
            {
                get
                {
                    return "Profil modèle";
                }
            }
            protected override string LibelleObjet(IProfilModele objet)
            {
                return objet.Code;
            }

            /// <summary>
            /// Only ConditionAffectation and Libelle are copied as data; Code is the secondary key
            /// set by CopieSK.
            /// </summary>
            protected override void Copie(IProfilModele source, IProfilModele destination)
            {
                destination.ConditionAffectation = source.ConditionAffectation;
                destination.Libelle = source.Libelle;
            }

            protected override void CopieSK(IProfilModele source, IProfilModele destination)
            {
                destination.Code = source.Code;
            }

            protected override IProfilModele RechercheById(IProfilModele source)
            {
                return DestinationMainManager.PlanPaieManager.GetProfilModeleByPK(source.InstanceId);
            }

            protected override IProfilModele RechercheBySK(IProfilModele source)
            {
                // Matching is by code alone, as for rubriques.
                return DestinationMainManager.PlanPaieManager.GetProfilModeleBySK(source.Code);
            }

            /// <summary>
            /// A duplicate profile gets a prefixed code through _addPrefixeDoublon, with the sage
            /// flag passed through.
            /// </summary>
            protected override void RenameSK(IProfilModele doublon, bool sage)
            {
                doublon.Code = TransfertDonnees._addPrefixeDoublon(doublon.Code, sage);
            }

            protected override IProfilModele Cree(IProfilModele source)
            {
                IProfilModele pastille = New(source);

                return pastille;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Update | TypeActionTransfert.Insert;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Rename; }
            }
            #endregion

        }

		#endregion

        #endregion
    }
}
