/*
 * Holds an employee's job code and seniority in months on a DSIJ form. It resolves the job code
 * against the Emploi reference table to get its label and its general-case flag. Setting the job
 * code pushes that flag onto the parent employee context: into the first rights-justification
 * entry for ordinary forms, or into the over-six-months field for interruption forms. The
 * constructor's parent must be a Package_ContexteSalarie_Plus for that push to reach it. Verifie
 * rejects an empty job code.
 */
using System;
using System.Collections.Generic;
using Sage.Shared.Core;
using AlteTra.Model.Main.Binding;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Un role.
    /// </summary>
    [Serializable]
    public class Class_Emploi : Class_Base
    {
        private Package_ContexteSalarie_Plus _salarie;

        #region Fields + Properties Simples
        /// <summary>
        /// Starts on the code "STD", so a new employment passes the mandatory check until the code
        /// is cleared.
        /// </summary>
        private Simple_AttributProfessionnel _attributProf = "STD";
        private Table _attributProf_Table;
        private Base_2380Duration_Mois _anciennete;

        // ctor for xml deserialization only
        private Class_Emploi() 
            : this(null) {
        }
        public Class_Emploi(Class_Base parent)
            : base(parent) {
               _salarie = parent as Package_ContexteSalarie_Plus;
        }

        public string AttributProf_ForXml_AsCodeQualification
        {
            get { return (string)_attributProf; }
            // Writable only through AttributProf; assigning here always throws.
            set { throw new Exception("Cannot set read-only property "); }
        }

        /// <summary>
        /// <c>AttributProf</c> (binded) du champ : <c>Simple_AttributProfessionnel</c> par la Class_Emploi1.
        /// </summary>
        [XmlIgnore]
        [PaieFieldDescriptor(Mandatory=true)]
        public string AttributProf
        {
            get { return (string)_attributProf; }
            set 
            {
                // The parent context is updated only when SetValue returns true. For form types
                // other than the two tested, nothing is pushed.
                if (SetValue<Simple_AttributProfessionnel>(ref _attributProf, value, "AttributProf"))
                {
                    if (_salarie.GetTypeFormulaire == (short)TypeFormulaireDSIJ.Ordinaire)
                        _salarie.JustificatifsDeDroits[0].UI_CasGeneral = AttributProf_CasGeneral;
                    else if (_salarie.GetTypeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois)
                        _salarie.UI_Sup6Mois_CasGeneral = AttributProf_CasGeneral;
                }
            }
        }

        [XmlIgnore]
        public Table AttributProf_Table
        {
            get
            {
                // Looked up once and cached. While ListeTables is null, the field stays null and
                // the lookup is retried on the next read.
                if (_attributProf_Table == null)
                {
                    if (AttestationDeSalaire.ListeTables != null)
                        _attributProf_Table = AttestationDeSalaire.ListeTables.FindTableByNom
                            (Table.Emploi);
                }
                return _attributProf_Table;
            }
        }

        [XmlIgnore]
        public string AttributProf_Libelle
        {
            get
            {
                if (AttributProf == null)
                    return null;
                if (AttributProf_Table == null)
                    return null;
                return _attributProf_Table.FindCode(AttributProf).Libelle;
            }
        }

        [XmlIgnore]
        public bool AttributProf_CasGeneral
        {
            get
            {
                // Without a code or a table, the employment counts as the general case. Otherwise
                // the row found for the code is cast to LigneEmploi to read its flag.
                if (AttributProf == null)
                    return true;
                if (AttributProf_Table == null)
                    return true;
                return ((LigneEmploi)(_attributProf_Table.FindCode(AttributProf))).CasGeneral;
            }
        }

        /// <summary>
        /// Seniority is serialized through this property under the element name Anciennete; the
        /// decimal? property is ignored by XML serialization.
        /// </summary>
        [XmlElement("Anciennete")]
        public Base_2380Duration_Mois Anciennete_ForXml
        {
            get { return _anciennete; }
            set { throw new Exception("Cannot set read-only property "); }
        }

        [XmlIgnore]
        public decimal? Anciennete
        {
            get { return _anciennete; }
            set { this.SetValue<Base_2380Duration_Mois>(ref _anciennete, value, "Anciennete"); }
        }

        #endregion

        #region Spécifique classe

        protected override List<Class_Base> GetEnfants()
        {
            List<Class_Base> l = new List<Class_Base>();
            return l;
        }

        public override string MessageChampObligatoire(string propertyName)
        {
            if (propertyName == "AttributProf") return " - Salarié : l'emploi est obligatoire.";

            return base.MessageChampObligatoire(propertyName);
        }

        protected override string Verifie()
        {
            if (String.IsNullOrEmpty(AttributProf)) return MessageChampObligatoire("AttributProf");

            return base.Verifie();
        }
        #endregion

    }

}
