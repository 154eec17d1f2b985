/**
 * Fichier généré automatiquement - Il ne faut jamais le modifier
 */
namespace AlteTra.Velnefen.ImportPaie
{
    using AlteTra.Model.ImportPaie;
    
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Velnefen.ImportPaie.ImportHelpers;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.IO;
    using Valdera.Script;
    using System;

    /// <summary>
    /// Donnée d'import correspondant à une variable du plan de paie.
	/// </summary>
    [System.Serializable()]
    public sealed class VariableImportObject : DonneeImportObject, AlteTra.Model.ImportPaie.IVariableImport
    {
		/// <summary>
		/// Fabrique des instances de VariableImportObject.
		/// </summary>
        [System.Serializable()]
        public sealed class Factory : AlteTra.Model.ImportPaie.VariableImportModel
        {
            internal Factory(AlteTra.Model.Main.PaieModel model)
                : base(model, typeof(VariableImportObject), "IVariableImport")
            {
                // The context is created after the base constructor, so FactoryContext receives a
                // model that is fully built.
                this.Context = new FactoryContext(this);
            }

            /// <summary>
            /// Mécanisme de fabrique d'instances d'objets métier
			/// </summary>
			/// <param name="mainMng">Gestionnaire principal</param>
			/// <returns>Nouvelle instance de l'objet métier</returns>
            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new VariableImportObject(this, mainMng);
            }

            /// <summary>
            /// Contexte de la fabrique.
			/// </summary>
            public sealed class FactoryContext : DonneeImportObject.Factory.FactoryContext
            {
                internal FactoryContext(VariableImportModel model)
                    : base(model)
                {
                    this._factoryContextConstructorUserCode();
                }
				
				/// <summary>
				/// Modèle de la fabrique.
				/// </summary>
                public VariableImportModel Model { get { return (VariableImportModel)base.Model; } }

                private void _factoryContextConstructorUserCode()
                {
                }
            }
        }


        #region Property accessors

        /// <summary>
        /// cet attribut contient la variable d'une ligne du fichier à importer.
        /// </summary>
        /// <value>Type System::String</value>
        public string CodeVariable
        {
            // Values live in the model's property store, not in fields, so reads and writes go
            // through the properties of the factory model.
            get { return this.StringPropertyValue(this._getModel().CodeVariableProperty); }
            set { this.SetStringPropertyValue(this._getModel().CodeVariableProperty, value); }
        }

        /// <summary>
        /// cet attribut contient le libelle de la variable d'une ligne du fichier à importer.
        /// </summary>
        /// <value>Type System::String</value>
        public string LibelleVariable
        {
            get { return this.StringPropertyValue(this._getModel().LibelleVariableProperty); }
            set { this.SetStringPropertyValue(this._getModel().LibelleVariableProperty, value); }
        }

        #endregion

        #region Factory related methods and properties
        
        /// <summary>
        /// Modèle de l'objet.
	    /// </summary>
	    /// <returns>Le modèle</returns>
        private VariableImportModel _getModel()
        {
            // The cast is valid because instances are only created by Factory.NewInstance, which
            // passes this factory.
            return (VariableImportModel)this.GetFactory();
        }

        private VariableImportObject.Factory.FactoryContext _getFactoryContext()
        {
            return (VariableImportObject.Factory.FactoryContext)this.GetFactory().Context;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="model">Modèle de l'objet</param>
        /// <param name="mainMng">Gestionnaire principal</param>
        private VariableImportObject(AlteTra.Model.ImportPaie.VariableImportModel model, Valdera.Kernel.Meta.UbiMainManager mainMng)
            : base(model, mainMng)
        {
            // The user-code hook is empty; the class is a fixed template.
            this._constructorUserCode();
        }

        private void _constructorUserCode()
        {


		}
		#endregion

		
		#region Vérification préalable de la clé primaire
		
        protected override bool VerifiePrimaryKey()
        {
            // The code is the key: a row with a null or empty CodeVariable is refused before any
            // lookup or creation.
            return (!string.IsNullOrEmpty(this.CodeVariable)); 
        }

        #endregion

        #region Méthodes de créations ou de MAJ
	
		#region Création d'un objet métier à la volée pour la validation
        /// <summary>
        /// Créer une instance pour la vérification.
        /// </summary>
        /// <param name="parent">Objet parent</param>
        /// <returns>L'objet métier créé</returns>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            IVariable variable = this.MainManager.PlanPaieManager.CreateVariable();
            // The import code becomes the alias, which is the key TrouvePaieObject uses to find
            // the variable on a later run.
            variable.Alias = this.CodeVariable;

            //Sauvegarde de la clé primaire
            ImportHelper.ListePKVariablesByAlias.Add(this.CodeVariable, variable.InstanceId);
            
            // The alias is stored in ListePKVariablesByAlias before returning so that other rows
            // of the same import can resolve this new variable by its code before it is saved; a
            // second creation with the same code makes Add throw if the list is a dictionary.
            return variable;
        }	
		#endregion
    

        #region Récupérer une instance d'un objet métier existant pour le mise à jour
        /// <summary>
        /// Retrouver l'instance de l'objet identifié par les critères
        /// importés.
        /// </summary>
        /// <param name="parent">Objet parent</param>
        /// <returns>Retrouver l'objet métier renseigné</returns>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // The lookup uses the same alias that CreatePaieObject sets, so a variable created by
            // an earlier import is updated and not duplicated.
            return this.MainManager.PlanPaieManager.GetVariableByAlias(this.CodeVariable);
        }
        #endregion

        /// <summary>
        /// Renseigne le libellé de la variable.
        /// </summary>
        protected override void RemplitPaieObject()
        {
            // A direct cast, unlike the helpers: the transactable always comes from this class's
            // create or find methods, which only ever give an IVariable.
            IVariable variable = (IVariable)this.Transactable;

            // The label is copied as given, so an empty or missing label clears the existing one.
            variable.Libelle = this.LibelleVariable;
        }

        #endregion


    }
}
