using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
	/// <summary>
    /// Classe d'import DADSUPaie pour la version V08R10
    /// </summary>
    partial class DADSUPaieImportV08R10
    {
		/// <summary>
		/// Finds the V08R10 group from which a destination rubric reads its value: the record's
		/// group for management data, the group at the same position for add/remove groups, the
		/// group whose key holds the converted nature for multiple nature groups, and the record's
		/// group otherwise.
		/// </summary>
		internal override RubriqueGroupe GetGroupeOrigine(RubriqueDonneePaie rubrique, out FAncetre fiche)
		{
			RubriqueGroupe groupeOrigine = null;

            // DADSU source
            fiche = GetFicheImport( rubrique.Source, rubrique.GetCurrentObjetPaie() );

			if ( ( fiche != null ) && ( fiche.Groupe != null ) )
			{
				RubriqueGroupe parentGroupePaie = rubrique.Parent;
				var parentGroupeNature = parentGroupePaie as IRubriqueGroupeNature;
				RubriqueGroupe groupeNonImporte = fiche.Groupe;

				// Gestion du pôle indemnités de congés payés CIBTPA #WI114361
				if ( parentGroupePaie.Numero == "S45.G05.15" || parentGroupePaie.Numero == "S45.G05.20" || parentGroupePaie.Numero == "S45.G05.25" )
				{
					// These paid-leave groups are nested in an add/remove parent, so the source
					// group is first narrowed by position before the rules below apply.
					groupeNonImporte = _getGroupeV08R10AjoutSuppression( parentGroupePaie.Parent, null, fiche.Groupe );
				}

				// Si le groupe provient du pôle Gestion
				if ( rubrique.Source == SourceDADSU_Cahier.Gestion  )
				{
					groupeOrigine = groupeNonImporte;
				}
				else if ( parentGroupePaie.AjoutSuppression && parentGroupePaie.RubriquesCle.Count > 0 )
				{
					// Il faut trouver le groupe associé en V08R10
                             groupeOrigine = _getGroupeV08R10AjoutSuppression( parentGroupePaie, rubrique, groupeNonImporte );
				}
				else if ( parentGroupeNature != null && parentGroupePaie.EstMultiple )
				{
							string numRubriqueCleOrigine;
							// This rubric uses a fixed source key instead of the converted nature
							// rubric.
							if ( rubrique.Numero == "S44.G10.10.002.001" )
							{
								numRubriqueCleOrigine = "S41.G01.02.001"; // Source
            }
            else
            {
								numRubriqueCleOrigine = GetNumeroRubrique( parentGroupeNature.RubriqueNature.Numero );
							}

							
							if ( !string.IsNullOrEmpty( numRubriqueCleOrigine ) )
							{
								string numeroGroupeV08R10 = numRubriqueCleOrigine.Substring( 0, 10 );
					// The nature is converted back to V08R10 through the reverse table lookup; a
					// code with no reverse entry leaves groupeOrigine null.
					string natureV08R10 = _convertirValeurV01X06EnV08R10(parentGroupeNature.RubriqueNature, parentGroupeNature.CodeNature);

								if ( !string.IsNullOrEmpty( natureV08R10 ) )
								{
									List<RubriqueGroupe> groupesConteneurNature = DadsuPaie.FindGroupesDescendantsContenantValeur_ImportV08R10(
										groupeNonImporte, numeroGroupeV08R10, numRubriqueCleOrigine, natureV08R10, DadsuTxt.MessageInitial, null, 0 );

									if ( groupesConteneurNature.Count > 0 )
										groupeOrigine = groupesConteneurNature[0];
									else
									{
										string natureV08R10Import = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(
											groupeNonImporte, numRubriqueCleOrigine, DadsuTxt.MessageInitial, null, 0 );

										// When no child group holds the nature, the record's own
										// group is used only if its key has the same nature value.
										if ( !string.IsNullOrEmpty( natureV08R10Import ) && ( natureV08R10Import == natureV08R10 ) )
											groupeOrigine = groupeNonImporte;
									}
								}
							}
						}
						else
						{
						groupeOrigine = groupeNonImporte;
            }
			}

			return groupeOrigine;
		}

		/// <summary>
		/// Returns null for any number absent from the rubric table; callers use null to mean "not
		/// imported".
		/// </summary>
		internal override string GetNumeroRubrique( string numeroRubrique )
		{
			string numeroRubriqueTrouve;
			if ( _tableConversionNumeroRubrique.TryGetValue( numeroRubrique, out numeroRubriqueTrouve ) )
			{
				return numeroRubriqueTrouve;
			}

			return null;
		}

		internal override string GetNumeroGroupe( string numeroGroupe, string numeroRubriqueCle )
		{
			if ( !string.IsNullOrEmpty(numeroRubriqueCle) )
			{
				var numeroRubriqueCleV08R10 = GetNumeroRubrique( numeroRubriqueCle );
				// The 10-character prefix of the mapped key rubric is used as the group number.
				if ( !string.IsNullOrEmpty( numeroRubriqueCleV08R10) && numeroRubriqueCleV08R10.Length >= 10 )
				{
					// Si le numéro de rubrique clé est trouvé, on prend le début du numéro de rubrique comme numéro de groupe
					// Et cela fonctionne aussi pour les numéros de groupe longs S65.G40.10.023 => S41.G01.00.023
					return numeroRubriqueCleV08R10.Substring(0, 10);
				}
			}

			// Si on ne trouve pas le numéro de rubrique clé, on cherche si numéro de groupe apparait dans la table de correspondance
			foreach (var numRubriqueV08R10 in _tableConversionNumeroRubrique.Keys)
			{
				// Falls back to the first table entry whose source prefix equals the group number.
				// Dictionary enumeration order is not guaranteed, so when several entries share a
				// prefix the one picked is not fixed.
				if (numRubriqueV08R10.Substring(0, 10) == numeroGroupe)
				{
					// Le numéro de groupe est le début du numéro de rubrique en V08R10
					var numeroRubS08R10 = GetNumeroRubrique( numRubriqueV08R10 );
					if ( !string.IsNullOrEmpty( numeroRubS08R10 ) && numeroRubS08R10.Length >= 10 )
					{
						// Si le numéro de rubrique clé est trouvé, on prend le début du numéro de rubrique comme numéro de groupe
						// Et cela fonctionne aussi pour les numéros de groupe longs S65.G40.10.023 => S41.G01.00.023
						return numeroRubS08R10.Substring(0, 10);
					}
				}
			}

			return null;
		}
	}
        }
