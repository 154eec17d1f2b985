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
   /// Binding manager du paramétrage DADS-U émetteur.
   /// </summary>
   public class ParametrageDADSUEmetteurBindingManager : ParametrageDeclarationEtablissementBindingManager
   {
      public ParametrageDADSUEmetteurBindingManager()
        : base()
      {
      }

      /// <summary>
      /// Récupère le paramétrage DADS-U émetteur.
      /// </summary>
      [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
      public ParametrageDADSUEmetteurBindingObject SelectSingleton()
      {
         // The emitter settings are a single object held by the declaration manager, so no key is
         // read here; null means none exists yet and the caller gets null rather than an empty
         // wrapper.
         var item = PaieMainManager.DeclarationDADSUManager.ParametrageDADSUEmetteur;
         if (item == null)
            return null;
         // A fresh wrapper is built on each call, so two calls never share one binding object.
         ParametrageDADSUEmetteurBindingObject result =
              new ParametrageDADSUEmetteurBindingObject();
         result.SetBusinessObject(item);
         return result;
      }

      /// <summary>
      /// Crée un data binding object d'instance <see cref="ParametrageDADSUEmetteurBindingObject"/>.
      /// </summary>
      /// <param name="transactable">Instance associée.</param>
      /// <returns>Instance créée.</returns>
      public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
      {
         UbiDataBindingObject result = new ParametrageDADSUEmetteurBindingObject();
         result.SetBusinessObject(transactable);
         return result;
      }

      /// <summary>
      /// Type du data binding object géré par ce binding manager.
      /// </summary>
      public override Type DataBindingObjectType
      {
         get { return typeof(ParametrageDADSUEmetteurBindingObject); }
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
         // The keys are ignored: whatever the dictionary holds, the one emitter settings object is
         // returned.
         return PaieMainManager.DeclarationDADSUManager.ParametrageDADSUEmetteur;
      }

      /// <summary>
      /// Liste de tous les paramétrage DADS-U émetteur.
      /// </summary>
      /// <returns>Les paramétrages DADS-U émetteur.</returns>
      [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
      public new List<ParametrageDADSUEmetteurBindingObject> SelectObjects()
      {
         // The base list is typed on the parent binding object; the cast through object assumes
         // every item the base builds is an emitter binding object, and an item of another type
         // throws InvalidCastException.
         return base.SelectObjects().ConvertAll<ParametrageDADSUEmetteurBindingObject>(delegate(ParametrageDeclarationEtablissementBindingObject item)
         {
            // Casting via object lets the compiler accept a downcast between the parent and this
            // sealed-less subtype without a user conversion.
            return (ParametrageDADSUEmetteurBindingObject)(object)item;
         });
      }

      /// <summary>
      /// Sélectionne le paramétrage DADS-U émetteur portant les valeurs clés
      /// indiquées dans le dictionaire.
      /// </summary>
      /// <param name="keys">
      /// Clé(s) primaire(s)
      /// </param>
      /// <returns>Le paramétrage DADS-U émetteur.</returns>
      [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
      public new ParametrageDADSUEmetteurBindingObject Select(IDictionary keys)
      {
         // A null from the base stays null through this cast; a non-null item of another binding
         // type throws.
         return (ParametrageDADSUEmetteurBindingObject)(object)base.Select(keys);
      }
   }
}
