/*
 * Employee context that keeps the parent attestation and builds the employer, attached
 * establishment, job and child packages in its constructor, each with this object as parent. These
 * parts are exposed read-only, and each of them is added to the child list after the base's own.
 * The attached establishment is written to XML only when its EstDansFlux returns true; the
 * dedicated XML property returns null otherwise.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	[Serializable()]
    public abstract class Package_ContexteSalarie : Package_Salarie
	{
		/// <summary>
		/// Set from the constructor's parent. Other models reach the attestation's subrogation
		/// through this property.
		/// </summary>
		private AttestationDeSalaire _attestationSalaire;

		internal AttestationDeSalaire AttestationSalaire
		{
			get
			{
				return _attestationSalaire;
			}
		}

        //------------------------------------

        private Package_ContexteSalarie_Plus _salarie;

        private Package_Employeur _employeur;

        private Package_EtablissementAttache _etablissementAttache;

        private Class_Emploi _emploi;

        private Package_Enfant _enfant;

        //------------------------------------

		/// <summary>
        /// Constructeur.
		/// </summary>
        public Package_ContexteSalarie(Class_Base parent) : base(parent)
        {
			// Null when the parent is not an AttestationDeSalaire.
			_attestationSalaire = parent as AttestationDeSalaire;
            _employeur = new Package_Employeur(this);
            _etablissementAttache = new Package_EtablissementAttache(this);
            _emploi = new Class_Emploi(this);
            _enfant = new Package_Enfant(this);
            // Holds this same object seen as Package_ContexteSalarie_Plus, or null when the
            // instance is another subclass.
            _salarie = this as Package_ContexteSalarie_Plus;
        }

        //------------------------------------

        public Package_Employeur Employeur
        {
            get
            {
                return _employeur;
            }
            set
            {
                throw new Exception("Cannot set read-only property ");
            }
        }

        //------------------------------------

        [XmlIgnore]
        public Package_EtablissementAttache EtablissementAttache
        {
            get
            {
                return _etablissementAttache;
            }
        }

        /// <summary>
        /// Returns null when the establishment is not in the flow, so XmlSerializer omits the
        /// element. The XmlIgnore'd property above always returns the object.
        /// </summary>
        [XmlElement(ElementName = "EtablissementAttache")]
        public Package_EtablissementAttache EtablissementAttache_ForXml
        {
            get
            {
                if (!_etablissementAttache.EstDansFlux())
                {
                    return null;
                }
                else
                {
                    return _etablissementAttache;
                }
            }
            set
            {
                throw new Exception("Cannot set read-only property ");
            }
        }

        //------------------------------------

        public Class_Emploi Emploi
        {
            get
            {
                return _emploi;
            }
            set
            {
                throw new Exception("Cannot set read-only property ");
            }
        }

        //------------------------------------

        public Package_Enfant Enfant
        {
            get
            {
                return _enfant;
            }
            set
            {
                throw new Exception("Cannot set read-only property ");
            }
        }

        //------------------------------------

        protected override List<Class_Base> GetEnfants()
        {
            // Built as a new list each call: the base children, then employer, establishment, job
            // and child. The establishment is included even when it is left out of the XML.
            List<Class_Base> l = new List<Class_Base>(base.GetEnfants());
            l.Add(_employeur);
            l.Add(_etablissementAttache);
            l.Add(_emploi);
            l.Add(_enfant);
            return l;
        }
    }
}
