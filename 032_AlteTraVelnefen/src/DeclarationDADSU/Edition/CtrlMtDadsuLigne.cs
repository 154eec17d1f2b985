/*
 * Presents one row of a DADS-U amount-check report as flat, numbered properties that a report
 * layout can bind to. Cells are appended with AddMontant, and every MontantN property reads cell
 * N−1 through the same private lookups. A row with fewer cells therefore reports its missing
 * columns as invisible with null values. Row-wide settings come from the CtrlMtDadsuListHelper
 * that is the row's parent. The identifying columns are read from Ancetre according to its
 * concrete type.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU.Edition
{
	/// <summary>
	/// One row of an amount-check report: the employee, beneficiary or establishment (Ancetre) and
	/// its cells in column order. Cell N of the interface is the Nth cell added.
	/// </summary>
	[Serializable]
	public sealed class CtrlMtDadsuLigne : PaieSerializableObject, ICtrlMtDadsuLigne
	{
		public static readonly Factory FACTORY = new Factory();

		private readonly CtrlMtDadsuListHelper _helper;
		private readonly List<CtrlMtDadsuLigneMontant> _montants = new List<CtrlMtDadsuLigneMontant>();

		public CtrlMtDadsuLigne(object parent, UbiMainManager mainManager) : base(FACTORY, parent, mainManager)
		{
			// The parent is kept only if it is a list helper; with any other parent _helper is
			// null, so ImprimerZeros is false and TypeAncetre and Colonne0Titre are null.
			_helper = parent as CtrlMtDadsuListHelper;
		}

		public CtrlMtDadsuLigne(CtrlMtDadsuListHelper helper) : this(helper, null)
		{
		}

		public FAncetre Ancetre { get; set; }

		internal void AddMontant(CtrlMtDadsuLigneMontant montant)
		{
			_montants.Add(montant);
		}

		/// <summary>
		/// An index past the last cell gives null: a row with three cells has Montant4Visible false
		/// and Montant4 null.
		/// </summary>
		private CtrlMtDadsuLigneMontant Cellule(int index) => index < _montants.Count ? _montants[index] : null;

		private bool Visible(int index) => Cellule(index) != null;

		/// <summary>
		/// A present cell that is not an amount yields null here; its content is read through Texte
		/// instead.
		/// </summary>
		private double? Montant(int index) => Cellule(index) != null && Cellule(index).EstMontant ? Cellule(index).AmountValue : null;

		private string Titre(int index) => Cellule(index)?.Colonne.Titre;

		private string Texte(int index) => Cellule(index)?.TextValue;

		/// <summary>
		/// Only a summed amount of a column declared totalisable is added to the totals.
		/// </summary>
		private bool? Totalisable(int index) => Cellule(index) == null ? null : Cellule(index).EstMontant && Cellule(index).Colonne.Totalisable;

		/// <summary>
		/// Example: an amount cell of 120.5 in a totalisable column gives 120.5; the same cell in a
		/// non-totalisable column, a text cell or a missing cell gives null.
		/// </summary>
		private double? Total(int index) => Totalisable(index) == true ? Montant(index) : null;

		public bool ImprimerZeros => _helper != null && _helper.ImprimerZeros;

		public int? TypeAncetre => _helper?.SourceAncetreType;

		public string Colonne0Titre => _helper?.SourceAncetreTypeString;

		public string LigneLabel => Ancetre?.Label;

		/// <summary>
		/// An employee gives its own code and an establishment its code, while a fee beneficiary
		/// gives null; LigneNom and LignePrenom below cover employees and beneficiaries and give
		/// null for an establishment.
		/// </summary>
		public string LigneCode => (Ancetre as FSalarie)?.Code ?? (Ancetre as FEtablissement)?.Code;

		public string LigneNom => (Ancetre as FSalarie)?.Nom ?? (Ancetre as FBeneficiaireHonoraires)?.Nom;

		public string LignePrenom => (Ancetre as FSalarie)?.Prenom ?? (Ancetre as FBeneficiaireHonoraires)?.Prenom;

		public bool Montant1Visible => Visible(0);
		public double? Montant1 => Montant(0);
		public string Montant1Titre => Titre(0);
		public string Montant1Texte => Texte(0);
		public double? Montant1Total => Total(0);
		public bool? Montant1Totalisable => Totalisable(0);

		public bool Montant2Visible => Visible(1);
		public double? Montant2 => Montant(1);
		public string Montant2Titre => Titre(1);
		public string Montant2Texte => Texte(1);
		public double? Montant2Total => Total(1);
		public bool? Montant2Totalisable => Totalisable(1);

		public bool Montant3Visible => Visible(2);
		public double? Montant3 => Montant(2);
		public string Montant3Titre => Titre(2);
		public string Montant3Texte => Texte(2);
		public double? Montant3Total => Total(2);
		public bool? Montant3Totalisable => Totalisable(2);

		/// <summary>
		/// Only cells one to three expose a text property; from the fourth cell on, only amounts,
		/// titles and totals are read.
		/// </summary>
		public bool Montant4Visible => Visible(3);
		public double? Montant4 => Montant(3);
		public string Montant4Titre => Titre(3);
		public double? Montant4Total => Total(3);
		public bool? Montant4Totalisable => Totalisable(3);

		public bool Montant5Visible => Visible(4);
		public double? Montant5 => Montant(4);
		public string Montant5Titre => Titre(4);
		public double? Montant5Total => Total(4);
		public bool? Montant5Totalisable => Totalisable(4);

		public bool Montant6Visible => Visible(5);
		public double? Montant6 => Montant(5);
		public string Montant6Titre => Titre(5);
		public double? Montant6Total => Total(5);
		public bool? Montant6Totalisable => Totalisable(5);

		public bool Montant7Visible => Visible(6);
		public double? Montant7 => Montant(6);
		public string Montant7Titre => Titre(6);
		public double? Montant7Total => Total(6);
		public bool? Montant7Totalisable => Totalisable(6);

		public bool Montant8Visible => Visible(7);
		public double? Montant8 => Montant(7);
		public string Montant8Titre => Titre(7);
		public double? Montant8Total => Total(7);
		public bool? Montant8Totalisable => Totalisable(7);

		public bool Montant9Visible => Visible(8);
		public double? Montant9 => Montant(8);
		public string Montant9Titre => Titre(8);
		public double? Montant9Total => Total(8);
		public bool? Montant9Totalisable => Totalisable(8);

		public bool Montant10Visible => Visible(9);
		public double? Montant10 => Montant(9);
		public string Montant10Titre => Titre(9);
		public double? Montant10Total => Total(9);
		public bool? Montant10Totalisable => Totalisable(9);

		public bool Montant11Visible => Visible(10);
		public double? Montant11 => Montant(10);
		public string Montant11Titre => Titre(10);
		public double? Montant11Total => Total(10);
		public bool? Montant11Totalisable => Totalisable(10);

		/// <summary>
		/// TrueForAll returns true on an empty list, so a row with no cells also counts as empty.
		/// </summary>
		public bool IsLigneMontantsVide => _montants.TrueForAll(montant => montant.EstVide);

		public sealed class Factory : CtrlMtDadsuLigneModel
		{
			public Factory() : base("ICtrlMtDadsuLigne", typeof(CtrlMtDadsuLigne))
			{
			}

			public override UbiSerializableObject CreateObject(object parent)
			{
				// Created without a main manager; the row still finds its helper if the parent is
				// one.
				return new CtrlMtDadsuLigne(parent, null);
			}

			public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{
				return new CtrlMtDadsuLigne(parent, mainManager);
			}
		}
	}
}
