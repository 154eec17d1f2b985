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

using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.Report.BindingObjects
{
   /// <summary>
	/// Binding object du salarié changement de situation DADS-U.
	/// </summary>
   [Serializable]
	[UbiDataBindingManagerType(typeof(SalarieChangementSituationDADSUBindingManager))]
   [UbiDataBindingFactoryName("ISalarieChangementSituationDADSU")]
	public sealed class SalarieChangementSituationDADSUBindingObject : PaieDataBindingObject
	{
      /// <summary>
      /// Liste des motifs de changement.
      /// Utile pour un libellé.
      /// </summary>
      public static SxxTable ListeMotifs;

      /// <summary>
      /// Ctor.
      /// </summary>
      public SalarieChangementSituationDADSUBindingObject() : base()  {}

      /// <summary>
      /// Libellé du motif.
      /// </summary>
      public string LibelleMotif
      {
         // Static table shared by all instances; until it is loaded the label is null.
         get { return ListeMotifs?.LibelleFromCode(this.Motif); }
      }

      /// <summary>
      /// Non null value de la propriété <see cref="AvecInterruption"/>.
      /// </summary>
      public bool AvecInterruptionNotNullValue
      {
         // Maps null, meaning not given or detached, to false for controls that cannot show a null
         // boolean.
         get { return AvecInterruption.HasValue ? AvecInterruption.Value : false; }
         // Goes through AvecInterruption, so it throws when no business object is attached.
         set { AvecInterruption = value; }
      }

      /// <summary>
      /// Accès à l'instance métier sous-jacente au binding object.
      /// </summary>
      public AlteTra.Model.DeclarationDADSU.ISalarieChangementSituationDADSU SalarieChangementSituationDADSUInstance
		{
			get
			{
				// Null when detached or of another type; every getter below tests for it.
				return Transactable as AlteTra.Model.DeclarationDADSU.ISalarieChangementSituationDADSU;
			}
		}

#region Propriétés métier

      /// <summary>
      /// Id du salarié DADS-U auquel ce changement de situation est associé.
      /// </summary>
      public Guid IdSalarieDADSU
      {
         // Getters give defaults when detached, setters throw NullReferenceException.
         get { return SalarieChangementSituationDADSUInstance?.IdSalarieDADSU ?? Guid.Empty; }
         set { SalarieChangementSituationDADSUInstance.IdSalarieDADSU = value; }
      }

      /// <summary>
      /// Date du changement de situation.
      /// </summary>
      public DateTime? DateChangement
      {
         // UbiDate is converted to nullable DateTime so an unset date shows as empty.
         get { return SalarieChangementSituationDADSUInstance == null ? null : UbiDate.ToNullableDateTime(SalarieChangementSituationDADSUInstance.DateChangement); }
         set { SalarieChangementSituationDADSUInstance.DateChangement = UbiDate.FromNullableDateTime(value); }
      }

      /// <summary>
      /// Motif du changement de situation.
      /// </summary>
      public string Motif
      {
         // Empty string rather than null when detached, so the label lookup gets a code.
         get { return SalarieChangementSituationDADSUInstance?.Motif ?? ""; }
         set { SalarieChangementSituationDADSUInstance.Motif = value; }
      }

      /// <summary>
      /// Indique que le changement de situation est à exclure.
      /// </summary>
      public bool Exclu
      {
         get { return SalarieChangementSituationDADSUInstance?.Exclu ?? false; }
         set { SalarieChangementSituationDADSUInstance.Exclu = value; }
      }

      /// <summary>
      /// Indique si le changement de situation entraîne une interruption.
      /// </summary>
      public bool? AvecInterruption
      {
         // Left nullable: null means either not given or detached, and the two cannot be told
         // apart here.
         get { return SalarieChangementSituationDADSUInstance?.AvecInterruption; }
         set { SalarieChangementSituationDADSUInstance.AvecInterruption = value; }
      }

      /// <summary>
      /// Motif MSA associé au changement de situation.
      /// </summary>
      public string MotifMSA
      {
         // Empty string when detached, matching Motif.
         get { return SalarieChangementSituationDADSUInstance?.MotifMSA ?? ""; }
         set { SalarieChangementSituationDADSUInstance.MotifMSA = value; }
      }

#endregion

      /// <summary>
      /// Nouvelle instance du salarié associé.
      /// </summary>
      /// <returns>Instance du salarié associé.</returns>
      private SalarieDADSUBindingObject NewSalarieDADSU()
      {
         // Used by the link property only when a new employee is needed; the business object comes
         // from CreateObject.
         var result = new SalarieDADSUBindingObject();
         result.SetBusinessObject(result.CreateObject());
         return result;
      }

      /// <summary>
      /// Le salarié DADS-U auquel ce changement de situation est associé.
      /// </summary>
      public UbiDataBindingLinkProperty<SalarieDADSUBindingObject> SalarieDADSU
      {
         get
         {
            // Rebuilt on every read; holds one employee at most, none when detached or unlinked.
            var result = new UbiDataBindingLinkProperty<SalarieDADSUBindingObject>(NewSalarieDADSU);
            var item = SalarieChangementSituationDADSUInstance?.SalarieDADSU;
            if (item != null)
            {
               var local = new SalarieDADSUBindingObject();
               local.SetBusinessObject(item);
               result.Add(local);
            }
            return result;
         }
      }

      #region Accès aux données

      /// <summary>
      /// Fonction qui sélectionne l'objet portant les valeurs des clés
      /// spécifiées par le dictionnaire sous forme de une paire nom/valeurs par élément.
      /// </summary>
      /// <param name="keys">Dictionnaire clé/valeurs à utiliser pour la recherche.</param>
      /// <returns>L'objet métier persistant si trouvé, null sinon.</returns>
      public override UbiTransactable SelectObject(IDictionary keys)
      {
         // A missing key gives null, so incomplete keys find nothing rather than throwing.
         if (!keys.Contains("InstanceId"))
            return null;
         // The key value must be a boxed Guid, or the cast throws.
         var id = (Guid)keys["InstanceId"];
         return PaieMainManager.DeclarationDADSUManager.GetSalarieChangementSituationDADSUByPK(id);
      }

      /// <summary>
      /// Called through reflection by the binding framework.
      /// </summary>
      [UsedImplicitly]
      public override bool IsPrimaryKeyInValues(IDictionary values)
      {
         // False when the key is absent; a value of another type throws InvalidCastException.
         return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId;
      }

      /// <summary>
      /// Fonction de création d'un nouvel objet métier.
      /// </summary>
      /// <returns>L'objet métier créé</returns>
      public override UbiTransactable CreateObject()
      {
         // The new change of situation is created by the declaration manager, which owns it.
         return PaieMainManager.DeclarationDADSUManager.CreateSalarieChangementSituationDADSU();
      }
      #endregion
	}

   /// <summary>
   /// Binding manager du salarié changement de situation DADS-U.
   /// </summary>
   public class SalarieChangementSituationDADSUBindingManager : PaieDataBindingManager
   {
      public SalarieChangementSituationDADSUBindingManager()
        : base()
      {
      }

      /// <summary>
      /// Crée un data binding object d'instance <see cref="SalarieChangementSituationDADSUBindingObject"/>.
      /// </summary>
      /// <param name="transactable">Instance associée.</param>
      /// <returns>Instance créée.</returns>
      public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
      {
         // No null check: a null transactable gives a detached object reading defaults.
         UbiDataBindingObject result = new SalarieChangementSituationDADSUBindingObject();
         result.SetBusinessObject(transactable);
         return result;
      }

      /// <summary>
      /// Type du data binding object géré par ce binding manager.
      /// </summary>
      public override Type DataBindingObjectType
      {
         get { return typeof(SalarieChangementSituationDADSUBindingObject); }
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
         // Same rule as the binding object: a missing key gives null.
         if (!keys.Contains("InstanceId"))
            return null;
         var id = (Guid)keys["InstanceId"];
         return PaieMainManager.DeclarationDADSUManager.GetSalarieChangementSituationDADSUByPK(id);
      }

      /// <summary>
      /// Liste de tous les salariés changements de situation DADS-U.
      /// </summary>
      /// <returns>Les salariés changements de situation DADS-U.</returns>
      [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
      public List<SalarieChangementSituationDADSUBindingObject> SelectObjects()
      {
         // Each item is assumed to be a situation-change binding object; another type throws.
         return base.SelectObjects().ConvertAll<SalarieChangementSituationDADSUBindingObject>(delegate(UbiDataBindingObject item)
         {
            return (SalarieChangementSituationDADSUBindingObject)(object)item;
         });
      }

      /// <summary>
      /// Sélectionne un salarié changement de situation DADS-U à partir de la clé spécifiée.
      /// </summary>
      /// <param name="keys">Dictionnaire clé/valeurs à utiliser pour la recherche.</param>
      /// <returns>Le salarié changement de situation DADS-U demandé.</returns>
      [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
      public new SalarieChangementSituationDADSUBindingObject Select(IDictionary keys)
      {
         // Null passes through; a wrapper of another type throws.
         return (SalarieChangementSituationDADSUBindingObject)(object)base.Select(keys);
      }

   }
}
