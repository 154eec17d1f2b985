namespace AlteTra.Report.BindingObjects
{
    using System;

    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.Salaries;

    using Valdera.Kernel.Core;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.DateTime;
    using static Valdera.Kernel.Domains.UbiCSharpEnum;
    using Valdera.Kernel.Meta;

    /// <summary>
    /// Binding pour l'entité <see cref="IVariableReelleDto"/>.
    /// </summary>
    [UbiDataBindingFactoryName("IVariableReelleDto")]  
    public class VariableReelleDtoBindingDto : PaieDataBindingDto
    {
        #region Fields

        /// <summary>
        /// Le binding de la variable
        /// </summary>
        private readonly UbiDataBindingLinkProperty<VariableBindingObject> _variable = new UbiDataBindingLinkProperty<VariableBindingObject>();
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        /// <param name="iVariableReelleDto">Instance correspondante</param>
        public VariableReelleDtoBindingDto(IVariableReelleDto iVariableReelleDto)
            : base(iVariableReelleDto)
        {
        }
        #endregion
        /// <summary>
        /// Liste des tooltips des variables affichées dans le tableau
        /// Récupère le label du profil demandeur
        /// </summary>
        public string TooltipVariable
        {
            // Returns null rather than an empty string when no requesting profile is linked, so a
            // report field bound here shows nothing; ProfilDemandeur builds a fresh link list on
            // every read, so this getter wraps the profile twice.
            get { 
                return ProfilDemandeur.SingleItem == null? null: "Affectée par " + ProfilDemandeur.SingleItem.Label; 
            }
        }

        /// <summary>
        /// Déclaration de la propertie TooltipValeur : affiche les infos du profil modifiant la valeur de la variable
        /// Récupère le label du profil origine
        /// </summary>
        public string TooltipValeur
        {
            get
            {
                // The leading space and arrow are part of the text so this value can be appended
                // directly after the value cell; null when no origin profile is linked.
                return ValeurOrigine.SingleItem == null ? null : " -> Valeur modifiée par " + ValeurOrigine.SingleItem.Label;
            }
        }

        /// <summary>
        /// Déclaration de la propertie LibelleGroupe : affiche le libellé du groupe d'origine
        /// </summary>
        public string LibelleGroupe
        {
            get
            {
                // Falls back to an empty string, unlike the tooltips which return null, so the
                // group label is never null for display.
                return GroupeOrigine.SingleItem == null ? string.Empty : GroupeOrigine.SingleItem.Libelle;
            }
        }

        /// <summary>
        /// Déclaration de la propertie LibelleUnite : affiche le libellé de l'unité de la variable
        /// </summary>
        public string LibelleUnite
        {
            get
            {
                // Reads SingleItem without a null check, so this throws when the variable DTO has
                // no linked variable and Variable returns an empty list.
                return PaieUbiquisHelper.GetLabelFromEnum(Variable.SingleItem.ValeurUnite);
            }
        }

        /// <summary>
        /// Déclaration de la propertie DateEffetPourProfilSalarieOuBulletin 
        /// </summary>
        public string DateEffetPourProfilSalarieOuBulletin
        {
            get
            {
                // A DTO with no requesting profile falls through to the empty string below.
                if (ProfilDemandeur.SingleItem?.TypeProfil == TypeProfilEnum.Salarie)
                {
                    // The cast assumes a Salarie profile's Transactable is an ISalariePosteProfil;
                    // an empty string is returned when no payslip is in progress for the position.
                    return ((ISalariePosteProfil)ProfilDemandeur.SingleItem.Transactable).SalariePoste.BulletinEnCours == null ? "" : UbiDate.ToEditString(((ISalariePosteProfil)ProfilDemandeur.SingleItem.Transactable).SalariePoste.BulletinEnCours.DateDebut);
                }
                else if (ProfilDemandeur.SingleItem?.TypeProfil == TypeProfilEnum.Bulletin)
                {
                    // Same assumption for Bulletin profiles: the Transactable must be an
                    // IBulletinProfil, otherwise the cast throws.
                    return UbiDate.ToEditString(((Model.Bulletins.IBulletinProfil)ProfilDemandeur.SingleItem.Transactable).Bulletin.DateDebut);
                }
                else
                {
                    // Any other profile level has no effective date to show.
                    return "";
                }
            }
        }

        #region Properties
        /// <summary>
        /// Retourne l'instance de la variable réelle.
        /// </summary>
        private IVariableReelleDto VariableReelleDtoInstance => (IVariableReelleDto)ModelDto;

        /// <summary>
        /// Retourne la propriété liée à la variable.
        /// La liste créée contient au maximum un élément (pour l'affichage en lecture seule du code et libellé de la variable).
        /// </summary>
        public UbiDataBindingLinkProperty<VariableBindingObject> Variable
        {
            get
            {
                // The same list instance is reused and cleared on each read, so a caller holding
                // an earlier result sees its contents replaced; it holds zero or one item.
                _variable.Clear();
                if (VariableReelleDtoInstance?.Variable != null)
                {
                    VariableBindingObject vbo = new VariableBindingObject();
                    vbo.SetBusinessObject(VariableReelleDtoInstance.Variable);
                    _variable.Add(vbo);
                }

                return _variable;
            }
        }

        /// <summary>
        /// Retourne ou définie le code de la variable.
        /// </summary>
        public string Code
        {
            // Getters fall back to defaults when the DTO is missing, but setters dereference it
            // directly and throw in that case.
            get => VariableReelleDtoInstance?.Code ?? "";
            set => VariableReelleDtoInstance.Code = value;
        }

        /// <summary>
        /// Retourne ou définie la valeur de la variable.
        /// </summary>
        public UbiVariant Valeur
        {
            get => VariableReelleDtoInstance?.Valeur;
            set => VariableReelleDtoInstance.Valeur = value;
        }

        /// <summary>
        /// Retourne ou définie l'id de la valeur dans le domaine de la variable.
        /// </summary>
        public long? ValeurDomaine
        {
            get => VariableReelleDtoInstance?.ValeurDomaine;
            set => VariableReelleDtoInstance.ValeurDomaine = value;
        }

        /// <summary>
        /// Retourne ou défini la valeur réellement stockée de la variable (en base).
        /// </summary>
        public Object ValeurStockee
        {
            // An empty string stands in for a null stored value, so consumers cannot tell an empty
            // stored string from no value.
            get => VariableReelleDtoInstance?.ValeurStockee ?? "";
            set => VariableReelleDtoInstance.ValeurStockee = value;
        }

        /// <summary>
        /// Retourne ou défini le profil origine de la variable.
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> ValeurOrigine
        {
            get
            {
                // Unlike Variable, a new list is built on every read, so each access creates new
                // binding wrappers and earlier results stay unchanged.
                UbiDataBindingLinkProperty<ProfilBindingObject> locLinks = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                IProfil locProfil = VariableReelleDtoInstance?.ValeurOrigine;
                if (locProfil != null)
                {
                    // The factory picks the concrete binding type from the profile's kind before
                    // the business object is attached.
                    ProfilBindingObject locBinding = ProfilBindingObject.NewConcreteBindingObject(locProfil);
                    locBinding.SetBusinessObject(locProfil);
                    locLinks.Add(locBinding);
                }
                return locLinks;
            }
        }

        /// <summary>
        /// Retourne ou défini le profil demandeur de la variable.
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> ProfilDemandeur
        {
            get
            {
                UbiDataBindingLinkProperty<ProfilBindingObject> locLinks = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                IProfil locProfil = VariableReelleDtoInstance?.ProfilDemandeur;
                if (locProfil != null)
                {
                    ProfilBindingObject locBinding = ProfilBindingObject.NewConcreteBindingObject(locProfil);
                    locBinding.SetBusinessObject(locProfil);
                    locLinks.Add(locBinding);
                }
                return locLinks;
            }
        }

        /// <summary>
        /// Retourne ou défini le thème origine de la variable.
        /// </summary>
        public UbiDataBindingLinkProperty<ThemeVariableBindingObject> ThemeOrigine
        {
            get
            {
                UbiDataBindingLinkProperty<ThemeVariableBindingObject> locLinks = new UbiDataBindingLinkProperty<ThemeVariableBindingObject>();
                IThemeVariable locTheme = VariableReelleDtoInstance?.ThemeOrigine;
                if (locTheme != null)
                {
                    ThemeVariableBindingObject locBinding = new ThemeVariableBindingObject();
                    locBinding.SetBusinessObject(locTheme);
                    locLinks.Add(locBinding);
                }
                return locLinks;
            }
        }

        /// <summary>
        /// Retourne ou défini le groupe origine de la variable.
        /// </summary>
        public UbiDataBindingLinkProperty<GroupeVariableBindingObject> GroupeOrigine
        {
            get
            {
                UbiDataBindingLinkProperty<GroupeVariableBindingObject> locLinks = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>();
                IGroupeVariable locGroupe = VariableReelleDtoInstance?.GroupeOrigine;
                if (locGroupe != null)
                {
                    GroupeVariableBindingObject locBinding = new GroupeVariableBindingObject();
                    locBinding.SetBusinessObject(locGroupe);
                    locLinks.Add(locBinding);
                }
                return locLinks;
            }
        }

        /// <summary>
        /// Retourne ou défini le profil demandeur de la variable.
        /// </summary>
        public string CodeProfilDemandeur =>  VariableReelleDtoInstance?.CodeProfilDemandeur ?? "";


        /// <summary>
        /// Retourne si la variable à était modifié.
        /// </summary>
        public bool EstVariableModifiee => VariableReelleDtoInstance?.EstVariableModifiee ?? false;

        /// <summary>
        /// Retourne ou défini le niveau de calcul de la variable.
        /// </summary>
        public TypeProfilEnum Niveau
        {
            // Indefini is the default when no DTO is attached, and NiveauLocalizedLabel then shows
            // that value's label.
            get => VariableReelleDtoInstance?.Niveau ?? default(TypeProfilEnum);
            set => VariableReelleDtoInstance.Niveau = value;
        }


        /// <summary>
        /// Retourne le libellé du niveau e calcul de la variable.
        /// </summary>
        public string NiveauLocalizedLabel => Domain.GetEnumLabel(Niveau);

        /// <summary>
        /// Retourne ou défini le code du groupe à l'origine de la variable.
        /// </summary>
        public string CodeGroupeOrigine =>  VariableReelleDtoInstance?.CodeGroupeOrigine ?? "";

        /// <summary>
        /// Retourne ou défini le code du thème à l'origine de la variable.
        /// </summary>
        public string CodeThemeOrigine => VariableReelleDtoInstance?.CodeThemeOrigine ?? "";

        /// <summary>
        /// Retourne ou défini si la variable est activée en front
        /// </summary>
        public bool FrontActivee
        {
            get => VariableReelleDtoInstance?.FrontActivee ?? false;
            set => VariableReelleDtoInstance.FrontActivee = value;
        }

        /// <summary>
        /// Retourne ou défini la valeur sous forme d'une date, pour les paramètres de type date (DateTime? type)
        /// </summary>
        public DateTime? ValeurAsDate
        {
            get
            {
                // A missing DTO gives null; otherwise the conversion from UbiDate decides whether
                // the result is null.
                if (VariableReelleDtoInstance == null)
                {
                    return null;
                }
                return UbiDate.ToNullableDateTime(VariableReelleDtoInstance.ValeurAsDate);
            }
        }

        /// <summary>
        /// Retourne ou défini la valeur sous forme d'un booléen, pour les paramètres booléens (boolean type)
        /// </summary>
        public bool ValeurAsBoolean
        {
            get { return VariableReelleDtoInstance?.ValeurAsBoolean ?? false; }
        }

        /// <summary>
        /// Retourne ou défini la valeur sous forme de string, pour certains paramètres (string ou object type)
        /// </summary>
        public string ValeurAsText
        {
            get { return VariableReelleDtoInstance?.ValeurAsText ?? ""; }
        }

        /// <summary>
        /// Retourne ou défini l'id de la variable (GUID)
        /// </summary>
        public Guid IdVariable
        {
            // Guid.Empty signals that no DTO is attached, since the property type is not nullable.
            get { return VariableReelleDtoInstance?.IdVariable ?? Guid.Empty; }
        }

        /// <summary>
        /// Retourne ou défini la priorité du groupe à l'origine de la variable
        /// </summary>
        public int PrioriteGroupeOrigine
        {
            get { return VariableReelleDtoInstance?.PrioriteGroupeOrigine ?? 0; }
            set { VariableReelleDtoInstance.PrioriteGroupeOrigine = value; }
        }

        /// <summary>
        /// Ordre de la variable
        /// </summary>
        public int OrdreVariable
        {
            get { return VariableReelleDtoInstance?.OrdreVariable ?? 0; }
            set { VariableReelleDtoInstance.OrdreVariable = value; }
        }

        /// <summary>
        /// Retourne ou défini l'id du profil demandeur
        /// </summary>
        public Guid? IdProfilDemandeur
        {
            get { return VariableReelleDtoInstance?.IdProfilDemandeur; }
        }

        /// <summary>
        /// Retourne ou défini si la variable est favorite en front
        /// </summary>
        public bool FrontFavori
        {
            get { return VariableReelleDtoInstance?.FrontFavori ?? false; }
            set { VariableReelleDtoInstance.FrontFavori = value; }
        }

        /// <summary>
        /// Retourne ou défini le profil origine du front activé
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> FrontActiveeOrigine
        {
            get
            {
                UbiDataBindingLinkProperty<ProfilBindingObject> locLinks = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                IProfil locProfil = VariableReelleDtoInstance?.FrontActiveeOrigine;
                if (locProfil != null)
                {
                    ProfilBindingObject locBinding = ProfilBindingObject.NewConcreteBindingObject(locProfil);
                    locBinding.SetBusinessObject(locProfil);
                    locLinks.Add(locBinding);
                }
                return locLinks;
            }
        }

        /// <summary>
        /// Retourne ou défini le profil origine du front favori
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> FrontFavoriOrigine
        {
            get
            {
                UbiDataBindingLinkProperty<ProfilBindingObject> locLinks = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                IProfil locProfil = VariableReelleDtoInstance?.FrontFavoriOrigine;
                if (locProfil != null)
                {
                    ProfilBindingObject locBinding = ProfilBindingObject.NewConcreteBindingObject(locProfil);
                    locBinding.SetBusinessObject(locProfil);
                    locLinks.Add(locBinding);
                }
                return locLinks;
            }
        }
        #endregion
    }
}
