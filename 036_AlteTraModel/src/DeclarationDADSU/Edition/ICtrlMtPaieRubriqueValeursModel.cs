using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Classe générée depuis le modèle de la class AlteTra.Model.ICtrlMtPaieRubriqueValeurs
    /// </summary>
    public abstract class ICtrlMtPaieRubriqueValeursModel : PaieSerializableObject.Factory
    {
        #region Constructeur(s)

        private void ConstructorUserCode()
        {
        }

        protected ICtrlMtPaieRubriqueValeursModel( string name, Type type ) : base( name, type )
        {
        }

        #endregion Constructeur(s)

        #region Collections

        /// <summary>
        /// Retourne une collection du type AlteTra.Model.DeclarationDADSU.Edition.ICtrlMtPaieRubriqueValeurs.
        /// </summary>
        public UbiList<ICtrlMtPaieRubriqueValeurs> NewCollection()
        {
            // The cast holds because the override below always builds an
            // UbiList<ICtrlMtPaieRubriqueValeurs>.
            return (UbiList<ICtrlMtPaieRubriqueValeurs>)base.NewCollection();
        }

        public override UbiCollection NewCollection( object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
        {
            // The element type is ICtrlMtPaieRubriqueValeurs, but the registration key below names
            // a different interface.
            return new UbiList<ICtrlMtPaieRubriqueValeurs>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly );
        }

        #endregion Collections

        #region Implémentations

        protected override string GetDefaultRegistrationKey()
        {
            // Key used when the factory is registered. Changing it changes how these rows are
            // looked up.
            return "AlteTra.Model.DeclarationDADSU.Edition.IFicheCtrlMtPaieRubrique";
        }

        #region Par défaut

        /// <summary>
        /// Not implemented. 
        /// Should not be called by the model layer.
        /// </summary>
        /// <exception cref="UbiException">Invalid call on model layer</exception>
        public override UbiSerializableObject CreateObject( object parent )
        {
            // Not implemented. 
            // Should not be called by the model layer.
            return this.CreateObject( parent, null );
        }

        /// <summary>
        /// Not implemented. 
        /// Should not be called by the model layer.
        /// </summary>
        /// <exception cref="UbiException">Invalid call on model layer</exception>
        public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager )
        {
            // Should not be called by the model layer.
            throw new UbiException( "Invalid call on model layer" );
        }

        #endregion Par défaut

        #endregion Implémentations

    }
}
