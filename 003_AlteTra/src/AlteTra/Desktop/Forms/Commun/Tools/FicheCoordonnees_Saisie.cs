/*
 * Modal entry form that edits the coordinates and contact of an establishment, of the declaring
 * third party, or of a contact at the declared company, depending on the display mode given to the
 * constructor. The constructor passes the form to IFicheCoordonnees_Helper methods to fill the
 * fields. It then shows or hides fields for the mode and the declaration type, and hooks change
 * handlers that put BindingSource into edit. Two checked combos, for establishments and for
 * contact types, take their stored values from arrays set through the explicit IFicheCoordonnees
 * properties, and apply them only on their first AfterLoad. On commit, SpecificCommitTransaction
 * first purges old establishment associations, then copies the form values back into the model
 * object the mode selects.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal partial class FicheCoordonnees_Saisie : PaieFicheModale, IFicheCoordonnees
    {
        #region Variables privées ================================================================================================================
        /// <summary>
        /// Contact edited in ContactDeclare mode; null means RemplitAutreContactDeclareCRM()
        /// creates a new contact at commit.
        /// </summary>
        private IAutreContactDeclareCRM _autreContactDeclareCRM;
        /// <summary>
        /// Display mode fixed at construction; it selects which fields are shown, which helper
        /// fills them and which fill method runs at commit.
        /// </summary>
        private readonly IFicheCoordonnees_Helper.AffichageEnum _affichage;
        /// <summary>
        /// Declaration type passed by the caller; it drives fax visibility, civility hiding and
        /// whether the quality combo is loaded, whereas the virtual TypeDeclaration property is
        /// what selects the establishment's contact.
        /// </summary>
        private readonly TypeDeclarationEnum _typeDeclaration;
        /// <summary>
        /// Set once the establishments combo has received ListeEtablissements on a non-empty
        /// AfterLoad; until then CheckedValuesChanged is ignored so loading cannot overwrite the
        /// stored list.
        /// </summary>
        private bool CBEtablissementsDeclaresChargementInitialOK;
        /// <summary>
        /// Same one-shot guard for the contact type combo and ListeTypesContactsDeclares.
        /// </summary>
        private bool CBETypesContactsDeclaresChargementInitialOK;
        /// <summary>
        /// Establishment values to check in the combo; filled by the Etablissements setter and,
        /// after the initial load, rebuilt from the combo's checked values.
        /// </summary>
        private string[] ListeEtablissements;
        /// <summary>
        /// Contact type codes to check in the combo; {"01"} from the constructor unless replaced by
        /// the TypesContactsDeclares setter or by later checks.
        /// </summary>
        private string[] ListeTypesContactsDeclares;
        #endregion

        /// <summary>
        /// Pour Winforms: il n'est pas possible d'initialiser un paramètre optionnel en faisant un TypeDeclarationEnum.DSN
        /// </summary>
        protected virtual TypeDeclarationEnum TypeDeclaration
        {
            get
            {
                // Returns DSN here; being virtual, a subclass can change it, and
                // RemplitEtablissement and the purge use it to find the establishment's contact,
                // independently of the typeDeclaration constructor argument.
                return TypeDeclarationEnum.DSN;
            }
        }

        private ITiersDeclarant _tiersDeclarant
        {
            get
            {
                // Read from the declarations manager on each access rather than cached; it can be
                // null, which RemplitTiersDeclarant and the purge check.
                return CurrentPaieMainManager.DeclarationsManager.TiersDeclarant;
            }
        }

        /// <summary>
        /// Etablissement utilisé en mode Etablissement pour vérifier son lien avec le TypeDeclaration
        /// </summary>
        public IEtablissement Etablissement { get; }

        #region Constructeurs ====================================================================================================================
        /// <summary>
        /// Parameterless form that chains to the full constructor with DADSU, Etablissement mode
        /// and no owner, item or caller type.
        /// </summary>
        private FicheCoordonnees_Saisie()
            : this(null /*owner*/, TypeDeclarationEnum.DADSU /*typeDeclaration*/, IFicheCoordonnees_Helper.AffichageEnum.Etablissement /*affichage*/, null /*paieTransactable*/, null /*typeObjetAppelant*/, false /*creerNouveauItem*/,  null /*forcerItem*/ )
        {
        }

        public FicheCoordonnees_Saisie(PaieForm owner, TypeDeclarationEnum typeDeclaration, IFicheCoordonnees_Helper.AffichageEnum affichage, IPaieTransactable paieTransactable, Type typeObjetAppelant = null, bool creerNouveauItem = false, IPaieTransactable forcerItem = null)
            : base(PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
        {
            // Must run first: every later step reads or changes controls it creates.
            InitializeComponent();

            // ListeEtablissements starts null, so the establishments AfterLoad checks nothing
            // unless the Etablissements setter runs; contact types start with code "01" checked.
            ListeEtablissements = null;
            ListeTypesContactsDeclares = new[] { "01" };

            _typeDeclaration = typeDeclaration;
            _affichage = affichage;
            // Null when paieTransactable is not an establishment; RemplitEtablissement then writes
            // nothing.
            Etablissement = paieTransactable as IEtablissement;
            Title = "Informations";

            // On cache le libellé Actif et la case à cocher, qui seront affiché/utilisé par la suite
            _cbContactActif.Visible = false;
            _lbContactActif.Visible = false;

            // Defaults are all establishments but a selection of contact types. Setting
            // rbTypeContactSelection fires its designer-wired handler, which enables the types
            // combo and calls BindingSource.Edit.
            rbEtablissementTous.Checked = true;
            rbTypeContactSelection.Checked = true;


            // affichage spécifique selon le type d'appel
            switch (_affichage)
            {
                case IFicheCoordonnees_Helper.AffichageEnum.ContactDeclare:
                    {
                        // A forcerItem that is not an IAutreContactDeclareCRM makes this cast
                        // throw InvalidCastException.
                        var itemTmp = (IAutreContactDeclareCRM)forcerItem;
                        // creerNouveauItem with no forcerItem gives null, so a new contact is
                        // created at commit; otherwise forcerItem is used, or the first stored
                        // contact when forcerItem is null.
                        _autreContactDeclareCRM = (creerNouveauItem && itemTmp == null)
                            ? null
                            : itemTmp ?? CurrentPaieMainManager.DeclarationDSNManager.GetAllAutreContactDeclareCRMs().FirstElement;

                        // On change le titre de la fiche en contact déclaré
                        Titre = "Contact chez le déclaré";

                        _pnResponsable.Titre = "Contact";

                        // Ce panel n'est pas utliisé dans cette fiche utilisée pour les contacts chez le déclaré
                        _pnCoordonnnees.Visible = false;

                        // Runs before InitInfosDefaut, so on creation the defaults override
                        // whatever this call wrote.
                        IFicheCoordonnees_Helper.RemplitInfosAutreContactDeclareCRM(_autreContactDeclareCRM, this);

                        // Sur ajout, on remplit avec des valeurs par défaut
                        if (creerNouveauItem)
                        {
                            IFicheCoordonnees_Helper.InitInfosDefaut(this);
                        }

                        // En mode contact chez le déclaré il y a un champ fax qui ne doit pas être affiché
                        _lbFax.Visible = (typeDeclaration != TypeDeclarationEnum.DSN_PAS);
                        // In this mode fax is hidden only for DSN_PAS; for DSN, for example, it is
                        // shown.
                        _tbFax.Visible = (typeDeclaration != TypeDeclarationEnum.DSN_PAS);

                        // Only this mode shows the Actif checkbox, and only this mode writes
                        // Active back at commit.
                        _cbContactActif.Visible = true;
                        _lbContactActif.Visible = true;
                    }
                    break;

                case IFicheCoordonnees_Helper.AffichageEnum.Tiers:
                    Titre = "Tiers déclarant";
                    // Passes the third party currently held by the manager, which may be null when
                    // none exists yet.
                    IFicheCoordonnees_Helper.RemplitInfosTiersDeclarant(_tiersDeclarant, this);

                    // En mode tiers déclarant, c'est le champ fax caché en Contact chez le déclaré qui est utilisé
                    _lbFax.Visible = true;
                    _tbFax.Visible = true;

                    // Domain and quality combos are set up only in Tiers and Etablissement modes;
                    // in ContactDeclare mode they keep the hidden state from the designer.
                    _initialiseComboDomaineIntervention();
                    _initialiseComboQualite();

                    // Limits typed SIRET input to 14 characters in both modes that show the
                    // coordinates panel.
                    _tbSiret.MaxLength = 14;
                    break;

                // Every mode other than ContactDeclare and Tiers lands here, so Etablissement may
                // be null when no establishment was passed.
                default:
                    Titre = "Etablissement";
                    // Uses the virtual TypeDeclaration, not the typeDeclaration argument.
                    IFicheCoordonnees_Helper.RemplitInfosEtablissement(Etablissement, this, TypeDeclaration);

                    // En mode tiers déclarant, c'est le champ fax caché en Contact chez le déclaré qui est utilisé
                    _lbFax.Visible = true;
                    _tbFax.Visible = true;

                    _initialiseComboDomaineIntervention();
                    _initialiseComboQualite();

                    _tbSiret.MaxLength = 14;
                    break;
            }

            // Loads and shows civility first; the checks below may hide it again, so they must
            // come after this call.
            _initialiseComboCivilite();
            // Example: DSN_PAS in Etablissement mode opened from FicheCoordonnees_Visu keeps the
            // combo; opened with no caller type it hides the combo but leaves its label visible.
            if (typeDeclaration == TypeDeclarationEnum.DSN_PAS || _affichage == IFicheCoordonnees_Helper.AffichageEnum.ContactDeclare)
            {
                if (typeObjetAppelant == null || typeObjetAppelant != typeof(FicheCoordonnees_Visu))
                {
                    _cbCivilite.Visible = false;
                }
            }

            // For FicheContactDeclare_Visu both the label and the combo are hidden, whatever the
            // mode or type.
            if (typeObjetAppelant != null && typeObjetAppelant == typeof(FicheContactDeclare_Visu))
            {
                _lbCivilite.Visible = false;
                _cbCivilite.Visible = false;
            }


            // rbEtablissementSelection stayed unchecked when Tous was set, so its handler never
            // ran; the combo's enabled state is synced here instead, which leaves it disabled.
            _cbEtablissementsDeclares.Enabled = rbEtablissementSelection.Checked;
            // Hooks change tracking on the PaieTextBox, PaieCBListe and PaieCBEnum controls only
            // now, after the fields were filled, so the initial fill does not fire those handlers.
            _ajouteTextChanged(this);

            // Fills the contact type drop-down rows; the stored codes are checked later, in its
            // AfterLoad.
            InitialiserSelecteurTypesContactsDeclares();    
            // Flags reset last, so the first qualifying AfterLoad of each combo applies the stored
            // lists.
            CBEtablissementsDeclaresChargementInitialOK = false;
            CBETypesContactsDeclaresChargementInitialOK = false;
        }

        /// <summary>
        /// Initialisation du contrôle de selection de la liste des types de contact déclarés pourle contact sélectionner
        /// </summary>
        private void InitialiserSelecteurTypesContactsDeclares()
        {
            // Builds the contact type rows from the technical spec: it uses the latest available
            // DSN spec version or the default norm, reads it and takes its contact type table.
            // Outside the MONETIQUE brand, codes "10" and "11" are appended. The table is then
            // sorted, two columns are created and one row per entry is added. If no table comes
            // back, the combo gets no columns or rows and stays as the designer left it.
            SxxTable listeTypesContactsDeclares = null;

            // recup des données SxxTable pour les liste déroulantes
            var cahier = SaisieDSNHelper.AfficherDernierCTDisponible()
                ? new DSNCahierTechnique(DSNPaieHelper.GetDerniereVersionDSN())
                : new DSNCahierTechnique(DSNVersion.NormeDSNDefaut);
            if (cahier != null)
            {
                cahier.LectureXMLs(null, MessageDADSU_Cahier.Aucun);
                listeTypesContactsDeclares = cahier.GetTableTypesContactDeclare();
                cahier = null;
            }

            if (PaieSettings.Marque != TypeMarque.MONETIQUE && listeTypesContactsDeclares != null)
            {
                // Les items ci-dessous ne sont présents dans DADSU_Cahier_Technique
                // Pour le moment, la seule façon de les rajouter afin de répondre à la maintenance étant de les écrire en dur
                var contactPaSource = new SxxLigneTable("10", "Contact pour le prélèvement à la source");
                listeTypesContactsDeclares.Valeurs.Add(contactPaSource);
                var contactDeclareDeclarantPasrau = new SxxLigneTable("11", "Contact chez le déclaré pour PASRAU");
                listeTypesContactsDeclares.Valeurs.Add(contactDeclareDeclarantPasrau);
            }


            if (listeTypesContactsDeclares != null)
            {
                // Sorting after the additions places "10" and "11" among the spec rows by the
                // rows' default ordering.
                listeTypesContactsDeclares.Valeurs.Sort();
                _cbTypesContactsDeclares.Visible = true;
                _lbTypesContactsDeclares.Visible = true;
                _cbTypesContactsDeclares.DropDownList.RootTable.Columns.Add("Code");
                _cbTypesContactsDeclares.DropDownList.RootTable.Columns.Add("Intitulé");
                _cbTypesContactsDeclares.DropDownList.RootTable.Columns[0].DataMember = "Code";
                _cbTypesContactsDeclares.DropDownList.RootTable.Columns[0].ShowRowSelector = true;
                // Value, display and value item member are all "Code", so checked values are code
                // strings, matching ListeTypesContactsDeclares and the comma list written to the
                // contact.
                _cbTypesContactsDeclares.DropDownValueMember = "Code";
                _cbTypesContactsDeclares.DropDownDisplayMember = "Code";
                _cbTypesContactsDeclares.ValueItemDataMember = "Code";
                _cbTypesContactsDeclares.DropDownList.BoundMode = BoundMode.Bound;
                _cbTypesContactsDeclares.DropDownList.RootTable.Columns[0].Width = 50;
                _cbTypesContactsDeclares.DropDownList.RootTable.Columns[1].Width = 350;

                // recup des données pour la liste déroulantes
                foreach (SxxLigneTable contactDeclare in listeTypesContactsDeclares.Valeurs)
                {
                    // Each row is a two-cell array in column order: code, then label.
                    string[] monTab = { contactDeclare.Code, contactDeclare.Libelle };
                    _cbTypesContactsDeclares.DropDownList.AddItem(monTab);
                }
            }
        }

        /// <summary>
        /// Initialisation de la liste déroulant des qualités
        /// </summary>
        private void _initialiseComboQualite()
        {
            // The quality combo is loaded only for DADSU; for other types its controls stay hidden
            // as in the designer, and Qualite then reads the hidden combo's Text.
            if (_typeDeclaration == TypeDeclarationEnum.DADSU)
            {
                SxxTable lSxxTableQualite = null;
                // recup des données SxxTable pour les liste déroulantes
                var cahier = new DADSUCahierTechnique(DADSUVersion.CurrentCahierVersion);
                if (cahier != null)
                {
                    cahier.LectureXMLs(null, MessageDADSU_Cahier.Aucun);
                    lSxxTableQualite = cahier.GetTableQualiteSignataire();
                    cahier = null;
                }

                if (lSxxTableQualite != null)
                {
                    _cbQualite.Visible = true;
                    _lbQualite.Visible = true;
                    _tbLabelQualite.Visible = true;
                    // Fills the combo from the spec table's rows with Code as value; the label
                    // text box is then tied to it so it can show the selected row's "Libelle"
                    // property.
                    _cbQualite.SetClasseTypeFromPaieObject(typeof(SxxTable));
                    _cbQualite.DataSourceExterne = lSxxTableQualite.Valeurs;

                    _cbQualite.ValueMember = "Code";
                    _cbQualite.Load();
                    _tbLabelQualite.CbAssocie = _cbQualite;
                    _tbLabelQualite.ProprieteAssociee = "Libelle";
                }
            }
        }

        /// <summary>
        /// Initialisation de la liste déroulant des domaines d'intervention
        /// </summary>
        private void _initialiseComboDomaineIntervention()
        {
            // Made visible in each mode that calls it. For spec versions before P18V01 the list is
            // loaded from field "S10.G00.02.003"; from P18V01 on it is cleared and disabled. The
            // label box is linked to the combo in both cases.
            _cbDomaineIntervention.Visible = true;
            _lbDomaineIntervention.Visible = true;
            _tbLabelDomaineIntervention.Visible = true;

            DADSUBase cahier = null;

            VersionDSN_Cahier versionCahierUtilisee = DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager);
            if (versionCahierUtilisee < VersionDSN_Cahier.P18V01)
                _cbDomaineIntervention.InitFromDSNCahierTechnique(ref cahier, "S10.G00.02.003", versionCahierUtilisee);
            else
            {
                _cbDomaineIntervention.Clear();
                _cbDomaineIntervention.Enabled = false;
            }

            _tbLabelDomaineIntervention.CbAssocie = _cbDomaineIntervention;
            _tbLabelDomaineIntervention.ProprieteAssociee = "Libelle";
        }

        /// <summary>
        /// Initialisation de la liste déroulant de la civilité
        /// </summary>
        private void _initialiseComboCivilite()
        {
            // Always made visible and filled from CiviliteEnum; the constructor may hide it
            // afterwards.
            _lbCivilite.Visible = true;
            _cbCivilite.Visible = true;

            _cbCivilite.EnumDatasource = typeof(CiviliteEnum);
            _cbCivilite.Load();
        }

        /// <summary>
        /// Surveillance de la saisie utilisateur
        /// </summary>
        /// <param name="control"></param>
        private void _ajouteTextChanged(Control control)
        {
            // Walks the control tree depth first. A matching control gets its handler and the walk
            // stops there, so its children are not visited; any other control, the form itself
            // included, is searched through its Controls. Radio buttons, the checkbox and the
            // checked combos match none of the three types; their handlers come from the designer.
            var tb = control as PaieTextBox;
            if (tb != null)
            {
                tb.TextChanged += tb_TextChanged;
                return;
            }

            var cb = control as PaieCBListe;
            if (cb != null)
            {
                cb.ValueChanged += _cb_ValueChanged;
                return;
            }

            var cbEnum = control as PaieCBEnum;
            if (cbEnum != null)
            {
                cbEnum.SelectedIndexChanged += _cbEnum_SelectedIndexChanged;
                return;
            }

            foreach (Control ct in control.Controls)
            {
                _ajouteTextChanged(ct);
            }
        }

        private void tb_TextChanged(object sender, EventArgs e)
        {
            var tb = sender as PaieTextBox;
            // Text boxes bound to a combo through CbAssocie are skipped: their text follows the
            // combo, whose ValueChanged handler already calls Edit. A sender that is not a
            // PaieTextBox still calls Edit.
            if (tb == null || tb.CbAssocie == null)
            {
                BindingSource.Edit();
            }
        }

        private void _cb_ValueChanged(object sender, EventArgs e)
        {
            var cb = sender as PaieCBListe;
            if(cb != null)
            {
                // Refreshes the text boxes linked to this combo, such as the country, quality or
                // domain label boxes, before the binding source goes into edit.
                cb.MajTextBoxAssociees();
            }
            BindingSource.Edit();
        }

        private void _cbEnum_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindingSource.Edit();
        }
        #endregion

        #region Fonctions de l'interface ICoordonnees ============================================================================================
        #region Onglet "Coordonnées" ==============================================================================================================
        string IFicheCoordonnees.RaisonSociale
        {
            get
            {
                return _tbRaisonSociale.Text;
            }
            set
            {
                _tbRaisonSociale.Text = value;
            }
        }

        string IFicheCoordonnees.NumeroVoie
        {
            get
            {
                return _tbNumeroVoie.Text;
            }
            set
            {
                _tbNumeroVoie.Text = value;
            }
        }

        string IFicheCoordonnees.Complement
        {
            get
            {
                return _tbComplement.Text;
            }
            set
            {
                _tbComplement.Text = value;
            }
        }

        string IFicheCoordonnees.CodePostal
        {
            get
            {
                return _tbCodePostal.Text;
            }
            set
            {
                _tbCodePostal.Text = value;
            }
        }

        string IFicheCoordonnees.Ville
        {
            get
            {
                return _tbVille.Text;
            }
            set
            {
                _tbVille.Text = value;
            }
        }

        string IFicheCoordonnees.BureauDistributeur
        {
            get
            {
                return _tbBureauDistributeur.Text;
            }
            set
            {
                _tbBureauDistributeur.Text = value;
            }
        }

        Guid? IFicheCoordonnees.IdPays
        {
            get
            {
                // Returns the value only when it is a boxed Guid; null or any other type gives
                // null.
                if (_cbPays.Value is Guid)
                {
                    return (Guid)_cbPays.Value;
                }
                return null;
            }
            set
            {
                _cbPays.Value = value;
            }
        }

        string IFicheCoordonnees.CodeDistributionEtranger
        {
            get
            {
                return _tbCodeDistributionEtranger.Text;
            }
            set
            {
                _tbCodeDistributionEtranger.Text = value;
            }
        }

        string IFicheCoordonnees.SIRET
        {
            get
            {
                return _tbSiret.Text;
            }
            set
            {
                _tbSiret.Text = value;
            }
        }

        #endregion

        #region Onglet "Responsable" =============================================================================================================
        CiviliteEnum IFicheCoordonnees.Civilite
        {
            get
            {
                // Unboxes SelectedValue directly: with no selection (null) this cast throws
                // NullReferenceException, and a non-CiviliteEnum value throws
                // InvalidCastException.
                return (CiviliteEnum)_cbCivilite.SelectedValue;
            }
            set
            {
                _cbCivilite.SelectedValue = value;
            }
        }
        string IFicheCoordonnees.Nom
        {
            get
            {
                return _tbNom.Text;
            }
            set
            {
                _tbNom.Text = value;
            }
        }

        string IFicheCoordonnees.Prenom
        {
            get
            {
                return _tbPrenom.Text;
            }
            set
            {
                _tbPrenom.Text = value;
            }
        }

        /// <summary>
        /// Assignation d'un CodeQualite pour affichage avec libellé
        /// </summary>
        string IFicheCoordonnees.Qualite
        {
            get
            {
                // Reads and writes the combo's displayed text, not its value member.
                return _cbQualite.Text;
            }
            set
            {
                _cbQualite.Text = value;
            }
        }

        string IFicheCoordonnees.Email
        {
            get
            {
                return _tbEmail.Text;
            }
            set
            {
                _tbEmail.Text = value;
            }
        }

        string IFicheCoordonnees.Telephone
        {
            get
            {
                return _tbTelephone.Text;
            }
            set
            {
                _tbTelephone.Text = value;
            }
        }

        string IFicheCoordonnees.Fax
        {
            get
            {
                return _tbFax.Text;
            }
            set
            {
                _tbFax.Text = value;
            }
        }

        /// <summary>
        /// ici on affecte une valeur S40.G42.00.004 qui est le libellé du domaine d'intervention
        /// </summary>
        string IFicheCoordonnees.DomaineIntervention
        {
            get
            {
                // Like Qualite, this goes through the combo's Text rather than its value.
                return _cbDomaineIntervention.Text;
            }
            set
            {
                _cbDomaineIntervention.Text = value;
            }
        }

        /// <summary>
        /// Si on sélectionne le radio button de gauche il est checké, si on sélection le radio button de droite, il est décoché
        /// </summary>
        bool IFicheCoordonnees.ToutEtablissement
        {
            get
            {
                return rbEtablissementTous.Checked;
            }
            set
            {
                // Sets both radios explicitly; each change fires the CheckedChanged handlers,
                // which call BindingSource.Edit and enable or disable the establishments combo.
                rbEtablissementTous.Checked = value;
                rbEtablissementSelection.Checked = !value;
            }
        }

        /// <summary>
        /// Permet de rendre un contact actif ou non en décochant la case à cocher
        /// </summary>
        bool IFicheCoordonnees.Active
        {
            get { return _cbContactActif.Checked; }
            set { _cbContactActif.Checked = value; }
        }

        /// <summary>
        /// Etablissements sélectionnés dans la liste
        /// </summary>
        UbiList<IEtablissement> IFicheCoordonnees.Etablissements
        {
            get
            {
                // Each checked value is looked up with GetEtablissementBySK; unknown values are
                // dropped and AddIfNew keeps each establishment once. With nothing checked the
                // result is an empty list, not null.
                UbiList<IEtablissement> monEtablissements = new UbiList<IEtablissement>();
                IEtablissement monEtablissement = null;
                if (_cbEtablissementsDeclares.CheckedValues != null)
                {
                    foreach (string i in _cbEtablissementsDeclares.CheckedValues)
                    {
                        monEtablissement = CurrentPaieMainManager.DossierManager.GetEtablissementBySK(i);

                        if (monEtablissement != null)
                        {
                            monEtablissements.AddIfNew(monEtablissement);
                        }
                    }
                }
                return monEtablissements;
            }
            set
            {
                // Stores establishment codes for the combo to check on its first qualifying
                // AfterLoad; later calls are not applied to the combo. Null gives an empty array.
                // A null entry or a repeated code leaves its slot null, e.g. codes A, A, B give
                // {A, null, B}.
                ListeEtablissements = new string[] { };
                if (value != null)
                {
                    ListeEtablissements = new string[value.Count];
                    //rajout du check des établissements
                    for (int i = 0; i < value.Count; i++)
                    {
                        IEtablissement monEtabissement = value[i];
                        if (monEtabissement != null && Array.IndexOf(ListeEtablissements, monEtabissement.Code) < 0)
                        {
                            ListeEtablissements.SetValue(monEtabissement.Code, i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Si on sélectionne le radio button de gauche il est checké, si on sélection le radio button de droite, il est décoché
        /// </summary>
        bool IFicheCoordonnees.ToutTypeContactDeclare
        {
            get
            {
                return rbTypeContactTous.Checked;
            }
            set
            {
                rbTypeContactTous.Checked = value;
                rbTypeContactSelection.Checked = !value;
            }
        }

        /// <summary>
        /// Types de contact déclarés dans la liste
        /// </summary>
        string IFicheCoordonnees.TypesContactsDeclares
        {
            get
            {
                // Joins the checked codes with commas in the combo's order, e.g. "01" and "10"
                // give "01,10"; nothing checked gives an empty string.
                string TypesContactsSelectionne = string.Empty;
                if (_cbTypesContactsDeclares.CheckedValues != null)
                {
                    for (int i = 0; i < _cbTypesContactsDeclares.CheckedValues.Length; i++)
                    {
                        if (i == 0)
                        {
                            TypesContactsSelectionne = (string)_cbTypesContactsDeclares.CheckedValues[0];
                        }
                        else
                        {
                            TypesContactsSelectionne = TypesContactsSelectionne + "," + _cbTypesContactsDeclares.CheckedValues[i];
                        }

                    }
                }
                return TypesContactsSelectionne;
            }
            set
            {
                // Splits on commas without trimming, so "01, 10" yields "01" and " 10"; null
                // yields an empty array. The combo only receives it on its first qualifying
                // AfterLoad.
                ListeTypesContactsDeclares = new string[] { };
                if (value != null)
                {
                    ListeTypesContactsDeclares = value.Split(',');
                }
            }
        }
        #endregion
        #endregion

        #region Méthodes de remplissage ==========================================================================================================

        private void _remplitAdresse(IAdresse adresse, IFicheCoordonnees coordonnees)
        {
            // Copies the seven address fields; both establishment and third-party addresses come
            // through here as IAdresse.
            adresse.NumeroVoie = coordonnees.NumeroVoie;
            adresse.Complement = coordonnees.Complement;
            adresse.CodePostal = coordonnees.CodePostal;
            adresse.Ville = coordonnees.Ville;
            adresse.BureauDistributeur = coordonnees.BureauDistributeur;
            adresse.IdPays = coordonnees.IdPays;
            adresse.CodeDistributionEtranger = coordonnees.CodeDistributionEtranger;
        }

        private void RemplitContactViaEmetteur(IContactDeclaration contact, IFicheCoordonnees coordonnees)
        {
            // Writes the person, quality, domain and scope fields; unlike the CRM version it sets
            // QualiteDadsu and DomaineIntervention and never touches Active.
            contact.Civilite = coordonnees.Civilite;
            contact.Nom = coordonnees.Nom;
            contact.Prenom = coordonnees.Prenom;
            contact.QualiteDadsu = coordonnees.Qualite;
            contact.DomaineIntervention = coordonnees.DomaineIntervention;
            contact.ToutTypeContactDeclare = coordonnees.ToutTypeContactDeclare;
            contact.ToutEtablissement = coordonnees.ToutEtablissement;
            // On ajoute les établissements sélectionnés qui ne sont pas encore associés
            if (contact.ToutEtablissement == false)
            {
                // Each checked establishment not yet linked gets a new association, tied to
                // contact and establishment only through the two instance ids. Links are only
                // added here; the purge removes old ones before this runs.
                foreach (IEtablissement monEtablissement in coordonnees.Etablissements)
                {
                    if (!contact.Etablissements.Contains(monEtablissement))
                    {
                        IAssociationContactDeclarationEtablissement monEtablissementDecare = CurrentPaieMainManager.DeclarationsManager.CreateAssociationContactDeclarationEtablissement();
                        monEtablissementDecare.SourceContactDeclarationInstanceId = contact.InstanceId;
                        monEtablissementDecare.TargetEtablissementInstanceId = monEtablissement.InstanceId;
                    }
                }
            }
            //On enregistre les types du contacts déclarés
            if (contact.ToutTypeContactDeclare == false)
            {
                // With "all types" chosen, the stored type list is left as it was.
                contact.TypesContactDeclare = coordonnees.TypesContactsDeclares;
            }

            // A new address is linked by setting IdPersonne to the contact's id; it is not
            // assigned to contact.Adresse here.
            IPersonneAdresse personneAdresse = contact.Adresse;
            if (personneAdresse == null)
            {
                personneAdresse = CurrentPaieMainManager.OutilsManager.CreatePersonneAdresse();
                personneAdresse.IdPersonne = contact.InstanceId;
            }

            personneAdresse.Email = coordonnees.Email;
            personneAdresse.Telephone1 = coordonnees.Telephone;
            personneAdresse.Fax = coordonnees.Fax;
        }

        private void RemplitAutreContactDeclareCRM(IAutreContactDeclareCRM contactDeclareCRM, IFicheCoordonnees coordonnees)
        {
            contactDeclareCRM.Civilite = coordonnees.Civilite;
            contactDeclareCRM.Nom = coordonnees.Nom;
            contactDeclareCRM.Prenom = coordonnees.Prenom;
            contactDeclareCRM.ToutTypeContactDeclare = coordonnees.ToutTypeContactDeclare;
            contactDeclareCRM.ToutEtablissement = coordonnees.ToutEtablissement;

            // On ajoute les établissements sélectionnés qui ne sont pas encore associés
            if (contactDeclareCRM.ToutEtablissement == false)
            {
                foreach (IEtablissement monEtablissement in coordonnees.Etablissements)
                {
                    if (!contactDeclareCRM.Etablissements.Contains(monEtablissement))
                    {
                        IAssociationAutreContactDeclareCRMEtablissement monEtablissementDecare = CurrentPaieMainManager.DeclarationDSNManager.CreateAssociationAutreContactDeclareCRMEtablissement();
                        monEtablissementDecare.SourceAutreContactDeclareCRMInstanceId = contactDeclareCRM.InstanceId;
                        monEtablissementDecare.TargetEtablissementInstanceId = monEtablissement.InstanceId;
                    }
                }
            }

            //On enregistre les types du contacts déclarés
            if (contactDeclareCRM.ToutTypeContactDeclare == false)
            {
                contactDeclareCRM.TypesContactDeclare = coordonnees.TypesContactsDeclares;
            }

            // On rend le contact actif ou non en fct de l'état de la case à cocher
            if (_affichage == IFicheCoordonnees_Helper.AffichageEnum.ContactDeclare)
            {
                // Active is written only in ContactDeclare mode, the only mode that shows the
                // checkbox.
                contactDeclareCRM.Active = coordonnees.Active;
            }

            IPersonneAdresse personneAdresse = contactDeclareCRM.Adresse;
            if (personneAdresse == null)
            {
                personneAdresse = CurrentPaieMainManager.OutilsManager.CreatePersonneAdresse();
                personneAdresse.IdPersonne = contactDeclareCRM.InstanceId;
            }

            personneAdresse.Email = coordonnees.Email;
            personneAdresse.Telephone1 = coordonnees.Telephone;
            personneAdresse.Fax = coordonnees.Fax;
        }

        private void RemplitEtablissement()
        {
            // Without an establishment nothing is written. Otherwise the declarations record, the
            // address and the contact are each created and linked by id when missing, then filled
            // from the form.
            if (Etablissement != null)
            {
                IEtablissementDeclarations ed = Etablissement.EtablissementDeclarations;
                if (ed == null)
                {
                    ed = CurrentPaieMainManager.DeclarationsManager.CreateEtablissementDeclarations();
                    ed.IdEtablissement = Etablissement.InstanceId;
                }

                var coordonnees = this as IFicheCoordonnees;
                Etablissement.RaisonSociale = coordonnees.RaisonSociale;
                Etablissement.Siret = coordonnees.SIRET;

                IEtablissementAdresse adresse = Etablissement.Adresse;
                if (adresse == null)
                {
                    adresse = CurrentPaieMainManager.DossierManager.CreateEtablissementAdresse();
                    adresse.IdEtablissement = Etablissement.InstanceId;
                }
                _remplitAdresse(adresse, coordonnees);

                // Looked up with the virtual TypeDeclaration, the same key the purge uses.
                IContactDeclaration contact = ed.GetContact(TypeDeclaration);
                if (contact == null)
                {
                    contact = CurrentPaieMainManager.DeclarationsManager.CreateContactDeclaration();
                    // These defaults are then overwritten by RemplitContactViaEmetteur, except
                    // TypesContactDeclare, which stays "01" when "all types" is chosen.
                    contact.ToutEtablissement = true;
                    contact.ToutTypeContactDeclare = false;
                    contact.TypesContactDeclare = "01";
                    ed.IdContactDeclarations = contact.InstanceId;
                }
                RemplitContactViaEmetteur(contact, coordonnees);
            }
        }


        private void RemplitTiersDeclarant()
        {
            // Uses the manager's third party, or creates one when none exists, then follows the
            // same address and contact steps as the establishment path.
            ITiersDeclarant td = _tiersDeclarant;
            if (td == null)
            {
                td = CurrentPaieMainManager.DeclarationsManager.CreateTiersDeclarant();
            }

            IFicheCoordonnees coordonnees = this;
            td.RaisonSociale = coordonnees.RaisonSociale;
            td.Siret = coordonnees.SIRET;

            ITiersAdresse adresse = td.Adresse;
            if (adresse == null)
            {
                adresse = CurrentPaieMainManager.OutilsManager.CreateTiersAdresse();
                adresse.IdTiers = td.InstanceId;
            }
            _remplitAdresse(adresse, coordonnees);

            IContactDeclaration contact = td.ContactDeclarations;
            if (contact == null)
            {
                contact = CurrentPaieMainManager.DeclarationsManager.CreateContactDeclaration();
                // Unlike the establishment path, a new contact here gets no defaults before the
                // copy.
                td.IdContactDeclarations = contact.InstanceId;
            }
            RemplitContactViaEmetteur(contact, coordonnees);
        }

        private void RemplitAutreContactDeclareCRM()
        {
            // Null when the form was opened to create a contact; a new one is then created and
            // filled.
            IAutreContactDeclareCRM contactDeclareCRM = _autreContactDeclareCRM;
            if (contactDeclareCRM == null)
            {
                contactDeclareCRM = CurrentPaieMainManager.DeclarationDSNManager.CreateAutreContactDeclareCRM();
            }

            IFicheCoordonnees coordonnees = this;

            RemplitAutreContactDeclareCRM(contactDeclareCRM, coordonnees);
        }
        #endregion

        /// <summary>
        /// Flag qui indique si une modification de données est effectuée
        /// </summary>
        public bool DonneesModifiees { get; private set; }
        /// <summary>
        /// On purge toutes les associations de contact etablissement pour qu'il n'y en ai plus pour chaque contact lié sur l'établissement
        /// </summary>
        /// <param name="_affichage"></param>
        private void PurgeAssociationContactDeclarationEtablissemnt(IFicheCoordonnees_Helper.AffichageEnum _affichage)
        {
            // Finds the contact linked in the current mode and, only when the form says "not all
            // establishments", deletes each of its existing establishment associations so the fill
            // that follows rebuilds them from the checked list. With "all establishments" or no
            // linked contact nothing is deleted. The parameter hides the field of the same name
            // but receives the same value.
            IContactDeclaration contactLie = null;
            IAutreContactDeclareCRM autreContactDeclareCRMLie = null;

            if (_affichage == IFicheCoordonnees_Helper.AffichageEnum.Etablissement && Etablissement != null)
            {
                // An establishment without declarations gives no contact, so nothing is purged.
                contactLie = Etablissement.EtablissementDeclarations?.GetContact(this.TypeDeclaration);
            }
            else if (_affichage == IFicheCoordonnees_Helper.AffichageEnum.Tiers && _tiersDeclarant != null)
            {
                contactLie = _tiersDeclarant.ContactDeclarations;
            }
            else if (_affichage == IFicheCoordonnees_Helper.AffichageEnum.ContactDeclare && _autreContactDeclareCRM != null)
            {
                autreContactDeclareCRMLie = _autreContactDeclareCRM;
            }

            IFicheCoordonnees coordonnees = this;
            //Si on a pas tout les contacts, on doit supprimer les Associations car il n'y en a plus.
            if (contactLie != null || autreContactDeclareCRMLie != null)
            {
                if (coordonnees != null && coordonnees.ToutEtablissement == false)
                {
                    if (contactLie != null)
                    {
                        foreach (var contactDecaraton in contactLie?.AssociationContactDeclarationEtablissement)
                        {
                            contactDecaraton.Delete();
                        }
                    }
                    if (autreContactDeclareCRMLie != null)
                    {
                        foreach (var contactDeclareCRM in autreContactDeclareCRMLie?.AssociationAutreContactDeclareCRMEtablissement)
                        {
                            contactDeclareCRM.Delete();
                        }
                    }
                }
            }
        }

        protected override bool SpecificCommitTransaction()
        {
            // Cleared first so it ends true only when the fill completes without throwing. Each of
            // the three modes purges and then fills; any other mode does neither.
            DonneesModifiees = false;
            if (_affichage == IFicheCoordonnees_Helper.AffichageEnum.Etablissement
                || _affichage == IFicheCoordonnees_Helper.AffichageEnum.Tiers
                || _affichage == IFicheCoordonnees_Helper.AffichageEnum.ContactDeclare)
            {
                PurgeAssociationContactDeclarationEtablissemnt(_affichage);
            }

            UbiErrorContainer monTestContainer = new UbiErrorContainer();
            switch (_affichage)
            {
                case IFicheCoordonnees_Helper.AffichageEnum.ContactDeclare:
                    RemplitAutreContactDeclareCRM();
                    break;

                case IFicheCoordonnees_Helper.AffichageEnum.Tiers:
                    RemplitTiersDeclarant();
                    break;

                case IFicheCoordonnees_Helper.AffichageEnum.Etablissement:
                    RemplitEtablissement();
                    break;
            }

            // Always reports success once the fill step returns.
            DonneesModifiees = true;
            return true;
        }
        /// <summary>
        /// Lorsque la liste des établissements est chargée pour la première fois, on coche les établissements mémorisés
        /// </summary>
        #region Méthodes de gestion des établissements déclarés
        private void _cbEtablissementsDeclares_AfterLoad(object sender, EventArgs e)
        {
            // Applies ListeEtablissements once, when the drop-down has rows, the list is not null
            // and the flag is unset. With the constructor's null default nothing is checked and
            // the flag stays false.
            if ((_cbEtablissementsDeclares.DropDownList.RowCount > 0) && (ListeEtablissements != null) && !CBEtablissementsDeclaresChargementInitialOK)
            {
                _cbEtablissementsDeclares.CheckedValues = ListeEtablissements;
                CBEtablissementsDeclaresChargementInitialOK = true;
            }
        }
        /// <summary>
        /// Quand les établissements sont check on remplit la liste des établissements déclarés
        /// </summary>
        private void _cbEtablissementsDeclares_CheckedValuesChanged(object sender, EventArgs e)
        {
            // Ignored before the initial load. Distinct checked values are packed from index 0,
            // e.g. {A, B, A} gives {A, B, null}; nothing checked gives an empty array.
            if (CBEtablissementsDeclaresChargementInitialOK)
            {
                ListeEtablissements = new string[] { };
                if (_cbEtablissementsDeclares.CheckedValues != null)
                {
                    ListeEtablissements = new string[_cbEtablissementsDeclares.CheckedValues.Length];
                    int i = 0;
                    foreach (string h in _cbEtablissementsDeclares.CheckedValues)
                    {
                        if (Array.IndexOf(ListeEtablissements, h) < 0)
                        {
                            ListeEtablissements.SetValue(h, i);
                            i += 1;
                        }
                    }
                }
                this.BindingSource.Edit();
            }
        }
        #endregion

        #region Méthodes de gestion des types de contacts déclarés
        /// <summary>
        /// Quand les types de contacts sont check on remplit la liste des types de contacts déclarés
        /// </summary>
        private void _cbTypesContactsDeclares_CheckedValuesChanged(object sender, EventArgs e)
        {
            // Same guard and packing as for establishments, applied to the contact type codes.
            if (CBETypesContactsDeclaresChargementInitialOK)
            {
                ListeTypesContactsDeclares = new string[] { };
                if (_cbTypesContactsDeclares.CheckedValues != null)
                {
                    ListeTypesContactsDeclares = new string[_cbTypesContactsDeclares.CheckedValues.Length];
                    int i = 0;
                    foreach (string h in _cbTypesContactsDeclares.CheckedValues)
                    {
                        if (Array.IndexOf(ListeTypesContactsDeclares, h) < 0)
                        {
                            ListeTypesContactsDeclares.SetValue(h, i);
                            i += 1;
                        }
                    }
                }
                BindingSource.Edit();
            }
        }

        /// <summary>
        /// On s'assure que la liste déroulante déclarée contient possède tous les items de la bdd 
        /// si cela n'est pas le cas on les rajoute manuellement pour qu'ils puissent calculer le libellé et donc l'afficher en IHM
        /// </summary>
        /// <param name="listeCodes"></param>
        private void SurchargeListeValeursCBTypesContactsDeclares(string[] listeCodes)
        {
            // Saved codes missing from the drop-down are added as rows with an empty label so they
            // can be checked; a null list, empty codes and codes already present add nothing.
            if (listeCodes == null)
                return;

            foreach (var code in listeCodes)
            {
                if (_cbTypesContactsDeclares.DropDownList.FindItem(code) == null && !string.IsNullOrEmpty(code))
                {
                    string[] monTab = { code, string.Empty };
                    _cbTypesContactsDeclares.DropDownList.AddItem(monTab);
                }
            }
        }
        /// <summary>
        /// On charge la liste des types de contacts déclarés en mémoire avec la BdD
        /// </summary>
        private void _cbTypesContactsDeclares_AfterLoad(object sender, EventArgs e)
        {
            if ((_cbTypesContactsDeclares.DropDownList.RowCount > 0) && (ListeTypesContactsDeclares != null) && !CBETypesContactsDeclaresChargementInitialOK)
            {
                // Extra rows are added before checking, so saved codes absent from the spec table
                // can still be checked.
                SurchargeListeValeursCBTypesContactsDeclares(ListeTypesContactsDeclares);
                _cbTypesContactsDeclares.CheckedValues = ListeTypesContactsDeclares;
                CBETypesContactsDeclaresChargementInitialOK = true;
            }
        }
        #endregion

        #region Méthodes de gestion du contact desactivé
        /// <summary>
        /// Permet de gérer l'action d'appuyer sur la check box "Contact actif ou non" de l'IHM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cbContactDesactive_CheckedChanged(object sender, EventArgs e)
        {
            // Any toggle of Actif puts the binding source into edit.
            this.BindingSource.Edit();
        }
        #endregion

        #region Méthodes de gestion du "Tous" / "Sélection en dur" des radio buttons

        /// <summary>
        /// Si on modifie la sélection pour choisir des établissements en dur, on rend la liste des établissements officiels enabled (coché bleu), sinon la liste est disabled (coché gris)
        /// </summary>
        private void rbEtablissementSelection_CheckedChanged(object sender, EventArgs e)
        {
            this.BindingSource.Edit();
            // Both radios sit in one group box, so a click checks one and unchecks the other; the
            // combo is enabled only while "Sélection" is checked.
            _cbEtablissementsDeclares.Enabled = rbEtablissementSelection.Checked;
        }

        /// <summary>
        /// Si on modifie la sélection pour choisir des de manière spécifique des types de contact, on rend la liste des types de contacts officiels enabled (coché bleu), sinon la liste est disabled (coché gris)
        /// </summary>
        private void rbTypeContactSelection_CheckedChanged(object sender, EventArgs e)
        {
            this.BindingSource.Edit();
            // Same rule for the contact types combo, driven by its "Sélection" radio.
            _cbTypesContactsDeclares.Enabled = rbTypeContactSelection.Checked;
        }

        /// <summary>
        /// S'il modifie la sélection pour choisir des établissements génériques, on met à jour la BindingSource
        /// </summary>
        private void rbEtablissementTous_CheckedChanged(object sender, EventArgs e)
        {
            // Only marks the edit; the enabled state is set by the Selection handler, which fires
            // for the same change.
            this.BindingSource.Edit();
        }

        /// <summary>
        /// S'il modifie la sélection pour choisir des types de contact génériques, on met à  jour la BindingSource
        /// </summary>
        private void rbTypeContactTous_CheckedChanged(object sender, EventArgs e)
        {
            // Only marks the edit; the types combo's enabled state follows
            // rbTypeContactSelection's handler.
            this.BindingSource.Edit();
        }
        #endregion

    }
}
