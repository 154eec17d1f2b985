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
using AlteTra.Model.Plannings;
using AlteTra.Model.DeclarationDADSU;

using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.Report.BindingObjects
{
   /// <summary>
	/// Binding object du salarié absence DADS-U.
	/// </summary>
   [Serializable]
	[UbiDataBindingManagerType(typeof(SalarieAbsenceDADSUBindingManager))]
   [UbiDataBindingFactoryName("ISalarieAbsenceDADSU")]
	public sealed class SalarieAbsenceDADSUBindingObject : PaieDataBindingObject
	{
      /// <summary>
      /// Liste des motifs.
      /// Utile pour un libellé.
      /// </summary>
      public static SxxTable ListeMotifs;

      /// <summary>
      /// Ctor.
      /// </summary>
      public SalarieAbsenceDADSUBindingObject() : base()  {}

      /// <summary>
      /// Libellé du motif.
      /// </summary>
      public string LibelleMotif
      {
         // The motif table is a static shared by all instances and must be loaded beforehand;
         // until then the label is null, and a code missing from it gives whatever LibelleFromCode
         // returns.
         get { return ListeMotifs?.LibelleFromCode(this.Motif); }
      }

      /// <summary>
      /// Accès à l'instance métier sous-jacente au binding object.
      /// </summary>
      public AlteTra.Model.DeclarationDADSU.ISalarieAbsenceDADSU SalarieAbsenceDADSUInstance
		{
			get
			{
				// Null when detached, which every getter below turns into a default value.
				return Transactable as AlteTra.Model.DeclarationDADSU.ISalarieAbsenceDADSU;
			}
		}

#region Propriétés métier

      /// <summary>
      /// Id du salarié DADS-U auquel cette absence est associée.
      /// </summary>
      public Guid IdSalarieDADSU
      {
         // Getters fall back to defaults when no business object is attached, so a report row
         // never throws; setters have no such guard and throw NullReferenceException when
         // detached.
         get { return SalarieAbsenceDADSUInstance?.IdSalarieDADSU ?? Guid.Empty; }
         set { SalarieAbsenceDADSUInstance.IdSalarieDADSU = value; }
      }

      /// <summary>
      /// Date de début de l'absence.
      /// </summary>
      public DateTime? DateDebut
      {
         // The model stores UbiDate values; they are converted to nullable DateTime so an unset
         // date shows as empty in the report.
         get { return SalarieAbsenceDADSUInstance == null ? null : UbiDate.ToNullableDateTime(SalarieAbsenceDADSUInstance.DateDebut); }
         // A null DateTime is passed through FromNullableDateTime, so clearing the date is stored
         // in the model's own form.
         set { SalarieAbsenceDADSUInstance.DateDebut = UbiDate.FromNullableDateTime(value); }
      }

      /// <summary>
      /// Date de fin de l'absence.
      /// </summary>
      public DateTime? DateFin
      {
         get { return SalarieAbsenceDADSUInstance == null ? null : UbiDate.ToNullableDateTime(SalarieAbsenceDADSUInstance.DateFin); }
         set { SalarieAbsenceDADSUInstance.DateFin = UbiDate.FromNullableDateTime(value); }
      }

      /// <summary>
      /// Motif de l'absence.
      /// </summary>
      public string Motif
      {
         // An empty string rather than null, so the label lookup and report text never receive
         // null.
         get { return SalarieAbsenceDADSUInstance?.Motif ?? ""; }
         set { SalarieAbsenceDADSUInstance.Motif = value; }
      }

      /// <summary>
      /// Indique que l'absence est à exclure.
      /// </summary>
      public bool Exclu
      {
         get { return SalarieAbsenceDADSUInstance?.Exclu ?? false; }
         set { SalarieAbsenceDADSUInstance.Exclu = value; }
      }

      /// <summary>
      /// Durée déclarée de l'absence.
      /// </summary>
      public decimal Duree
      {
         // A detached absence reads as zero duration, which a sum over rows counts as nothing.
         get { return SalarieAbsenceDADSUInstance?.Duree ?? decimal.Zero; }
         set { SalarieAbsenceDADSUInstance.Duree = value; }
      }

      /// <summary>
      /// Type de durée déclarée de l'absence.
      /// </summary>
      public DureeEnum TypeDuree
      {
         // A detached object reports the enum's default member, which is a real value and not an
         // "unset" marker.
         get { return SalarieAbsenceDADSUInstance?.TypeDuree ?? default(DureeEnum); }
         set { SalarieAbsenceDADSUInstance.TypeDuree = value; }
      }

      /// <summary>
      /// Libellé localisé du type de durée déclarée de l'absence.
      /// </summary>
      public string TypeDureeLocalizedLabel
      {
         // The label follows TypeDuree, so a detached object shows the label of the enum's default
         // member.
         get { return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeDuree); }
      }

      /// <summary>
      /// Type de jour de valorisation de l'absence.
      /// </summary>
      public TypeJourEnum TypeValorisation
      {
         get { return SalarieAbsenceDADSUInstance?.TypeValorisation ?? default(TypeJourEnum); }
         set { SalarieAbsenceDADSUInstance.TypeValorisation = value; }
      }

      /// <summary>
      /// Libellé localisé du type de jour de valorisation de l'absence.
      /// </summary>
      public string TypeValorisationLocalizedLabel
      {
         // Same rule as the duration label: detached objects show the default member's label.
         get { return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeValorisation); }
      }

      /// <summary>
      /// Date de validité de l'absence.
      /// </summary>
      public DateTime? DateValidite
      {
         // Converted like the other dates; a detached object gives null.
         get { return SalarieAbsenceDADSUInstance == null ? null : UbiDate.ToNullableDateTime(SalarieAbsenceDADSUInstance.DateValidite); }
         set { SalarieAbsenceDADSUInstance.DateValidite = UbiDate.FromNullableDateTime(value); }
      }

      /// <summary>
      /// Indique si l'absence doit être déclarée associée à la période d'absence correspondante.
      /// </summary>
      public bool DeclarerSurPeriodeAbsence
      {
         get { return SalarieAbsenceDADSUInstance?.DeclarerSurPeriodeAbsence ?? false; }
         set { SalarieAbsenceDADSUInstance.DeclarerSurPeriodeAbsence = value; }
      }

      /// <summary>
      /// Motif DSN associé à l'absence.
      /// </summary>
      public string MotifDSN
      {
         // Empty string when detached, matching Motif.
         get { return SalarieAbsenceDADSUInstance?.MotifDSN ?? ""; }
         set { SalarieAbsenceDADSUInstance.MotifDSN = value; }
      }

