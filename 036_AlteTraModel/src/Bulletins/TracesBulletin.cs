/*
 * Times one step of a bulletin calculation and records it in the per-thread trace buffer
 * PaieVariablesThread.SbFichierTracesBulletin. Every member does nothing while that buffer is
 * null. A caller creates an instance around the step, optionally stores values through
 * AfficheRubrique or AfficheValeur, and then disposes it. Dispose writes the summary line,
 * preceded by the elapsed time when LogDuration is true.
 */
using System;
using System.Globalization;

using Valdera.Kernel.Diagnostics;

using AlteTra.Model.Main;

namespace AlteTra.Model.Bulletins
{
	public class TracesBulletin : IDisposable
	{
		private readonly UbiSystemTimer _timer = new UbiSystemTimer ();
		private DateTime _dateDebut;
		private String _titre;
		private String _message;
		private String _valeurs;

		public TracesBulletin(String titre, String message, bool avecDebut)
		{
			if (PaieVariablesThread.SbFichierTracesBulletin != null)
			{
				_titre = titre;
				_message = message;
				_dateDebut = DateTime.Now;
				_timer.StartAll ();
				_valeurs = "";
				// The optional header shows where a step began, ahead of any lines that its inner
				// steps append before this instance is disposed.
				if (avecDebut)
					PaieVariablesThread.SbFichierTracesBulletin.AppendLine ("Calcul de " + titre + " : " + message);
			}
		}

		public TracesBulletin (string titre, string message) : this (titre, message, false)
		{
			
		}

		public void AfficheRubrique (Decimal baseR, Decimal tauSal, Decimal monSal, Decimal tauPat, Decimal monPat)
		{
			if (PaieVariablesThread.SbFichierTracesBulletin != null)
			{
				// This replaces _valeurs instead of appending to it, so only the last
				// AfficheRubrique or AfficheValeur call appears in the summary. The invariant
				// culture keeps decimals such as 1234.5 printed with a dot.
				this._valeurs = " Base = " + baseR.ToString (CultureInfo.InvariantCulture) + ", Taux sal = " + tauSal.ToString (CultureInfo.InvariantCulture) + ", Mon. sal = " + monSal.ToString (CultureInfo.InvariantCulture) + ", Taux pat = " + tauPat.ToString (CultureInfo.InvariantCulture) + ", Mon. pat = " + monPat.ToString (CultureInfo.InvariantCulture);
			}
		}

		public void AppendLine (String line)
		{
			if ((PaieVariablesThread.SbFichierTracesBulletin != null) && (line != null))
			{
				PaieVariablesThread.SbFichierTracesBulletin.AppendLine (line);
			}
		}

		public void AfficheValeur (Object valeur)
		{
			if (PaieVariablesThread.SbFichierTracesBulletin != null)
			{
				// A null value leaves any previously stored values in place.
				if (valeur != null)
				{
					if (valeur is System.Decimal)
						_valeurs = " Valeur = " + ((System.Decimal)valeur).ToString (CultureInfo.InvariantCulture);
					else
						_valeurs = " Valeur = " + valeur.ToString ();
				}
			}
		}

		public void Dispose ()
		{
			if (PaieVariablesThread.SbFichierTracesBulletin != null)
			{
				_timer.StopAll ();

				try
				{
					if (LogDuration)
					{
						// The timer value is divided by 1000.0 and right-aligned in ten
						// characters, so 2500 shows as 2.5 with seven leading spaces, followed by
						// a tab and the summary.
						PaieVariablesThread.SbFichierTracesBulletin.AppendLine (((_timer.EllapseProcessTime / 1000.0)).ToString ().PadLeft (10) + "\t" + _titre + " : " + _message + _valeurs);
					}
					else
					{
						PaieVariablesThread.SbFichierTracesBulletin.AppendLine (_titre + " : " + _message + _valeurs);
					}
				}
				catch (ArgumentOutOfRangeException d)
				{
					throw d.InnerException;
				}
			}
		}

		// table indiquant si on doit logguer le temps d'execution
		[ThreadStatic]
		public static bool LogDuration = true;
	}
}
