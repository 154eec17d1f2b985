using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Main;
using AlteTra.Velnefen;
using AlteTra.Velnefen.DeclarationDSIJ;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Declarations;

namespace AlteTra.Velnefen.DeclarationDSIJ
{
    /// <summary>
    /// Establishment data for a sick-pay declaration: its link to the shared declaration
    /// establishment, the contact, the occupational doctor and the bank details attachment.
    /// </summary>
    [Serializable]
    public sealed class EtablissementDSIJObject : PaieObject, IEtablissementDSIJ
    {
        /// <summary>
        /// Private so that instances are created only through Factory.NewInstance.
        /// </summary>
        private EtablissementDSIJObject(EtablissementDSIJModel model, UbiMainManager mainMng) : base(model, mainMng)
        {
            _constructorUserCode();
        }

        [Serializable]
        public sealed class Factory : EtablissementDSIJModel
        {
            /// <summary>
            /// The interface name string binds this factory to IEtablissementDSIJ and must match
            /// it.
            /// </summary>
            internal Factory(PaieModel model) : base(model, typeof(EtablissementDSIJObject), "IEtablissementDSIJ")
            {
                this.Context = new FactoryContext(this);
            }

            public sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(EtablissementDSIJModel model) : base(model)
                {
                    _factoryContextConstructorUserCode();
                }

                public new EtablissementDSIJModel Model { get { return (EtablissementDSIJModel)base.Model; } }

                private void _factoryContextConstructorUserCode()
                {
                    //Début section - Ne pas supprimer ce commentaire
                    //Fin section - Ne pas supprimer ce commentaire
                }
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new EtablissementDSIJObject(this, mainMng);
            }
        }
        /// <summary>
        /// Retourne ou définit la valeur de la propriété IdEtablissementDeclarations de l'objet.
        /// </summary>
        public Guid IdEtablissementDeclarations
        {
            get { return GuidPropertyValue(this._getModel().IdEtablissementDeclarationsProperty); }
            set { this.SetGuidPropertyValue(this._getModel().IdEtablissementDeclarationsProperty, value); }
        }


        /// <summary>
        /// Retourne ou définit la valeur de la propriété TypeMimeRIB de l'objet.
        /// </summary>
        public string TypeMimeRIB
        {
            get { return StringPropertyValue(this._getModel().TypeMimeRIBProperty); }
            set { this.SetStringPropertyValue(this._getModel().TypeMimeRIBProperty, value); }
        }


        /// <summary>
        /// Retourne ou définit la valeur de la propriété PieceJointeRIB de l'objet.
        /// </summary>
        public byte[] PieceJointeRIB
        {
            get { return BytesPropertyValue(this._getModel().PieceJointeRIBProperty); }
            set { this.SetBytesPropertyValue(this._getModel().PieceJointeRIBProperty, value); }
        }


        /// <summary>
        /// Retourne ou définit la valeur de la propriété IdContactDSIJ de l'objet.
        /// </summary>
        public Guid? IdContactDSIJ
        {
            get { return NullableGuidPropertyValue(this._getModel().IdContactDSIJProperty); }
            set { this.SetGuidPropertyValue(this._getModel().IdContactDSIJProperty, value); }
        }


        /// <summary>
        /// Retourne ou définit la valeur de la propriété ContactDSIJ de l'objet.
        /// </summary>
        public IContactDeclaration ContactDSIJ
        {
            get { return (IContactDeclaration)GetPropertyValue(this._getModel().ContactDSIJProperty); }
            set { this.SetPropertyValue(this._getModel().ContactDSIJProperty, value); }
        }


        /// <summary>
        /// Retourne ou définit la valeur de la propriété MedecinTravailDSIJ de l'objet.
        /// </summary>
        public IMedecinTravailDSIJ MedecinTravailDSIJ
        {
            get { return (IMedecinTravailDSIJ)GetPropertyValue(this._getModel().MedecinTravailDSIJProperty); }
            set { this.SetPropertyValue(this._getModel().MedecinTravailDSIJProperty, value); }
        }


        /// <summary>
        /// Retourne ou définit la valeur de la propriété EtablissementDeclarations de l'objet.
        /// </summary>
        public IEtablissementDeclarations EtablissementDeclarations
        {
            get { return (IEtablissementDeclarations)GetPropertyValue(this._getModel().EtablissementDeclarationsProperty); }
            set { this.SetPropertyValue(this._getModel().EtablissementDeclarationsProperty, value); }
        }

        /// <summary>
        /// The factory is the model itself, which is why this cast holds.
        /// </summary>
        EtablissementDSIJModel _getModel()
        {
            return (EtablissementDSIJModel)this.GetFactory();
        }
        EtablissementDSIJObject.Factory.FactoryContext _getFactoryContext()
        {
            return (EtablissementDSIJObject.Factory.FactoryContext)this.GetFactory().Context;
        }
        private void _constructorUserCode()
        {
            //Début section - Ne pas supprimer ce commentaire
            //Fin section - Ne pas supprimer ce commentaire
        }
    }
}
