/*
 * Edits a loaded DTS MSA declaration in a wizard. The constructor loads the declaration, builds
 * one page for each kind of line that _creeFiche knows, and fills the left list with the lines
 * that have a page. Selecting a line hands it to its page, selects that page and reloads it. Both
 * save buttons go through the same save routine, and cancel closes without saving. Callers open
 * the wizard through AfficheModale, or through AfficheModale_ApresCreation when the declaration
 * still needs its first generation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.MSA.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationMSA;
using Valdera.Kernel.Core;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
    /// <summary>
    /// Assistant de saisie d'une DTS MSA : les lignes de la déclaration (émetteur, établissements,
    /// salariés, rémunérations, changements de situation, facteurs de risques) sont listées à gauche,
    /// la fiche de la ligne choisie est affichée à droite.
    /// </summary>
    internal class AssistantMSA : PaieAssistantRibbon
    {
        /// <summary>
        /// Null only when loading failed, in which case the constructor returns before building
        /// anything.
        /// </summary>
        private readonly DeclarationDtsMsa _declaration;
        /// <summary>
        /// Holds only the lines whose kind has a page, so every item it offers has an entry in
        /// _pages.
        /// </summary>
        private readonly ListBox _listeLignes;
        /// <summary>
        /// Page shown for each kind of line; a kind absent from the declaration has none.
        /// </summary>
        private readonly Dictionary<Type, MSAFicheControl> _pages = new Dictionary<Type, MSAFicheControl>();

        /// <summary>
        /// On a failed load, the list and the save and cancel hooks stay unset, so the form must
        /// not be shown; AfficheModale checks IsDisposed for this.
        /// </summary>
        private AssistantMSA(PaieAssistantHelper.ModeOuvertureEnum modeOuverture, List<Guid> listeIdDeclarations, IMSA msa, PaieForm owner, Blocage blocage)
            : base(modeOuverture, owner)
        {
            Width = CstDesign.InnerFormWidth;
            Height = CstDesign.InnerFormHeight;

            // A null msa skips the load, and the declaration stays null just as when the load
            // returns nothing.
            _declaration = msa == null ? null : PaieAppelsMainManagerHelper.MSA.ChargementMSA(this, msa.InstanceId, CurrentPaieMainManager, true, blocage);
            if (_declaration == null)
            {
                Close();
                return;
            }
            Title = _declaration.Libelle;
            PaieAssistantHelper.Initialisation(this, PnActions, ShowHeaderTitle, ShowHeaderToolbar, ShowPreviousNext);
            // As the DSN and DADS-U wizards' designers do, the page's own « Fermer » stays out of sight: « Annuler » closes.
            BtFermer.Visible = false;

            // Pages are keyed by runtime type, so all lines of one kind share a single page. For
            // example, three salarié lines create one FicheMSA_Salarie.
            foreach (DeclarationDtsMsaBase ligne in _declaration.ListeLignesAPlat)
            {
                if (!_pages.ContainsKey(ligne.GetType()))
                {
                    MSAFicheControl fiche = _creeFiche(ligne);
                    // Kinds that _creeFiche does not handle get no page, and their lines are later
                    // left out of the list.
                    if (fiche != null)
                    {
                        _pages.Add(ligne.GetType(), fiche);
                        // The page is registered under the type's Name, and _afficheLigne selects
                        // it by that same key.
                        AddPage(ligne.GetType().Name, fiche);
                    }
                }
            }

            _listeLignes = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Libelle", Name = "_listeLignes", IntegralHeight = false };
            // This must run after the pages are built, because the filter reads _pages.
            _listeLignes.DataSource = _declaration.ListeLignesAPlat.Where(l => _pages.ContainsKey(l.GetType())).ToList();
            // The handler is attached after DataSource is set, so binding does not trigger it;
            // OnLoad shows the first selection instead.
            _listeLignes.SelectedIndexChanged += (sender, e) => _afficheLigne(_listeLignes.SelectedItem as DeclarationDtsMsaBase);
            PnGaucheContenu.Controls.Add(_listeLignes);

            // Save and save-and-quit run the same routine, and cancel always allows closing
            // without saving.
            TraitementEnregistre = _traitementEnregistre;
            TraitementEnregistreQuitte = _traitementEnregistre;
            TraitementAnnule = () => true;
        }

        /// <summary>
        /// The match is on the line's runtime type; any other type yields null, meaning no page.
        /// </summary>
        private static MSAFicheControl _creeFiche(DeclarationDtsMsaBase ligne)
        {
            switch (ligne)
            {
                case DeclarationDtsMsaEntreprise entreprise: return new FicheMSA_Emetteur(entreprise);
                case DeclarationDtsMsaEtablissement etablissement: return new FicheMSA_Etablissement(etablissement);
                case DeclarationDtsMsaSalarie salarie: return new FicheMSA_Salarie(salarie);
                case DeclarationDtsMsaRemuneration31 remuneration: return new FicheMSA_Salaire(remuneration);
                case DeclarationDtsMsaRemuneration32 remunerationHS: return new FicheMSA_SalaireHS(remunerationHS);
                case DeclarationDtsMsaChgtSitu_DatesActivite dates: return new FicheMSA_ChgtSituDates(dates);
                case DeclarationDtsMsaChgtSitu_ElementsContrat contrat: return new FicheMSA_ChgtSituContrat(contrat);
                case DeclarationDtsMsaChgtSitu_ElementsComplementaires complement: return new FicheMSA_ChgtSituContratCompl(complement);
                case DeclarationDtsMsaChgtSitu_SuspensionContrat suspension: return new FicheMSA_ChgtSituSuspension(suspension);
                case DeclarationDtsMsaRisquesFacteursPenibilite penibilite: return new FicheMSA_RisquesPenibilite(penibilite);
            }
            return null;
        }

        /// <summary>
        /// Gives the line to the page of its kind and shows that page.
        /// </summary>
        private void _afficheLigne(DeclarationDtsMsaBase ligne)
        {
            // A null line comes from an empty list or a cleared selection, and nothing is shown
            // then.
            if (ligne == null)
                return;
            // The key is always present, because the list holds only lines whose type has a page.
            MSAFicheControl fiche = _pages[ligne.GetType()];
            // The shared page is pointed at the chosen line before it reloads. Selecting a second
            // salarié sets Salarie to it, and LoadFiche then shows that line's data.
            switch (ligne)
            {
                case DeclarationDtsMsaEntreprise entreprise: ((FicheMSA_Emetteur)fiche).Emetteur = entreprise; break;
                case DeclarationDtsMsaEtablissement etablissement: ((FicheMSA_Etablissement)fiche).Etablissement = etablissement; break;
                case DeclarationDtsMsaSalarie salarie: ((FicheMSA_Salarie)fiche).Salarie = salarie; break;
                case DeclarationDtsMsaRemuneration31 remuneration: ((FicheMSA_Salaire)fiche).Remuneration = remuneration; break;
                case DeclarationDtsMsaRemuneration32 remunerationHS: ((FicheMSA_SalaireHS)fiche).RemunerationHS = remunerationHS; break;
                case DeclarationDtsMsaChgtSitu_DatesActivite dates: ((FicheMSA_ChgtSituDates)fiche).ChgtDates = dates; break;
                case DeclarationDtsMsaChgtSitu_ElementsContrat contrat: ((FicheMSA_ChgtSituContrat)fiche).ChgtSituContrat = contrat; break;
                case DeclarationDtsMsaChgtSitu_ElementsComplementaires complement: ((FicheMSA_ChgtSituContratCompl)fiche).ChgtSituEltContratCompl = complement; break;
                case DeclarationDtsMsaChgtSitu_SuspensionContrat suspension: ((FicheMSA_ChgtSituSuspension)fiche).Suspension = suspension; break;
                case DeclarationDtsMsaRisquesFacteursPenibilite penibilite: ((FicheMSA_RisquesPenibilite)fiche).Penibilite = penibilite; break;
            }
            PaieAssistantHelper.SelectPage(this, ligne.GetType().Name);
            fiche.LoadFiche();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The helper finishes the layout before the base load raises Load.
            PaieAssistantHelper.FinaliseAffichage(this);
            base.OnLoad(e);
            // This shows the line the list selected when it was bound; with no lines, SelectedItem
            // is null and nothing is shown.
            _afficheLigne(_listeLignes.SelectedItem as DeclarationDtsMsaBase);
        }

        /// <summary>
        /// Saves the declaration; blocking errors are shown and keep the assistant open.
        /// </summary>
        private bool _traitementEnregistre()
        {
            UbiErrorContainer errors = PaieAppelsMainManagerHelper.MSA.EnregistrerDTSMSA(this, _declaration, CurrentPaieMainManager);
            // Returns false when ShowErrors reports errors, which keeps the assistant open.
            return !PaieErreursPage.ShowErrors("Enregistrement de la déclaration DTS-MSA", errors, this);
        }

        #region Points d'ouverture

        public static void AfficheModale(PaieAssistantHelper.ModeOuvertureEnum modeOuverture, List<Guid> listeIdDeclarations, Guid idDeclaration, PaieForm owner, Blocage blocage)
        {
            using (var assistant = new AssistantMSA(modeOuverture, listeIdDeclarations, owner.CurrentPaieMainManager.DeclarationMSAManager.GetMSAByPK(idDeclaration), owner, blocage))
            {
                // Skips the dialog when the form is already disposed, as happens after a failed
                // load closed it in the constructor.
                if (!assistant.IsDisposed)
                    assistant.ShowDialog(owner);
            }
        }

        /// <summary>
        /// A new declaration holds no lines yet: its first generation (no confirmation asked) makes them, then they are entered.
        /// </summary>
        public static void AfficheModale_ApresCreation(PaieAssistantHelper.ModeOuvertureEnum modeOuverture, List<Guid> listeIdDeclarations, IMSA msa, PaieForm owner, Blocage blocage)
        {
            // The id is passed on so that AfficheModale fetches the declaration again and the
            // wizard sees the lines this generation has just made.
            PaieAppelsMainManagerHelper.MSA.GenerationMSA(owner, owner.CurrentPaieMainManager, msa.InstanceId, true, blocage);
            AfficheModale(modeOuverture, listeIdDeclarations, msa.InstanceId, owner, blocage);
        }

        #endregion
    }
}
