using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Classe générée depuis le modèle de la class AlteTra.Model.CtrlMtDadsuLigne
    /// </summary>
    public abstract class CtrlMtDadsuLigneModel : PaieSerializableObject.Factory
    {
        #region Constructeur(s)

        private void ConstructorUserCode()
        {
        }

        protected CtrlMtDadsuLigneModel( string name, Type type ) : base( name, type )
        {
            this.ConstructorUserCode();
        }

        #endregion Constructeur(s)

        #region Collections

        /// <summary>
        /// Retourne une collection du type AlteTra.Model.DeclarationDADSU.Edition.ICtrlMtDadsuLigne.
        /// </summary>
        public UbiList<ICtrlMtDadsuLigne> NewCollection()
        {
            // The cast holds because the override below always builds an
            // UbiList<ICtrlMtDadsuLigne>.
            return (UbiList<ICtrlMtDadsuLigne>)base.NewCollection();
        }

        public override UbiCollection NewCollection( object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
        {
            // Every collection from this factory is typed ICtrlMtDadsuLigne, which the cast in
            // NewCollection() relies on.
            return new UbiList<ICtrlMtDadsuLigne>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly );
        }

        #endregion Collections

        #region Implémentations

        protected override string GetDefaultRegistrationKey()
        {
            // Key under which this factory registers. It must match the interface name the row is
            // looked up by.
            return "AlteTra.Model.DeclarationDADSU.Edition.ICtrlMtDadsuLigne";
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
