/*
 * Abstract party of the transmission that holds one identity string and a postal address. The
 * identity counts as a SIRET when the parent is Package_EtablissementAttache and as a registration
 * number otherwise. XML output carries it through exactly one of two read-only properties, and the
 * other one returns null. Verifie checks the identity of a Class_Pmorale under an attached
 * establishment and of a Class_Pphysique under Package_ContexteSalarie_Plus before deferring to
 * the base, and MessageChampObligatoire supplies the matching messages.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core.Helper;
using AlteTra.Model.Main.Binding;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Intervenant sur les opérations de télépgatrine
    /// </summary>
    [Serializable]
    public abstract class Class_Intervenant : Class_Base
    {
        private Simple_NumeroIdentite _identite;
        private Structure_AdresseGeoPostale _adresse = new Structure_AdresseGeoPostale();

        public Class_Intervenant(Class_Base parent) : base(parent)
        {
        }

        /// <summary>
        /// Kept out of XML so that the value is written only through the Identite_ForXml_*
        /// properties below.
        /// </summary>
        [XmlIgnore]
        [PaieFieldDescriptor(Mandatory = true)]
        public string Identite
        {
            get { return _identite; }
            set { SetValue(ref _identite, value); }
        }

        /// <summary>
        /// Depends only on the parent's type, so the same field changes meaning with the place of
        /// the object in the tree.
        /// </summary>
        private bool _identiteIsSiret()
        {
            return Parent is Package_EtablissementAttache;
        }

        /// <summary>
        /// For a SIRET this returns null, and XmlSerializer then omits the element, so the number
        /// appears under only one tag.
        /// </summary>
        public string Identite_ForXml_AsNir
        {
            get { return _identiteIsSiret() ? null : _identite; }
            set { throw new System.Exception("Cannot set read-only property "); }
        }

        public string Identite_ForXml_AsSiret
        {
            get { return _identiteIsSiret() ? _identite : null; }
            set { throw new System.Exception("Cannot set read-only property "); }
        }

        /// <summary>
        /// Always returns the instance created with the object; the setter rejects any replacement.
        /// </summary>
        public Structure_AdresseGeoPostale Adresse
        {
            get { return _adresse; }
            set { throw new System.Exception("Cannot set read-only property "); }
        }

        /// <summary>
        /// Only "Identite" in the two parent/type cases gets a specific text; every other property
        /// falls back to the base message.
        /// </summary>
        public override string MessageChampObligatoire(string propertyName)
        {
            if (propertyName == "Identite")
            {
                if (this is Class_Pmorale && _identiteIsSiret())
                    return " - Etablissement de rattachement : le SIRET est obligatoire.";
                if (this is Class_Pphysique && Parent is Package_ContexteSalarie_Plus)
                    return " - Salarié : le n° d'immatriculation est obligatoire, vérifiez vos données de paie.";
            }

            return base.MessageChampObligatoire(propertyName);
        }

        protected override List<Class_Base> GetEnfants()
        {
            List<Class_Base> result = new List<Class_Base>();
            return result;
        }

        /// <summary>
        /// Only the length is checked. For example, 13 characters gives a message that includes the
        /// key computed by UbiString.GetKeyForFrenchNIR, 14 or 16 gives the length message, and 15
        /// returns null.
        /// </summary>
        private string _verifieNoSS(string noSS)
        {
            if (noSS.Length == 13)
                return string.Format("la clé du n° d'immatriculation n'est pas saisie, elle devrait être {0}, vérifiez votre saisie.", UbiString.GetKeyForFrenchNIR(noSS));
            if (noSS.Length != 15)
                return "le n° d'immaticulation n'est pas correct, le nombre de caractères doit être 15, vérifiez votre saisie.";

            return null;
        }

        /// <summary>
        /// Returns the first failure found; for a party that matches neither case, validation is
        /// left entirely to the base.
        /// </summary>
        protected override string Verifie()
        {
            // An empty SIRET yields the missing-field message before the checksum is tried.
            if (this is Class_Pmorale && _identiteIsSiret())
            {
                if (string.IsNullOrEmpty(Identite))
                    return MessageChampObligatoire("Identite");
                if (!UbiString.VerifyFrenchSIRET(Identite))
                    return " - Etablissement de rattachement : le SIRET n'est pas correct, vérifiez votre saisie.";
            }

            if (this is Class_Pphysique && Parent is Package_ContexteSalarie_Plus)
            {
                if (string.IsNullOrEmpty(Identite))
                    return MessageChampObligatoire("Identite");
                // A non-null result is prefixed with " - Salarié : " to match the mandatory-field
                // message format.
                string erreur = _verifieNoSS(Identite);
                if (erreur != null)
                    return string.Format(" - Salarié : {0}", erreur);
            }

            return base.Verifie();
        }
    }
}
