/*
 * Holds an address attached to a person, with address history managed only when that person is an
 * employee (ISalarie). Its overrides of the AdresseObject base supply the history hooks: whether
 * history applies, the end date for a closed version, how to create a new history record and which
 * collection holds the existing ones. The end date comes from the employee's current pay slip.
 * History entries can be looked up by property name and end date through the secondary key index
 * of the history model. A nested factory builds instances and their context.
 */
using System;
using System.Collections.Generic;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Script;


using VelnefenModel = AlteTra.Velnefen.Main;

using Model = AlteTra.Model;
using ModelTools = AlteTra.Model.Main;

namespace AlteTra.Velnefen.Outils
{
  using ModelSalaries = AlteTra.Model.Salaries;
  using ModelBulletins = AlteTra.Model.Bulletins;

	[Serializable]
	public sealed class PersonneAdresseObject : AdresseObject, Model.Outils.IPersonneAdresse
	{
    #region IdPersonne
        /// <summary>
        /// Key of the owning person; Personne returns the linked object itself.
        /// </summary>
        public Guid IdPersonne
        {
            get { return GuidPropertyValue(Model.IdPersonneProperty); }
            set { SetGuidPropertyValue(Model.IdPersonneProperty, value); }
        }

    #endregion

    #region GestionHistorique

    protected override bool GestionHistorique
    {
      // A person who is not an ISalarie gets no history, and NewInstanceHistorique returns null
      // for such a person too.
      get { return this.Personne is ModelSalaries.ISalarie; }
    }
    #endregion

    #region GetDateFinValidite

    protected override UbiDate GetDateFinValidite()
    {
      // Each link in the chain may be missing; a null at any step, or a current bulletin with no
      // previous one, yields null.
      ModelSalaries.ISalarie salarie = this.Personne as ModelSalaries.ISalarie;
      ModelSalaries.ISalariePoste salariePoste = salarie != null ? salarie.SalariePoste : null;
      ModelBulletins.IBulletin bulletinEnCours = salariePoste != null ? salariePoste.BulletinEnCours : null;
      if (bulletinEnCours != null && bulletinEnCours.BulletinPrecedent != null)
      {
        // One day before the current bulletin starts, so a bulletin starting on the first of a
        // month gives the last day of the month before.
        return bulletinEnCours.DateDebut.AddDays(-1);
      }

      return null;
    }
    #endregion

    #region SalarieAdresseHistoriques

    public UbiList<ModelSalaries.ISalarieAdresseHistorique> SalarieAdresseHistoriques
    {
      get { return (UbiList<ModelSalaries.ISalarieAdresseHistorique>)CollectionPropertyValue(this.Model.SalarieAdresseHistoriquesProperty); }
    }
    #endregion

    #region GetFromSalarieAdresseHistoriques

    public ModelSalaries.ISalarieAdresseHistorique 
      GetFromSalarieAdresseHistoriques(string nomPropriete, UbiDate dateFinValidite)
    {
      // Searches the history model's secondary key in this object's main manager, using this
      // address's instance id, the property name and the end date, and casts the first match.
      UbiIndex index = World.SalariesModel.SalarieAdresseHistoriqueModel.SecondaryKey;
      return (ModelSalaries.ISalarieAdresseHistorique)index.GetFirstThat(this.MainManagerObject, 
                                                          this.InstanceId, nomPropriete, dateFinValidite);  
    }
    #endregion

    #region NewInstanceHistorique

    protected override Model.Outils.IHistorique NewInstanceHistorique()
    {
      if (this.Personne is ModelSalaries.ISalarie)
      {
        // Created through the salaries manager of this object's main manager.
        return MainManager.SalariesManager.CreateSalarieAdresseHistorique();
      }
      return null;
    }
    #endregion

    #region GetHistoriques

    protected override System.Collections.IEnumerable GetHistoriques()
    {
      // History entries come from the SalarieAdresseHistoriques collection property.
      return SalarieAdresseHistoriques;
    }
    #endregion
   
    #region Personne

    public Model.Outils.IPersonne Personne
    {
        get { return (Model.Outils.IPersonne)this.GetPropertyValue(Model.PersonneProperty); }
        set { SetPropertyValue(Model.PersonneProperty, value); }
    }

    #endregion
    #region Implementation UbiForge

    private new AlteTra.Model.Outils.PersonneAdresseModel Model { get { return (AlteTra.Model.Outils.PersonneAdresseModel)GetFactory(); } }

    private PersonneAdresseObject.Factory.FactoryContext FactoryContext { get { return (PersonneAdresseObject.Factory.FactoryContext)(GetFactory().Context); } }
    
    /// <summary>
    /// Private, so instances come only from Factory.NewInstance.
    /// </summary>
    private PersonneAdresseObject(AlteTra.Model.Outils.PersonneAdresseModel model, Valdera.Kernel.Meta.UbiMainManager mainManager)
      : base(model, mainManager)
    {
      ConstructorUserCode();
    }

    [Serializable]
    public sealed new class Factory : AlteTra.Model.Outils.PersonneAdresseModel
    {
      /// <summary>
      /// Registers the object type and interface name with the model, then creates the single
      /// context this model uses.
      /// </summary>
      internal Factory(ModelTools.PaieModel model)
        : base(model, typeof(PersonneAdresseObject), "IPersonneAdresse")
                    {
          this.Context = new PersonneAdresseObject.Factory.FactoryContext(this);
      }

      public sealed new class FactoryContext : AdresseObject.Factory.FactoryContext
      {
        internal FactoryContext(AlteTra.Model.Outils.PersonneAdresseModel model)
          : base(model)
                    {
                        FactoryContextConstructorUserCode();
                    }

            public new AlteTra.Model.Outils.PersonneAdresseModel Model { get { return (AlteTra.Model.Outils.PersonneAdresseModel)base.Model; } }

                    private void FactoryContextConstructorUserCode()
                    {
                    }

        }

      public override UbiBaseObject NewInstance(UbiMainManager mainManager)
      {
        return new PersonneAdresseObject(this, mainManager);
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
