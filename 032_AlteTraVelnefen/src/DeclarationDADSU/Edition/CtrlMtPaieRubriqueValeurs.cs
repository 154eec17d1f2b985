using System;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU.Edition
{
	/// <summary>
	/// One computed pay item or constant of a payroll amount-check line, read from its calculation
	/// element. The parent line gives the line total and whether the value was changed by hand.
	/// </summary>
	[Serializable]
	public sealed class CtrlMtPaieRubriqueValeurs : PaieSerializableObject, ICtrlMtPaieRubriqueValeurs
	{
		public static readonly Factory FACTORY = new Factory();

		private readonly CtrlMtPaieRubrique _ligne;

		public CtrlMtPaieRubriqueValeurs(object parent, UbiMainManager mainManager) : base(FACTORY, parent, mainManager)
		{
			_ligne = parent as CtrlMtPaieRubrique;
		}

		public CtrlMtPaieRubriqueValeurs(CtrlMtPaieRubrique ligne, ElementCalculDonnee calculDonnee) : this(ligne, (UbiMainManager)null)
		{
			CalculDonnee = calculDonnee;
		}

		public ElementCalculDonnee CalculDonnee { get; }

		public bool AfficheAncetreSubLabel { get; set; }

		public bool AfficheAncetreSubTotalLabel { get; set; }

		/// <summary>
		/// "Code Nom Prénom" of the employee on the first value of each employee, "?" otherwise.
		/// </summary>
		public string AncetreSubLabel => AfficheAncetreSubLabel ? CalculDonnee.CodeSalarie + " " + CalculDonnee.NomSalarie + " " + CalculDonnee.PrenomSalarie : "?";

		public double AncetreSubTotalLabel { get; set; }

		public string Sens => CalculDonnee.Sens == AjoutEnum.Soustraction ? "-" : "+";

		public string Code => CalculDonnee.Code;

		public string Libelle => CalculDonnee.Libelle;

		public string DateDebut => PaieOutils.DateCourte(CalculDonnee.DateDebut);

		public string DateFin => PaieOutils.DateCourte(CalculDonnee.DateFin);

		public decimal Valeur => CalculDonnee.ValeurCalculee;

		public double TotalMontant => _ligne != null ? _ligne.GetTotalMontant() : 0;

		public bool TotalModifieManuellement => _ligne != null && _ligne.RubriqueValueModifiedInDADSU;

		public string TotalModifieAvertissement => TotalModifieManuellement ? "Valeur modifiée dans la DADS-U" : string.Empty;

		public sealed class Factory : ICtrlMtPaieRubriqueValeursModel
		{
			public Factory() : base("ICtrlMtPaieRubriqueValeurs", typeof(CtrlMtPaieRubriqueValeurs))
			{
			}

			public override UbiSerializableObject CreateObject(object parent)
			{
				return new CtrlMtPaieRubriqueValeurs(parent, null);
			}

			public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{
				return new CtrlMtPaieRubriqueValeurs(parent, mainManager);
			}
		}
	}
}
