using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Desktop.Forms.DSIJ.Tools
{
    internal partial class DSIJCoordonnees_Saisie : FicheCoordonnees_Saisie
    {
        #region Constructeurs

        /// <summary>
        /// Designer-only constructor; passes a null owner and transactable, with the Etablissement
        /// display.
        /// </summary>
        private DSIJCoordonnees_Saisie()
            : this(null, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, null)
        { }

        public DSIJCoordonnees_Saisie(
            PaieForm owner,
            IFicheCoordonnees_Helper.AffichageEnum affichage,
            IPaieTransactable paieTransactable
            )
            : base(owner, TypeDeclarationEnum.DSIJ, affichage, paieTransactable)
        {
            InitializeComponent();
        }

        #endregion

        #region Implémentation FicheCoordonnees_Saisie

        ///<summary>Type de la déclaration</summary>
        protected override TypeDeclarationEnum TypeDeclaration
        {
            // Every address form of this type reports DSIJ (its APIJ attestation) as its declaration type to the base
            // form.
            get { return TypeDeclarationEnum.DSIJ; }
        }

        #endregion
    }
}
