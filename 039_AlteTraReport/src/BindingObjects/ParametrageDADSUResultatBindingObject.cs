using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using AlteTra.Model;
using AlteTra.Model.Outils;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Report.BindingObjects
{
   /// <summary>
	/// Binding object du paramétrage DADS-U résultat.
	/// </summary>
   [Serializable]
	[UbiDataBindingManagerType(typeof(ParametrageDADSUResultatBindingManager))]
   [UbiDataBindingFactoryName("IParametrageDADSUResultat")]
	public sealed class ParametrageDADSUResultatBindingObject : ParametrageDeclarationEtablissementBindingObject
	{
      
      #region Constructeurs

      /// <summary>
      /// Ctor par défaut.
      /// </summary>
      public ParametrageDADSUResultatBindingObject()
         : base()
      {
      }
      #endregion

		#region Propriétés

		/// <summary>
		/// Accès à l'instance métier sous-jacente au binding object.
		/// </summary>
		public AlteTra.Model.DeclarationDADSU.IParametrageDADSUResultat ParametrageDADSUResultatInstance
		{
			get
			{
				// The as-cast yields null when no business object is attached or it is of another
				// type, so callers must check for null.
				return Transactable as AlteTra.Model.DeclarationDADSU.IParametrageDADSUResultat;
			}
		}

      #endregion

      #region Accès aux données

      /// <summary>
      /// Fonction qui sélectionne l'objet portant les valeurs des clés
      /// spécifiées par le dictionnaire sous forme de une paire nom/valeurs par élément.
      /// </summary>
      /// <param name="keys">Dictionnaire clé/valeurs à utiliser pour la recherche.</param>
      /// <returns>L'objet métier persistant si trouvé, null sinon.</returns>
      public override UbiTransactable SelectObject(IDictionary keys)
      {
         // The keys are ignored, as the result settings are a single object; the result may be
         // null when none exists.
         return PaieMainManager.DeclarationDADSUManager.ParametrageDADSUResultat;
      }

      /// <summary>
      /// Called by the binding framework through reflection, hence the attribute keeping it from
      /// being flagged as unused.
      /// </summary>
      [UsedImplicitly]
      public override bool IsPrimaryKeyInValues(IDictionary values)
      {
         // The key must be stored as a boxed Guid: any other type under "InstanceId" throws
         // InvalidCastException, and an absent key gives false rather than an error.
         return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId;
      }

      /// <summary>
      /// Fonction de création d'un nouvel objet métier.
      /// </summary>
      /// <returns>L'objet métier créé</returns>
      public override UbiTransactable CreateObject()
      {
         // Creation goes through the declaration manager so the new settings belong to it rather
         // than being built directly.
         return PaieMainManager.DeclarationDADSUManager.CreateParametrageDADSUResultat();
      }
      #endregion
	}

   /// <summary>
   /// Binding manager du paramétrage DADS-U résultat.
   /// </summary>
   public class ParametrageDADSUResultatBindingManager : ParametrageDeclarationEtablissementBindingManager
   {
      public ParametrageDADSUResultatBindingManager()
        : base()
      {
      }

      /// <summary>
      /// Récupère le paramétrage DADS-U résultat.
      /// </summary>
      [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
      public ParametrageDADSUResultatBindingObject SelectSingleton()
      {
         // Null when no result settings exist yet; the report then binds to nothing instead of an
         // empty object.
         var item = PaieMainManager.DeclarationDADSUManager.ParametrageDADSUResultat;
         if (item == null)
            return null;
         // A new wrapper on each call; changes go to the shared business object, not to a cached
         // wrapper.
         ParametrageDADSUResultatBindingObject result =
              new ParametrageDADSUResultatBindingObject();
         result.SetBusinessObject(item);
         return result;
      }

      /// <summary>
      /// Crée un data binding object d'instance <see cref="ParametrageDADSUResultatBindingObject"/>.
      /// </summary>
      /// <param name="transactable">Instance associée.</param>
      /// <returns>Instance créée.</returns>
      public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
      {
         UbiDataBindingObject result = new ParametrageDADSUResultatBindingObject();
         result.SetBusinessObject(transactable);
         return result;
      }

      /// <summary>
      /// Type du data binding object géré par ce binding manager.
      /// </summary>
      public override Type DataBindingObjectType
      {
         get { return typeof(ParametrageDADSUResultatBindingObject); }
      }

      /// <summary>
      /// Sélectionne l'objet portant les valeurs des clés spécifiées par le dictionnaire
      /// sous forme de une paire nom/valeurs par élément.
      /// </summary>
      /// <param name="keys"> Dictionnaire clé/valeurs à utiliser
      /// pour la recherche. </param>
      /// <returns> Objet portant les valeurs des clés. </returns>
      public override UbiTransactable SelectObject(IDictionary keys)
      {
         // Same lookup as the binding object's SelectObject, so the manager and the object agree
         // on the single instance whatever keys are given.
         return PaieMainManager.DeclarationDADSUManager.ParametrageDADSUResultat;
      }

      /// <summary>
      /// Liste de tous les paramétrage DADS-U résultat.
      /// </summary>
      /// <returns>Les paramétrages DADS-U résultat.</returns>
      [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
      public new List<ParametrageDADSUResultatBindingObject> SelectObjects()
      {
         // Every item from the base list is assumed to be a result binding object; another type
         // throws InvalidCastException.
         return base.SelectObjects().ConvertAll<ParametrageDADSUResultatBindingObject>(delegate(ParametrageDeclarationEtablissementBindingObject item)
         {
            return (ParametrageDADSUResultatBindingObject)(object)item;
         });
      }

      /// <summary>
      /// Sélectionne le paramétrage DADS-U résultat portant les valeurs clés
      /// indiquées dans le dictionaire.
      /// </summary>
      /// <param name="keys">
      /// Clé(s) primaire(s)
      /// </param>
      /// <returns>Le paramétrage DADS-U résultat.</returns>
      [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
      public new ParametrageDADSUResultatBindingObject Select(IDictionary keys)
      {
         // Null passes through unchanged; a wrapper of another type throws.
         return (ParametrageDADSUResultatBindingObject)(object)base.Select(keys);

      }
   }
}
