/*
 * Records one regularisation that a corrective bulletin applies to a bulletin in error, with base,
 * salarial and patronal rates and values, Rnf, RnfIjss and TauxPas. Each link is kept twice, as a
 * Guid and as a designer-hidden navigation property.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using System;
using System.ComponentModel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.Bulletins
{
	public interface IBulletinRegularisation : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
	{
		Guid IdBulletinCorrectif
		{
			get;
			set;
		}

		/// <summary>
		/// This Guid is nullable, unlike the two bulletin Guids, so a regularisation can exist
		/// without naming a rubrique line. IBulletinRubrique.GetFromBulletinRegularisations takes
		/// the same Guid? to pick an entry.
		/// </summary>
		Guid? IdBulletinRubriqueEnErreur
		{
			get;
			set;
		}

		decimal Base
		{
			get;
			set;
		}

		decimal TauxSalarial
		{
			get;
			set;
		}

		decimal TauxPatronal
		{
			get;
			set;
		}

		Guid IdRegularisation
		{
			get;
			set;
		}

		Guid IdBulletinEnErreur
		{
			get;
			set;
		}

		decimal ValeurSalariale
		{
			get;
			set;
		}

		decimal ValeurPatronale
		{
			get;
			set;
		}

		decimal Rnf
		{
			get;
			set;
		}

		decimal RnfIjss
		{
			get;
			set;
		}

		decimal TauxPas
		{
			get;
			set;
		}

		[Browsable(false)]
		IBulletin BulletinEnErreur
		{
			get;
			set;
		}

		[Browsable(false)]
		IBulletin BulletinCorrectif
		{
			get;
			set;
		}

		[Browsable(false)]
		IBulletinRubrique BulletinRubriqueEnErreur
		{
			get;
			set;
		}

		[Browsable(false)]
		IRegularisation Regularisation
		{
			get;
			set;
		}
	}
}
