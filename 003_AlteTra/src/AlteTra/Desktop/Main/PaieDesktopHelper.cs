/*
 * Holds per-declaration-type payroll confidentiality settings (monthly DSN, event DSN, AED) parsed
 * from one delimited string, and decides whether employee or establishment filters apply.
 * SetConfidentialite clears a static list, seeds each known type as authorised with an empty
 * employee list, then parses '|'-separated "code:flag:list" entries into
 * TypeDeclarationConfidentialite objects. Monthly DSN entries get an establishment list and the
 * other types get an employee list. GetTypeDeclarationConfidentialite finds an entry or creates
 * it, so callers never receive null. ConfidentialitePaieActivePourDSNAED folds the Autorise flags
 * and active filters into one answer, while PaieDesktopHelper separately ensures a connection
 * exists before use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Commun.Pages;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Velnefen;
using AlteTra.Orchestra.Model;
using AlteTra.Model;
using System.Windows;
using AlteTra.Orchestra.Model.Administration;
using System.Security.AccessControl;
using AlteTra.HelperSystem.Model;
using System.Linq;
using Sage.Common.Tools.Configuration;

// ReSharper disable once CheckNamespace

namespace AlteTra.Desktop.Main
{
    // gestion des propriétés de confidentialité
    internal class TypeDeclarationConfidentialite
    {
        // Reprise de la logique en place pour le filtre sur les salariés
        // --> Filtre sur les établissements
        internal TypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum typeDeclaration)
        {
            // A new entry starts authorised with no lists, so both Positionne properties depend
            // only on PaieSettings.AppelCOM until a Set method runs.
            TypeDeclaration = typeDeclaration;
            Autorise = true;
            _salariesAutorises = null;
        }

        public PaieConfidentialite.TypeDeclarationConfidentialiteEnum TypeDeclaration { get; }
        /// <summary>
        /// Null means never set, while an empty list means set with no codes; the Positionne and
        /// Active properties rely on that difference.
        /// </summary>
        private List<string> _salariesAutorises;

        internal void SetAutorisationsSalaries(bool autorise, string salariesAutorises)
        {
            Autorise = autorise;
            // The list is reused and emptied rather than replaced, so each call fully overwrites
            // earlier codes instead of adding to them.
            if (_salariesAutorises == null)
            {
                _salariesAutorises = new List<string>();
            }
            else
            {
                _salariesAutorises.Clear();
            }
            // A null or empty string leaves the list empty, giving FiltreSalariesPositionne true
            // but FiltreSalariesActive false. For example, " 001; 002" becomes "001" and "002",
            // and "a;;b" also stores an empty string for the middle segment.
            if (!String.IsNullOrEmpty(salariesAutorises))
            {
                string[] liste = salariesAutorises.Split(';');
                if (liste != null)
                {
                    foreach (string matricule in liste)
                    {
                        _salariesAutorises.Add(matricule.Trim());
                    }
                }
            }
        }

        public bool FiltreSalariesPositionne
        {
            // True once a list has been set, even an empty one, or whenever AppelCOM is false.
            get { return _salariesAutorises != null || PaieSettings.AppelCOM == false; }
        }

        public bool FiltreSalariesActive
        {
            get
            {
                // A non-empty list is required, so AppelCOM being false alone never activates the
                // filter because a null list fails the second test.
                return FiltreSalariesPositionne
                    && (_salariesAutorises != null && _salariesAutorises.Count > 0);
            }
        }

        public bool Autorise { get; private set; } = true;

        public bool EstSalarieAutorise(string code)
        {
            // With no active filter every code passes, so an empty authorised list means no
            // restriction rather than nobody allowed.
            if (!FiltreSalariesActive == true)
            {
                return true;
            }
            // Matching is exact and case-sensitive against the trimmed stored codes; the incoming
            // code itself is not trimmed.
            return _salariesAutorises.Contains(code);
        }

        private List<string> _etablissementsAutorises;

        /// <summary>
        /// Same pattern as the employee setter, and it writes the same Autorise flag, so whichever
        /// setter runs last decides Autorise.
        /// </summary>
        internal void SetAutorisationsEtablissements(bool autorise, string etablissementsAutorises)
        {
            Autorise = autorise;
            if (_etablissementsAutorises == null)
            {
                _etablissementsAutorises = new List<string>();
            }
            else
            {
                _etablissementsAutorises.Clear();
            }
            if (!String.IsNullOrEmpty(etablissementsAutorises))
            {
                string[] liste = etablissementsAutorises.Split(';');
                if (liste != null)
                {
                    foreach (var etablissement in liste)
                    {
                        _etablissementsAutorises.Add(etablissement.Trim());
                    }
                }
            }
        }
        public bool FiltreEtablissementsPositionne
        {
            get { return _etablissementsAutorises != null || PaieSettings.AppelCOM == false; }
        }

        public bool FiltreEtablissementsActive
        {
            get
            {
                return FiltreEtablissementsPositionne
                    && (_etablissementsAutorises != null && _etablissementsAutorises.Count > 0);
            }
        }

        /// <summary>
        /// True as soon as either list holds at least one code.
        /// </summary>
        public bool ConfidentialitePaieActive   // une d'entre activée
        {
            get { return FiltreEtablissementsActive || FiltreSalariesActive; }
        }
        public bool EstEtablissementAutorise(string code)
        {
            if (!FiltreEtablissementsActive == true)
            {
                return true;
            }
            return _etablissementsAutorises.Contains(code);
        }
    }

    internal static class PaieConfidentialite
    {
        internal enum TypeDeclarationConfidentialiteEnum
        {
            Unknown = 0,
            DSNMensuelle = 1,
            DSNEvenementielle = 2,
            AED = 3
        }

        private static List<TypeDeclarationConfidentialite> _typesDeclarationsConfidentialite;
        /// <summary>
        /// Trace for DSN: monthly not authorised gives true; authorised with an establishment
        /// filter gives true; otherwise event DSN not authorised, or authorised with an employee
        /// filter, gives true, else false. For AED, not authorised or an active employee filter
        /// gives true. Example: with default settings every check ends false.
        /// </summary>
        internal static bool ConfidentialitePaieActivePourDSNAED(bool pourDSN)
        {
            bool retour = false;
            // 1) DSN
            if (pourDSN)
            {
                var confMens = GetTypeDeclarationConfidentialite(TypeDeclarationConfidentialiteEnum.DSNMensuelle);
                if (confMens.Autorise)
                {
                    if (confMens.FiltreEtablissementsActive)
                    {
                        retour = true;
                    }
                    else
                    {
                        var confEven = GetTypeDeclarationConfidentialite(TypeDeclarationConfidentialiteEnum.DSNEvenementielle);
                        // 2a) DSN
                        if (confEven.Autorise)
                        {
                            // Bien prendre en compte la confidentialité si c'est un filtre sur autorisation de salariés
                            if (confEven.FiltreSalariesActive)
                            {
                                retour = true;
                            }
                        }
                        else
                        {
                            retour = true;
                        }
                    }
                }
                else
                {
                    retour = true;
                }
            }
            else
            {
                //2b) AED   // pas d'autorisation de CO sur les AED
                var confAED = GetTypeDeclarationConfidentialite(TypeDeclarationConfidentialiteEnum.AED);
                if (confAED.Autorise)
                {
                    if (confAED.FiltreSalariesActive)
                    {
                        retour = true;
                    }
                }
                else
                {
                    retour = true;
                }
            }
            return retour;
        }

        /// <summary>
        /// Linear search over the static list; a missing type, Unknown included, is created and
        /// stored as authorised with no lists.
        /// </summary>
        internal static TypeDeclarationConfidentialite GetTypeDeclarationConfidentialite(TypeDeclarationConfidentialiteEnum typeDeclaration)
        {
            if (_typesDeclarationsConfidentialite != null)
            {
                foreach (var tdc in _typesDeclarationsConfidentialite)
                {
                    if (tdc.TypeDeclaration == typeDeclaration)
                    {
                        return tdc;
                    }
                }
            }
            return _addTypeDeclarationConfidentialite(typeDeclaration);
        }

        private static TypeDeclarationConfidentialite _addTypeDeclarationConfidentialite(TypeDeclarationConfidentialiteEnum typeDeclaration)
        {
            if (_typesDeclarationsConfidentialite == null)
            {
                _typesDeclarationsConfidentialite =
                    new List<TypeDeclarationConfidentialite>();
            }
            var typeDecl = new TypeDeclarationConfidentialite(typeDeclaration);
            _typesDeclarationsConfidentialite.Add(typeDecl);
            return typeDecl;
        }

        /// <summary>
        /// Every enum value except Unknown gets autorise true and an empty employee list, which
        /// makes its employee filter positioned but inactive; establishment lists stay null.
        /// </summary>
        private static void _initConfidentialiteParDefaut()
        {
            // type AED et DSN... => diffusion autorisée
            foreach (var tdc in Enum.GetValues(typeof(TypeDeclarationConfidentialiteEnum)))
            {
                if ((TypeDeclarationConfidentialiteEnum)tdc != TypeDeclarationConfidentialiteEnum.Unknown)
                {
                    GetTypeDeclarationConfidentialite((TypeDeclarationConfidentialiteEnum)tdc)
                        .SetAutorisationsSalaries(autorise: true, salariesAutorises: null);
                }
            }
        }

        internal static void SetConfidentialite(string fluxConfidentialite)
        {
            // Clearing before seeding ensures nothing from a previous string survives, including
            // types absent from the new one.
            if (_typesDeclarationsConfidentialite != null)
            {
                _typesDeclarationsConfidentialite.Clear();
            }
            _initConfidentialiteParDefaut();

            // A null or empty string leaves only the defaults, meaning no confidentiality
            // anywhere.
            if (string.IsNullOrEmpty(fluxConfidentialite))
            {
                return;
            }
            // découper autant de fois qu'il y a de type de déclaration
            foreach (var confTypeDeclaration in fluxConfidentialite.Split('|'))
            {
                var typeDeclaration = TypeDeclarationConfidentialiteEnum.Unknown;
                bool autorise = true;
                string salariesAutorises = null;
                string etablissementsAutorises = null;
                var tableauStr = confTypeDeclaration.Split(':');
                // A segment without a colon is read as an AED employee list, authorised. An empty
                // segment, such as after a trailing '|', gives one empty field and stays Unknown,
                // so it is skipped.
                if (tableauStr.Length == 1 && tableauStr[0].Length > 0)
                {
                    typeDeclaration = TypeDeclarationConfidentialiteEnum.AED;
                    autorise = true;
                    salariesAutorises = tableauStr[0];
                }
                else if (tableauStr.Length >= 2)
                {
                    switch (tableauStr[0])
                    {
                        case "DSNM":
                            typeDeclaration = TypeDeclarationConfidentialiteEnum.DSNMensuelle;
                            break;
                        case "DSNE":
                            typeDeclaration = TypeDeclarationConfidentialiteEnum.DSNEvenementielle;
                            break;
                        case "AED":
                            typeDeclaration = TypeDeclarationConfidentialiteEnum.AED;
                            break;
                        default:
                            typeDeclaration = TypeDeclarationConfidentialiteEnum.Unknown;
                            break;
                    }

                    autorise = true;
                    // Only the first letter counts after upper-casing: "oui" or "O" authorise, any
                    // other letter forbids, and an empty flag keeps the default true.
                    if (tableauStr[1].Length > 0)
                    {
                        autorise = (tableauStr[1].ToUpper().Substring(0, 1) == "O");
                    }
                    var existing = GetTypeDeclarationConfidentialite(typeDeclaration);
                    switch (typeDeclaration)
                    {
                        case TypeDeclarationConfidentialiteEnum.AED:
                        case TypeDeclarationConfidentialiteEnum.DSNEvenementielle:
                            // The third field is optional; without it the list stays null, which
                            // the setter treats as an empty list. Fields after the third are
                            // ignored.
                            if (tableauStr.Length >= 3)
                            {
                                salariesAutorises = tableauStr[2];
                            }
                            break;
                        case TypeDeclarationConfidentialiteEnum.DSNMensuelle:
                            if (tableauStr.Length >= 3)
                            {
                                etablissementsAutorises = tableauStr[2];
                            }
                            break;

                        default:
                            break;
                    }
                }
                // Unrecognised codes such as "XYZ:O:1" remain Unknown and change nothing.
                if (typeDeclaration != TypeDeclarationConfidentialiteEnum.Unknown)
                {
                    TypeDeclarationConfidentialite tdc =
                        GetTypeDeclarationConfidentialite(typeDeclaration);
                    // Monthly DSN takes an establishment list; its employee list keeps the empty
                    // default set by the seeding step.
                    if (typeDeclaration == TypeDeclarationConfidentialiteEnum.DSNMensuelle)
                    {
                        tdc.SetAutorisationsEtablissements(autorise, etablissementsAutorises);
                    }
                    else
                    {
                        tdc.SetAutorisationsSalaries(autorise, salariesAutorises);
                    }
                }
            }

        }

    }

    internal static class PaieDesktopHelper
    {
        /// <summary>
        /// Does work only when reopen is asked or no payroll manager exists yet. Online and not
        /// called through COM, an empty "Azure.Base" setting leads to registration with only the
        /// application type, schema and brand; otherwise the manager is built from that base.
        /// Online under COM nothing happens. Offline, the Connexion dialog must return OK or the
        /// method returns false; every other path returns true.
        /// </summary>
        internal static bool VerifyConnexion(bool reopen, PaieForm owner)
        {
            if (reopen || PaieDesktopManager.CurrentPaieMainManager == null)
            {
                if (HelperSystemConfig.IsDsOnline)
                {
                    if (!PaieSettings.AppelCOM)
                    {
                        string azureBase = SctConfiguration.GetStringValue("Azure.Base", "");
                        if (string.IsNullOrEmpty(azureBase))
                        {
                            PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.Inscription(
                                TypeApplication.Paie, null, null, null, null, null, null,
                                default(TypeCivilite), null, null, null, null,
                                PaieSettings.SchemaName, PaieSettings.Marque);
                        }
                        else
                        {
                            PaieDesktopManager.SetCurrentPaieMainManager(azureBase, false);
                        }
                    }
                }
                else
                {
                    var connexion = new Connexion(owner);
                    if (connexion.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }

}
