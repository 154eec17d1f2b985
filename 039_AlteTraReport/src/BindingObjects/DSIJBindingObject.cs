using System;
using System.Collections.Generic;

using Valdera.Kernel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;

using AlteTra.Model;
using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binds one payroll declaration (IDSIJ) for reports and forms. Getters fall back to empty
    /// string, null, false or the type default when nothing is bound, so a report can render an
    /// empty row. Setters have no such guard and need a bound object.
    /// </summary>
    [Valdera.Kernel.DataBinding.UbiDataBindingFactoryName("IDSIJ")]
    [Valdera.Kernel.DataBinding.UbiDataBindingManagerType(typeof(DSIJBindingManager))]
    public sealed class DSIJBindingObject : PaieDataBindingObject
    {
        public DSIJBindingObject()
        {
        }

        #region Membres privés

        /// <summary>
        /// Typed view of Transactable, re-evaluated on every access. It is null when nothing is
        /// bound or when the bound object is not an IDSIJ, which every getter below checks for.
        /// </summary>
        private IDSIJ _dSIJ
        {
            get { return this.Transactable as IDSIJ; }
        }
        #endregion
        #region Propriétés
        /// <summary>
        /// Récupère l'instance de DSIJ liée à l'objet métier.
        /// </summary>
        public IDSIJ DSIJInstance
        {
            // Same cast as _dSIJ, exposed publicly. Callers must expect null when no declaration
            // is bound.
            get { return this.Transactable as IDSIJ; }
        }

        /// <summary>
        /// Accès à la propriété IdSalarie de l'objet métier liée
        /// </summary>
        public Guid IdSalarie
        {
            get { return _dSIJ == null ? System.Guid.Empty : _dSIJ.IdSalarie; }
            // Setters dereference _dSIJ directly, so writing while no declaration is bound throws
            // NullReferenceException.
            set { _dSIJ.IdSalarie = value; }
        }

        /// <summary>
        /// Accès à la propriété DateDebut de l'objet métier liée
        /// </summary>
        public System.Nullable<System.DateTime> DateDebut
        {
            // Dates are stored as UbiDate and converted at this boundary. An unbound object yields
            // null, not DateTime.MinValue, so report fields stay blank.
            get { return _dSIJ == null ? null : UbiDate.ToNullableDateTime(_dSIJ.DateDebut); }
            // The nullable value is converted back through UbiDate.FromNullableDateTime, so a
            // cleared date is stored in the UbiDate form rather than as a raw null.
            set { _dSIJ.DateDebut = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Accès à la propriété DateFin de l'objet métier liée
        /// </summary>
        public System.Nullable<System.DateTime> DateFin
        {
            get { return _dSIJ == null ? null : UbiDate.ToNullableDateTime(_dSIJ.DateFin); }
            set { _dSIJ.DateFin = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Accès à la propriété FichierXML de l'objet métier liée
        /// </summary>
        public Byte[] FichierXML
        {
            get { return _dSIJ == null ? null : _dSIJ.FichierXML; }
            set { _dSIJ.FichierXML = value; }
        }

        /// <summary>
        /// Accès à la propriété TypeArret de l'objet métier liée
        /// </summary>
        public TypeArretDSIJ TypeArret
        {
            // With no bound declaration this returns the enum's zero value.
            // TypeArretLocalizedLabel then shows that member's label, not an empty string.
            get { return _dSIJ == null ? default(TypeArretDSIJ) : _dSIJ.TypeArret; }
            set { _dSIJ.TypeArret = value; }
        }

        /// <summary>
        /// Enumere cette propriété en tant que string
        /// </summary>
        public String TypeArretLocalizedLabel
        {
            // Reads TypeArret rather than _dSIJ, so an unbound object still yields the label of
            // the default enum value.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(TypeArret); }
        }

        /// <summary>
        /// Accès à la propriété LabelDSIJ de l'objet métier liée
        /// </summary>
        public String LabelDSIJ
        {
            // Read-only here. The label comes from the business object and cannot be set through
            // binding.
            get { return _dSIJ == null ? "" : _dSIJ.LabelDSIJ; }
        }

        /// <summary>
        /// Accès à la propriété Action de l'objet métier liée
        /// </summary>
        public TypeActionDSIJ Action
        {
            get { return _dSIJ == null ? default(TypeActionDSIJ) : _dSIJ.Action; }
            set { _dSIJ.Action = value; }
        }

        /// <summary>
        /// Enumere cette propriété en tant que string
        /// </summary>
        public String ActionLocalizedLabel
        {
            // Same pattern as TypeArretLocalizedLabel. With no bound object it labels
            // default(TypeActionDSIJ).
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Action); }
        }

        /// <summary>
        /// Accès à la propriété Statut de l'objet métier liée
        /// </summary>
        public StatutDSIJ Statut
        {
            get { return _dSIJ == null ? default(StatutDSIJ) : _dSIJ.Statut; }
            set { _dSIJ.Statut = value; }
        }

        /// <summary>
        /// Enumere cette propriété en tant que string
        /// </summary>
        public String StatutLocalizedLabel
        {
            // Same pattern as TypeArretLocalizedLabel. With no bound object it labels
            // default(StatutDSIJ).
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Statut); }
        }

        /// <summary>
        /// Accès à la propriété IdDSIJPrecedente de l'objet métier liée
        /// </summary>
        public System.Nullable<System.Guid> IdDSIJPrecedente
        {
            get { return _dSIJ == null ? null : _dSIJ.IdDSIJPrecedente; }
            set { _dSIJ.IdDSIJPrecedente = value; }
        }

        /// <summary>
        /// Accès à la propriété Maternite_TravailNuit de l'objet métier liée
        /// </summary>
        public System.Nullable<Boolean> Maternite_TravailNuit
        {
            get { return _dSIJ == null ? null : _dSIJ.Maternite_TravailNuit; }
            set { _dSIJ.Maternite_TravailNuit = value; }
        }

        /// <summary>
        /// Accès à la propriété Maternite_RisquesParticuliers de l'objet métier liée
        /// </summary>
        public System.Nullable<Boolean> Maternite_RisquesParticuliers
        {
            get { return _dSIJ == null ? null : _dSIJ.Maternite_RisquesParticuliers; }
            set { _dSIJ.Maternite_RisquesParticuliers = value; }
        }

        /// <summary>
        /// Accès à la propriété NoRectificative de l'objet métier liée
        /// </summary>
        public Int32 NoRectificative
        {
            // An unbound object reports 0, the same value the default Int32 gives, so 0 alone does
            // not show that a record is bound.
            get { return _dSIJ == null ? default(Int32) : _dSIJ.NoRectificative; }
            set { _dSIJ.NoRectificative = value; }
        }

        /// <summary>
        /// Accès à la propriété TypeFormulaire de l'objet métier liée
        /// </summary>
        public TypeFormulaireDSIJ TypeFormulaire
        {
            // No setter. The form type is only read through binding.
            get { return _dSIJ == null ? default(TypeFormulaireDSIJ) : _dSIJ.TypeFormulaire; }
        }

        /// <summary>
        /// Enumere cette propriété en tant que string
        /// </summary>
        public String TypeFormulaireLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(TypeFormulaire); }
        }

        /// <summary>
        /// Accès à la propriété AT_AutreVictime de l'objet métier liée
        /// </summary>
        public System.Nullable<Boolean> AT_AutreVictime
        {
            get { return _dSIJ == null ? null : _dSIJ.AT_AutreVictime; }
            set { _dSIJ.AT_AutreVictime = value; }
        }

        /// <summary>
        /// Accès à la propriété AT_DateAccident de l'objet métier liée
        /// </summary>
        public System.Nullable<System.DateTime> AT_DateAccident
        {
            get { return _dSIJ == null ? null : UbiDate.ToNullableDateTime(_dSIJ.AT_DateAccident); }
            set { _dSIJ.AT_DateAccident = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Accès à la propriété AT_SalaireMinimum de l'objet métier liée
        /// </summary>
        public System.Nullable<Decimal> AT_SalaireMinimum
        {
            get { return _dSIJ == null ? null : _dSIJ.AT_SalaireMinimum; }
            set { _dSIJ.AT_SalaireMinimum = value; }
        }

        /// <summary>
        /// Accès à la propriété AT_NoContratTravail de l'objet métier liée
        /// </summary>
        public String AT_NoContratTravail
        {
            get { return _dSIJ == null ? "" : _dSIJ.AT_NoContratTravail; }
            set { _dSIJ.AT_NoContratTravail = value; }
        }

        /// <summary>
        /// Accès à la propriété AT_DateContratTravail de l'objet métier liée
        /// </summary>
        public System.Nullable<System.DateTime> AT_DateContratTravail
        {
            get { return _dSIJ == null ? null : UbiDate.ToNullableDateTime(_dSIJ.AT_DateContratTravail); }
            set { _dSIJ.AT_DateContratTravail = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Accès à la propriété Maladie_CasParticulier de l'objet métier liée
        /// </summary>
        public System.Nullable<Boolean> Maladie_CasParticulier
        {
            get { return _dSIJ == null ? null : _dSIJ.Maladie_CasParticulier; }
            set { _dSIJ.Maladie_CasParticulier = value; }
        }

        /// <summary>
        /// Accès à la propriété Maladie_PlusNHeures de l'objet métier liée
        /// </summary>
        public System.Nullable<Boolean> Maladie_PlusNHeures
        {
            get { return _dSIJ == null ? null : _dSIJ.Maladie_PlusNHeures; }
            set { _dSIJ.Maladie_PlusNHeures = value; }
        }

        /// <summary>
        /// Accès à la propriété Tache de l'objet métier liée
        /// </summary>
        public TypeTacheDSIJ Tache
        {
            get { return _dSIJ == null ? default(TypeTacheDSIJ) : _dSIJ.Tache; }
        }

        /// <summary>
        /// Enumere cette propriété en tant que string
        /// </summary>
        public String TacheLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Tache); }
        }

        /// <summary>
        /// Accès à la propriété CodeSalarie de l'objet métier liée
        /// </summary>
        public String CodeSalarie
        {
            get { return _dSIJ == null ? "" : _dSIJ.CodeSalarie; }
        }

        /// <summary>
        /// Accès à la propriété NomSalarie de l'objet métier liée
        /// </summary>
        public String NomSalarie
        {
            get { return _dSIJ == null ? "" : _dSIJ.NomSalarie; }
        }

        /// <summary>
        /// Accès à la propriété PrenomSalarie de l'objet métier liée
        /// </summary>
        public String PrenomSalarie
        {
            get { return _dSIJ == null ? "" : _dSIJ.PrenomSalarie; }
        }

        /// <summary>
        /// Accès à la propriété Initiale de l'objet métier liée
        /// </summary>
        public Boolean Initiale
        {
            // These status flags are read-only through binding and default to false when no
            // declaration is bound.
            get { return _dSIJ == null ? false : _dSIJ.Initiale; }
        }

        /// <summary>
        /// Accès à la propriété RectificativeAutorisee de l'objet métier liée
        /// </summary>
        public Boolean RectificativeAutorisee
        {
            get { return _dSIJ == null ? false : _dSIJ.RectificativeAutorisee; }
        }

        /// <summary>
        /// Accès à la propriété RepriseAutorisee de l'objet métier liée
        /// </summary>
        public Boolean RepriseAutorisee
        {
            get { return _dSIJ == null ? false : _dSIJ.RepriseAutorisee; }
        }

        /// <summary>
        /// Accès à la propriété NonRepris de l'objet métier liée
        /// </summary>
        public Boolean NonRepris
        {
            get { return _dSIJ == null ? false : _dSIJ.NonRepris; }
        }

        /// <summary>
        /// Accès à la propriété RepriseTempsPartiel de l'objet métier liée
        /// </summary>
        public Boolean RepriseTempsPartiel
        {
            get { return _dSIJ == null ? false : _dSIJ.RepriseTempsPartiel; }
        }

        /// <summary>
        /// Accès à la propriété UI_Nouvelle de l'objet métier liée
        /// </summary>
        public Boolean UI_Nouvelle
        {
            // UI_Nouvelle and UI_Terminee are the only boolean flags writable through binding.
            get { return _dSIJ == null ? false : _dSIJ.UI_Nouvelle; }
            set { _dSIJ.UI_Nouvelle = value; }
        }

        /// <summary>
        /// Accès à la propriété UI_Terminee de l'objet métier liée
        /// </summary>
        public Boolean UI_Terminee
        {
            get { return _dSIJ == null ? false : _dSIJ.UI_Terminee; }
            set { _dSIJ.UI_Terminee = value; }
        }

        /// <summary>
        /// Accès à la propriété SubrogationDemandee de l'objet métier liée
        /// </summary>
        public Boolean SubrogationDemandee
        {
            get { return _dSIJ == null ? false : _dSIJ.SubrogationDemandee; }
        }

        /// <summary>
        /// Accès à la propriété LabelSalarie de l'objet métier liée
        /// </summary>
        public String LabelSalarie
        {
            get { return _dSIJ == null ? "" : _dSIJ.LabelSalarie; }
        }

        /// <summary>
        /// Accès à la propriété PiecesJointesFlux de l'objet métier liée
        /// </summary>
        public Dictionary<String, Byte[]> PiecesJointesFlux
        {
            // Returns the business object's own dictionary reference, or null when unbound. It is
            // not an empty dictionary, so callers must null-check.
            get { return _dSIJ == null ? null : _dSIJ.PiecesJointesFlux; }
        }
        #endregion

        #region Relations
        /// <summary>
        /// Relation : DSIJ -> Salarie
        /// </summary>
        private SalarieBindingObject _newSalarie()
        {
            // The factory passed to the link property. It builds a blank employee through its own
            // binding object's CreateObject. No key back to this declaration is set here, unlike
            // the child factories below.
            SalarieBindingObject rel = new SalarieBindingObject();

            rel.SetBusinessObject(rel.CreateObject());

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> Salarie
        /// </summary>
        public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
        {
            get
            {
                // A new link property is built on every read. Changes made to the returned list
                // are not kept by this property, so callers should hold the instance they use.
                UbiDataBindingLinkProperty<SalarieBindingObject> rel = new UbiDataBindingLinkProperty<SalarieBindingObject>(_newSalarie);

                // Single-valued relation: the list holds at most one entry and stays empty when
                // unbound or when no employee is linked.
                if (_dSIJ != null && _dSIJ.Salarie != null)
                {
                    SalarieBindingObject boTmp = new SalarieBindingObject();
                    boTmp.SetBusinessObject(_dSIJ.Salarie);
                    rel.Add(boTmp);
                }

                return rel;
            }
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJSubrogation
        /// </summary>
        private DSIJSubrogationBindingObject _newDSIJSubrogation()
        {
            DSIJSubrogationBindingObject rel = new DSIJSubrogationBindingObject();

            rel.SetBusinessObject(rel.CreateObject());
            // The new child is tied to this declaration through IdDSIJ. It must be set after
            // SetBusinessObject, because before that the setter has no object to write to.
            rel.IdDSIJ = InstanceId;

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJSubrogation
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJSubrogationBindingObject> DSIJSubrogation
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJSubrogationBindingObject> rel = new UbiDataBindingLinkProperty<DSIJSubrogationBindingObject>(_newDSIJSubrogation);

                if (_dSIJ != null && _dSIJ.DSIJSubrogation != null)
                {
                    DSIJSubrogationBindingObject boTmp = new DSIJSubrogationBindingObject();
                    boTmp.SetBusinessObject(_dSIJ.DSIJSubrogation);
                    rel.Add(boTmp);
                }

                return rel;
            }
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJSalarie
        /// </summary>
        private DSIJSalarieBindingObject _newDSIJSalarie()
        {
            DSIJSalarieBindingObject rel = new DSIJSalarieBindingObject();

            rel.SetBusinessObject(rel.CreateObject());
            rel.IdDSIJ = InstanceId;

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJSalarie
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJSalarieBindingObject> DSIJSalarie
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJSalarieBindingObject> rel = new UbiDataBindingLinkProperty<DSIJSalarieBindingObject>(_newDSIJSalarie);

                if (_dSIJ != null && _dSIJ.DSIJSalarie != null)
                {
                    DSIJSalarieBindingObject boTmp = new DSIJSalarieBindingObject();
                    boTmp.SetBusinessObject(_dSIJ.DSIJSalarie);
                    rel.Add(boTmp);
                }

                return rel;
            }
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJArret
        /// </summary>
        private DSIJArretBindingObject _newDSIJArret()
        {
            DSIJArretBindingObject rel = new DSIJArretBindingObject();

            rel.SetBusinessObject(rel.CreateObject());
            rel.IdDSIJ = InstanceId;

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJArret
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJArretBindingObject> DSIJArret
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJArretBindingObject> rel = new UbiDataBindingLinkProperty<DSIJArretBindingObject>(_newDSIJArret);

                if (_dSIJ != null && _dSIJ.DSIJArret != null)
                {
                    DSIJArretBindingObject boTmp = new DSIJArretBindingObject();
                    boTmp.SetBusinessObject(_dSIJ.DSIJArret);
                    rel.Add(boTmp);
                }

                return rel;
            }
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJEmetteur
        /// </summary>
        private DSIJEmetteurBindingObject _newDSIJEmetteur()
        {
            DSIJEmetteurBindingObject rel = new DSIJEmetteurBindingObject();

            rel.SetBusinessObject(rel.CreateObject());
            rel.IdDSIJ = InstanceId;

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJEmetteur
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJEmetteurBindingObject> DSIJEmetteur
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJEmetteurBindingObject> rel = new UbiDataBindingLinkProperty<DSIJEmetteurBindingObject>(_newDSIJEmetteur);

                if (_dSIJ != null && _dSIJ.DSIJEmetteur != null)
                {
                    DSIJEmetteurBindingObject boTmp = new DSIJEmetteurBindingObject();
                    boTmp.SetBusinessObject(_dSIJ.DSIJEmetteur);
                    rel.Add(boTmp);
                }

                return rel;
            }
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJRevenus
        /// </summary>
        public DSIJRevenuBindingObject NewDSIJRevenus()
        {
            // Public, unlike the single-link factories. Callers can add income rows directly, each
            // already keyed to this declaration by IdDSIJ.
            DSIJRevenuBindingObject rel = new DSIJRevenuBindingObject();

            rel.SetBusinessObject(rel.CreateObject());
            rel.IdDSIJ = InstanceId;

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJRevenus
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJRevenuBindingObject> DSIJRevenus
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJRevenuBindingObject> rel = new UbiDataBindingLinkProperty<DSIJRevenuBindingObject>(NewDSIJRevenus);

                // Collection relation: each business row gets its own binding wrapper in source
                // order. A null collection and an unbound object both give an empty list.
                if (_dSIJ != null && _dSIJ.DSIJRevenus != null)
                {
                    foreach (IDSIJRevenu boMetier in _dSIJ.DSIJRevenus)
                    {
                        DSIJRevenuBindingObject boTmp = new DSIJRevenuBindingObject();
                        boTmp.SetBusinessObject(boMetier);
                        rel.Add(boTmp);
                    }
                }

                return rel;
            }
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJJustificatifsDroits
        /// </summary>
        public DSIJJustificatifDroitsBindingObject NewDSIJJustificatifsDroits()
        {
            DSIJJustificatifDroitsBindingObject rel = new DSIJJustificatifDroitsBindingObject();

            rel.SetBusinessObject(rel.CreateObject());
            rel.IdDSIJ = InstanceId;

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJJustificatifsDroits
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJJustificatifDroitsBindingObject> DSIJJustificatifsDroits
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJJustificatifDroitsBindingObject> rel = new UbiDataBindingLinkProperty<DSIJJustificatifDroitsBindingObject>(NewDSIJJustificatifsDroits);

                if (_dSIJ != null && _dSIJ.DSIJJustificatifsDroits != null)
                {
                    foreach (IDSIJJustificatifDroits boMetier in _dSIJ.DSIJJustificatifsDroits)
                    {
                        DSIJJustificatifDroitsBindingObject boTmp = new DSIJJustificatifDroitsBindingObject();
                        boTmp.SetBusinessObject(boMetier);
                        rel.Add(boTmp);
                    }
                }

                return rel;
            }
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJEmployeur
        /// </summary>
        private DSIJEmployeurBindingObject _newDSIJEmployeur()
        {
            DSIJEmployeurBindingObject rel = new DSIJEmployeurBindingObject();

            rel.SetBusinessObject(rel.CreateObject());
            rel.IdDSIJ = InstanceId;

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJEmployeur
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJEmployeurBindingObject> DSIJEmployeur
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJEmployeurBindingObject> rel = new UbiDataBindingLinkProperty<DSIJEmployeurBindingObject>(_newDSIJEmployeur);

                if (_dSIJ != null && _dSIJ.DSIJEmployeur != null)
                {
                    DSIJEmployeurBindingObject boTmp = new DSIJEmployeurBindingObject();
                    boTmp.SetBusinessObject(_dSIJ.DSIJEmployeur);
                    rel.Add(boTmp);
                }

                return rel;
            }
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJEtablissementAttache
        /// </summary>
        private DSIJEtablissementAttacheBindingObject _newDSIJEtablissementAttache()
        {
            DSIJEtablissementAttacheBindingObject rel = new DSIJEtablissementAttacheBindingObject();

            rel.SetBusinessObject(rel.CreateObject());
            rel.IdDSIJ = InstanceId;

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJEtablissementAttache
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJEtablissementAttacheBindingObject> DSIJEtablissementAttache
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJEtablissementAttacheBindingObject> rel = new UbiDataBindingLinkProperty<DSIJEtablissementAttacheBindingObject>(_newDSIJEtablissementAttache);

                if (_dSIJ != null && _dSIJ.DSIJEtablissementAttache != null)
                {
                    DSIJEtablissementAttacheBindingObject boTmp = new DSIJEtablissementAttacheBindingObject();
                    boTmp.SetBusinessObject(_dSIJ.DSIJEtablissementAttache);
                    rel.Add(boTmp);
                }

                return rel;
            }
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJMedecinTravail
        /// </summary>
        private DSIJMedecinTravailBindingObject _newDSIJMedecinTravail()
        {
            DSIJMedecinTravailBindingObject rel = new DSIJMedecinTravailBindingObject();

            rel.SetBusinessObject(rel.CreateObject());
            rel.IdDSIJ = InstanceId;

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJMedecinTravail
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJMedecinTravailBindingObject> DSIJMedecinTravail
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJMedecinTravailBindingObject> rel = new UbiDataBindingLinkProperty<DSIJMedecinTravailBindingObject>(_newDSIJMedecinTravail);

                if (_dSIJ != null && _dSIJ.DSIJMedecinTravail != null)
                {
                    DSIJMedecinTravailBindingObject boTmp = new DSIJMedecinTravailBindingObject();
                    boTmp.SetBusinessObject(_dSIJ.DSIJMedecinTravail);
                    rel.Add(boTmp);
                }

                return rel;
            }
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJInterruptionActivites_AT
        /// </summary>
        public DSIJInterruptionActivite_ATBindingObject NewDSIJInterruptionActivites_AT()
        {
            DSIJInterruptionActivite_ATBindingObject rel = new DSIJInterruptionActivite_ATBindingObject();

            rel.SetBusinessObject(rel.CreateObject());
            rel.IdDSIJ = InstanceId;

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJInterruptionActivites_AT
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJInterruptionActivite_ATBindingObject> DSIJInterruptionActivites_AT
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJInterruptionActivite_ATBindingObject> rel = new UbiDataBindingLinkProperty<DSIJInterruptionActivite_ATBindingObject>(NewDSIJInterruptionActivites_AT);

                if (_dSIJ != null && _dSIJ.DSIJInterruptionActivites_AT != null)
                {
                    foreach (IDSIJInterruptionActivite_AT boMetier in _dSIJ.DSIJInterruptionActivites_AT)
                    {
                        DSIJInterruptionActivite_ATBindingObject boTmp = new DSIJInterruptionActivite_ATBindingObject();
                        boTmp.SetBusinessObject(boMetier);
                        rel.Add(boTmp);
                    }
                }

                return rel;
            }
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJSuivante
        /// </summary>
        private DSIJBindingObject _newDSIJSuivante()
        {
            DSIJBindingObject rel = new DSIJBindingObject();

            rel.SetBusinessObject(rel.CreateObject());
            // The follow-on declaration links back to this one through IdDSIJPrecedente, which
            // chains rectifying declarations.
            rel.IdDSIJPrecedente = InstanceId;

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJSuivante
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJSuivante
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJBindingObject> rel = new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJSuivante);

                if (_dSIJ != null && _dSIJ.DSIJSuivante != null)
                {
                    DSIJBindingObject boTmp = new DSIJBindingObject();
                    boTmp.SetBusinessObject(_dSIJ.DSIJSuivante);
                    rel.Add(boTmp);
                }

                return rel;
            }
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJPiecesJointes
        /// </summary>
        public DSIJPieceJointeBindingObject NewDSIJPiecesJointes()
        {
            DSIJPieceJointeBindingObject rel = new DSIJPieceJointeBindingObject();

            rel.SetBusinessObject(rel.CreateObject());
            rel.IdDSIJ = InstanceId;

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJPiecesJointes
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJPieceJointeBindingObject> DSIJPiecesJointes
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJPieceJointeBindingObject> rel = new UbiDataBindingLinkProperty<DSIJPieceJointeBindingObject>(NewDSIJPiecesJointes);

                if (_dSIJ != null && _dSIJ.DSIJPiecesJointes != null)
                {
                    foreach (IDSIJPieceJointe boMetier in _dSIJ.DSIJPiecesJointes)
                    {
                        DSIJPieceJointeBindingObject boTmp = new DSIJPieceJointeBindingObject();
                        boTmp.SetBusinessObject(boMetier);
                        rel.Add(boTmp);
                    }
                }

                return rel;
            }
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJPrecedente
        /// </summary>
        private DSIJBindingObject _newDSIJPrecedente()
        {
            // Unlike _newDSIJSuivante, no key is set. The previous declaration is referenced from
            // this side through IdDSIJPrecedente.
            DSIJBindingObject rel = new DSIJBindingObject();

            rel.SetBusinessObject(rel.CreateObject());

            return rel;
        }

        /// <summary>
        /// Relation : DSIJ -> DSIJPrecedente
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJPrecedente
        {
            get
            {
                UbiDataBindingLinkProperty<DSIJBindingObject> rel = new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJPrecedente);

                if (_dSIJ != null && _dSIJ.DSIJPrecedente != null)
                {
                    DSIJBindingObject boTmp = new DSIJBindingObject();
                    boTmp.SetBusinessObject(_dSIJ.DSIJPrecedente);
                    rel.Add(boTmp);
                }

                return rel;
            }
        }
        #endregion

        /// <summary>
        /// Lookup by primary key for the binding manager. It returns null when the "InstanceId" key
        /// is absent. A present key that is not a Guid throws InvalidCastException.
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid ID_DSIJ = (Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSIJManager.GetDSIJByPK(ID_DSIJ);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // Evaluation stops on a missing key, so the cast only runs when "InstanceId" exists. A
            // non-Guid value throws rather than returning false.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }
        public override UbiTransactable CreateObject()
        {
            // New declarations always come from the payroll declaration manager, so manager-side
            // initialisation applies. The relation factories reuse this path through
            // rel.CreateObject().
            return PaieMainManager.DeclarationDSIJManager.CreateDSIJ();
        }
    }
}