#endregion

      /// <summary>
      /// Nouvelle instance du salarié associé.
      /// </summary>
      /// <returns>Instance du salarié associé.</returns>
      private SalarieDADSUBindingObject NewSalarieDADSU()
      {
         // The link property calls this only when it needs a new employee; CreateObject makes the
         // business object through the manager before it is attached.
         var result = new SalarieDADSUBindingObject();
         result.SetBusinessObject(result.CreateObject());
         return result;
      }

      /// <summary>
      /// Le salarié DADS-U auquel cette absence est associée.
      /// </summary>
      public UbiDataBindingLinkProperty<SalarieDADSUBindingObject> SalarieDADSU
      {
         get
         {
            // A new link property on each read; it holds at most one employee, and is empty when
            // detached or when the absence has no employee.
            var result = new UbiDataBindingLinkProperty<SalarieDADSUBindingObject>(NewSalarieDADSU);
            var item = SalarieAbsenceDADSUInstance?.SalarieDADSU;
            if (item != null)
            {
               // The linked employee is wrapped afresh each time, so wrappers are never shared
               // between reads.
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
         // A missing key gives null instead of throwing, so a partial key set finds nothing.
         if (!keys.Contains("InstanceId"))
            return null;
         // The value must be a boxed Guid; a string or other type throws InvalidCastException.
         var id = (Guid)keys["InstanceId"];
         return PaieMainManager.DeclarationDADSUManager.GetSalarieAbsenceDADSUByPK(id);
      }

      /// <summary>
      /// Invoked by the binding framework through reflection rather than from this code.
      /// </summary>
      [UsedImplicitly]
      public override bool IsPrimaryKeyInValues(IDictionary values)
      {
         // False when the key is absent; a non-Guid value under it throws.
         return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId;
      }

      /// <summary>
      /// Fonction de création d'un nouvel objet métier.
      /// </summary>
      /// <returns>L'objet métier créé</returns>
      public override UbiTransactable CreateObject()
      {
         // The new absence is made by the declaration manager, which therefore owns it.
         return PaieMainManager.DeclarationDADSUManager.CreateSalarieAbsenceDADSU();
      }
      #endregion
	}

   /// <summary>
   /// Binding manager du salarié absence DADS-U.
   /// </summary>
   public class SalarieAbsenceDADSUBindingManager : PaieDataBindingManager
   {
      public SalarieAbsenceDADSUBindingManager()
        : base()
      {
      }

      /// <summary>
      /// Crée un data binding object d'instance <see cref="SalarieAbsenceDADSUBindingObject"/>.
      /// </summary>
      /// <param name="transactable">Instance associée.</param>
      /// <returns>Instance créée.</returns>
      public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
      {
         // No null check: a null transactable yields a detached object whose getters return
         // defaults.
         UbiDataBindingObject result = new SalarieAbsenceDADSUBindingObject();
         result.SetBusinessObject(transactable);
         return result;
      }

      /// <summary>
      /// Type du data binding object géré par ce binding manager.
      /// </summary>
      public override Type DataBindingObjectType
      {
         get { return typeof(SalarieAbsenceDADSUBindingObject); }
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
         // Same lookup as the binding object's SelectObject, so both resolve a key the same way.
         if (!keys.Contains("InstanceId"))
            return null;
         var id = (Guid)keys["InstanceId"];
         return PaieMainManager.DeclarationDADSUManager.GetSalarieAbsenceDADSUByPK(id);
      }

      /// <summary>
      /// Liste de tous les salariés absences DADS-U.
      /// </summary>
      /// <returns>Les salariés absences DADS-U.</returns>
      [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
      public List<SalarieAbsenceDADSUBindingObject> SelectObjects()
      {
         // Each item from the base list is assumed to be an absence binding object; another type
         // throws InvalidCastException.
         return base.SelectObjects().ConvertAll<SalarieAbsenceDADSUBindingObject>(delegate(UbiDataBindingObject item)
         {
            return (SalarieAbsenceDADSUBindingObject)(object)item;
         });
      }

      /// <summary>
      /// Sélectionne un salarié absence DADS-U à partir de la clé spécifiée.
      /// </summary>
      /// <param name="keys">Dictionnaire clé/valeurs à utiliser pour la recherche.</param>
      /// <returns>Le salarié absence DADS-U demandé.</returns>
      [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
      public new SalarieAbsenceDADSUBindingObject Select(IDictionary keys)
      {
         // A null from the base stays null; a wrapper of another type throws.
         return (SalarieAbsenceDADSUBindingObject)(object)base.Select(keys);
      }

   }
}
