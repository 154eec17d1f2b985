/*
 * Gathers message lookup and data-level controls used when checking declarations. DADSUMessagesBis
 * loads its strings from an embedded resource, using a ResourceManager created on first use and an
 * optional culture. Each control shown returns true for a null or empty value and otherwise, when
 * its check fails, stores an error from CreateRubriqueErreur in rubriqueErreur and returns false.
 * The S10 classes at the end are specification definitions: the group sends its fiche creation to
 * the declaration's issuer, and the two data rubriques copy each new value into the declaration
 * and register their controls.
 */
using System;
using System.Text;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;
using System.Globalization;
using Valdera.Kernel.Core.Helper;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier

{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class DADSUMessagesBis
    {
        
        /// <summary>
        /// Cached once created and shared by every string lookup in this class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until set, in which case GetString uses the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DADSUMessagesBis()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created on first access with the resource name and this type's assembly; later
                // calls reuse the same instance.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.CalculsDADSU.Cahier.DADSUMessagesBis", typeof(DADSUMessagesBis).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Looks up "ValeurObligatoire" in the culture set through Culture.
        /// </summary>
        internal static string ValeurObligatoire {
            get {
                return ResourceManager.GetString("ValeurObligatoire", resourceCulture);
            }
        }
    }

    /// <summary>
    /// Base for controls that check an IBAN key with PaieOutils.VerifyIbanCle; an empty value
    /// counts as valid.
    /// </summary>
    [Serializable]
    internal abstract class SxxControleIbanCle : SxxControleDonnee
    {
        internal SxxControleIbanCle(SxxDonnee rubrique) : base(rubrique) { }

        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            bool IbanValide = string.IsNullOrEmpty(valeur) || PaieOutils.VerifyIbanCle(valeur);
            if (!IbanValide)
            {
                rubriqueErreur = CreateRubriqueErreur(rubrique);
                return false;
            }
            else
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Base for controls that check an IBAN against a country code fixed at construction.
    /// </summary>
    internal abstract class SxxControleIbanPays : SxxControleDonnee
    {
        private readonly string _codePays;
        internal SxxControleIbanPays(SxxDonnee rubrique,string codePays) : base(rubrique) 
        {
            _codePays = codePays;
        }

        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            // An empty value passes; otherwise PaieOutils.VerifyIbanPays decides, using the stored
            // country code.
            bool ibanValide = string.IsNullOrEmpty(valeur) || PaieOutils.VerifyIbanPays(valeur, _codePays);
            if (!ibanValide)
            {
                rubriqueErreur = CreateRubriqueErreur(rubrique);
                return false;
            }
            else
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Base for controls that check a value with PaieOutils.VerifyBbanFrench; an empty value counts
    /// as valid.
    /// </summary>
    internal abstract class SxxControleIbanBbanFrench : SxxControleDonnee
    {
        internal SxxControleIbanBbanFrench(SxxDonnee rubrique) : base(rubrique)
        { }

        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            bool bbanValide = string.IsNullOrEmpty(valeur) || PaieOutils.VerifyBbanFrench(valeur);
            if (!bbanValide)
            {
                rubriqueErreur = CreateRubriqueErreur(rubrique);
                return false;
            }
            else
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Email format control with control type CSL, gravity 1 and index 1; its error code is the
    /// invalid-email code.
    /// </summary>
    [Serializable]
    internal class SxxControleMail : SxxControleDonnee
    {
        internal override string CodeErreur { get { return DADSUMessages.CodeErreurEmailInvalide ; } }

        internal override ControleGenerique TypeControle
        {
            get
            {
                return ControleGenerique.CSL;
            }
        }
        internal override int Gravite
        {
            get
            {
                return 1;
            }
        }
        protected override int Indice
        {
            get
            {
                return 1;
            }
        }

        internal SxxControleMail(SxxDonnee rubrique) : base(rubrique) { }

        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            // Fails only for a non-empty value that IsValidEmail rejects, so an empty value passes
            // here even though IsValidEmail itself returns false for it.
            bool valide = !(!string.IsNullOrEmpty(valeur) && !IsValidEmail(valeur));
            if (!valide)
            {
                rubriqueErreur = CreateRubriqueErreur(rubrique);
                return false;
            }
            return true;
        }

        public static bool IsValidEmail(string strIn)
        {
            if (string.IsNullOrEmpty(strIn)) return false;
            if (strIn.Contains("--") || strIn.Contains("..") || strIn.Contains("__")) return false;
            // The part before "@" must start and end with a letter or digit, so it needs at least
            // two characters, and "+" is not accepted anywhere.
            return System.Text.RegularExpressions.Regex.IsMatch(strIn,
                    @"^[a-zA-Z0-9]{1}" +
                    @"[a-zA-Z0-9._-]*" +
                    @"[a-zA-Z0-9]{1}" +
                    @"@" +
                    @"[a-zA-Z0-9]{1}" +
                    @"[a-zA-Z0-9._-]*" +
                    @"[.][a-zA-Z]{1,}$");
        }
    }

    /// <summary>
    /// Base SIRET control; a failure uses the SIRET-invalid message and error code.
    /// </summary>
    [Serializable]
    internal abstract class SxxControleSiret : SxxControleDonnee
    {

        internal SxxControleSiret(SxxDonnee rubrique) : base(rubrique) { }

        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            // Fails only when the value is non-empty, the declaration asks for SIRET checking, and
            // UbiString.VerifyFrenchSIRET rejects the value. When checking is not requested, any
            // value passes.
            bool valide = !(!string.IsNullOrEmpty(valeur) && rubrique.Dadsu.ControleSiretDemande() && !UbiString.VerifyFrenchSIRET(valeur));
            if (!valide)
            {
                rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.SIRETInvalide);
                return false;
            }
            return true;
        }

        internal override string CodeErreur { get { return DADSUMessages.CodeErreurSIRETInvalide; } }
    }

    /// <summary>
    /// Definition of group S10_G01_00; each occurrence becomes the declaration's issuer instead of
    /// getting a fiche.
    /// </summary>
    [Serializable]
    public class S10_G01_00 : SxxGroupe
    {
        public S10_G01_00(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {

        }
        /// <summary>
        /// Replaces fiche creation: the new group is passed to dadsu.SetEmetteur.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            dadsu.SetEmetteur(groupe);
        }
    }

    /// <summary>
    /// Definition of data rubrique S10_G01_00_001_001; it registers two controls and keeps the
    /// declaration's SirenEmetteur in step with its value.
    /// </summary>
    [Serializable]
    public class S10_G01_00_001_001 : SxxDonnee
    {
        public S10_G01_00_001_001(SxxGroupe parent, XmlElement element)
                        : base(parent, element)
        {
            Controles.Add(new CSL11(this));
            Controles.Add(new CSL12(this));
                        
        }

        /// <summary>
        /// Each change writes the new value, which may be null or empty, into SirenEmetteur; the
        /// old value is not used.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            rubrique.Dadsu.SirenEmetteur = newValeur;
        }

        [Serializable]
        private class CSL11 : SxxControleSiren
        {
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CSL;
                }
            }
            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }
            protected override int Indice
            {
                get
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// Zero-string control with control type CSL, gravity 1 and index 2.
        /// </summary>
        [Serializable]
        private class CSL12 : SxxControleChaineAZero
        {
            internal CSL12(SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CSL;
                }
            }
            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }
            protected override int Indice
            {
                get
                {
                    return 2;
                }
            }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // From version DSN02 on, the check is skipped and the value always passes; for
                // earlier versions the inherited zero-string check runs.
                return rubrique.Dadsu.Version >= DADSUXMLVersion.DSN02 ? 
                    true : base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
            }
        }
    }

    /// <summary>
    /// Definition of data rubrique S10_G01_00_001_002; it registers a CCH and a CSL control and
    /// keeps the declaration's NicEmetteur in step with its value.
    /// </summary>
    [Serializable]
    public class S10_G01_00_001_002 : SxxDonnee
    {
        public S10_G01_00_001_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CSL11(this));
        }

        /// <summary>
        /// Each change writes the new value into NicEmetteur; the old value is not used.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            rubrique.Dadsu.NicEmetteur = newValeur;
        }

        [Serializable]
        private class CCH11 : SxxControleNic
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }
            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }
            protected override int Indice
            {
                get
                {
                    return 1;
                }
            }
            protected override string NumeroRubriqueSiren
            {
                get
                {
                    return "S10.G01.00.001.001";
                }
            }
        }
        [Serializable]
        private class CSL11 : SxxControleChaineAZero
        {
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CSL;
                }
            }
            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }
            protected override int Indice
            {
                get
                {
                    return 1;
                }
            }

            /// <summary>
            /// Same version gate as CSL12 on the SIREN rubrique: from DSN02 on the value always
            /// passes, and otherwise the inherited zero-string check decides.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                return rubrique.Dadsu.Version >= DADSUXMLVersion.DSN02 ?
                    true : base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
            }
        }
    }
}
