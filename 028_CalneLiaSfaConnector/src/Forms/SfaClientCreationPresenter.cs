/*
 * Drives the client-creation dialog. The caller supplies the ERM client with SetContext, then
 * AskForAdditionalData shows the view modally. When the view loads, the presenter fills the
 * folder-group and fiscal combo lists and builds a ClientCreation model prefilled from the client
 * and from the default folder group in settings. The edited model comes back only if the user
 * confirms with OK.
 */
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    public class SfaClientCreationPresenter : AbstractPresenter<ISfaClientCreationView, SfaClientCreationPresenter>, ISfaClientCreationPresenter
    {
        private readonly ISageControlOwnerResolver ownerResolver;
        private readonly ISfaSettingsService sfaSettingsService;

        public SfaClientCreationPresenter(ISfaClientCreationView view, ISageControlOwnerResolver ownerResolver, ISfaSettingsService sfaSettingsService) 
        {
            View = view;
            // Loading is deferred to the view's Load event, so SetContext must have run before the
            // dialog is shown; otherwise OnLoad dereferences a null Client.
            View.Load += OnLoad;
            this.ownerResolver = ownerResolver;
            this.sfaSettingsService = sfaSettingsService;
        }

        private GetClientByIdResponse Client { get; set; }

        public void SetContext(GetClientByIdResponse client)
        {
            Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        private void OnLoad(object sender, EventArgs e)
        {
            var folderGroups = LoadFolderGroups();

            // Picks the group whose name equals the configured default. If none matches, it falls
            // back to the first group, and First throws when no active group exists.
            var folderGroup = 
                folderGroups.FirstOrDefault(fg => fg.Name == sfaSettingsService.GetDefaultFolderGroup()) 
                ?? folderGroups.First();

            LoadFiscalInformations();

            // The category is "Personne physique" when the client has a Person record and
            // "Personne morale" otherwise.
            var model = new ClientCreation(Client)
            {
                ClientInformations =
                {
                    Code = Client.ClientCode,
                    Name = Client.Name,
                    RegistrationNumber = Client.RegistrationNumber,
                    Category = Client.Person != null ? "Personne physique" : "Personne morale",
                    FolderGroup = folderGroup
                }
            };

            View.SetModel(model);
        }

        private List<FolderGroupInfo> LoadFolderGroups()
        {
            // Reads the site's folder groups, drops the one named "DOSSIERS INACTIFS" and projects
            // the rest to name/directory pairs. The same list is pushed to the view and returned
            // so OnLoad can pick from it.
            var folderGroups = SiteCoala.siteCoalaClass._LeSite().GroupesDossiers
                                    .ToList()
                                    .Where(g => g.Nom != "DOSSIERS INACTIFS")
                                    .Select(g => new FolderGroupInfo(g.Nom, g.Repertoire))
                                    .ToList();

            View.SetFolderGroups(folderGroups);

            return folderGroups;
        }

        private void LoadFiscalInformations()
        {
            var fiscalList = GetFiscalStatus();
            var fiscalSystemList = GetFiscalSystems();
            var tvaRegime = GetTvaSystems();
            var tvaPeriodicity = GetTvaPeriodicities();

            View.SetFiscalList(fiscalList, fiscalSystemList, tvaRegime, tvaPeriodicity);
        }

        private List<string> GetFiscalStatus()
        {
            // Each fiscal list starts with an empty string, which the view receives as its first
            // choice.
            return new string[]
            {
                "",
                "IS",
                "BIC",
                "BNC",
                "BA",
                "RF",
                "TS",
            }.ToList();
        }

        private List<string> GetFiscalSystems()
        {
            return new string[]
            {
                "",
                "RN",
                "RS",
                "FORF",
                "Micro Entreprise",
                "Forfait agricole"
            }.ToList();
        }

        private List<string> GetTvaSystems()
        {
            return new string[]
            {
                "",
                "Réel Normal",
                "Mini-Réel",
                "Réel Simplifié",
                "Réel Simpl. Agric."
            }.ToList();
        }

        private List<string> GetTvaPeriodicities()
        {
            return new string[]
            {
                "",
                "Mensuel",
                "Trimestriel",
                "Saisonnier",
                "Acomptes Provisionnel",
                "Acomptes Prov. Agricole"
            }.ToList();
        }

        public ClientCreation AskForAdditionalData()
        {
            // Returns null when the dialog closes with any result other than OK, so callers must
            // treat null as cancellation.
            if (View.ShowDialog(ownerResolver.ResolveOwner()) == DialogResult.OK)
            {
                return View.GetModel();
            }

            return null;
        }
    }
}
