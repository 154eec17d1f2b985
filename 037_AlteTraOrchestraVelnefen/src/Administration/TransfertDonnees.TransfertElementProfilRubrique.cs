/*
 * Defines transfer handlers for profile-level payroll plan elements: the rubric, variable and
 * counter elements attached to a profile, their dated versions, and the versions of
 * profile-variable associations. Each handler plugs into the generic TransfertObjet base by
 * supplying the target model, display labels, a split copy (value fields in Copie, key fields in
 * CopieSK), destination lookups by primary key and by secondary key, creation through New, and
 * readable text for foreign keys. The list methods shown gather objects by walking the profiles
 * returned by _getListeProfils for the given manager. An element whose parent profile is Standard
 * is keyed in the destination on the destination's common profile, and both CopieSK and
 * RechercheBySK apply that same rule. Version handlers key on the parent element id, the starting
 * plan update id and the start date.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Paiements;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Model;
using AlteTra.CalculsDADSU;
using System.Xml.Schema;
using AlteTra.Velnefen;
using System.Xml.XPath;


namespace AlteTra.Orchestra.Velnefen.Administration
{
    internal static partial class TransfertDonnees
    {
        #region Volet fiscal

        private partial class TransfertAssociationProfilVariableVersion : TransfertObjet<IAssociationProfilVariableVersion>
        {
            /// <summary>
            /// Flattens the versions of every profile-variable association across the profiles from
            /// _getListeProfils; a profile with no associations adds nothing, so an empty profile
            /// list yields an empty list.
            /// </summary>
            protected override IEnumerable<IAssociationProfilVariableVersion> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationProfilVariableVersion> tmp = new List<IAssociationProfilVariableVersion>();
                foreach (IProfil profil in _getListeProfils(mainManager))
                {
                    foreach (IAssociationProfilVariable association in profil.AssociationsProfilVariable)
                    {
                        // AddRange keeps the order profile by profile, then association by
                        // association, and no duplicate filtering happens here.
                        tmp.AddRange(association.Versions);
                    }
                }
                return tmp;
            }
        }

        #endregion

        #region Volet "Maj plan de paie"

        /// <summary>
        /// Handler for profile-rubric elements: value fields go through Copie, the (profile,
        /// rubric) key goes through CopieSK, and destination objects are found by instance id or by
        /// that key.
        /// </summary>
        private class TransfertElementProfilRubrique : TransfertObjet<IElementProfilRub>
        {
            #region Methodes protegees

            /// <summary>
            /// Recupére le model lié au transfert
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    // The same model is queried in ConvertFK for the names of its IdProfil and
                    // IdRubrique properties.
                    return PaieModel.Instance.PlanPaieModel.ElementProfilRubModel;
                }
            }

            /// <summary>
            /// Récupère le libellé du type d'objet transferée
            /// </summary>
            protected override string LibelleClasse
            {
                get
                {
                    // Fixed text naming the kind of object, used alongside the per-object text
                    // from LibelleObjet.
                    return "Elément Profil - Rubrique";
                }
            }

            /// <summary>
            /// Recupère le libellé affiché d'un objet lié
            /// </summary>
            /// <param name="objet">objet en cours de transfert</param>
            /// <returns></returns>
            protected override string LibelleObjet(IElementProfilRub objet)
            {
                // Both Profil and Rubrique are read directly, so both must be set; for example,
                // profile label "CADRE" and rubric code "R100" give "CADRE - R100".
                return objet.Profil.Label + " - " + objet.Rubrique.Code;
            }

            /// <summary>
            /// Only value fields are written here; IdProfil and IdRubrique are set by CopieSK, so
            /// this copy leaves the destination's key as it is.
            /// </summary>
            protected override void Copie(IElementProfilRub source, IElementProfilRub destination)
            {
                destination.Assiette = source.Assiette;
                destination.Base = source.Base;
                destination.DateRegularisation = source.DateRegularisation;
                destination.Libelle = source.Libelle;
                destination.MontantPatronal = source.MontantPatronal;
                destination.MontantSalarial = source.MontantSalarial;
                destination.TauxPatronal = source.TauxPatronal;
                destination.TauxSalarial = source.TauxSalarial;
                // This is the element's own TypeProfil field; the Standard test in CopieSK reads
                // the parent profile's type instead.
                destination.TypeProfil = source.TypeProfil;
            }

            protected override void CopieSK(IElementProfilRub source, IElementProfilRub destination)
            {
                // Example: a source element whose profile is Standard and has id 12 gets the
                // destination common profile's instance id, not 12; any other profile type keeps
                // 12.
                if (((IProfil)source.Profil).TypeProfil == TypeProfilEnum.Standard)
                {
                    // The destination's ProfilCommun must be set, and it is cast to
                    // IUbiInstanceIdHolder to read its instance id.
                    destination.IdProfil = ((IUbiInstanceIdHolder)DestinationMainManager.PlanPaieManager.ProfilCommun).InstanceId;
                }
                else
                {
                    // For non-Standard profiles the id is copied unchanged, so the link only
                    // resolves if the destination holds a profile with that same id.
                    destination.IdProfil = source.IdProfil;
                }
                // The rubric id is copied without translation, so the rubric must carry the same
                // id on both sides.
                destination.IdRubrique = source.IdRubrique;
            }

            /// <summary>
            /// Replaces the raw id of a key foreign key with readable text: IdProfil becomes the
            /// profile label and IdRubrique the rubric code; any other property name goes to the
            /// base implementation.
            /// </summary>
            protected override string ConvertFK(IElementProfilRub source, string propertyName)
            {
                // Matching uses the property names from the model rather than literal strings.
                if (PaieModel.Instance.PlanPaieModel.ElementProfilRubModel.IdProfilProperty.Name == propertyName)
                {
                    return source.Profil.Label;
                }
                else if (PaieModel.Instance.PlanPaieModel.ElementProfilRubModel.IdRubriqueProperty.Name == propertyName)
                {
                    return source.Rubrique.Code;
                }
                else
                {
                    return base.ConvertFK(source, propertyName);
                }
            }

            protected override IElementProfilRub RechercheById(IElementProfilRub source)
            {
                // Finds a destination object only when it has the same instance id as the source.
                return DestinationMainManager.PlanPaieManager.GetElementProfilRubByPK(((IUbiInstanceIdHolder)source).InstanceId);
            }

            /// <summary>
            /// Matching by secondary key uses (IdProfil, IdRubrique) as CopieSK writes them: for
            /// Standard profiles the destination's common profile id.
            /// </summary>
            protected override IElementProfilRub RechercheBySK(IElementProfilRub source)
            {
                // The ternary must stay identical to the choice made in CopieSK; if they diverged,
                // the key searched would differ from the key written.
                return DestinationMainManager.PlanPaieManager.GetElementProfilRubBySK(((IProfil)source.Profil).TypeProfil == TypeProfilEnum.Standard ? ((IUbiInstanceIdHolder)DestinationMainManager.PlanPaieManager.ProfilCommun).InstanceId : source.IdProfil, source.IdRubrique);
            }

            /// <summary>
            /// No key renaming happens for this type; the duplicate policy comes from ActionDoublon
            /// below.
            /// </summary>
            protected override void RenameSK(IElementProfilRub doublon, bool sage)
            {
                return;
            }

            protected override IElementProfilRub Cree(IElementProfilRub source)
            {
                IElementProfilRub objet;
                // The source must be a PaieObject for this cast; the object from New is cast back
                // to the element interface.
                objet = (IElementProfilRub)New((PaieObject)source);
                return objet;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    // Both flags are set, so updating a matched object and inserting a missing one
                    // are both permitted.
                    return TypeActionTransfert.Update | TypeActionTransfert.Insert;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get
                {
                    // Duplicates of this type are marked for deletion rather than renamed.
                    return TypeActionDoublon.Delete;
                }
            }
            #endregion


            /// <summary>
            /// Récupère tous les objets par rapport à la classe utilisée dans MainManager
            /// (Exemple : <code>MainManager.PlanPaieManager.ElementProfilRubs</code>)
            /// </summary>
            /// <param name="mainManager"></param>
            /// <returns></returns>
            protected override IEnumerable<IElementProfilRub> GetListeObjets(IPaieMainManager mainManager)
            {
                // Collects only the direct rubric elements of each profile; their versions are
                // gathered by TransfertElementProfilRubVersion.
                List<IElementProfilRub> tmp = new List<IElementProfilRub>();
                foreach (IProfil profil in _getListeProfils(mainManager))
                {
                    tmp.AddRange(profil.ElementsProfilRub);
                }
                return tmp;
            }
        }

        /// <summary>
        /// Handler for dated versions of profile-rubric elements, keyed by parent element id,
        /// starting plan update id and start date.
        /// </summary>
        private class TransfertElementProfilRubVersion : TransfertObjet<IElementProfilRubVersion>
        {
            #region Methodes protegees

            /// <summary>
            /// Recupére le model lié au transfert
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    // Its IdElementProfilRub and plan update property names are compared against
                    // in ConvertFK.
                    return PaieModel.Instance.PlanPaieModel.ElementProfilRubVersionModel;
                }
            }

            /// <summary>
            /// Récupère le libellé du type d'objet transferée
            /// </summary>
            protected override string LibelleClasse
            {
                get
                {
                    // Fixed text naming this kind of object.
                    return "ElementProfilRub - Plan paie";
                }
            }

            /// <summary>
            /// Recupère le libellé affiché d'un objet lié
            /// </summary>
            /// <param name="objet">objet en cours de transfert</param>
            /// <returns></returns>
            protected override string LibelleObjet(IElementProfilRubVersion objet)
            {
                // Only Profil is tested; on the other path ElementProfilRub and
                // MiseAJourPlanPaieDebut must both be set.
                if (objet.ElementProfilRub.Profil == null)
                {
                    return ""; //On est face à un enregistrement temporaire (utilisé en CreateVirgin). Pas besoin d'afficher l'erreur.
                }
                // Uses the code fields on the element rather than its Profil and Rubrique objects;
                // codes "CADRE" and "R100" with update "Janvier" give "CADRE - R100 - Janvier".
                return objet.ElementProfilRub.CodeProfil + " - " + objet.ElementProfilRub.CodeRubrique + " - " + objet.MiseAJourPlanPaieDebut.Libelle;
            }

            /// <summary>
            /// The end of validity (IdMiseAJourPlanPaieFin, DateFin) is copied as a value, so an
            /// update can move the end of a version but never its start, which is part of the key.
            /// </summary>
            protected override void Copie(IElementProfilRubVersion source, IElementProfilRubVersion destination)
            {
                destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
                destination.DateFin = source.DateFin;
                destination.Assiette = source.Assiette;
                destination.Base = source.Base;
                destination.DateRegularisation = source.DateRegularisation;
                destination.Libelle = source.Libelle;
                destination.MontantPatronal = source.MontantPatronal;
                destination.MontantSalarial = source.MontantSalarial;
                destination.TauxPatronal = source.TauxPatronal;
                destination.TauxSalarial = source.TauxSalarial;
            }

            /// <summary>
            /// The parent id is copied as is, with no Standard-profile mapping, so the parent
            /// element must have the same id in the destination as in the source.
            /// </summary>
            protected override void CopieSK(IElementProfilRubVersion source, IElementProfilRubVersion destination)
            {
                destination.IdElementProfilRub = source.IdElementProfilRub;
                destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
                destination.DateDebut = source.DateDebut;
            }

            protected override string ConvertFK(IElementProfilRubVersion source, string propertyName)
            {
                // Uses a slash, giving "CADRE/R100" for example, while LibelleObjet joins with " -
                // ".
                if (PaieModel.Instance.PlanPaieModel.ElementProfilRubVersionModel.IdElementProfilRubProperty.Name == propertyName)
                {
                    return source.ElementProfilRub.CodeProfil + "/" + source.ElementProfilRub.CodeRubrique;
                }
                else if (PaieModel.Instance.PlanPaieModel.ElementProfilRubVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
                {
                    // The starting update must be set when this property name is asked for.
                    return source.MiseAJourPlanPaieDebut.Libelle;
                }
                else if (PaieModel.Instance.PlanPaieModel.ElementProfilRubVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
                {
                    // The ending update object is read directly, so it must be set whenever the
                    // end foreign key is converted.
                    return source.MiseAJourPlanPaieFin.Libelle;
                }
                else
                {
                    return base.ConvertFK(source, propertyName);
                }
            }

            protected override IElementProfilRubVersion RechercheById(IElementProfilRubVersion source)
            {
                // Matches only a destination version holding the source's instance id.
                return DestinationMainManager.PlanPaieManager.GetElementProfilRubVersionByPK(((IUbiInstanceIdHolder)source).InstanceId);
            }

            protected override IElementProfilRubVersion RechercheBySK(IElementProfilRubVersion source)
            {
                // Searches on the same triple that CopieSK writes, with all three values taken
                // straight from the source.
                return DestinationMainManager.PlanPaieManager.GetElementProfilRubVersionBySK(source.IdElementProfilRub, source.IdMiseAJourPlanPaieDebut, source.DateDebut);
            }

            protected override void RenameSK(IElementProfilRubVersion doublon, bool sage)
            {
                // No renaming happens for this type; the duplicate policy comes from
                // ActionDoublon.
                return;
            }

            protected override IElementProfilRubVersion Cree(IElementProfilRubVersion source)
            {
                IElementProfilRubVersion objet;
                // Creates the destination object from the source through New; the source must be a
                // PaieObject.
                objet = (IElementProfilRubVersion)New((PaieObject)source);
                return objet;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    // Update and insert are both permitted, as for the parent elements.
                    return TypeActionTransfert.Update | TypeActionTransfert.Insert;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get
                {
                    // Duplicate versions are marked for deletion.
                    return TypeActionDoublon.Delete;
                }
            }
            #endregion


            /// <summary>
            /// Récupère tous les objets par rapport à la classe utilisée dans MainManager
            /// (Exemple : <code>MainManager.PlanPaieManager.ElementProfilRubs</code>)
            /// </summary>
            /// <param name="mainManager"></param>
            /// <returns></returns>
            protected override IEnumerable<IElementProfilRubVersion> GetListeObjets(IPaieMainManager mainManager)
            {
                // Two-level walk: profiles, then their rubric elements, then each element's
                // versions.
                List<IElementProfilRubVersion> tmp = new List<IElementProfilRubVersion>();
                foreach (IProfil profil in _getListeProfils(mainManager))
                {
                    foreach (IElementProfilRub element in profil.ElementsProfilRub)
                    {
                        // An element with no versions contributes nothing.
                        tmp.AddRange(element.Versions);
                    }
                }
                return tmp;
            }
        }

        /// <summary>
        /// Handler for profile-variable elements, keyed on (profile, variable) with the same
        /// Standard-profile mapping as the rubric elements.
        /// </summary>
        private class TransfertElementProfilVariable : TransfertObjet<IElementProfilVariable>
        {
            #region Methodes protegees

            /// <summary>
            /// Recupére le model lié au transfert
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    // Its IdProfil and IdVariable property names are matched in ConvertFK.
                    return PaieModel.Instance.PlanPaieModel.ElementProfilVariableModel;
                }
            }

            /// <summary>
            /// Récupère le libellé du type d'objet transferée
            /// </summary>
            protected override string LibelleClasse
            {
                get
                {
                    // Fixed text naming this kind of object.
                    return "Elément Profil - Variable";
                }
            }

            /// <summary>
            /// Recupère le libellé affiché d'un objet lié
            /// </summary>
            /// <param name="objet">objet en cours de transfert</param>
            /// <returns></returns>
            protected override string LibelleObjet(IElementProfilVariable objet)
            {
                // Profil and Variable must both be set; for example, "CADRE" with alias "TX_AT"
                // gives "CADRE - TX_AT".
                return objet.Profil.Label + " - " + objet.Variable.Alias;
            }

            /// <summary>
            /// Only TypeProfil and Valeur are value fields; the key pair is left to CopieSK.
            /// </summary>
            protected override void Copie(IElementProfilVariable source, IElementProfilVariable destination)
            {
                destination.TypeProfil = source.TypeProfil;
                destination.Valeur = source.Valeur;
            }

            protected override void CopieSK(IElementProfilVariable source, IElementProfilVariable destination)
            {
                // The parent profile's type decides the key: Standard maps to the destination
                // common profile, any other type keeps the source profile id.
                if (((IProfil)source.Profil).TypeProfil == TypeProfilEnum.Standard)
                {
                    destination.IdProfil = ((IUbiInstanceIdHolder)DestinationMainManager.PlanPaieManager.ProfilCommun).InstanceId;
                }
                else
                {
                    destination.IdProfil = source.IdProfil;
                }
                // The variable id is copied unchanged and must match on both sides.
                destination.IdVariable = source.IdVariable;
            }

            protected override string ConvertFK(IElementProfilVariable source, string propertyName)
            {
                // IdProfil is shown as the profile label and IdVariable as the variable alias;
                // other names go to the base implementation.
                if (PaieModel.Instance.PlanPaieModel.ElementProfilVariableModel.IdProfilProperty.Name == propertyName)
                {
                    return source.Profil.Label;
                }
                else if (PaieModel.Instance.PlanPaieModel.ElementProfilVariableModel.IdVariableProperty.Name == propertyName)
                {
                    return source.Variable.Alias;
                }
                else
                {
                    return base.ConvertFK(source, propertyName);
                }
            }

            protected override IElementProfilVariable RechercheById(IElementProfilVariable source)
            {
                // Instance-id lookup in the destination manager.
                return DestinationMainManager.PlanPaieManager.GetElementProfilVariableByPK(((IUbiInstanceIdHolder)source).InstanceId);
            }

            protected override IElementProfilVariable RechercheBySK(IElementProfilVariable source)
            {
                // Lookup by secondary key is on (IdProfil, IdVariable) as CopieSK writes them.
                return DestinationMainManager.PlanPaieManager.GetElementProfilVariableBySK(((IProfil)source.Profil).TypeProfil == TypeProfilEnum.Standard ? ((IUbiInstanceIdHolder)DestinationMainManager.PlanPaieManager.ProfilCommun).InstanceId : source.IdProfil, source.IdVariable);
            }

            protected override void RenameSK(IElementProfilVariable doublon, bool sage)
            {
                // No key renaming for variable elements; duplicates follow ActionDoublon.
                return;
            }

            protected override IElementProfilVariable Cree(IElementProfilVariable source)
            {
                IElementProfilVariable objet;
                // The source must be a PaieObject for this cast.
                objet = (IElementProfilVariable)New((PaieObject)source);
                return objet;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    // Matched objects may be updated and missing ones inserted.
                    return TypeActionTransfert.Update | TypeActionTransfert.Insert;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get
                {
                    // Duplicates are marked for deletion.
                    return TypeActionDoublon.Delete;
                }
            }
            #endregion


            /// <summary>
            /// Récupère tous les objets par rapport à la classe utilisée dans MainManager
            /// (Exemple : <code>MainManager.PlanPaieManager.ElementProfilRubs</code>)
            /// </summary>
            /// <param name="mainManager"></param>
            /// <returns></returns>
            protected override IEnumerable<IElementProfilVariable> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IElementProfilVariable> tmp = new List<IElementProfilVariable>();
                foreach (IProfil profil in _getListeProfils(mainManager))
                {
                    // Only direct variable elements; their versions are gathered by
                    // TransfertElementProfilVariableVersion.
                    tmp.AddRange(profil.ElementsProfilVariable);
                }
                return tmp;
            }
        }

        /// <summary>
        /// Handler for dated versions of profile-variable elements, keyed by parent element id,
        /// starting update id and start date.
        /// </summary>
        private class TransfertElementProfilVariableVersion : TransfertObjet<IElementProfilVariableVersion>
        {
            #region Methodes protegees

            /// <summary>
            /// Recupére le model lié au transfert
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    // Supplies the property names compared against in ConvertFK.
                    return PaieModel.Instance.PlanPaieModel.ElementProfilVariableVersionModel;
                }
            }

            /// <summary>
            /// Récupère le libellé du type d'objet transferée
            /// </summary>
            protected override string LibelleClasse
            {
                get
                {
                    // Fixed text naming this kind of object.
                    return "ElementProfilVariable - Plan paie";
                }
            }

            /// <summary>
            /// Recupère le libellé affiché d'un objet lié
            /// </summary>
            /// <param name="objet">objet en cours de transfert</param>
            /// <returns></returns>
            protected override string LibelleObjet(IElementProfilVariableVersion objet)
            {
                // There is no Profil null test here, so ElementProfilVariable and
                // MiseAJourPlanPaieDebut must both be set.
                return objet.ElementProfilVariable.CodeProfil + " - " + objet.ElementProfilVariable.CodeVariable + " - " + objet.MiseAJourPlanPaieDebut.Libelle;
            }

            /// <summary>
            /// The end of validity and Valeur are copied as values; the start stays fixed through
            /// the key.
            /// </summary>
            protected override void Copie(IElementProfilVariableVersion source, IElementProfilVariableVersion destination)
            {
                destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
                destination.DateFin = source.DateFin;
                destination.Valeur = source.Valeur;
            }

            /// <summary>
            /// The parent id is copied without mapping, so the destination's parent variable
            /// element must share the source's id.
            /// </summary>
            protected override void CopieSK(IElementProfilVariableVersion source, IElementProfilVariableVersion destination)
            {
                destination.IdElementProfilVariable = source.IdElementProfilVariable;
                destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
                destination.DateDebut = source.DateDebut;
            }

            protected override string ConvertFK(IElementProfilVariableVersion source, string propertyName)
            {
                // The parent is shown as "profile code/variable code", and the start and end
                // updates by their labels.
                if (PaieModel.Instance.PlanPaieModel.ElementProfilVariableVersionModel.IdElementProfilVariableProperty.Name == propertyName)
                {
                    return source.ElementProfilVariable.CodeProfil + "/" + source.ElementProfilVariable.CodeVariable;
                }
                else if (PaieModel.Instance.PlanPaieModel.ElementProfilVariableVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
                {
                    return source.MiseAJourPlanPaieDebut.Libelle;
                }
                else if (PaieModel.Instance.PlanPaieModel.ElementProfilVariableVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
                {
                    // The ending update object must be set whenever the end foreign key is
                    // converted.
                    return source.MiseAJourPlanPaieFin.Libelle;
                }
                else
                {
                    return base.ConvertFK(source, propertyName);
                }
            }

            protected override IElementProfilVariableVersion RechercheById(IElementProfilVariableVersion source)
            {
                // Instance-id lookup for variable versions.
                return DestinationMainManager.PlanPaieManager.GetElementProfilVariableVersionByPK(((IUbiInstanceIdHolder)source).InstanceId);
            }

            protected override IElementProfilVariableVersion RechercheBySK(IElementProfilVariableVersion source)
            {
                // The key triple here must match the three fields written by CopieSK.
                return DestinationMainManager.PlanPaieManager.GetElementProfilVariableVersionBySK(source.IdElementProfilVariable, source.IdMiseAJourPlanPaieDebut, source.DateDebut);
            }

            protected override void RenameSK(IElementProfilVariableVersion doublon, bool sage)
            {
                // No key renaming for these versions.
                return;
            }

            protected override IElementProfilVariableVersion Cree(IElementProfilVariableVersion source)
            {
                IElementProfilVariableVersion objet;
                // The source must be a PaieObject for this cast.
                objet = (IElementProfilVariableVersion)New((PaieObject)source);
                return objet;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    // Update and insert are both permitted.
                    return TypeActionTransfert.Update | TypeActionTransfert.Insert;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get
                {
                    // Duplicate versions are marked for deletion.
                    return TypeActionDoublon.Delete;
                }
            }
            #endregion


            /// <summary>
            /// Récupère tous les objets par rapport à la classe utilisée dans MainManager
            /// (Exemple : <code>MainManager.PlanPaieManager.ElementProfilRubs</code>)
            /// </summary>
            /// <param name="mainManager"></param>
            /// <returns></returns>
            protected override IEnumerable<IElementProfilVariableVersion> GetListeObjets(IPaieMainManager mainManager)
            {
                // Walks profiles, then variable elements, then versions; elements without versions
                // add nothing.
                List<IElementProfilVariableVersion> tmp = new List<IElementProfilVariableVersion>();
                foreach (IProfil profil in _getListeProfils(mainManager))
                {
                    foreach (IElementProfilVariable element in profil.ElementsProfilVariable)
                    {
                        tmp.AddRange(element.Versions);
                    }
                }
                return tmp;
            }
        }

        /// <summary>
        /// Handler for profile-counter elements, keyed on (profile, counter) with the same
        /// Standard-profile mapping.
        /// </summary>
        private class TransfertElementProfilCompteur : TransfertObjet<IElementProfilCompteur>
        {
            #region Methodes protegees

            /// <summary>
            /// Recupére le model lié au transfert
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    // Its IdProfil and IdCompteur property names are matched in ConvertFK.
                    return PaieModel.Instance.PlanPaieModel.ElementProfilCompteurModel;
                }
            }

            /// <summary>
            /// Récupère le libellé du type d'objet transferée
            /// </summary>
            protected override string LibelleClasse
            {
                get
                {
                    // Fixed text naming this kind of object.
                    return "Elément Profil - Compteur";
                }
            }

            /// <summary>
            /// Recupère le libellé affiché d'un objet lié
            /// </summary>
            /// <param name="objet">objet en cours de transfert</param>
            /// <returns></returns>
            protected override string LibelleObjet(IElementProfilCompteur objet)
            {
                // Profil and Compteur must both be set; the counter's code identifies it in the
                // label.
                return objet.Profil.Label + " - " + objet.Compteur.Code;
            }

            /// <summary>
            /// Copies the counter settings: acquired and taken values with their supplementary
            /// parts, taking duration and delay, and initialisation month.
            /// </summary>
            protected override void Copie(IElementProfilCompteur source, IElementProfilCompteur destination)
            {
                destination.TypeProfil = source.TypeProfil;
                destination.ValeurAcquise = source.ValeurAcquise;
                destination.ValeurAcquiseSupplementaire = source.ValeurAcquiseSupplementaire;
                destination.ValeurPrise = source.ValeurPrise;
                destination.ValeurPriseSupplementaire = source.ValeurPriseSupplementaire;
                destination.DureeDePrise = source.DureeDePrise;
                destination.DelaiDePrise = source.DelaiDePrise;
                // IdProfil and IdCompteur are not touched here; CopieSK sets them.
                destination.MoisInitialisation = source.MoisInitialisation;
            }

            protected override void CopieSK(IElementProfilCompteur source, IElementProfilCompteur destination)
            {
                // The Standard test reads the parent profile, not the element's own TypeProfil
                // copied in Copie.
                if (((IProfil)source.Profil).TypeProfil == TypeProfilEnum.Standard)
                {
                    destination.IdProfil = ((IUbiInstanceIdHolder)DestinationMainManager.PlanPaieManager.ProfilCommun).InstanceId;
                }
                else
                {
                    destination.IdProfil = source.IdProfil;
                }
                // The counter id is copied unchanged and must match on both sides.
                destination.IdCompteur = source.IdCompteur;
            }

            protected override string ConvertFK(IElementProfilCompteur source, string propertyName)
            {
                // IdProfil is shown as the profile label and IdCompteur as the counter code; other
                // names go to the base implementation.
                if (PaieModel.Instance.PlanPaieModel.ElementProfilCompteurModel.IdProfilProperty.Name == propertyName)
                {
                    return source.Profil.Label;
                }
                else if (PaieModel.Instance.PlanPaieModel.ElementProfilCompteurModel.IdCompteurProperty.Name == propertyName)
                {
                    return source.Compteur.Code;
                }
                else
                {
                    return base.ConvertFK(source, propertyName);
                }
            }

            protected override IElementProfilCompteur RechercheById(IElementProfilCompteur source)
            {
                // Instance-id lookup in the destination manager.
                return DestinationMainManager.PlanPaieManager.GetElementProfilCompteurByPK(((IUbiInstanceIdHolder)source).InstanceId);
            }

            protected override IElementProfilCompteur RechercheBySK(IElementProfilCompteur source)
            {
                // Lookup by secondary key is on (IdProfil, IdCompteur) as CopieSK writes them.
                return DestinationMainManager.PlanPaieManager.GetElementProfilCompteurBySK(((IProfil)source.Profil).TypeProfil == TypeProfilEnum.Standard ? ((IUbiInstanceIdHolder)DestinationMainManager.PlanPaieManager.ProfilCommun).InstanceId : source.IdProfil, source.IdCompteur);
            }

            protected override void RenameSK(IElementProfilCompteur doublon, bool sage)
            {
                // No key renaming for counter elements.
                return;
            }

            protected override IElementProfilCompteur Cree(IElementProfilCompteur source)
            {
                IElementProfilCompteur objet;
                // The source must be a PaieObject for this cast.
                objet = (IElementProfilCompteur)New((PaieObject)source);
                return objet;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    // Matched objects may be updated and missing ones inserted.
                    return TypeActionTransfert.Update | TypeActionTransfert.Insert;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get
                {
                    // Duplicates are marked for deletion.
                    return TypeActionDoublon.Delete;
                }
            }
            #endregion


            /// <summary>
            /// Récupère tous les objets par rapport à la classe utilisée dans MainManager
            /// (Exemple : <code>MainManager.PlanPaieManager.ElementProfilRubs</code>)
            /// </summary>
            /// <param name="mainManager"></param>
            /// <returns></returns>
            protected override IEnumerable<IElementProfilCompteur> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IElementProfilCompteur> tmp = new List<IElementProfilCompteur>();
                foreach (IProfil profil in _getListeProfils(mainManager))
                {
                    // Only direct counter elements of each profile are added.
                    tmp.AddRange(profil.ElementsProfilCompteur);
                }
                return tmp;
            }
        }

        private partial class TransfertElementProfilCompteurVersion : TransfertObjet<IElementProfilCompteurVersion>
        {
            #region Methodes protegees

            /// <summary>
            /// Recupére le model lié au transfert
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    // Supplies the property names for the parent and the start and end updates
                    // that ConvertFK compares against.
                    return PaieModel.Instance.PlanPaieModel.ElementProfilCompteurVersionModel;
                }
            }

            /// <summary>
            /// Récupère le libellé du type d'objet transferée
            /// </summary>
            protected override string LibelleClasse
            {
                get
                {
                    // Fixed text naming this kind of object.
                    return "ElementProfilCompteur - Plan paie";
                }
            }

            /// <summary>
            /// Recupère le libellé affiché d'un objet lié
            /// </summary>
            /// <param name="objet">objet en cours de transfert</param>
            /// <returns></returns>
            protected override string LibelleObjet(IElementProfilCompteurVersion objet)
            {
                // ElementProfilCompteur and MiseAJourPlanPaieDebut must both be set; there is no
                // null test as in the rubric version label.
                return objet.ElementProfilCompteur.CodeProfil + " - " + objet.ElementProfilCompteur.CodeCompteur + " - " + objet.MiseAJourPlanPaieDebut.Libelle;
            }

            /// <summary>
            /// Copies the end of validity plus the same counter settings as the parent element, so
            /// each version carries its own full set of values.
            /// </summary>
            protected override void Copie(IElementProfilCompteurVersion source, IElementProfilCompteurVersion destination)
            {
                destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
                destination.DateFin = source.DateFin;
                destination.ValeurAcquise = source.ValeurAcquise;
                destination.ValeurAcquiseSupplementaire = source.ValeurAcquiseSupplementaire;
                destination.ValeurPrise = source.ValeurPrise;
                destination.ValeurPriseSupplementaire = source.ValeurPriseSupplementaire;
                destination.DureeDePrise = source.DureeDePrise;
                destination.DelaiDePrise = source.DelaiDePrise;
                destination.MoisInitialisation = source.MoisInitialisation;
            }

            /// <summary>
            /// The key is parent element id, starting update id and start date, copied without
            /// mapping.
            /// </summary>
            protected override void CopieSK(IElementProfilCompteurVersion source, IElementProfilCompteurVersion destination)
            {
                destination.IdElementProfilCompteur = source.IdElementProfilCompteur;
                destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
                destination.DateDebut = source.DateDebut;
            }

            protected override string ConvertFK(IElementProfilCompteurVersion source, string propertyName)
            {
                // The parent is shown as "profile code/counter code"; the start and end updates
                // are shown by their labels.
                if (PaieModel.Instance.PlanPaieModel.ElementProfilCompteurVersionModel.IdElementProfilCompteurProperty.Name == propertyName)
                {
                    return source.ElementProfilCompteur.CodeProfil + "/" + source.ElementProfilCompteur.CodeCompteur;
                }
                else if (PaieModel.Instance.PlanPaieModel.ElementProfilCompteurVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
                {
                    return source.MiseAJourPlanPaieDebut.Libelle;
                }
                else if (PaieModel.Instance.PlanPaieModel.ElementProfilCompteurVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
                {
                    return source.MiseAJourPlanPaieFin.Libelle;
                }
                else
                {
                    return base.ConvertFK(source, propertyName);
                }
            }

            protected override IElementProfilCompteurVersion RechercheById(IElementProfilCompteurVersion source)
            {
                // Instance-id lookup for counter versions.
                return DestinationMainManager.PlanPaieManager.GetElementProfilCompteurVersionByPK(((IUbiInstanceIdHolder)source).InstanceId);
            }

            protected override IElementProfilCompteurVersion RechercheBySK(IElementProfilCompteurVersion source)
            {
                // The searched triple must match the fields written by CopieSK.
                return DestinationMainManager.PlanPaieManager.GetElementProfilCompteurVersionBySK(source.IdElementProfilCompteur, source.IdMiseAJourPlanPaieDebut, source.DateDebut);
            }

            protected override void RenameSK(IElementProfilCompteurVersion doublon, bool sage)
            {
                // No key renaming for counter versions.
                return;
            }

            protected override IElementProfilCompteurVersion Cree(IElementProfilCompteurVersion source)
            {
                IElementProfilCompteurVersion objet;
                // The source must be a PaieObject; the result is cast back to the version
                // interface.
                objet = (IElementProfilCompteurVersion)New((PaieObject)source);
                return objet;
            }
            #endregion
        }
        #endregion
    }
}
