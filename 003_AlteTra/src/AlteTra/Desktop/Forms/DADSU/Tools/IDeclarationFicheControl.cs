using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    interface IAssistantDeclaration_FonctionRecherche
    {
	    PaieForm FormRecherche { get; }
	    bool Recherche_VueSimplifiee { get; }
	    void OnRechercheClosed();

	    /// <summary>
	    /// Recherche la rubrique dans la fiche active et l'affiche
	    /// </summary>
	    /// <param name="numero"></param>
	    /// <returns>true si la rubrique a été trouvée dans la fiche</returns>
	    bool SynchroniseRubrique(string numero);
    }

    /// <summary>
    /// Interface pour règle g2140
    /// </summary>
    interface IDeclarationFicheControl
    {
	    PaieForm PaieParentForm { get; }
	    PaieAssistantRibbon Assistant { get; }
	    bool LectureSeule { get; set; }
	    bool ChoixRubriques { get; set; }
	    bool AfficherLibelles { get; set; }
	    bool FicheSimplifiee { get; set; }
	    void AfficheAide();
        void SetCurrentZone(DADSU_Edit value, DADSU_Edit.ActiveEnum active);
        void ReinitialiserCurrentZone();
        void ChoixRubriques_CheckedStateChanged(object sender, EventArgs e);

        /// <summary>
        /// Ajoute un sous groupe blocs sé,antiques à un groupe
        /// </summary>
        /// <returns>true si un nouveau bloc a été créé</returns>
        bool AjouteSousGroupeBloc(RubriqueGroupe nouveauGroupe, DADSU_GroupePanel groupePanelParent);
        void ApresAjoutSousGroupeBloc(RubriqueGroupe nouveauGroupe, DADSU_GroupePanel groupePanelParent);
        void ActualiseInfos(bool apresSuppression);
        bool EstVisiblePage(RubriqueGroupe rubrique);
        void OnTitreGroupeUpdate(DADSU_GroupePanel groupePanel);
        bool EstRubriqueEvntAfterEdit(RubriqueDonnee rubrique);
        /// <summary>
        /// The key is passed by ref and may be replaced. The return value tells whether it was set.
        /// </summary>
        bool InitialiserClePourRubriqueGroupe(RubriqueGroupe groupeModele, ref RubriqueGroupe.ClesNatureUniteComplementaire cleRubriqueGroupe);
        bool SuppressionGroupeAutorise(RubriqueGroupe groupe);
        /// <summary>
        /// Lists every group that deleting this group also removes.
        /// </summary>
        System.Collections.Generic.List<RubriqueGroupe> GetGroupesASupprimer(RubriqueGroupe groupe);
        int GetNbGroupes(RubriqueGroupe groupe);
        bool IsSingleGroupView(RubriqueGroupe groupe);
        void OnRemoveGroupe(RubriqueGroupe groupe);
    }
}
