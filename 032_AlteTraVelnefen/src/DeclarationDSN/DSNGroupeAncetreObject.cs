using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
    /// <summary>
    /// Factory of the <c>DSNGroupeAncetre</c> class.
    /// </summary>
    [Serializable]
    public abstract class DSNGroupeAncetreObject : PaieObject, IDSNGroupeAncetre
    {
        #region Constructors
        /// <summary>
        /// Constructeur de pool 
        /// </summary> 
        protected DSNGroupeAncetreObject(DSNGroupeAncetreModel model,
                UbiMainManager mainManager) : base(model,
                        mainManager)
        {
            // Runs after the base constructor has bound this object to its model and manager, so
            // any code added to ConstructorUserCode can already read property values through
            // Model.
            ConstructorUserCode();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>Numero</c> de type string.
        /// </summary>
        public string Numero
        {
            get
            {
                return StringPropertyValue(Model.NumeroProperty);
            }
            set
            {
                SetStringPropertyValue(Model.NumeroProperty,
                        value);
            }
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>FinPeriode</c> de type UbiDate.
        /// </summary>
        public UbiDate FinPeriode
        {
            get
            {
                // Reads and writes go through the model's property descriptors, not fields, so the
                // value lives in the manager's property store and follows whatever change tracking
                // PaieObject applies there.
                return DatePropertyValue(Model.FinPeriodeProperty);
            }
            set
            {
                SetDatePropertyValue(Model.FinPeriodeProperty,
                        value);
            }
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>DebutPeriode</c> de type UbiDate.
        /// </summary>
        public UbiDate DebutPeriode
        {
            get
            {
                return DatePropertyValue(Model.DebutPeriodeProperty);
            }
            set
            {
                SetDatePropertyValue(Model.DebutPeriodeProperty,
                        value);
            }
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>IdObjetPaie</c> de type Guid.
        /// </summary>
        public Guid? IdObjetPaie
        {
            get
            {
                return NullableGuidPropertyValue(Model.IdObjetPaieProperty);
            }
            set
            {
                SetGuidPropertyValue(Model.IdObjetPaieProperty,
                        value);
            }
        }
        

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>Cle</c> de type string.
        /// </summary>
        public string Cle
        {
            get
            {
                return StringPropertyValue(Model.CleProperty);
            }
            set
            {
                SetStringPropertyValue(Model.CleProperty,
                        value);
            }
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>Ordre</c> de type int.
        /// </summary>
        public int Ordre
        {
            get
            {
                return IntPropertyValue(Model.OrdreProperty);
            }
            set
            {
                SetIntPropertyValue(Model.OrdreProperty,
                        value);
            }
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>StatutGroupe</c> de type StatutGroupeDSN.
        /// </summary>
        public StatutGroupeDSN StatutGroupe
        {
            get
            {
                // The stored enum value comes back untyped and is cast here; a stored number
                // outside the defined StatutGroupeDSN members would still cast without error and
                // yield an unnamed value.
                return (StatutGroupeDSN) EnumPropertyValue(Model.StatutGroupeProperty);
            }
            set
            {
                SetEnumPropertyValue(Model.StatutGroupeProperty,
                        value);
            }
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>DSNRubriques</c> de type UbiList<IDSNRubrique>.
        /// </summary>
        public UbiList<IDSNRubrique> DSNRubriques
        {
            get
            {
                // The collection is owned by the framework and only a getter is exposed; items are
                // added or removed on the returned list, never by replacing it.
                return (UbiList<IDSNRubrique>) CollectionPropertyValue(Model.DSNRubriquesProperty);
            }
        }

        /// <summary>
        /// Cette méthode retourne un objet <c>IDSNRubrique</c> dans une collection par clé secondaire, en fonction des paramètres d'identification donnés.
        /// </summary>
        /// <param name="numero">Numéro</param>
        public virtual IDSNRubrique GetFromDSNRubriques(
                string numero)
        {
            // Looks up through the secondary key of the DSNRubrique model, scoped by this group's
            // InstanceId as parent; only the first match is returned, so duplicates on the key
            // would be silently hidden.
            UbiIndex index = World.DeclarationDSNModel.DSNRubriqueModel.SecondaryKey;
            // The argument order must match the fields of the secondary key index: the parent id
            // first, then numero.
            return (IDSNRubrique) index.GetFirstThat(MainManagerObject,
                            InstanceId,
                            numero);
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>DSNGroupes</c> de type UbiList<IDSNGroupe>.
        /// </summary>
        public UbiList<IDSNGroupe> DSNGroupes
        {
            get
            {
                return (UbiList<IDSNGroupe>) CollectionPropertyValue(Model.DSNGroupesProperty);
            }
        }

        /// <summary>
        /// Cette méthode retourne un objet <c> IDSNGroupe </c> dans une collection par clé secondaire, en fonction des paramètres d'identification donnés.
        /// </summary>
        /// <param name="numero">Numéro DSN</param>
        /// <param name="debutPeriode">Début de période de l'entité</param>
        /// <param name="finPeriode">Fin de période de l'entité</param>
        /// <param name="cle">Clé</param>
        /// <param name="codeRubriquePaie">Code de la règle de paie</param>
        /// <param name="instanceId">Identifiant du retour mécanisé</param>
        public virtual IDSNGroupe GetFromDSNGroupes(
                string numero,
                UbiDate debutPeriode,
                UbiDate finPeriode,
                string cle,
                string codeRubriquePaie,
                Guid instanceId)
        {
            // The DSNGroupe secondary key takes six values after the parent id, in exactly this
            // order; the caller-supplied instanceId is a key field distinct from this group's own
            // InstanceId passed first.
            UbiIndex index = World.DeclarationDSNModel.DSNGroupeModel.SecondaryKey;
            return (IDSNGroupe) index.GetFirstThat(MainManagerObject,
                            InstanceId,
                            numero,
                            debutPeriode,
                            finPeriode,
                            cle,
                            codeRubriquePaie,
                            instanceId);
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>VersementsOpsDSN</c> de type UbiList<IVersementOpsDSN>.
        /// </summary>
        public UbiList<IVersementOpsDSN> VersementsOpsDSN
        {
            get
            {
                return (UbiList<IVersementOpsDSN>) CollectionPropertyValue(Model.VersementsOpsDSNProperty);
            }
        }

        /// <summary>
        /// Cette méthode retourne un objet <c> IVersementOpsDSN </c> dans une collection par clé secondaire, en fonction des paramètres d'identification donnés.
        /// </summary>
        /// <param name="entiteAffectation">Entité d'affectation</param>
        /// <param name="typeOrganisme">Type organisme</param>
        /// <param name="idOps">Identifiant OPS</param>
        /// <param name="debutPeriodeRattachement">Date début période de rattachement</param>
        /// <param name="finPeriodeRattachement">Date fin période de rattachement</param>
        /// <param name="idDsnOrigine">IdDsnOrigine</param>
        /// <param name="idCotisationEtablissementDSN">IdCotisation etablissement dsn</param>
        /// <param name="idSalarie">IdSalarie</param>
        /// <param name="codeCotisation">CodeCotisation</param>
        /// <param name="idEtablissementDeclarant">Organisme déclarant</param>
        public virtual IVersementOpsDSN GetFromVersementsOpsDSN(
                string entiteAffectation,
                TypeOrganismeEnum typeOrganisme,
                string idOps,
                UbiDate debutPeriodeRattachement,
                UbiDate finPeriodeRattachement,
                Guid idDsnOrigine,
                Guid? idCotisationEtablissementDSN,
                Guid? idSalarie,
                string codeCotisation,
                Guid? idEtablissementDeclarant)
        {
            // Unlike the other lookups, this one uses a named index on the payment model rather
            // than its secondary key, so the eleven values must follow that index's field order,
            // this group's InstanceId first.
            UbiIndex index = World.DeclarationDSNModel.VersementOpsDSNModel.IdxByGroupeAncetreOrigineIndex;
            return (IVersementOpsDSN) index.GetFirstThat(MainManagerObject,
                            InstanceId,
                            entiteAffectation,
                            typeOrganisme,
                            idOps,
                            debutPeriodeRattachement,
                            finPeriodeRattachement,
                            idDsnOrigine,
                            idCotisationEtablissementDSN,
                            idSalarie,
                            codeCotisation,
                            idEtablissementDeclarant);
        }
        #endregion

        #region User Code
        /// <summary>
        /// Each object reaches its typed model through GetFactory(); a subclass redeclares its own
        /// private Model to get its more specific model type.
        /// </summary>
        private DSNGroupeAncetreModel Model
        {
            get
            {
                return (DSNGroupeAncetreModel) GetFactory();
            }
        }
        #endregion

        private DSNGroupeAncetreObject.Factory.FactoryContext FactoryContext
        {
            get
            {
                return (DSNGroupeAncetreObject.Factory.FactoryContext) GetFactory().Context;
            }
        }

        private void ConstructorUserCode()
        {
        }

        #region Factory
        /// <summary>
        /// Factory for class <c> DSNGroupeAncetreObject </c>.
        /// </summary>
        [Serializable]
        public class Factory : DSNGroupeAncetreModel
        {
            internal Factory(PaieModel model) : base(model,
                    typeof(DSNGroupeAncetreObject))
            {
            }

            /// <summary>
            /// Crée une instance de <c>DSNGroupeAncetreObject</c>.
            /// </summary>
            /// <param name="mainManager">Le manager.</param>
            /// <returns>Une instance de <c>DSNGroupeAncetreObject</c>.</returns>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // The ancestor is abstract, so its factory refuses to build instances; only the
                // concrete group factories create objects.
                throw new UbiException(
                        "Can't create an instance of abstract class 'DSNGroupeAncetreObject'");
            }

            /// <summary>
            /// Commun à toutes les instances du monde
            /// </summary>
            public abstract class FactoryContext : PaieObject.Factory.FactoryContext
            {
                #region Constructors
                /// <summary>
                /// The context is shared by every instance built by one factory, so it must hold no
                /// per-object state.
                /// </summary>
                protected FactoryContext(DSNGroupeAncetreModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                }
                #endregion

                #region User code
                /// <summary>
                /// Retourne la Factory courante.
                /// </summary>
                public DSNGroupeAncetreModel Model
                {
                    get
                    {
                        // base.Model is stored untyped; the cast is valid because only DSN group
                        // models create this context.
                        return (DSNGroupeAncetreModel) base.Model;
                    }
                }
                #endregion

                private void FactoryContextConstructorUserCode()
                {
                }
            }
        }
        #endregion
    }
}
