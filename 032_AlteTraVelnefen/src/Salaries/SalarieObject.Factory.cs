using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Security.Model;
using Valdera.Kernel.Collections;
using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDUE;
using AlteTra.Model.DeclarationASSEDIC;
using AlteTra.Model.RepriseCiel;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

using AlteTra.Velnefen.Main;
using AlteTra.Velnefen.Outils;

/// <summary>
/// Section dédiée du partial SalarieObject avec la reference interne a la classe Factory
/// </summary>
namespace AlteTra.Velnefen.Salaries
{
    public sealed partial class SalarieObject
    {
        #region Factory
        /// <summary>
        /// Factory for SalarieObject. It also creates the context that holds the business rules and
        /// property events.
        /// </summary>
        [Serializable]
        public sealed class Factory : AlteTra.Model.Salaries.SalarieModel
        {

            /// <summary>
            /// Constructeur d'un Factory proxy
            /// <para>Le constructeur cree une instance de la classe FactoryContext</para>
            /// </summary>
            /// <param name="model">instance du modele qui contiendra ce proxy</param>
            internal Factory(PaieModel model)
                : base(model, typeof(SalarieObject), "ISalarie")
            {
                // The context is built once per factory. SalarieObject.FactoryContext casts
                // GetFactory().Context to this type.
                Context = new FactoryContext(this);
            }

            /// <summary>
            /// Create and initialize a new SalarieObject
            /// </summary>
            /// <param name="mainManager">La racine de la base cible</param>
            /// <returns>reference sur l'object cree</returns>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // The only way to create a SalarieObject, since its constructor is private.
                return new SalarieObject(this, mainManager);
            }



            #region Context

            /// <summary>
            /// Optimisation des regles gerant le SalarieObject
            /// </summary>
            public new sealed class FactoryContext : PersonneObject.Factory.FactoryContext
            {

                /// <summary>
                /// Constructeur des regles propres au SalarieObject
                /// </summary>
                /// <param name="model">instance du modele qui contiendra ce proxy</param>
                internal FactoryContext(SalarieModel model) : base(model)
                {
                    // Clearing the permit fields is tied to the after-set event, so it runs on
                    // every change of the flag.
                    model.SalarieEtrangerProperty
                        .OnAfterSet += OnAfterSetEventHandlerForSalarieEtranger;
                    // Clearing the CDAPH fields is tied to the after-set event of the disability
                    // flag.
                    model.SalarieHandicapeProperty
                        .OnAfterSet += OnAfterSetEventHandlerForSalarieHandicape;
                    FactoryContextConstructorUserCode();
                }

                /// <summary>
                /// The event hands the base transactable, which is always a SalarieObject for this
                /// model.
                /// </summary>
                private void OnAfterSetEventHandlerForSalarieEtranger(UbiTransactable instance)
                {
                    ((SalarieObject)instance).OnAfterSetSalarieEtranger();
                }
                private void OnAfterSetEventHandlerForSalarieHandicape(UbiTransactable instance)
                {
                    ((SalarieObject)instance).OnAfterSetSalarieHandicape();
                }
                /// <summary>
                /// Obtient Model
                /// <para>Permet un masquage fonctionnel pour eviter de transtyper l'element a chaque demande</para>
                /// </summary>
                public new SalarieModel Model
                {
                    get
                    {
                        // Cast once here so rule code can use the typed model.
                        return (SalarieModel)base.Model;
                    }
                }



                #region FactoryContextConstructorUserCode

                /// <summary>
                /// Procede a des instanciations particulieres au constructeur
                /// <para>Méthode appelée par le constructeur standard et le constructeur chargé de recréer les objets à partir du context</para>
                /// </summary>
                private void FactoryContextConstructorUserCode()
                {
                    //regle pour vérifier le no SS
                    AjouteReglePropriete(ReglesPropriete.Valide,
                    Model.NoSSProperty.Name, NoSSValide);

                    //Regle ajoutee pour les suppressions
                    AjouteRegleObjet(ReglesObjet.Action, ActionsSalarie);
                }
                #endregion FactoryContextConstructorUserCode


                #region Regles

                private bool ActionsSalarie(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    // Forwards to the instance so the rule can use the instance state.
                    return ((SalarieObject)paieInstance).ActionsSalarie(errorContainer);
                }

                private bool NoSSValide(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    // Forwards to the instance validation. A false result blocks the change unless
                    // it is an import.
                    return ((SalarieObject)paieInstance).NoSSValide(errorContainer);
                }
                #endregion Regles

            }
            #endregion FactoryContext
        }
        #endregion Factory
    }
}
