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
    /// Classe Modele pour MSASalarie.
    /// </summary>
    [Serializable]
    public abstract class MSASalarieModel : PaieTransactableModel
    {
        #region Properties

        /// <summary>
        /// Code
        /// </summary>
        public readonly UbiProperty CodeProperty;

        /// <summary>
        /// Nom
        /// </summary>
        public readonly UbiProperty NomProperty;

        /// <summary>
        /// Prenom
        /// </summary>
        public readonly UbiProperty PrenomProperty;

        /// <summary>
        /// IdentifiantSalarie
        /// </summary>
        public readonly UbiProperty IdSalarieProperty;

        /// <summary>
        /// IdMSAEtablissement
        /// </summary>
        public readonly UbiProperty IdMSAEtablissementProperty;

        /// <summary>
        /// Id
        /// </summary>
        public readonly UbiProperty IdMSAProperty;

        /// <summary>
        /// Declarer
        /// </summary>
        public readonly UbiProperty DeclareProperty;

        /// <summary>
        /// Lien vers l'etablissement
        /// </summary>
        public readonly UbiProperty CodeEtablissementProperty;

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
        protected MSASalarieModel(UbiBaseWorld world, System.Type type, string name)
            : base(world, type, name, "MSASalarie")
        {
            // Required employee code, at most 40 characters; it is classified GDPR level 3 below.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.Any), UbiProperty.Flags.Required);
            NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.Any, false, true));
            PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.Any, false, true));
            IdSalarieProperty = new UbiProperty(this, "IdSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // Guid of the parent MSAEtablissement row; CstMSASalarie filters on it.
            IdMSAEtablissementProperty = new UbiProperty(this, "IdMSAEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            IdMSAProperty = new UbiProperty(this, "IdMSA", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            DeclareProperty = new UbiProperty(this, "Declare", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.DeclareEnum), false), UbiProperty.Flags.Required);
            // Computed indirection; it is not stored as input data.
            CodeEtablissementProperty = new UbiProperty(this, "CodeEtablissement", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.Any, false, true), UbiProperty.Flags.Indirection | UbiProperty.Flags.Result);
            // Protege le calcul de codeEtablissement par l'ajout du flag IsResult sur la propriété
            CodeEtablissementProperty.SetIsResult();
            // Navigation to the owning MSA through IMSA.IdxPrimaryKey on IdMSA.
            MSAProperty = new UbiProperty(this, "MSA", UbiBaseObject.DefaultDomain, "IMSA.IdxPrimaryKey(IdMSA)", UbiProperty.Flags.Required);
            // IdMSA plus InstanceId is unique.
            MakeSecondaryKey(new UbiProperty[] { IdMSAProperty, InstanceIdProperty }, true);
            // IdMSA refers to IPaieTransactable.InstanceId for the framework's reference tracking.
            IdMSAProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            TableName = "MSASalarie";
            CanHaveFactoryPatcher = false;
            // Must run after the properties it registers have been created, or null properties
            // would be added.
            AddGdprProperties();

            //#CustomCode
            //NE RIEN ECRIRE / DELETE OR MODIFY THIS LINE
            ConstructorUserCode();
            //FIN DE EcritureLibre #CustomCode
        }

        /// <summary>
        /// Initialisation des propriétés RGPD
        /// </summary>
        protected override void AddGdprProperties()
        {
            // Keeps the base GDPR properties before adding these.
            base.AddGdprProperties();
            // The code and the employee Guid are level 3; the names are level 2.
            GdprProperties.Add(new GdprProperty(CodeProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(NomProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(PrenomProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(IdSalarieProperty, GdprLevel.Level3));
        }

        #endregion Constructor

        #region Methodes

        #region methodes d'accès au paquet

        #region methodes ClassModel

        #region Overrides

        /// <summary>
        /// Méthode surchargée pour créer une collection vide de MSASalarie.
        /// </summary>
        /// <remarks>
        /// <para>Page 138.</para>
        /// </remarks>
        public UbiList<AlteTra.Model.DeclarationMSA.IMSASalarie> NewCollection()
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.IMSASalarie>)base.NewCollection();
        }

        /// <summary>
        /// Méthode surchargée pour créer une collection remplie de MSASalarie.
        /// </summary>
        /// <remarks>
        /// <para>Page 138.</para>
        /// </remarks>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<AlteTra.Model.DeclarationMSA.IMSASalarie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Méthode redefinie pour obtenir le registration key de l'entité.
        /// </summary>
        /// <returns>Le registration Key de l'entité MSASalarie.</returns>
        protected override System.String GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationMSA.IMSASalarie";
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
