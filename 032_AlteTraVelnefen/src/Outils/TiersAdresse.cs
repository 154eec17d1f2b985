/*
 * Holds an address attached to a third party (tiers), adding its identifier and linked object to
 * the AdresseObject base without overriding any of its behaviour. Instances come only from the
 * nested factory, whose constructor also creates its context, because the object's own constructor
 * is private.
 */
using System;

using Valdera.Kernel.Meta;
using Valdera.Script;


using VelnefenModel = AlteTra.Velnefen.Main;

using Model = AlteTra.Model;
using ModelTools = AlteTra.Model.Main;

namespace AlteTra.Velnefen.Outils
{
	[Serializable]
	public sealed class TiersAdresseObject : AdresseObject, Model.Outils.ITiersAdresse
	{
    #region IdTiers
        /// <summary>
        /// Identifier of the linked tiers; Tiers returns the object itself from the model.
        /// </summary>
        public Guid IdTiers
        {
            get { return GuidPropertyValue(Model.IdTiersProperty); }
            set { SetGuidPropertyValue(Model.IdTiersProperty, value); }
        }

    #endregion
    #region Tiers

    public Model.Outils.ITiers Tiers
    {
      get { return (Model.Outils.ITiers)this.GetPropertyValue(Model.TiersProperty); }
      set { SetPropertyValue(Model.TiersProperty, value); }
    }

    #endregion
    #region Implementation UbiForge

    private new AlteTra.Model.Outils.TiersAdresseModel Model { get { return (AlteTra.Model.Outils.TiersAdresseModel)GetFactory(); } }

    private TiersAdresseObject.Factory.FactoryContext FactoryContext { get { return (TiersAdresseObject.Factory.FactoryContext)(GetFactory().Context); } }
    
    private TiersAdresseObject(AlteTra.Model.Outils.TiersAdresseModel model, Valdera.Kernel.Meta.UbiMainManager mainManager)
      : base(model, mainManager)
    {
      ConstructorUserCode();
    }

    [Serializable]
    public sealed new class Factory : AlteTra.Model.Outils.TiersAdresseModel
    {
      /// <summary>
      /// Passes the object type and interface name to the model, then creates the context that
      /// model uses.
      /// </summary>
      internal Factory(ModelTools.PaieModel model)
        : base(model, typeof(TiersAdresseObject), "ITiersAdresse")
                    {
          this.Context = new TiersAdresseObject.Factory.FactoryContext(this);
      }

      public sealed new class FactoryContext : AdresseObject.Factory.FactoryContext
      {
        internal FactoryContext(AlteTra.Model.Outils.TiersAdresseModel model)
          : base(model)
                    {
                        FactoryContextConstructorUserCode();
                    }

            public new AlteTra.Model.Outils.TiersAdresseModel Model { get { return (AlteTra.Model.Outils.TiersAdresseModel)base.Model; } }

                    private void FactoryContextConstructorUserCode()
                    {
                    }

        }

      /// <summary>
      /// The only creation path, since the constructor is private; each call builds a new object
      /// bound to the given main manager.
      /// </summary>
      public override UbiBaseObject NewInstance(UbiMainManager mainManager)
      {
        return new TiersAdresseObject(this, mainManager);
      }

        }

    private void ConstructorUserCode()
        {

        }

        #region Meta time properties


        #endregion

    #endregion

        #region Declaration des methodes Script
        

        #endregion Declaration des methodes Script

					}
}
