/*
 * Exposes one imported employee record to data binding by forwarding each property to the
 * ISalarieImport held in the inherited Transactable. Getters tolerate an unbound object: string
 * properties return an empty string and nullable ones return null. Setters write straight through,
 * so they need a bound object. Two date properties convert between the UbiDate values stored on
 * the record and DateTime? for the bound control. The framework overrides at the end handle key
 * matching and creation, while lookup by key always throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.Import.SalarieImport
{
    /// <summary>
    /// The manager type and factory name are read by the Valdera data binding framework to pair
    /// this class with SalarieImportBindingManager and the ISalarieImport interface.
    /// </summary>
    [UbiDataBindingManagerType(typeof(SalarieImportBindingManager))]
    [UbiDataBindingFactoryName("ISalarieImport")]
    public sealed class SalarieImportBindingObject : DonneeImportBindingObject
    {
        // -------------------------------------------------
        // --- Private
        private ISalarieImport _salarieImport
        {
            get
            {
                // The "as" cast is evaluated on every access, so it yields null both when nothing
                // is bound and when the bound Transactable is some other type; every getter below
                // tests this result.
                return Transactable as ISalarieImport;
            }
        }

        // ------------------------------
        // --- Public

        public ISalarieImport SalarieImportInstance
        {
            get
            {
                // Same cast as the private accessor, exposed so callers can reach the underlying
                // record; it can return null for the same reasons.
                return Transactable as ISalarieImport;
            }
        }

        // --- Code
        public String Code
        {
            get
            {
                // An unbound object reads as an empty string, not null, so text controls bound to
                // this property show a blank field.
                if (_salarieImport == null)
                    return "";

                return _salarieImport.Code;
            }

            set
            {
                // No null test here: assigning while Transactable is not an ISalarieImport
                // dereferences null and throws, so values may only be written once a record is
                // bound.
                _salarieImport.Code = value;
            }
        }


        // --- Civilite
        public CiviliteEnum? Civilite
        {
            get
            {
                // Civilite is nullable, so an unbound object reads as null rather than a default
                // enum member.
                if (_salarieImport == null)
                    return null;

                return _salarieImport.Civilite;
            }

            set
            {
                _salarieImport.Civilite = value;
            }
        }


        // --- CiviliteLocalizedLabel
        public String CiviliteLocalizedLabel
        {
            get
            {
                // Read-only and derived on each read from Civilite, so it changes whenever
                // Civilite is set; it has no backing value of its own.
                return UbiCSharpEnum.Domain.GetEnumLabel(Civilite);
            }
        }

        // --- NOM
        public String Nom
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.Nom;
            }
            set
            {
                _salarieImport.Nom = value;
            }
        }

        // --- PRENOM
        public String Prenom
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.Prenom;
            }
            set
            {
                _salarieImport.Prenom = value;
            }
        }

        // --- CodeSituationFamiliale
        public String CodeSituationFamiliale
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.CodeSituationFamiliale;
            }

            set
            {
                _salarieImport.CodeSituationFamiliale = value;
            }
        }

        // --- NomNaissance
        public String NomNaissance
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.NomNaissance;
            }
            set
            {
                _salarieImport.NomNaissance = value;
            }
        }

        // --- NomMarital
        public String NomMarital
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.NomMarital;
            }
            set
            {
                _salarieImport.NomMarital = value;
            }
        }

        // --- NomUsage
        public String NomUsage
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.NomUsage;
            }
            set
            {
                _salarieImport.NomUsage = value;
            }
        }

        // -- Surnom
        public String Surnom
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.Surnom;
            }
            set
            {
                _salarieImport.Surnom = value;
            }
        }

        // --- SecuriteSocial
        public String NoSS
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.NoSS;
            }

            set
            {
                _salarieImport.NoSS = value;
            }
        }

        // --- DateNaissance
        public DateTime? DateNaissance
        {
            get
            {
                if (_salarieImport == null)
                    return null;

                // The record stores a UbiDate; UbiDate.ToNullableDateTime turns it into the
                // DateTime? that calendar controls bind to.
                return UbiDate.ToNullableDateTime(_salarieImport.DateNaissance);
            }

            set
            {
                // The reverse conversion, so a null from the control is passed through
                // UbiDate.FromNullableDateTime before it reaches the record.
                _salarieImport.DateNaissance = UbiDate.FromNullableDateTime(value);
            }
        }

        // --- CodePaysNationalite
        public String CodePaysNationalite
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.CodePaysNationalite;
            }

            set
            {
                _salarieImport.CodePaysNationalite = value;
            }
        }

        // --- CommuneNaissance
        public String CommuneNaissance
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.CommuneNaissance;
            }
            set
            {
                _salarieImport.CommuneNaissance = value;
            }
        }

        // -- DepartementNaissance
        public String DepartementNaissance
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.DepartementNaissance;
            }
            set
            {
                _salarieImport.DepartementNaissance = value;
            }
        }

        // -- CodeConventionCollective
        public String CodeConventionCollective
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.CodeConventionCollective;
            }

            set
            {
                _salarieImport.CodeConventionCollective = value;
            }
        }

        // -- CodeEtablissement
        public String CodeEtablissement
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.CodeEtablissement;
            }

            set
            {
                _salarieImport.CodeEtablissement = value;
            }
        }

        // -- CodeStatutConventionnel
        public String CodeStatutConventionnel
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.CodeStatutConventionnel;
            }

            set
            {
                _salarieImport.CodeStatutConventionnel = value;
            }
        }

        // --- DateEntree
        public DateTime? DateEntree
        {
            get
            {
                if (_salarieImport == null)
                    return null;

                // Same UbiDate to DateTime? conversion as DateNaissance, applied to the entry
                // date.
                return UbiDate.ToNullableDateTime(_salarieImport.DateEntree);
            }

            set
            {
                _salarieImport.DateEntree = UbiDate.FromNullableDateTime(value);
            }
        }

        // -- PrenomUsage
        public String PrenomUsage
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.PrenomUsage;
            }
            set
            {
                _salarieImport.PrenomUsage = value;
            }
        }

        // --- CodePaysNaissance
        public String CodePaysNaissance
        {
            get
            {
                if (_salarieImport == null)
                    return "";

                return _salarieImport.CodePaysNaissance;
            }

            set
            {
                _salarieImport.CodePaysNaissance = value;
            }
        }
        

        /// <summary>
        /// Lookup by key is not supported for this type, so any path that tries to reload a record
        /// from a key dictionary ends in this exception.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // The message states that the manager has no GetByPrimaryKey method to call.
            throw new UbiException("Invalid call to SalarieImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuits, so a dictionary without an "InstanceId" entry returns false
            // with no cast. With {"InstanceId": g}, the result is true only when g equals this
            // object's InstanceId. An entry that is not a boxed Guid makes the cast throw.
            return values.Contains("InstanceId") && (Guid)(values["InstanceId"]) == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // New records come from the import manager rather than a constructor here, so creation
            // follows the manager's own setup for a SalarieImport.
            return PaieMainManager.ImportPaieManager.CreateSalarieImport();
        }
    }
}
