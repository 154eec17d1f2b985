namespace AlteTra.Model.PlanPaie
{
    using System;
    using AlteTra.Model.Main;
    using Valdera.Kernel;
    using Valdera.Kernel.Meta;
    using Valdera.Script;
    using Valdera.Kernel.Collections;
    using AlteTra.Model.PlanPaie.Editions;

    /// <summary>
    /// Helper de la variable.
    /// </summary>
    public sealed class GroupeVariableHelperObject : PaieHelperObject
    {
        /// <summary>
        /// Constructeur avec aggregation de la variable.
        /// </summary>
        /// <param name="groupeVariable"></param>
        public GroupeVariableHelperObject(IGroupeVariable groupeVariable)
            : base(groupeVariable)
        {
        }

        /// <summary>
        /// Retourne l'association d'un groupe avec une variable du planpaie.
        /// </summary>
        /// <param name="ordre"></param>
        /// <returns></returns>
        public IAssociationGroupeVariable GetAssociationGroupeVariableByOrdre(int ordre)
        {
            // Takes the first association with this order. If several share the same order, only
            // the first one is returned.
            return this.GroupeVariable.AssociationsGroupeVariable.FirstElementSuchThat(CstAssociationGroupeVariable.ScriptEgalOrdre(ordre));
        }

        /// <summary>
        /// Retourne l'association d'un groupe avec une variable du planpaie.
        /// </summary>
        /// <param name="idVariable"></param>
        /// <returns></returns>
        public IAssociationGroupeVariable GetAssociationGroupeVariableByVariable(Guid idVariable)
        {
            return this.GroupeVariable.GetFromAssociationsGroupeVariable(idVariable);
        }

        /// <summary>
        /// Retourne l'association d'un groupe avec un thème du planpaie.
        /// </summary>
        /// <param name="idTheme"></param>
        /// <returns></returns>
        public IAssociationThemeGroupe GetAssociationThemeGroupeByTheme(Guid idTheme)
        {
            return this.GroupeVariable.GetFromAssociationsThemeGroupe(idTheme);
        }

        /// <summary>
        /// Retourne l'association d'un groupe avec une rubrique du planpaie.
        /// </summary>
        /// <param name="idRubrique"></param>
        /// <returns></returns>
        public IAssociationGroupeRubrique GetAssociationGroupeRubriqueByRubrique(Guid idRubrique)
        {
            return this.GroupeVariable.GetFromAssociationsGroupeRubrique(idRubrique);
        }

        public IAssociationGroupeRubrique GetAssociationGroupeRubriqueByOrdre(int ordre)
        {
            return this.GroupeVariable.AssociationsGroupeRubrique.FirstElementSuchThat(CstAssociationGroupeRubrique.ScriptEgalOrdre(ordre));
        }

        /// <summary>
        /// Retourne l'association d'un groupe avec un compteur du planpaie.
        /// </summary>
        /// <param name="idCompteur"></param>
        /// <returns></returns>
        public IAssociationGroupeCompteur GetAssociationGroupeCompteurByCompteur(Guid idCompteur)
        {
            return this.GroupeVariable.GetFromAssociationsGroupeCompteur(idCompteur);
        }

        public IAssociationGroupeCompteur GetAssociationGroupeCompteurByOrdre(int ordre)
        {
            return this.GroupeVariable.AssociationsGroupeCompteur.FirstElementSuchThat(CstAssociationGroupeCompteur.ScriptEgalOrdre(ordre));
        }

        /// <summary>
        /// Retourne l'association d'un groupe avec un cumul du planpaie.
        /// </summary>
        /// <param name="idCumul"></param>
        /// <returns></returns>
        public IAssociationGroupeCumul GetAssociationGroupeCumulByCompteur(Guid idCumul)
        {
            return this.GroupeVariable.GetFromAssociationsGroupeCumul(idCumul);
        }

        public IAssociationGroupeCumul GetAssociationGroupeCumulByOrdre(int ordre)
        {
            return this.GroupeVariable.AssociationsGroupeCumul.FirstElementSuchThat(CstAssociationGroupeCumul.ScriptEgalOrdre(ordre));
        }

        /// <summary>
        /// Initialiser l'état Liste De PlanPaie
        /// </summary>
        /// <param name="etatGroupeEntete"></param>
        public void InitialiseEdition(IListeGroupes etatGroupeEntete)
        {
            etatGroupeEntete.Code = this.GroupeVariable.Code;
            etatGroupeEntete.Libelle = this.GroupeVariable.Libelle;

            IListeGroupes_Rubriques etatGroupes_Rubrique;
            // Each list is built in ascending Ordre, so the report keeps the order set in the
            // group.
            foreach (IAssociationGroupeRubrique rubrique in this.GroupeVariable.GetAssociationsGroupeRubriqueByOrdre())
            {
                etatGroupes_Rubrique = (IListeGroupes_Rubriques)PaieModel.Instance.PlanPaieEditionsModel.ListeGroupes_RubriquesModel.CreateObject(this);
                etatGroupes_Rubrique.Libelle = rubrique.Rubrique.Libelle;
                etatGroupes_Rubrique.Code = rubrique.Rubrique.Code;
                etatGroupes_Rubrique.Ordre = rubrique.Ordre;
                etatGroupeEntete.ListeRubriquesAssociees.Add(etatGroupes_Rubrique);
            }

            IListeGroupes_Variables etatGroupes_Variables;
            foreach (IAssociationGroupeVariable associationGroupeVariable in this.GroupeVariable.GetAssociationsGroupeVariableByOrdre())
            {
                etatGroupes_Variables = (IListeGroupes_Variables)PaieModel.Instance.PlanPaieEditionsModel.ListeGroupes_VariablesModel.CreateObject(this);
                // The variable is cast to ICalcul to read its label, so the cast fails for any
                // variable that does not implement it.
                etatGroupes_Variables.Libelle = associationGroupeVariable.Variable.Libelle;
                etatGroupes_Variables.Ordre = associationGroupeVariable.Ordre;
                etatGroupes_Variables.Alias = associationGroupeVariable.Variable.Alias;
                etatGroupeEntete.ListeVariablesAssociees.Add(etatGroupes_Variables);
            }

            IListeGroupes_Compteurs etatGroupes_Compteur;
            foreach (IAssociationGroupeCompteur associationGroupeCompteur in this.GroupeVariable.GetAssociationsGroupeCompteurByOrdre())
            {
                etatGroupes_Compteur = (IListeGroupes_Compteurs)PaieModel.Instance.PlanPaieEditionsModel.ListeGroupes_CompteursModel.CreateObject(this);
                etatGroupes_Compteur.Libelle = associationGroupeCompteur.Compteur.Libelle;
                etatGroupes_Compteur.Ordre = associationGroupeCompteur.Ordre;
                etatGroupes_Compteur.Code = associationGroupeCompteur.Compteur.Code;
                etatGroupeEntete.ListeCompteursAssocies.Add(etatGroupes_Compteur);
            }
        }
        #region méthodes ajoutées par le générateur

        /// <summary>
        /// Recherche les AssociationsGroupeVariables du groupe, triées par ordre
        /// </summary>
        /// <returns></returns>
        public UbiList<IAssociationGroupeVariable> GetAssociationsGroupeVariableByOrdre()
        {
            // The sort key is given by property name as a string. Renaming Ordre would break this
            // sort without a compile error.
            return this.GroupeVariable.AssociationsGroupeVariable.SortedBy("Ordre");
        }

        /// <summary>
        /// Recherche les AssociationsGroupeRubriques du groupe, triées par ordre
        /// </summary>
        /// <returns></returns>
        public UbiList<IAssociationGroupeRubrique> GetAssociationsGroupeRubriqueByOrdre()
        {
            return this.GroupeVariable.AssociationsGroupeRubrique.SortedBy("Ordre");
        }

        /// <summary>
        /// Recherche les AssociationsGroupeCompteurs du groupe, triées par ordre
        /// </summary>
        /// <returns></returns>
        public UbiList<IAssociationGroupeCompteur> GetAssociationsGroupeCompteurByOrdre()
        {
            return this.GroupeVariable.AssociationsGroupeCompteur.SortedBy("Ordre");
        }

        /// <summary>
        /// Recherche les AssociationsGroupeCumuls du groupe, triées par ordre
        /// </summary>
        /// <returns></returns>
        public UbiList<IAssociationGroupeCumul> GetAssociationsGroupeCumulByOrdre()
        {
            return this.GroupeVariable.AssociationsGroupeCumul.SortedBy("Ordre");
        }
        #endregion

        #region Accesseurs

        public IGroupeVariable GroupeVariable
        {
            get
            {
                return (IGroupeVariable)this.Transactable;
            }
        }

        #endregion
    }
}
