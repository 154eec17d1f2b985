/*
 * Groups several TransfertObjet<T> subclasses nested in TransfertDonnees, each describing how one
 * kind of object moves from a source dossier to the destination. Each class names its metadata
 * model, provides a display label, and splits copying into data fields (Copie) and secondary-key
 * fields (CopieSK). It then finds destination matches by primary key or secondary key, optionally
 * renames a duplicate, and declares which actions it permits. The company parameters form a
 * singleton that is matched to the destination's own Societe. The plan-update, script, theme,
 * group and theme-group classes follow the same pattern with Code, Nom or Date as their key.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    internal static partial class TransfertDonnees
    {

        // Transfert de société (paramètres généraux)
        private class TransfertSociete : TransfertObjet<ISociete>
        {
            /// <summary>
            /// Company-level settings: a single ISociete per dossier, read from
            /// DossierManager.Societe on both sides.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    return PaieModel.Instance.DossierModel.SocieteModel;
                }
            }

            protected override string LibelleClasse
            {
                get
                {
                    return "Société - Paramètres généraux";
                }
            }

            /// <summary>
            /// Returns null as the label, since the dossier holds only one company.
            /// </summary>
            protected override string LibelleObjet(ISociete objet)
            {
                return null;
            }

            /// <summary>
            /// Copies the four decimal-precision settings and two rubrique references as raw ids;
            /// ConvertFK translates those two references into codes.
            /// </summary>
            protected override void Copie(ISociete source, ISociete destination)
            {
                destination.DecimalesBase = source.DecimalesBase;
                destination.DecimalesMontant = source.DecimalesMontant;
                destination.DecimalesTaux = source.DecimalesTaux;
                destination.DecimalesVariable = source.DecimalesVariable;
                destination.IdRubriqueSubrogation = source.IdRubriqueSubrogation;
                destination.IdMontantSoustraitNetAPayer = source.IdMontantSoustraitNetAPayer;
            }

            /// <summary>
            /// Left empty because the company has no secondary key; both lookups return the
            /// destination's single Societe instead.
            /// </summary>
            protected override void CopieSK(ISociete source, ISociete destination)
            {
            }

            /// <summary>
            /// Renders IdRubriqueSubrogation and IdMontantSoustraitNetAPayer as the Code of the
            /// referenced object. IdEtablissementPrincipal is mapped to null, and all other
            /// properties use the base conversion.
            /// </summary>
            protected override string ConvertFK(ISociete source, string propertyName)
            {
                if (PaieModel.Instance.DossierModel.SocieteModel.IdRubriqueSubrogationProperty.Name == propertyName)
                {
                    return source.RubriqueSubrogation.Code;
                }
                else if (PaieModel.Instance.DossierModel.SocieteModel.IdMontantSoustraitNetAPayerProperty.Name == propertyName)
                {
                    return source.MontantSoustraitNetAPayer.Code;
                }
                else if (PaieModel.Instance.DossierModel.SocieteModel.IdEtablissementPrincipalProperty.Name == propertyName)
                {
                    return null;
                }
                return base.ConvertFK(source, propertyName);
            }

            /// <summary>
            /// Ignores the source's id and always returns the destination dossier's single company.
            /// </summary>
            protected override ISociete RechercheById(ISociete source)
            {
                return DestinationMainManager.DossierManager.Societe;
            }

            /// <summary>
            /// Like RechercheById, this returns the destination's company regardless of the source.
            /// </summary>
            protected override ISociete RechercheBySK(ISociete source)
            {
                return DestinationMainManager.DossierManager.Societe;
            }

            /// <summary>
            /// No renaming is needed, because this type declares Ignore as its duplicate action.
            /// </summary>
            protected override void RenameSK(ISociete doublon, bool sage)
            {
            }

            protected override ISociete Cree(ISociete source)
            {
                ISociete societe = New(source);
                return societe;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get
                {
                    return TypeActionDoublon.Ignore;
                }
            }

            /// <summary>
            /// Iterator with exactly one element. Because of yield, DossierManager.Societe is read
            /// only when the sequence is enumerated, not when GetListeObjets is called.
            /// </summary>
            protected override IEnumerable<ISociete> GetListeObjets(IPaieMainManager mainManager)
            {
                yield return mainManager.DossierManager.Societe;
            }
        }

        // Mise à jour du plan de paie
        private class TransfertMiseAJourPlanPaie : TransfertObjet<IMiseAJourPlanPaie>
        {
            /// <summary>
            /// Plan-of-payroll update records are keyed by their Date. The class declares both
            /// Insert and Update, and Delete for duplicates.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    return PaieModel.Instance.PlanPaieModel.MiseAJourPlanPaieModel;
                }
            }

            protected override string LibelleClasse
            {
                get
                {
                    return "Mise à jour des plans de paie";
                }
            }

            /// <summary>
            /// Concatenates Date and Libelle with " - "; the Date part uses that value's default
            /// string conversion.
            /// </summary>
            protected override string LibelleObjet(IMiseAJourPlanPaie objet)
            {
                return objet.Date + " - " + objet.Libelle;
            }

            protected override void Copie(IMiseAJourPlanPaie source, IMiseAJourPlanPaie destination)
            {
                destination.Libelle = source.Libelle;
                destination.Description = source.Description;
            }

            /// <summary>
            /// Date is the secondary key, matching the single argument that RechercheBySK passes to
            /// GetMiseAJourPlanPaieBySK.
            /// </summary>
            protected override void CopieSK(IMiseAJourPlanPaie source, IMiseAJourPlanPaie destination)
            {
                destination.Date = source.Date;
            }

            protected override IMiseAJourPlanPaie RechercheById(IMiseAJourPlanPaie source)
            {
                return DestinationMainManager.PlanPaieManager.GetMiseAJourPlanPaieByPK(source.InstanceId);
            }

            protected override IMiseAJourPlanPaie RechercheBySK(IMiseAJourPlanPaie source)
            {
                return DestinationMainManager.PlanPaieManager.GetMiseAJourPlanPaieBySK(source.Date);
            }

            /// <summary>
            /// Left empty, because duplicates of this type are deleted rather than renamed.
            /// </summary>
            protected override void RenameSK(IMiseAJourPlanPaie doublon, bool sage)
            {
            }

            protected override IMiseAJourPlanPaie Cree(IMiseAJourPlanPaie source)
            {
                IMiseAJourPlanPaie miseAJour = New(source);
                return miseAJour;
            }

            /// <summary>
            /// The bitwise OR combines both flags, so this type permits updating existing
            /// destination records as well as inserting new ones.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert | TypeActionTransfert.Update;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get
                {
                    return TypeActionDoublon.Delete;
                }
            }

            protected override IEnumerable<IMiseAJourPlanPaie> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.PlanPaieManager.GetAllMiseAJourPlanPaies();
            }

        }


        // Transfert de script
        private class TransfertModuleScript : TransfertObjet<IModuleScript>
        {
            /// <summary>
            /// Script modules are keyed by Nom, which is also their label. Duplicates are renamed
            /// through _addPrefixeDoublon.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    return PaieModel.Instance.PlanPaieModel.ModuleScriptModel;
                }
            }

            protected override string LibelleClasse
            {
                get
                {
                    return "Module de script";
                }
            }

            protected override string LibelleObjet(IModuleScript objet)
            {
                return objet.Nom;
            }

            /// <summary>
            /// Nom is set here as well as in CopieSK, so an update also rewrites it.
            /// </summary>
            protected override void Copie(IModuleScript source, IModuleScript destination)
            {
                destination.Nom = source.Nom;
                // Script text is not transferred for Document and DSN_AMREC modules. For those two
                // types the destination keeps whatever Script it already had, while TypeScript is
                // still copied below.
                if (source.TypeScript != TypeScriptEnum.Document
                 && source.TypeScript != TypeScriptEnum.DSN_AMREC
                 )
                {
                    destination.Script = source.Script;
                }
                destination.TypeScript = source.TypeScript;
            }

            /// <summary>
            /// Nom alone is the secondary key that GetModuleScriptBySK uses.
            /// </summary>
            protected override void CopieSK(IModuleScript source, IModuleScript destination)
            {
                destination.Nom = source.Nom;
            }

            protected override IModuleScript RechercheById(IModuleScript source)
            {
                return DestinationMainManager.PlanPaieManager.GetModuleScriptByPK(source.InstanceId);
            }

            protected override IModuleScript RechercheBySK(IModuleScript source)
            {
                return DestinationMainManager.PlanPaieManager.GetModuleScriptBySK(source.Nom);
            }

            /// <summary>
            /// Replaces the duplicate's Nom with the result of _addPrefixeDoublon, passing the sage
            /// flag through unchanged.
            /// </summary>
            protected override void RenameSK(IModuleScript doublon, bool sage)
            {
                doublon.Nom = _addPrefixeDoublon(doublon.Nom, sage);
            }

            protected override IModuleScript Cree(IModuleScript source)
            {
                IModuleScript script = New(source);
                return script;
            }

            /// <summary>
            /// Both flags are set, so existing modules may be updated as well as new ones inserted.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert | TypeActionTransfert.Update;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get
                {
                    return TypeActionDoublon.Rename;
                }
            }

            protected override IEnumerable<IModuleScript> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.PlanPaieManager.GetAllModuleScripts();
            }

        }

        // Transfert de thème
        private class TransfertThemeVariable : TransfertObjet<IThemeVariable>
        {
            /// <summary>
            /// Variable themes are keyed and labelled by Code, and only Libelle is copied as data.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    return PaieModel.Instance.PlanPaieModel.ThemeVariableModel;
                }
            }

            protected override string LibelleClasse
            {
                get
                {
                    return "Thème";
                }
            }

            protected override string LibelleObjet(IThemeVariable objet)
            {
                return objet.Code;
            }

            /// <summary>
            /// Copies only Libelle; Code is written by CopieSK.
            /// </summary>
            protected override void Copie(IThemeVariable source, IThemeVariable destination)
            {
                destination.Libelle = source.Libelle;
            }

            protected override void CopieSK(IThemeVariable source, IThemeVariable destination)
            {
                destination.Code = source.Code;
            }

            protected override IThemeVariable RechercheById(IThemeVariable source)
            {
                return DestinationMainManager.PlanPaieManager.GetThemeVariableByPK(source.InstanceId);
            }

            protected override IThemeVariable RechercheBySK(IThemeVariable source)
            {
                return DestinationMainManager.PlanPaieManager.GetThemeVariableBySK(source.Code);
            }

            /// <summary>
            /// Gives the duplicate's Code a prefix through _addPrefixeDoublon, passing sage
            /// through, so that the incoming theme can use the original code.
            /// </summary>
            protected override void RenameSK(IThemeVariable doublon, bool sage)
            {
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            protected override IThemeVariable Cree(IThemeVariable source)
            {
                IThemeVariable theme = New(source);
                return theme;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert | TypeActionTransfert.Update;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get
                {
                    return TypeActionDoublon.Rename;
                }
            }

            protected override IEnumerable<IThemeVariable> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.PlanPaieManager.GetAllThemeVariables();
            }

        }


        // Transfert de groupe de variable
        private class TransfertGroupeVariable : TransfertObjet<IGroupeVariable>
        {
            /// <summary>
            /// Variable groups are keyed and labelled by Code. Libelle, Description and FrontOuvert
            /// are copied as data.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    return PaieModel.Instance.PlanPaieModel.GroupeVariableModel;
                }
            }

            protected override string LibelleClasse
            {
                get
                {
                    return "Groupe de variable";
                }
            }

            protected override string LibelleObjet(IGroupeVariable objet)
            {
                return objet.Code;
            }

            /// <summary>
            /// These three fields are the whole copied payload; Code is set separately by CopieSK.
            /// </summary>
            protected override void Copie(IGroupeVariable source, IGroupeVariable destination)
            {
                destination.Libelle = source.Libelle;
                destination.Description = source.Description;
                destination.FrontOuvert = source.FrontOuvert;
            }

            protected override void CopieSK(IGroupeVariable source, IGroupeVariable destination)
            {
                destination.Code = source.Code;
            }

            protected override IGroupeVariable RechercheById(IGroupeVariable source)
            {
                return DestinationMainManager.PlanPaieManager.GetGroupeVariableByPK(source.InstanceId);
            }

            protected override IGroupeVariable RechercheBySK(IGroupeVariable source)
            {
                return DestinationMainManager.PlanPaieManager.GetGroupeVariableBySK(source.Code);
            }

            /// <summary>
            /// Renames the duplicate's Code with _addPrefixeDoublon, the same helper used for
            /// themes and scripts.
            /// </summary>
            protected override void RenameSK(IGroupeVariable doublon, bool sage)
            {
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            protected override IGroupeVariable Cree(IGroupeVariable source)
            {
                IGroupeVariable groupe = New(source);
                return groupe;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert | TypeActionTransfert.Update;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get
                {
                    return TypeActionDoublon.Rename;
                }
            }

            protected override IEnumerable<IGroupeVariable> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.PlanPaieManager.GetAllGroupeVariables();
            }
        }

        // Transfert d'associations entre thèmes et groupes
        private partial class TransfertAssociationThemeGroupe : TransfertObjet<IAssociationThemeGroupe>
        {
            /// <summary>
            /// Theme-to-group links, keyed by the pair of theme and group ids, with Priorite as
            /// their only data field.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    return PaieModel.Instance.PlanPaieModel.AssociationThemeGroupeModel;
                }
            }

            protected override string LibelleClasse
            {
                get
                {
                    return "Association Thème - Groupe";
                }
            }

            /// <summary>
            /// Builds the label from both ends of the link, for example theme "T1" and group "G2"
            /// give "T1 - G2".
            /// </summary>
            protected override string LibelleObjet(IAssociationThemeGroupe objet)
            {
                return objet.Theme.Code + " - " + objet.Groupe.Code;
            }

            protected override void Copie(IAssociationThemeGroupe source, IAssociationThemeGroupe destination)
            {
                destination.Priorite = source.Priorite;
            }

            /// <summary>
            /// The secondary key is the (IdThemeVariable, IdGroupeVariable) pair.
            /// </summary>
            protected override void CopieSK(IAssociationThemeGroupe source, IAssociationThemeGroupe destination)
            {
                destination.IdThemeVariable = source.IdThemeVariable;
                destination.IdGroupeVariable = source.IdGroupeVariable;
            }

            /// <summary>
            /// Renders IdThemeVariable as the theme Code and IdGroupeVariable as the group Code;
            /// other properties use the base conversion.
            /// </summary>
            protected override string ConvertFK(IAssociationThemeGroupe source, string propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.AssociationThemeGroupeModel.IdThemeVariableProperty.Name == propertyName)
                {
                    return source.Theme.Code;
                }
                if (PaieModel.Instance.PlanPaieModel.AssociationThemeGroupeModel.IdGroupeVariableProperty.Name == propertyName)
                {
                    return source.Groupe.Code;
                }
                return base.ConvertFK(source, propertyName);
            }

            /// <summary>
            /// Looks the link up in the destination by the source's instance id.
            /// </summary>
            protected override IAssociationThemeGroupe RechercheById(IAssociationThemeGroupe source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationThemeGroupeByPK(source.InstanceId);
            }

        }

    }
}
