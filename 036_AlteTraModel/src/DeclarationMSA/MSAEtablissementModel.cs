using AlteTra.Model.Main;
using System;
using System.Linq;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Classe Modele pour MSAEtablissement.
    /// </summary>
    [Serializable]
    public abstract class MSAEtablissementModel : PaieTransactableModel
    {
        #region Properties

        /// <summary>
        /// Id
        /// </summary>
        public readonly UbiProperty IdMSAProperty;

        /// <summary>
        /// Code
        /// </summary>
        public readonly UbiProperty CodeProperty;

        /// <summary>
        /// RaisonSociale
        /// </summary>
        public readonly UbiProperty RaisonSocialeProperty;

        /// <summary>
        /// IdentifiantMSA
        /// </summary>
        public readonly UbiProperty IdentifiantMSAProperty;


        /// <summary>
        /// IdEtablissement
        /// </summary>
        public readonly UbiProperty IdEtablissementProperty;

        /// <summary>
        /// Déclare
        /// </summary>
        public readonly UbiProperty DeclareProperty;

        /// <summary>
        /// Lien vers l'entité MSA
        /// </summary>
        public readonly UbiProperty MSAProperty;
        #endregion Properties

        #region Constructor

        #region Customer code

        //NE RIEN ECRIRE / DELETE OR MODIFY THIS LINE

        /// <summary>
        /// Constructeur
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        //FIN DE EcritureLibre #CustomCode

        #endregion

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        protected MSAEtablissementModel(UbiBaseWorld world, System.Type type, string name)
            : base(world, type, name, "MSAEtablissement")
        {
            // Required link to the parent MSA declaration; it is also the first part of the
            // secondary key.
            IdMSAProperty = new UbiProperty(this, "IdMSA", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // Required establishment code, at most 40 characters, compared without regard to case.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.Any), UbiProperty.Flags.Required);
            RaisonSocialeProperty = new UbiProperty(this, "RaisonSociale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.Any, false, true));
            IdentifiantMSAProperty = new UbiProperty(this, "IdentifiantMSA", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.Any, false, true));
            // Guid of the source establishment, which
            // CstMSAEtablissement.ScriptEgalIdEtablissement filters on.
            IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // Stored as a non-nullable enum taken from the DADSU DeclareEnum.
            DeclareProperty = new UbiProperty(this, "Declare", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.DeclareEnum), false), UbiProperty.Flags.Required);
            // Navigation to the owning MSA, resolved through the IMSA primary-key index on IdMSA.
            MSAProperty = new UbiProperty(this, "MSA", UbiBaseObject.DefaultDomain, "IMSA.IdxPrimaryKey(IdMSA)", UbiProperty.Flags.Required);
            // IdMSA plus InstanceId is unique, grouping establishment rows by declaration.
            MakeSecondaryKey(new UbiProperty[] { IdMSAProperty, InstanceIdProperty }, true);
            // IdMSA is declared to refer to IPaieTransactable.InstanceId so the framework treats
            // it as a foreign key.
            IdMSAProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") }; // IPaieTransactable.IdxPrimaryKey(InstanceId)
            TableName = "MSAEtablissement";
            CanHaveFactoryPatcher = false;

            //#CustomCode
            //NE RIEN ECRIRE / DELETE OR MODIFY THIS LINE
            ConstructorUserCode();
            //FIN DE EcritureLibre #CustomCode
        }

        #endregion Constructor

        #region Methodes

        #region methodes d'accès au paquet

        #region methodes ClassModel

        #region Overrides

        /// <summary>
        /// Méthode surchargée pour créer une collection vide de MSAEtablissement.
        /// </summary>
        /// <remarks>
        /// <para>Page 138.</para>
        /// </remarks>
        public UbiList<AlteTra.Model.DeclarationMSA.IMSAEtablissement> NewCollection()
        {
            // The cast holds because the overload below always builds this list type.
            return (UbiList<AlteTra.Model.DeclarationMSA.IMSAEtablissement>)base.NewCollection();
        }

        /// <summary>
        /// Méthode surchargée pour créer une collection remplie de MSAEtablissement.
        /// </summary>
        /// <remarks>
        /// <para>Page 138.</para>
        /// </remarks>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<AlteTra.Model.DeclarationMSA.IMSAEtablissement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Méthode redefinie pour obtenir le registration key de l'entité.
        /// </summary>
        /// <returns>Le registration Key de l'entité MSAEtablissement.</returns>
        protected override System.String GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationMSA.IMSAEtablissement";
        }

        /// <summary>
        /// Methode pour obtenir le ressourceManager
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            return DeclarationMSABaseStrings.ResourceManager;
        }

        #endregion Methodes sur collection

        #endregion methodes ClassModel

        #endregion methodes d'accès au paquet

        #endregion Methodes
    }
}
