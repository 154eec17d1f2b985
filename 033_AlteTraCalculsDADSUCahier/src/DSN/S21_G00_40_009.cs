/*
 * Governs the contract number of group S21.G00.40 against the employee's other contracts and the
 * S21.G00.51 groups. EstObligatoireConditionnel makes the item mandatory only in version 0 with
 * the Complete cahier, for an employee whose contracts S21_G00_40.ContratSimultane reports as
 * simultaneous, and ties that obligation to code CCH-11. The nested controls check that the number
 * is unique among the employee's contracts and that it appears as S21.G00.51.010 under the same
 * S21.G00.30 ancestor. They also reject the value 00000 for simultaneous contracts and for
 * nature-03 contracts.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[System.Serializable]
	public class S21_G00_40_009 : SxxDonnee
    {
        #region Constructeurs
        public S21_G00_40_009(SxxGroupe parent, XmlElement element) : base(parent, element)
		{}

		#endregion

		#region OnValeurChanged

		/// <summary>
		/// Passes each edit to the nearest S21.G00.40 ancestor for memorising; without that
		/// ancestor the change is not stored.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe rubriqueGroupe = rubrique.FindAncetre("S21.G00.40");
            {
                if (rubriqueGroupe != null)
                    rubriqueGroupe.MemoriseValeur(rubrique);
            }
        }
        #endregion

        #region EstObligatoireConditionnel

        /// <summary>
        /// L'obligation de cette donnée dépend de la version de la DSN et du cahier des charges en cours d'utilisation.
        /// Cette donnée est obligatoire uniquement:
        ///     -pour les salariés en contrat simultanés
        ///     -pour le cahier des charges Complete
        ///     -pour la version de la DSN 'Phase 1'
        /// </summary>
        /// <param name="rubrique">instance contenant la rubrique</param>
        /// <param name="message">Cahier des charges en cours d'utilisation</param>
        /// <param name="rubriquesFiltrees">Liste des rubriques filtrées</param>
        /// <param name="action">action en cours de lecture et/ou ecriture</param>
        /// <returns>True si la rubrique est obligatoire</returns>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, Boolean pourEclatement)
        {
            // Both conditions must hold, so any other version or cahier leaves the item optional
            // whatever the contracts are; a missing employee also gives false.
            if ((rubrique.Dsn.VersionDSN == 0)
                && (message == MessageDADSU_Cahier.Complete))
            {
                FDSNSalarie fDSNSalarie = rubrique.Dsn.FindSalarie(rubrique);
                if (fDSNSalarie != null)
                    return S21_G00_40.ContratSimultane(rubrique, fDSNSalarie.Contrats);
            }
            return false;
        }

        #endregion

        #region controles

        #region Controle CCH-11
        /// <summary>
        /// Fixed control number CCH-11 used for the mandatory-item error; unlike CCH-12 to CCH-15
        /// it has no nested control class.
        /// </summary>
        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get { return "CCH-11"; }
        }
        #endregion

        #region Controle CCH-12

        /// <summary>
        /// Il faut verifier que la rubrique 'Numéro unique du contrat de travail' n'existe pas deja pour ce salarié
        /// </summary>
        [System.Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice { get { return 2; } }

            /// <summary>
            /// Empty values pass, and so do employees with one contract or none. Otherwise the
            /// value is compared exactly, case included, with the Numero of every other contract:
            /// two contracts both numbered 00001 fail, while 00001 and 00002 pass.
            /// </summary>
            protected override bool Validation(string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                Action action,
                Boolean pourEclatement)
            {
                if (!String.IsNullOrEmpty(valeur))
                {
                    FDSNSalarie fDSNSalarie = rubrique.Dsn.FindSalarie(rubrique);

                    if (fDSNSalarie != null && fDSNSalarie.Contrats.Count > 1)
                    {
                        FDSNContrat current = rubrique.Dsn.FindContrat(rubrique);

                        foreach (FDSNContrat contrat in fDSNSalarie.Contrats)
                        {
                            // Excluding the contract found for this rubrique keeps it from being
                            // compared with itself.
                            if (contrat != current)
                            {
                                if (valeur == contrat.Numero)
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                    }
                }
				return true;
            }
        }
        #endregion

        #region Controle CCH-13
        /// <summary>
        /// La valeur doit figurer dans la rubrique S21.G00.51.010 d'un groupe S21.G00.51 du salarié
        /// </summary>
        [System.Serializable]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice { get { return 3; } }

            protected override bool Validation(string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                Action action,
                Boolean pourEclatement)
            {

                // Skipped for version 0, for the IRC, IP and AttestationEmployeur cahiers, and for
                // empty values.
                if (rubrique.Dsn.VersionDSN != 0
                    && message != MessageDADSU_Cahier.IRC
                    && message != MessageDADSU_Cahier.IP
                    && message != MessageDADSU_Cahier.AttestationEmployeur)
                {
                    if (!String.IsNullOrEmpty(valeur))
					{
						// The search starts at the S21.G00.30 ancestor, so only S21.G00.51 groups
						// below it count: value 00012 passes only if one of them holds
						// S21.G00.51.010 equal to 00012. With no such ancestor, the value passes.
						RubriqueGroupe rubriqueGroupe = rubrique.FindAncetre("S21.G00.30");
						{
							if (rubriqueGroupe != null)
							{
								Boolean existeGroupe = rubriqueGroupe.ExistsGroupeDescendantContenantValeur("S21.G00.51", "S21.G00.51.010", valeur, message, InitRubriquesFiltrees(rubrique), action);
								if (!existeGroupe)
								{
									rubriqueErreur = CreateRubriqueErreur(rubrique);
									return false;
								}
							}
						}
					}
                }
                return true;
            }
        }
        #endregion

        #region Controle CCH-14
        /// <summary>
        /// Pour les contrats simultanés, la valeur "00000" n'est pas autorisée
        /// </summary>
        [System.Serializable]
        private class CCH14 : SxxControleDonnee
        {
            internal CCH14(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice { get { return 4; } }

            protected override bool Validation(string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                Action action,
                Boolean pourEclatement)
            {
                // Only the exact value 00000 outside version 0 is examined. It fails when
                // S21_G00_40.ContratSimultane reports the employee's contracts as simultaneous,
                // while any other value, or a missing employee, passes.
                if (rubrique.Dsn.VersionDSN != 0
                    && String.Compare(valeur, "00000") == 0)
                {
                    FDSNSalarie fDSNSalarie = rubrique.Dsn.FindSalarie(rubrique);
                    if (fDSNSalarie != null
                        && S21_G00_40.ContratSimultane(rubrique, fDSNSalarie.Contrats))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
		#endregion

		#region Controle CCH-15
		/// <summary>
		/// Pour les contrats de nature "03", la valeur "00000" n'est pas autorisée
		/// </summary>
		[System.Serializable]
		private class CCH15 : SxxControleDonnee
		{
			internal CCH15(SxxDonnee rubrique)
				: base(rubrique)
			{ }

			/// <summary>
			/// Severity 1 and Indice 5 keep the CCH-15 numbering used by the other controls.
			/// </summary>
			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }

			protected override int Indice { get { return 5; } }

			protected override bool Validation(String valeur,
				ref RubriqueErreur rubriqueErreur,
				RubriqueBase rubrique,
				MessageDADSU_Cahier message,
				Action action,
				Boolean pourEclatement)
			{
				// Same trigger as CCH14 but keyed on the contract rather than the employee: 00000
				// fails on a nature-03 contract and passes on any other nature or when no contract
				// is found.
				if (rubrique.Dsn.VersionDSN != 0
					&& String.Compare(valeur, "00000") == 0)
				{

					FDSNContrat fDSNContrat = rubrique.Dsn.FindContrat(rubrique);
					if (fDSNContrat != null
						&& String.Compare(fDSNContrat.Nature, "03") == 0)
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}
				return true;
			}
		}
		#endregion
		#endregion

	}
}
