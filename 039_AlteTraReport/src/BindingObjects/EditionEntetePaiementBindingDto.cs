/*
 * Adapts a payment header record, IEditionEntetePaiement, for report binding, holding it as the
 * base class ModelDto. Each property reads and writes the matching model field. String getters
 * turn a missing model or null value into "", numbers into 0, and dates pass through UbiDate
 * conversions to nullable DateTime. Setters assume the model is present.
 */
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.Main;
using AlteTra.Model.Paiements;

namespace AlteTra.Report.BindingObjects
{
	[UbiDataBindingFactoryName("IEditionEntetePaiement")]
	public class EditionEntetePaiementBindingDto : PaieDataBindingDto
	{
		#region Constructors
		/// <summary>
		/// The interface is cast to PaieSerializableObject for the base constructor, so an
		/// implementation that is not one throws InvalidCastException at construction.
		/// </summary>
		public EditionEntetePaiementBindingDto(IEditionEntetePaiement iEditionEntetePaiement)
			: base((PaieSerializableObject)iEditionEntetePaiement)
		{
		}
		#endregion

		private IEditionEntetePaiement EditionEntetePaiementInstance
		{
			// A direct cast: a null ModelDto gives null, which the getters handle, but a ModelDto
			// of another type throws.
			get { return (IEditionEntetePaiement)ModelDto; }
		}

		public string CodeEmetteur
		{
			// Null-coalescing means a report field never sees null here: a missing model and a
			// null code both give "".
			get { return EditionEntetePaiementInstance?.CodeEmetteur ?? ""; }
			// Setters do not check for a missing model and throw NullReferenceException in that
			// case.
			set { EditionEntetePaiementInstance.CodeEmetteur = value; }
		}

		public DateTime? DateExecution
		{
			// The stored date is converted with UbiDate.ToNullableDateTime; with no model the
			// result is null.
			get { return EditionEntetePaiementInstance != null ? UbiDate.ToNullableDateTime(EditionEntetePaiementInstance.DateExecution) : null; }
			// A null value passes through UbiDate.FromNullableDateTime, which decides how an empty
			// date is stored in the model.
			set { EditionEntetePaiementInstance.DateExecution = UbiDate.FromNullableDateTime(value); }
		}

		public string TitulaireDuCompte
		{
			get { return EditionEntetePaiementInstance?.TitulaireDuCompte ?? ""; }
			set { EditionEntetePaiementInstance.TitulaireDuCompte = value; }
		}

		public string CodeBanque
		{
			get { return EditionEntetePaiementInstance?.CodeBanque ?? ""; }
			set { EditionEntetePaiementInstance.CodeBanque = value; }
		}

		public string CodeGuichet
		{
			get { return EditionEntetePaiementInstance?.CodeGuichet ?? ""; }
			set { EditionEntetePaiementInstance.CodeGuichet = value; }
		}

		public string NoCompte
		{
			get { return EditionEntetePaiementInstance?.NoCompte ?? ""; }
			set { EditionEntetePaiementInstance.NoCompte = value; }
		}

		public string CleRib
		{
			get { return EditionEntetePaiementInstance?.CleRib ?? ""; }
			set { EditionEntetePaiementInstance.CleRib = value; }
		}

		public int NbLignes
		{
			// Reads as 0 with no model, which cannot be told apart from a real count of zero
			// lines.
			get { return EditionEntetePaiementInstance != null ? EditionEntetePaiementInstance.NbLignes : 0; }
			set { EditionEntetePaiementInstance.NbLignes = value; }
		}

		public decimal TotalNetAPayer
		{
			// Same zero fallback for the total, so a missing model shows as a zero amount.
			get { return EditionEntetePaiementInstance != null ? EditionEntetePaiementInstance.TotalNetAPayer : 0; }
			set { EditionEntetePaiementInstance.TotalNetAPayer = value; }
		}
		public string NomBanque
		{
			get { return EditionEntetePaiementInstance?.NomBanque ?? ""; }
			set { EditionEntetePaiementInstance.NomBanque = value; }
		}

		public string IBAN
		{
			get { return EditionEntetePaiementInstance?.IBAN ?? ""; }
			set { EditionEntetePaiementInstance.IBAN = value; }
		}

		public string CodeBIC
		{
			get { return EditionEntetePaiementInstance?.CodeBIC ?? ""; }
			set { EditionEntetePaiementInstance.CodeBIC = value; }
		}

		public string LibelleSociete
		{
			get { return EditionEntetePaiementInstance?.LibelleSociete ?? ""; }
			set { EditionEntetePaiementInstance.LibelleSociete = value; }
		}

		public DateTime? DateDebut
		{
			get { return EditionEntetePaiementInstance != null ? UbiDate.ToNullableDateTime(EditionEntetePaiementInstance.DateDebut) : null; }
			set { EditionEntetePaiementInstance.DateDebut = UbiDate.FromNullableDateTime(value); }
		}

		public DateTime? DateFin
		{
			get { return EditionEntetePaiementInstance != null ? UbiDate.ToNullableDateTime(EditionEntetePaiementInstance.DateFin) : null; }
			set { EditionEntetePaiementInstance.DateFin = UbiDate.FromNullableDateTime(value); }
		}
	}
}
