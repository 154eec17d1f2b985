#region using directives

using System;
using System.Resources;
using System.Linq;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Security;

using AlteTra.Model.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.Bulletins;


using AlteTra.CalculsDADSU;
using AlteTra.GenerationCOPLAT;

#endregion

namespace AlteTra.Model.DeclarationDADSU {
    #region EmetteurDADSUModel

    /// <summary>
    /// DADSUEmetteur to be used to instantiate the UbiDomains statically tol be used for UbiObject Instantiation. With attributes.
    /// </summary>
    /// <remarks>
    /// Do not use for domains!
    /// </remarks>
    [Serializable]
    public abstract class ParametrageDADSUEmetteurModel : ParametrageDeclarationEtablissementModel {

        #region Fields

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="world">The world it lives in.</param>
        /// <param name="type">The implementation type for instance, may be null.</param>
        /// <param name="name">Simple name.</param>
        protected ParametrageDADSUEmetteurModel (UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "ParametrageDADSUEmetteur") {

            // The storage table name matches the external name given to the base constructor; keep
            // the two in step when renaming.
            TableName = "ParametrageDADSUEmetteur";
            // Switches off factory patching for this model, which this constructor applies the
            // same way to every model in both files.
            CanHaveFactoryPatcher = false;
            // Placed last, so custom setup finds the table name and flags already set.
            ConstructorUserCode ();
        }

        #endregion Constructor

        #region NewCollection

        /// <summary>
        /// Create a new collection of IParametrageDADSUEmetteurs.
        /// </summary>
        /// <returns>The collection.</returns>
        public UbiList<IParametrageDADSUEmetteur> NewCollection () {
            // The base method builds the list through the override further down, so the double
            // cast through object only changes the static type and cannot fail while both agree on
            // the element type.
            return (UbiList<IParametrageDADSUEmetteur>)(object)base.NewCollection ();
        }

        /// <summary>
        /// Create a new UbiCollection, without having to cast.
        /// </summary>
        /// <remarks>
        /// We do the instantiation to avoid the call to ConstrainByDepth()/ReFetch() etc. as part of Evaluate. It's a lot to ask from a subclass.
        /// </remarks>
        /// <param name="contents">Contents</param>
        /// <param name="sortExpressions">sortExpressions</param>
        /// <param name="sortBits">sortBits</param>
        /// <param name="restrictingValues">restrictingValues</param>
        /// <param name="readOnly">readOnly</param>
        /// <returns>the collection.</returns>
        public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            // The list is built directly here, so callers get a typed list without the constraint
            // and refetch steps of a full evaluation.
            return new UbiList<IParametrageDADSUEmetteur> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion NewCollection


        #region Core Features

        /// <summary>
        /// Gets the default registration key.
        /// </summary>
        protected override string GetDefaultRegistrationKey () {
            // This key must match the full interface name; resolving the interface to this model
            // depends on the exact string.
            return "AlteTra.Model.DeclarationDADSU.IParametrageDADSUEmetteur";
        }

        #endregion Core Features

        #region ResourceManager
        /// <summary>
        /// Gets the resource manager of the strings.
        /// </summary>
        public override ResourceManager GetResourceManager () {
            // All three settings models and the fee models read their labels from the same
            // resource set.
            return DeclarationDADSUBaseStrings.ResourceManager;
        }
        #endregion ResourceManager


        #region Things that should be "partial"
        /// <summary>
        /// Called at the end of the constructor, after the table name and flags are set; left empty
        /// as a hook.
        /// </summary>
        private void ConstructorUserCode () {
        }
        #endregion Things that should be "partial"
    }
    #endregion ParametrageDADSUEmetteurModel
    #region DeclarantDADSUModel

    /// <summary>
    /// DADSUDeclarant to be used to instantiate the UbiDomains statically tol be used for UbiObject Instantiation. With attributes.
    /// </summary>
    /// <remarks>
    /// Do not use for domains!
    /// </remarks>
    [Serializable]
    public abstract class ParametrageDADSUDeclarantModel : ParametrageDeclarationEtablissementModel {

        #region Fields

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="world">The world it lives in.</param>
        /// <param name="type">The implementation type for instance, may be null.</param>
        /// <param name="name">Simple name.</param>
        protected ParametrageDADSUDeclarantModel (UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "ParametrageDADSUDeclarant") {

            // Declarant settings get their own table, apart from the sender and result settings,
            // even though all three share one base class.
            TableName = "ParametrageDADSUDeclarant";
            CanHaveFactoryPatcher = false;
            ConstructorUserCode ();
        }

        #endregion Constructor

        #region NewCollection

