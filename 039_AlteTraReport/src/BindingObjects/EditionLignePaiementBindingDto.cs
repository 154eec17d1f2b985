/*
 * Adapts one payment line, IEditionLignePaiement, for report binding. Each property maps to the
 * model field of the same name. String getters return "" for a missing model or a null value,
 * NetAPayer returns 0 without a model, and setters write straight through.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.Main;
using AlteTra.Model.Paiements;

namespace AlteTra.Report.BindingObjects
{
	[UbiDataBindingFactoryName("IEditionLignePaiement")]
	public class EditionLignePaiementBindingDto : PaieDataBindingDto
	{
		#region Constructors
		/// <summary>
		/// The cast to PaieSerializableObject throws InvalidCastException if the line
		/// implementation is not one.
		/// </summary>
		public EditionLignePaiementBindingDto(IEditionLignePaiement iEditionLignePaiement)
			: base((PaieSerializableObject)iEditionLignePaiement)
		{
		}
		#endregion

		private IEditionLignePaiement EditionLignePaiementInstance
		{
			// Direct cast of the base ModelDto: null is tolerated by the getters, but another type
			// throws.
			get { return (IEditionLignePaiement)ModelDto; }
		}

		public string Matricule
		{
			get { return EditionLignePaiementInstance?.Matricule ?? ""; }
			// Writing with no model throws NullReferenceException, unlike the guarded getter.
			set { EditionLignePaiementInstance.Matricule = value; }
		}

		public string Libelle
		{
			get { return EditionLignePaiementInstance?.Libelle ?? ""; }
			set { EditionLignePaiementInstance.Libelle = value; }
		}

		public string NomBanque
		{
			get { return EditionLignePaiementInstance?.NomBanque ?? ""; }
			set { EditionLignePaiementInstance.NomBanque = value; }
		}

		public string CodeBanque
		{
			get { return EditionLignePaiementInstance?.CodeBanque ?? ""; }
			set { EditionLignePaiementInstance.CodeBanque = value; }
		}

		public string CodeGuichet
		{
			get { return EditionLignePaiementInstance?.CodeGuichet ?? ""; }
			set { EditionLignePaiementInstance.CodeGuichet = value; }
		}

		public string NoCompte
		{
			get { return EditionLignePaiementInstance?.NoCompte ?? ""; }
			set { EditionLignePaiementInstance.NoCompte = value; }
		}

		public string CleRIB
		{
			get { return EditionLignePaiementInstance?.CleRIB ?? ""; }
			set { EditionLignePaiementInstance.CleRIB = value; }
		}

		public decimal NetAPayer
		{
			// A missing model reads as 0, the same as a real zero net amount.
			get { return EditionLignePaiementInstance != null ? EditionLignePaiementInstance.NetAPayer : 0; }
			set { EditionLignePaiementInstance.NetAPayer = value; }
		}
		public string TitulaireCompte
		{
			get { return EditionLignePaiementInstance?.TitulaireCompte ?? ""; }
			set { EditionLignePaiementInstance.TitulaireCompte = value; }
		}

		public string IBAN
		{
			get { return EditionLignePaiementInstance?.IBAN ?? ""; }
			set { EditionLignePaiementInstance.IBAN = value; }
		}

		public string CodeBIC
		{
			get { return EditionLignePaiementInstance?.CodeBIC ?? ""; }
			set { EditionLignePaiementInstance.CodeBIC = value; }
		}
	}
}
