/*
 * Wraps one accounting écriture (IEcriture) so it can be bound to report and web controls. Scalar
 * properties read through EcritureInstance and fall back to 0, "", false, null or Guid.Empty when
 * nothing is attached, while setters write straight to the attached object. Link properties
 * rebuild a UbiDataBindingLinkProperty on every get, wrapping each related account, rubrique,
 * cumul, association or pièce in a fresh binding object. EcritureBindingManager creates instances
 * and attaches the business object with SetBusinessObject, and CompteAuxiliaireBindingManager
 * tests for this type before reading the écriture's general account.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using AlteTra.CalculsDADSU;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// The manager type named here is EcritureBindingManager, whose NewBindingObject and
    /// WebSelectFromParameters are the shown places that build this class and attach an IEcriture
    /// to it.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(EcritureBindingManager))]
    [UbiDataBindingFactoryName("IEcriture")]
    public sealed class EcritureBindingObject : PaieDataBindingObject
    {
        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public EcritureBindingObject() : base()
        {
        }
        #endregion

        #region Properties
        
        /// <summary>
        /// Récupère l'instance métier en cours
        /// </summary>
        public IEcriture EcritureInstance
        {
            // The "as" cast yields null both when no business object is attached and when it is
            // not an IEcriture, so every getter below checks for null before reading.
            get { return Transactable as IEcriture; }
        }

        public long NumeroPiece
        {
            // Read-only, and it has no setter unlike Numero; reads 0 when no écriture is attached.
            get { return EcritureInstance != null ? EcritureInstance.NumeroPiece : 0; }
        }

        public string CodeCompteGeneral
        {
            // Returns "" both when no écriture is attached and when the écriture's own code is
            // null, so a blank code cannot tell these cases apart.
            get { return EcritureInstance?.CodeCompteGeneral ?? ""; }
        }

        public string CodeCompteAuxiliaire
        {
            get { return EcritureInstance?.CodeCompteAuxiliaire ?? ""; }
        }

        public string Reference
        {
            get { return EcritureInstance?.Reference ?? ""; }
            // Setters have no null check, so an IEcriture must be attached with SetBusinessObject
            // before any value is assigned or a NullReferenceException is thrown.
            set { EcritureInstance.Reference = value; }
        }

        public string Libelle
        {
            get { return EcritureInstance?.Libelle ?? ""; }
            set { EcritureInstance.Libelle = value; }
        }

        public SensComptableEnum Sens
        {
            // With no écriture the literal 0 is converted to SensComptableEnum, so the default is
            // whatever enum member has value 0.
            get { return EcritureInstance != null ? EcritureInstance.Sens : 0; }
            set { EcritureInstance.Sens = value; }
        }

        /// <summary>
        /// Computed from Sens on every read, so with no écriture attached it gives the label of the
        /// enum value 0 rather than an empty string.
        /// </summary>
        public string SensLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); } }

        public long Numero
        {
            get { return EcritureInstance != null ? EcritureInstance.Numero : 0; }
            set { EcritureInstance.Numero = value; }
        }

        public bool DetailSalarie
        {
            get { return EcritureInstance != null ? EcritureInstance.DetailSalarie : false; }
            set { EcritureInstance.DetailSalarie = value; }
        }

        public Guid? IdCompteGeneral
        {
            // Nullable so that an écriture without a general account and a detached binding object
            // both read as null.
            get { return EcritureInstance != null ? EcritureInstance.IdCompteGeneral : null; }
            set { EcritureInstance.IdCompteGeneral = value; }
        }

        public Guid? IdCompteAuxiliaire
        {
            get { return EcritureInstance != null ? EcritureInstance.IdCompteAuxiliaire : null; }
            set { EcritureInstance.IdCompteAuxiliaire = value; }
        }

        public Guid IdPiece
        {
            // IdPiece is not nullable, so Guid.Empty stands for the no-instance case.
            get { return EcritureInstance != null ? EcritureInstance.IdPiece : Guid.Empty; }
            set { EcritureInstance.IdPiece = value; }
        }

        /// <summary>
        /// Factory handed to the CompteGeneral link property; it creates and wraps a new general
        /// account but sets no key on either the account or this écriture.
        /// </summary>
        private CompteGeneralBindingObject NewCompteGeneral()
        {
            CompteGeneralBindingObject compteGeneralBinding = new CompteGeneralBindingObject();
            compteGeneralBinding.SetBusinessObject(compteGeneralBinding.CreateObject());
            return compteGeneralBinding;
        }

        public UbiDataBindingLinkProperty<CompteGeneralBindingObject> CompteGeneral
        {
            get
            {
                // A new collection is built on each get, so items added to a previously returned
                // collection are not seen by the next read; it holds zero or one account.
                UbiDataBindingLinkProperty<CompteGeneralBindingObject> ret = new UbiDataBindingLinkProperty<CompteGeneralBindingObject>(NewCompteGeneral);
                // CompteAuxiliaireBindingManager reads the same EcritureInstance.CompteGeneral to
                // list the auxiliary accounts offered for this écriture.
                ICompteGeneral val = EcritureInstance != null ? EcritureInstance.CompteGeneral : null;
                if (val != null)
                {
                    CompteGeneralBindingObject RefTmp = new CompteGeneralBindingObject();
                    RefTmp.SetBusinessObject(val);
                    ret.Add(RefTmp);
                }

                return ret;
            }
        }

        private CompteAuxiliaireBindingObject NewCompteAuxiliaire()
        {
            CompteAuxiliaireBindingObject compteAuxiliaireBinding = new CompteAuxiliaireBindingObject();
            compteAuxiliaireBinding.SetBusinessObject(compteAuxiliaireBinding.CreateObject());
            return compteAuxiliaireBinding;
        }

        public UbiDataBindingLinkProperty<CompteAuxiliaireBindingObject> CompteAuxiliaire
        {
            get
            {
                UbiDataBindingLinkProperty<CompteAuxiliaireBindingObject> ret = new UbiDataBindingLinkProperty<CompteAuxiliaireBindingObject>(NewCompteAuxiliaire);
                // Same single-valued pattern as CompteGeneral: an empty collection when no
                // écriture or no auxiliary account, otherwise one wrapped account.
                ICompteAuxiliaire val = EcritureInstance != null ? EcritureInstance.CompteAuxiliaire : null;
                if (val != null)
                {
                    CompteAuxiliaireBindingObject RefTmp = new CompteAuxiliaireBindingObject();
                    RefTmp.SetBusinessObject(val);
                    ret.Add(RefTmp);
                }

                return ret;
            }
        }

        public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubriques
        {
            get
            {

                // Built without a factory delegate, unlike the association and account links that
                // pass one.
                UbiDataBindingLinkProperty<RubriqueBindingObject> ret = new UbiDataBindingLinkProperty<RubriqueBindingObject>();
                UbiList<AlteTra.Model.PlanPaie.IRubrique> enumTmp = EcritureInstance != null ? EcritureInstance.Rubriques : null;
                if (enumTmp != null)
                {
                    // One new RubriqueBindingObject per IRubrique, added in the order the list
                    // enumerates them.
                    foreach (AlteTra.Model.PlanPaie.IRubrique val in enumTmp)
                    {
                        RubriqueBindingObject RefTmp = new RubriqueBindingObject();
                        RefTmp.SetBusinessObject(val);
                        ret.Add(RefTmp);
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// The new association's IdEcriture is set to this écriture's InstanceId, so a row created
        /// from the AssociationsEcritureRub link points back here; for an écriture with InstanceId
        /// G, the association gets IdEcriture G.
        /// </summary>
        public AssociationEcritureRubBindingObject NewAssociationsEcritureRub()
        {
            AssociationEcritureRubBindingObject associationsEcritureRubBinding = new AssociationEcritureRubBindingObject();
            associationsEcritureRubBinding.SetBusinessObject(associationsEcritureRubBinding.CreateObject());
            associationsEcritureRubBinding.IdEcriture = this.InstanceId;

            return associationsEcritureRubBinding;
        }

        public UbiDataBindingLinkProperty<AssociationEcritureRubBindingObject> AssociationsEcritureRub
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationEcritureRubBindingObject> ret = new UbiDataBindingLinkProperty<AssociationEcritureRubBindingObject>(NewAssociationsEcritureRub);
                // A null list and an empty list both produce an empty collection, which still
                // carries the factory for adding rows.
                UbiList<IAssociationEcritureRub> enumTmp = EcritureInstance != null ? EcritureInstance.AssociationsEcritureRub : null;
                if (enumTmp != null)
                {
                    foreach (IAssociationEcritureRub val in enumTmp)
                    {
                        AssociationEcritureRubBindingObject RefTmp = new AssociationEcritureRubBindingObject();
                        RefTmp.SetBusinessObject(val);
                        ret.Add(RefTmp);
                    }
                }

                return ret;
            }
        }

        public UbiDataBindingLinkProperty<CumulBindingObject> Cumuls
        {
            get
            {

                // Like Rubriques, no factory delegate is given to this collection.
                UbiDataBindingLinkProperty<CumulBindingObject> ret = new UbiDataBindingLinkProperty<CumulBindingObject>();
                UbiList<AlteTra.Model.PlanPaie.ICumul> enumTmp = EcritureInstance != null ? EcritureInstance.Cumuls : null;
                if (enumTmp != null)
                {
                    foreach (AlteTra.Model.PlanPaie.ICumul val in enumTmp)
                    {
                        CumulBindingObject RefTmp = new CumulBindingObject();
                        RefTmp.SetBusinessObject(val);
                        ret.Add(RefTmp);
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Same pattern as NewAssociationsEcritureRub: the created cumul association gets
        /// IdEcriture equal to this InstanceId before it is returned.
        /// </summary>
        public AssociationEcritureCumulBindingObject NewAssociationsEcritureCumul()
        {
            AssociationEcritureCumulBindingObject associationsEcritureCumulBinding = new AssociationEcritureCumulBindingObject();
            associationsEcritureCumulBinding.SetBusinessObject(associationsEcritureCumulBinding.CreateObject());
            associationsEcritureCumulBinding.IdEcriture = this.InstanceId;

            return associationsEcritureCumulBinding;
        }

        public UbiDataBindingLinkProperty<AssociationEcritureCumulBindingObject> AssociationsEcritureCumul
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationEcritureCumulBindingObject> ret = new UbiDataBindingLinkProperty<AssociationEcritureCumulBindingObject>(NewAssociationsEcritureCumul);
                UbiList<IAssociationEcritureCumul> enumTmp = EcritureInstance != null ? EcritureInstance.AssociationsEcritureCumul : null;
                if (enumTmp != null)
                {
                    foreach (IAssociationEcritureCumul val in enumTmp)
                    {
                        AssociationEcritureCumulBindingObject RefTmp = new AssociationEcritureCumulBindingObject();
                        RefTmp.SetBusinessObject(val);
                        ret.Add(RefTmp);
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Factory for the Piece link; the new pièce is created through
        /// PieceBindingObject.CreateObject and nothing is written to IdPiece.
        /// </summary>
        private PieceBindingObject NewPiece()
        {
            PieceBindingObject pieceBinding = new PieceBindingObject();
            pieceBinding.SetBusinessObject(pieceBinding.CreateObject());
            return pieceBinding;
        }

        public UbiDataBindingLinkProperty<PieceBindingObject> Piece
        {
            get
            {
                UbiDataBindingLinkProperty<PieceBindingObject> ret = new UbiDataBindingLinkProperty<PieceBindingObject>(NewPiece);
                // Holds zero or one pièce, like the account links.
                IPiece val = EcritureInstance != null ? EcritureInstance.Piece : null;
                if (val != null)
                {
                    PieceBindingObject RefTmp = new PieceBindingObject();
                    RefTmp.SetBusinessObject(val);
                    ret.Add(RefTmp);
                }

                return ret;
            }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Recupere l'objet métier correspondant en fonction des clés reçues
        /// </summary>
        /// <remarks>
        /// Toutes les propriétés servant de clé à l'objet métier doivent être prise
        /// en compte dans la recupération de l'objet dans la source de données
        /// (utilisées uniquement lors de l'insertion ou la mise à jour)</remarks>
        /// <returns>L'objet métier</returns>
        /// <param name="keys">Liste associative des valeurs des clés de l'objet</param>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
        {
            // Only the InstanceId key is used; any other keys are ignored, and without it the
            // method returns null instead of querying.
            if (keys.Contains(UbiDataBindingObject.KeyInstanceId))
            {
                // Unboxing requires the dictionary value to be a boxed Guid; a Guid held as a
                // string makes this cast throw InvalidCastException.
                System.Guid instanceId = (System.Guid)keys[UbiDataBindingObject.KeyInstanceId];
                return PaieMainManager.ComptabiliteManager.GetEcritureByPK(instanceId);
            }
            return null;
        }

        /// <summary>
        /// Vérifie si la la liste en paramètre contient la clé de l'objet métier 
        /// </summary>
        /// <param name="values">collection de clés</param>
        /// <returns>Vrai si le critère est dans la liste </returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuits, so the Guid cast runs only when the key is present; the
            // result is true only when that Guid equals this object's InstanceId.
            return (values.Contains(UbiDataBindingObject.KeyInstanceId) && ((System.Guid)values[UbiDataBindingObject.KeyInstanceId] == this.InstanceId));
        }

        /// <summary>
        /// Créer l'instance de l'objet métier dans le contexte métier
        /// </summary>
        /// <returns>L'objet métier créé</returns>
        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            // Creation goes through ComptabiliteManager and the result is returned unattached; the
            // New... factories above pass their own type's CreateObject result to
            // SetBusinessObject in the same way.
            return PaieMainManager.ComptabiliteManager.CreateEcriture();
        }
        #endregion
    }
}