        /// <summary>
        /// Create a new collection of IParametrageDADSUDeclarants.
        /// </summary>
        /// <returns>The collection.</returns>
        public UbiList<IParametrageDADSUDeclarant> NewCollection () {
            // Same cast as in the sender model; it holds only while the override below still
            // builds a list of declarant settings.
            return (UbiList<IParametrageDADSUDeclarant>)(object)base.NewCollection ();
        }

        /// <summary>
        /// Create a new UbiCollection, without having to cast.
        /// </summary>
        /// <remarks>
        /// We do the instantiation to avoid the call to ConstrainByDepth()/ReFetch() etc. as part of Evaluate. It's a lot to ask from a subclass.
        /// </remarks>
        /// <param name="contents">Contents</param>
        /// <param name="sortExpressions">sortExpressions</param>
        /// <param name="sortBits">sortBits</param>
        /// <param name="restrictingValues">restrictingValues</param>
        /// <param name="readOnly">readOnly</param>
        /// <returns>the collection.</returns>
        public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            return new UbiList<IParametrageDADSUDeclarant> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion NewCollection


        #region Core Features

        /// <summary>
        /// Gets the default registration key.
        /// </summary>
        protected override string GetDefaultRegistrationKey () {
            // Must keep in step with the interface name, like the key of the sender model.
            return "AlteTra.Model.DeclarationDADSU.IParametrageDADSUDeclarant";
        }

        #endregion Core Features

        #region ResourceManager
        /// <summary>
        /// Gets the resource manager of the strings.
        /// </summary>
        public override ResourceManager GetResourceManager () {
            return DeclarationDADSUBaseStrings.ResourceManager;
        }
        #endregion ResourceManager


        #region Things that should be "partial"
        private void ConstructorUserCode () {
        }
        #endregion Things that should be "partial"
    }
    #endregion ParametrageDADSUDeclarantModel
    #region DADSUResultatModel

    /// <summary>
    /// DADSUResultat to be used to instantiate the UbiDomains statically tol be used for UbiObject Instantiation. With attributes.
    /// </summary>
    /// <remarks>
    /// Do not use for domains!
    /// </remarks>
    [Serializable]
    public abstract class ParametrageDADSUResultatModel : AlteTra.Model.Declarations.ParametrageDeclarationEtablissementModel {

        #region Fields

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="world">The world it lives in.</param>
        /// <param name="type">The implementation type for instance, may be null.</param>
        /// <param name="name">Simple name.</param>
        protected ParametrageDADSUResultatModel (UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "ParametrageDADSUResultat") {

            // Result settings are stored apart from the sender and declarant settings.
            TableName = "ParametrageDADSUResultat";
            CanHaveFactoryPatcher = false;
            ConstructorUserCode ();
        }

        #endregion Constructor

        #region NewCollection

        /// <summary>
        /// Create a new collection of IParametrageDADSUResultats.
        /// </summary>
        /// <returns>The collection.</returns>
        public UbiList<AlteTra.Model.DeclarationDADSU.IParametrageDADSUResultat> NewCollection () {
            // The cast depends on the override below building a list of result settings.
            return (UbiList<AlteTra.Model.DeclarationDADSU.IParametrageDADSUResultat>)(object)base.NewCollection ();
        }

        /// <summary>
        /// Create a new UbiCollection, without having to cast.
        /// </summary>
        /// <remarks>
        /// We do the instantiation to avoid the call to ConstrainByDepth()/ReFetch() etc. as part of Evaluate. It's a lot to ask from a subclass.
        /// </remarks>
        /// <param name="contents">Contents</param>
        /// <param name="sortExpressions">sortExpressions</param>
        /// <param name="sortBits">sortBits</param>
        /// <param name="restrictingValues">restrictingValues</param>
        /// <param name="readOnly">readOnly</param>
        /// <returns>the collection.</returns>
        public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            return new UbiList<AlteTra.Model.DeclarationDADSU.IParametrageDADSUResultat> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion NewCollection


        #region Core Features

        /// <summary>
        /// Gets the default registration key.
        /// </summary>
        protected override string GetDefaultRegistrationKey () {
            // Registration key for the result settings interface; changing it breaks the lookup
            // from the interface.
            return "AlteTra.Model.DeclarationDADSU.IParametrageDADSUResultat";
        }

        #endregion Core Features

        #region ResourceManager
        /// <summary>
        /// Gets the resource manager of the strings.
        /// </summary>
        public override ResourceManager GetResourceManager () {
            return DeclarationDADSUBaseStrings.ResourceManager;
        }
        #endregion ResourceManager


        #region Things that should be "partial"
        private void ConstructorUserCode () {
        }
        #endregion Things that should be "partial"
    }
    #endregion ParametrageDADSUResultatModel
}
