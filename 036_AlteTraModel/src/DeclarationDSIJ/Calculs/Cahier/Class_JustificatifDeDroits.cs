/*
 * Holds one JustificatifsDeDroits entry of a Package_ContexteSalarie_Plus parent, placed by its
 * index, and derives its period in months, Debut, hours and contributions. Editable values sit in
 * XmlIgnore properties, while the _ForXml getters reshape them for output; for a non-zero form
 * type they drop the dates and replace hours with signed thresholds. Setting Periode or Fin
 * refills the parent's theoretical periods and recomputes Debut. Calcule and the UI flag setters
 * choose the period through SetPeriodeMaladie or SetPeriodeSup6Mois.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;

[Serializable]
public abstract class Class_JustificatifDeDroits : Class_Base
{
	/// <summary>
	/// Null when the parent is not a Package_ContexteSalarie_Plus; only _remplitPeriodes and
	/// CalculNombrePeriodesRegularisation check for that.
	/// </summary>
	private Package_ContexteSalarie_Plus _salarie;

	/// <summary>
	/// Most rules run only for index 0, and the _ForXml getters read entries 0 and 1, so the list
	/// needs at least two entries.
	/// </summary>
	private int _indice;

	private Base_2380Duration_Mois _periode = 1m;

	private Base_2380Date _debut;

	private Base_2380Date _fin;

	private Base_2380Duration_HeuresX _heuresTravaillees;

	private Simple_Montant _Cotisations;

	private bool _cotisationEnabled = true;

	private bool _reloadSalaires;

	private bool _casGeneral = true;

	private bool _casParticulier;

	private bool _plusHeures = true;

	internal int Indice => _indice;

	public TypeFormulaireDSIJ GetTypeFormulaire => _salarie.GetTypeFormulaire;

	public string Devise
	{
		get
		{
			return Devise_Euro;
		}
		set
		{
			throw new Exception("Cannot set read-only property ");
		}
	}

	[XmlElement("Periode")]
	public Base_2380Duration_Mois Periode_ForXml
	{
		get
		{
			// For a non-zero form type outside the particular case, an entry with an index other
			// than 0 reports 6 months when entry 0 or entry 1 has hours below its threshold.
			if (GetTypeFormulaire != 0 && !_salarie.UI_Sup6Mois_CasParticulier && Indice != 0)
			{
				decimal? num = _salarie.JustificatifsDeDroits[0].HeuresTravaillees;
				if ((num.HasValue && _salarie.JustificatifsDeDroits[0]._calculHeuresTravaillees_Sup6Mois() < 0m) || (_salarie.JustificatifsDeDroits[1].HeuresTravaillees.HasValue && _salarie.JustificatifsDeDroits[1]._calculHeuresTravaillees_Sup6Mois() < 0m))
				{
					return 6m;
				}
			}
			return _periode;
		}
		set
		{
			throw new Exception("Cannot set read-only property ");
		}
	}

	[XmlIgnore]
	public int? Periode
	{
		get
		{
			decimal? periode = _periode;
			if (!periode.HasValue)
			{
				return null;
			}
			return (int)periode.GetValueOrDefault();
		}
		set
		{
			// Periods are refilled and Debut is recomputed from Fin and the new Periode only when
			// SetValue reports a real change.
			if (SetValue(ref _periode, (value.HasValue ? new decimal?(value.GetValueOrDefault()) : null), "Periode"))
			{
				_remplitPeriodes();
				_setDebut();
			}
		}
	}

	[XmlElement("Debut")]
	public Base_2380Date Debut_ForXml
	{
		get
		{
			if (GetTypeFormulaire != 0)
			{
				return null;
			}
			return _debut;
		}
		set
		{
			throw new Exception("Cannot set read-only property ");
		}
	}

	[XmlIgnore]
	public DateTime? Debut
	{
		get
		{
			return _debut;
		}
		set
		{
			SetValue(ref _debut, value, "Debut");
		}
	}

	[XmlElement("Fin")]
	public Base_2380Date Fin_ForXml
	{
		get
		{
			if (GetTypeFormulaire != 0)
			{
				return null;
			}
			return _fin;
		}
		set
		{
			throw new Exception("Cannot set read-only property ");
		}
	}

	[XmlIgnore]
	public DateTime? Fin
	{
		get
		{
			return _fin;
		}
		set
		{
			if (SetValue(ref _fin, value, "Fin"))
			{
				_remplitPeriodes();
				_setDebut();
			}
		}
	}

	/// <summary>
	/// Returns a signed threshold of 800 for index 0 and 200 otherwise. For example, index 1 with
	/// 150 hours gives -200 and with 250 hours gives 200. Null hours make the lifted comparison
	/// false, so they count as reaching the threshold.
	/// </summary>
	private decimal _calculHeuresTravaillees_Sup6Mois()
	{
		if (Indice == 0)
		{
			if (!(_heuresTravaillees < 800m))
			{
				return 800m;
			}
			return -800m;
		}
		if (!(_heuresTravaillees < 200m))
		{
			return 200m;
		}
		return -200m;
	}

	[XmlElement("HeuresTravaillees")]
	public Base_2380Duration_HeuresX HeuresTravaillees_ForXml
	{
		get
		{
			// For a non-zero form type the real hours are never written: the value is null in the
			// particular case, otherwise the signed threshold.
			if (GetTypeFormulaire != 0)
			{
				if (_salarie.UI_Sup6Mois_CasParticulier)
				{
					return null;
				}
				return _calculHeuresTravaillees_Sup6Mois();
			}
			return _heuresTravaillees;
		}
		set
		{
			throw new Exception("Cannot set read-only property ");
		}
	}

	[XmlIgnore]
	public decimal? HeuresTravaillees
	{
		get
		{
			return _heuresTravaillees;
		}
		set
		{
			_heuresTravaillees = value;
		}
	}

	[XmlElement("Cotisations")]
	public Simple_Montant Cotisations_ForXml
	{
		get
		{
			if (GetTypeFormulaire != 0)
			{
				// Outside the particular case, contributions are written only when entry 0 or
				// entry 1 falls below its threshold, the same test that Periode_ForXml uses.
				if (!_salarie.UI_Sup6Mois_CasParticulier)
				{
					decimal? num = _salarie.JustificatifsDeDroits[0].HeuresTravaillees;
					if ((!num.HasValue || _salarie.JustificatifsDeDroits[0]._calculHeuresTravaillees_Sup6Mois() >= 0m) && !(_salarie.JustificatifsDeDroits[1].HeuresTravaillees.HasValue && _salarie.JustificatifsDeDroits[1]._calculHeuresTravaillees_Sup6Mois() < 0m))
					{
						return null;
					}
				}
				return _Cotisations;
			}
			return _Cotisations;
		}
		set
		{
			throw new Exception("Cannot set read-only property ");
		}
	}

	[XmlIgnore]
	public decimal? Cotisations
	{
		get
		{
			return _Cotisations;
		}
		set
		{
			SetValue(ref _Cotisations, value, "Cotisations");
		}
	}

	/// <summary>
	/// Needs Fin, and also Periode for JustificatifDeDroits. Debut becomes the first day of Fin's
	/// month moved back Periode - 1 months, so Periode 3 with Fin in month M gives the first of
	/// M-2. InterruptionSup6Mois always spans 12 months.
	/// </summary>
	private void _setDebut()
	{
		if (!Fin.HasValue)
		{
			return;
		}
		if (GetTypeFormulaire == TypeFormulaireDSIJ.JustificatifDeDroits)
		{
			Debut = UbiDate.FromNullableDateTime(Fin).BegOfMonth.AddMonths(-1 * (Periode.Value - 1)).ToDateTime();
		}
		else if (GetTypeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois)
		{
			Debut = UbiDate.FromNullableDateTime(Fin).BegOfMonth.AddMonths(-11).ToDateTime();
		}
	}

	/// <summary>
	/// Runs for index 0 only. It rebuilds Periode theoretical periods: the first runs from the
	/// start of Fin's month to Fin, and each next one covers the whole previous month. Salary
	/// recalls then get whole years, entry 0 the year before Fin's year and entry 1 the year before
	/// that.
	/// </summary>
	private void _remplitPeriodes()
	{
		if (!Fin.HasValue || _salarie == null || Indice != 0)
		{
			return;
		}
		UbiDate ubiDate = UbiDate.FromNullableDateTime(Fin);
		_salarie.Revenu.PeriodesTheoriques.Clear();
		for (int i = 0; i < Periode; i++)
		{
			_salarie.Revenu.PeriodesTheoriques.Add(new Package_Revenu.Periode(ubiDate.BegOfMonth.ToDateTime(), ubiDate.ToDateTime()));
			ubiDate = ubiDate.BegOfMonth.AddDays(-1);
		}
		int year = Fin.Value.Year;
		for (int j = 0; j < _salarie.Revenu.RappelDeSalaires.Count; j++)
		{
			_salarie.Revenu.RappelDeSalaires[j].Debut = new DateTime(year - j - 1, 1, 1);
			_salarie.Revenu.RappelDeSalaires[j].Fin = new DateTime(year - j - 1, 12, 31);
		}
	}

	/// <summary>
	/// Runs for index 0 only. Outside the general case the period is 12 months: with plusHeures,
	/// hours are set to 800 and contributions are cleared and locked; otherwise hours are cleared
	/// and contributions are open. In the general case, plusHeures gives 3 months with 200 locked
	/// hours; otherwise it gives 6 months with contributions open. plusHeures itself is not stored.
	/// </summary>
	internal void SetPeriodeMaladie(bool casGeneral, bool casParticulier, bool plusHeures)
	{
		if (Indice != 0)
		{
			return;
		}
		SetValue(ref _casGeneral, casGeneral, "UI_CasGeneral");
		SetValue(ref _casParticulier, casParticulier, "UI_CasParticulier");
		int value = Periode.Value;
		if (!casGeneral)
		{
			Periode = 12;
			if (plusHeures)
			{
				HeuresTravaillees = 800m;
				Cotisations = null;
				UI_CotisationEnabled = false;
			}
			else
			{
				HeuresTravaillees = null;
				UI_CotisationEnabled = true;
			}
		}
		else if (!plusHeures)
		{
			Periode = 6;
			HeuresTravaillees = null;
			UI_CotisationEnabled = true;
		}
		else
		{
			Periode = 3;
			HeuresTravaillees = 200m;
			Cotisations = null;
			UI_CotisationEnabled = false;
		}
		bool periodesModifiees = false;
		// When Debut exists and the period changed, PeriodesReelles_Maladie is aligned with the
		// Debut that the Periode setter has just recomputed.
		if (!Debut.HasValue || value == Periode)
		{
			return;
		}
		for (int i = _salarie.Revenu.PeriodesReelles_Maladie.Count - 1; i >= 0; i--)
		{
			Package_Revenu.Periode periode = _salarie.Revenu.PeriodesReelles_Maladie[i];
			if (periode.Fin.Value < Debut.Value)
			{
				_salarie.Revenu.PeriodesReelles_Maladie.Remove(periode);
				periodesModifiees = true;
			}
		}
		foreach (Package_Revenu.Periode periodeMax in _salarie.Revenu.PeriodesReellesMax_Maladie)
		{
			// Adds a copy of each max period that ends on or after Debut and that no real period
			// already equals.
			if (periodeMax.Fin.Value >= Debut.Value && !_salarie.Revenu.PeriodesReelles_Maladie.Exists((Package_Revenu.Periode item) => item.Equals(periodeMax)))
			{
				_salarie.Revenu.PeriodesReelles_Maladie.Add(new Package_Revenu.Periode(periodeMax.Debut, periodeMax.Fin));
				periodesModifiees = true;
			}
		}
		if (periodesModifiees)
		{
			UI_ReloadSalaires = true;
		}
	}

	/// <summary>
	/// Index 0 takes 12 months. Later entries take 6 months in the particular case or when
	/// UI_Sup6Mois_Heures12M is known and under 800, otherwise 3.
	/// </summary>
	internal void SetPeriodeSup6Mois()
	{
		if (Indice == 0)
		{
			Periode = 12;
			return;
		}
		if (_salarie.UI_Sup6Mois_CasParticulier)
		{
			Periode = 6;
			return;
		}
		decimal? ui_Sup6Mois_Heures12M = _salarie.UI_Sup6Mois_Heures12M;
		if (ui_Sup6Mois_Heures12M.HasValue && _salarie.UI_Sup6Mois_Heures12M.Value < 800m)
		{
			Periode = 6;
		}
		else
		{
			Periode = 3;
		}
	}

	/// <summary>
	/// Returns 2 when Fin's year differs from the start year of the last salary entry, otherwise 1,
	/// including when there are no salaries.
	/// </summary>
	public int CalculNombrePeriodesRegularisation()
	{
		if (_salarie == null || !Fin.HasValue)
		{
			return 1;
		}
		DateTime value = Fin.Value;
		DateTime dateTime = ((_salarie.Revenu.Salaires.Count > 0) ? _salarie.Revenu.Salaires[_salarie.Revenu.Salaires.Count - 1].Debut.Value : value);
		if (value.Year != dateTime.Year)
		{
			return 2;
		}
		return 1;
	}

	[XmlIgnore]
	public bool UI_ReloadSalaires
	{
		get
		{
			return _reloadSalaires;
		}
		set
		{
			// The field is reset right after SetValue, so the getter reads false again and every
			// true assignment reaches SetValue as a change.
			SetValue(ref _reloadSalaires, value, "UI_ReloadSalaires");
			_reloadSalaires = false;
		}
	}

	[XmlIgnore]
	public bool UI_CotisationEnabled
	{
		get
		{
			return _cotisationEnabled;
		}
		set
		{
			SetValue(ref _cotisationEnabled, value, "UI_CotisationEnabled");
		}
	}

	[XmlIgnore]
	public bool UI_CasGeneral
	{
		get
		{
			return _casGeneral;
		}
		set
		{
			if (_casGeneral != value)
			{
				_casGeneral = value;
				SetPeriodeMaladie(UI_CasGeneral, !UI_CasGeneral, UI_PlusHeures);
			}
		}
	}

	[XmlIgnore]
	public bool UI_CasParticulier
	{
		get
		{
			return _casParticulier;
		}
		set
		{
			if (_casParticulier != value)
			{
				_casParticulier = value;
				SetPeriodeMaladie(!UI_CasParticulier, UI_CasParticulier, UI_PlusHeures);
			}
		}
	}

	[XmlIgnore]
	public bool UI_PlusHeures
	{
		get
		{
			return _plusHeures;
		}
		set
		{
			if (SetValue(ref _plusHeures, value, "UI_PlusHeures"))
			{
				SetPeriodeMaladie(UI_CasGeneral, UI_CasParticulier, UI_PlusHeures);
			}
		}
	}

	public Class_JustificatifDeDroits(Class_Base parent, int indice)
		: base(parent)
	{
		_salarie = parent as Package_ContexteSalarie_Plus;
		_indice = indice;
	}

	protected override List<Class_Base> GetEnfants()
	{
		return new List<Class_Base>();
	}

	protected override void Calcule()
	{
		if (GetTypeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois)
		{
			SetPeriodeSup6Mois();
		}
		else if (GetTypeFormulaire == TypeFormulaireDSIJ.JustificatifDeDroits)
		{
			SetPeriodeMaladie(UI_CasGeneral, !UI_CasGeneral, UI_PlusHeures);
		}
	}
}
