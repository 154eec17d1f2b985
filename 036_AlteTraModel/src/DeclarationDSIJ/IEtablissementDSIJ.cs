using System;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using System.ComponentModel;

namespace AlteTra.Model.DeclarationDSIJ
{
    /// <summary>
    /// Interface pour EtablissementDSIJ
    /// </summary>
    public interface IEtablissementDSIJ : IPaieTransactable
    {
        #region Properties

        #region IdEtablissementDeclarations
        /// <summary>
        /// Valeur de la cl lie <see cref="IEtablissementDeclarations"/>.
        /// </summary>
        /// <value>
        /// Valeur de la cl lie <see cref="IEtablissementDeclarations"/>.
        /// </value>
        new Guid IdEtablissementDeclarations
        {
            // Secondary key used by GetEtablissementDSIJBySK.
            get;
            set;
        }
        #endregion

        #region TypeMimeRIB
        /// <summary>
        /// Type mime de la pice jointe RIB (ex le type mime pour un fichier PDF est application/pdf)
        /// </summary>
        /// <value>
        /// Type mime de la pice jointe RIB (ex le type mime pour un fichier PDF est application/pdf)
        /// </value>
        new String TypeMimeRIB
        {
            // Describes the content stored in PieceJointeRIB and should be kept consistent with
            // it.
            get;
            set;
        }
        #endregion

        #region PieceJointeRIB
        /// <summary>
        /// Pice jointe RIB
        /// </summary>
        /// <value>
        /// Pice jointe RIB
        /// </value>
        new byte[] PieceJointeRIB
        {
            // Raw bytes of the attachment; it is stored inline on the record.
            get;
            set;
        }
        #endregion

        #region IdContactDSIJ
        /// <summary>
        /// Valeur de la cl lie <see cref="IContactDeclaration"/>.
        /// </summary>
        /// <value>
        /// Valeur de la cl lie <see cref="IContactDeclaration"/>.
        /// </value>
        new Guid? IdContactDSIJ
        {
            // Nullable: an establishment may have no DSIJ contact.
            get;
            set;
        }
        #endregion

        #region ContactDSIJ
        /// <summary>
        /// Instance lie <see cref="IContactDeclaration"/> associe  <see cref="IEtablissementDSIJ"/>.
        /// </summary>
        /// <value>
        /// Instance lie <see cref="IContactDeclaration"/> associe  <see cref="IEtablissementDSIJ"/>.
        /// </value>
        [Browsable(false)]
        new IContactDeclaration ContactDSIJ
        {
            get;
            set;
        }
        #endregion

        #region MedecinTravailDSIJ
        /// <summary>
        /// Instance lie <see cref="IMedecinTravailDSIJ"/> associe  <see cref="IEtablissementDSIJ"/>.
        /// </summary>
        /// <value>
        /// Instance lie <see cref="IMedecinTravailDSIJ"/> associe  <see cref="IEtablissementDSIJ"/>.
        /// </value>
        [Browsable(false)]
        new IMedecinTravailDSIJ MedecinTravailDSIJ
        {
            // Reverse side of the one-to-one link keyed by
            // IMedecinTravailDSIJ.IdEtablissementDSIJ.
            get;
            set;
        }
        #endregion

        #region EtablissementDeclarations
        /// <summary>
        /// Instance lie <see cref="IEtablissementDeclarations"/> associe  <see cref="IEtablissementDSIJ"/>.
        /// </summary>
        /// <value>
        /// Instance lie <see cref="IEtablissementDeclarations"/> associe  <see cref="IEtablissementDSIJ"/>.
        /// </value>
        [Browsable(false)]
        new IEtablissementDeclarations EtablissementDeclarations
        {
            get;
            set;
        }
        #endregion
        #endregion
    }
}
