/*
 * Imports a DADSU in V08R10 layout into the destination rubrics of the payroll declaration model.
 * Each destination rubric number is mapped through _tableConversionNumeroRubrique to the number
 * under which its value sits in the imported groups. GetValeur first tries the rubric-specific
 * algorithms, then filters out unmapped and nature rubrics, and then defers to the base class.
 * GetValeurImportee reads the mapped value and applies sign and divisor to amounts or builds
 * addresses from sub-rubrics. It then converts codes through the stacked version steps and falls
 * back to the rubric default. The same code tables serve the reverse lookups used when locating
 * origin groups.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Core.Helper;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.SourceTxt;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
	internal partial class DADSUPaieImportV08R10 : DADSUPaieImport
	{
		/// <summary>
		/// table de conversion entre les rubriques V08R10 et les rubriques du cahier technique premier import
		/// </summary>
		private readonly Dictionary<string, string> _tableConversionNumeroRubrique = new Dictionary<string, string>
                {
                    {"S10.G01.00.001.001","S10.G01.00.001.001"},
                    {"S10.G01.00.001.002","S10.G01.00.001.002"},
                    {"S10.G01.00.002","S10.G01.00.002"},
                    {"S10.G01.00.003.001","S10.G01.00.003.001"},
                    {"S10.G01.00.003.006","S10.G01.00.003.AdresseLibelleVoie"},
                    {"S10.G01.00.003.007","S10.G01.00.003.007"},
                    {"S10.G01.00.003.009","S10.G01.00.003.AdresseServiceDistribution"},
                    {"S10.G01.00.003.010","S10.G01.00.003.010"},
                    {"S10.G01.00.003.012","S10.G01.00.003.AdresseLocalite"},
                    {"S10.G01.00.003.013","S10.G01.00.003.013"},
                    {"S10.G01.00.009","S10.G01.00.009"},
                    {"S10.G01.00.010","S10.G01.00.010"},
                    {"S10.G01.01.001.001","S10.G01.01.001.001"},
                    {"S10.G01.01.001.002","S10.G01.01.001.002"},
                    {"S10.G01.01.002","S10.G01.01.002"},
                    {"S10.G01.01.005","S10.G01.01.005"},
                    {"S10.G01.01.006","S10.G01.01.006"},
                    {"S10.G01.01.007","S10.G01.01.007"},
                    {"S10.G01.05.013.001","S10.G01.00.013.001"},
                    {"S10.G01.05.013.002","S10.G01.00.013.002"},
                    {"S10.G01.05.015.001","S10.G01.00.015.001"},
                    {"S20.G01.00.001","S20.G01.00.001"},
                    {"S20.G01.00.002","S20.G01.00.002"},
                    {"S20.G01.00.003.001","S20.G01.00.003.001"},
                    {"S20.G01.00.003.002","S20.G01.00.003.002"},
                    {"S20.G01.00.004.001","S20.G01.00.004.001"},
                    {"S20.G01.00.004.002","S20.G01.00.004.002"},
                    {"S20.G01.00.005","S20.G01.00.005"},
                    {"S20.G01.00.006.001","S20.G01.00.006.001"},
                    {"S20.G01.00.006.002","S20.G01.00.006.002"},
                    {"S20.G01.00.008","S20.G01.00.008"},
                    {"S20.G01.00.009.001","S20.G01.00.009.001"},
                    {"S20.G01.00.009.006","S20.G01.00.009.AdresseLibelleVoie"},
                    {"S20.G01.00.009.007","S20.G01.00.009.007"},
                    {"S20.G01.00.009.009","S20.G01.00.009.AdresseServiceDistribution"},
                    {"S20.G01.00.009.010","S20.G01.00.009.010"},
                    {"S20.G01.00.009.012","S20.G01.00.009.AdresseLocalite"},
                    {"S20.G01.00.009.013","S20.G01.00.009.013"},
                    {"S20.G01.00.013.001","S20.G01.00.013.001"},
                    {"S20.G01.00.013.003","S20.G01.00.013.003"},
                    {"S20.G01.00.018","S20.G01.00.018"},
                    {"S20.G01.05.014.001","S20.G01.00.014.001"},
                    {"S20.G01.05.014.002","S20.G01.00.014.002"},
                    {"S20.G01.05.016.001","S20.G01.00.016.001"},
                    {"S20.G05.00.010","S20.G01.00.010"},
                    {"S20.G05.00.011","S20.G01.00.011"},
                    {"S20.G05.00.012.001","S20.G01.00.012.001"},
                    {"S20.G05.00.012.006","S20.G01.00.012.AdresseLibelleVoie"},
                    {"S20.G05.00.012.007","S20.G01.00.012.007"},
                    {"S20.G05.00.012.009","S20.G01.00.012.AdresseServiceDistribution"},
                    {"S20.G05.00.012.010","S20.G01.00.012.010"},
                    {"S20.G05.00.012.012","S20.G01.00.012.AdresseLocalite"},
                    {"S20.G05.00.012.013","S20.G01.00.012.013"},
                    {"S20.G10.10.001","S20.G10.10.001"},
                    {"S30.G01.00.001","S30.G01.00.001"},
                    {"S30.G01.00.002","S30.G01.00.002"},
                    {"S30.G01.00.003","S30.G01.00.003"},
                    {"S30.G01.00.004","S30.G01.00.004"},
                    {"S30.G01.00.005","S30.G01.00.005"},
                    {"S30.G01.00.006","S30.G01.00.006"},
                    {"S30.G01.00.007","S30.G01.00.007"},
                    {"S30.G01.00.008.001","S30.G01.00.008.001"},
                    {"S30.G01.00.008.006","S30.G01.00.008.AdresseLibelleVoie"},
                    {"S30.G01.00.008.007","S30.G01.00.008.007"},
                    {"S30.G01.00.008.009","S30.G01.00.008.AdresseServiceDistribution"},
                    {"S30.G01.00.008.010","S30.G01.00.008.010"},
                    {"S30.G01.00.008.012","S30.G01.00.008.AdresseLocalite"},
                    {"S30.G01.00.008.013","S30.G01.00.008.013"},
                    {"S30.G01.00.009","S30.G01.00.009"},
                    {"S30.G01.00.010","S30.G01.00.010"},
                    {"S30.G01.00.011","S30.G01.00.011"},
                    {"S30.G01.00.012","S30.G01.00.012"},
                    {"S30.G01.00.013","S30.G01.00.013"},
                    {"S30.G01.00.019","S30.G10.05.001"},
                    {"S40.G01.00.001","S41.G01.00.001"},
                    {"S40.G01.00.002.001","S41.G01.00.002.001"},
                    {"S40.G01.00.003","S41.G01.00.003"},
                    {"S40.G01.00.004.001","S41.G01.00.004.001"},
                    {"S40.G01.00.005","S41.G01.00.005"},
                    {"S40.G05.00.001","S41.G01.00.007.002"},
                    {"S40.G05.00.060.001","S41.G01.00.060.001"},
                    {"S40.G05.00.060.006","S41.G01.00.060.AdresseLibelleVoie"},
                    {"S40.G05.00.060.007","S41.G01.00.060.007"},
                    {"S40.G05.00.060.009","S41.G01.00.060.AdresseServiceDistribution"},
                    {"S40.G05.00.060.010","S41.G01.00.060.010"},
                    {"S40.G05.00.060.012","S41.G01.00.060.AdresseLocalite"},
                    {"S40.G05.00.060.013","S41.G01.00.060.013"},
                    {"S40.G05.00.070","S41.G01.00.007.001"},
                    {"S40.G10.00.006","S41.G10.00.006"},
                    {"S40.G10.00.008.001","S41.G01.00.008.001"},
                    {"S40.G10.00.008.002","S41.G01.00.008.002"},
                    {"S40.G10.00.009.001","S41.G01.00.009"},
                    {"S40.G10.00.010","S41.G01.00.010"},
                    {"S40.G10.00.019","S41.G01.00.019"},
                    {"S40.G10.00.034.001","S41.G01.00.034"},
                    {"S40.G10.00.037","S41.G10.00.037"},
                    {"S40.G10.05.011.001","S41.G01.00.011.001"},
                    {"S40.G10.05.011.002","S41.G01.00.011.002"},
                    {"S40.G10.05.012.001","S41.G01.00.012.001"},
                    {"S40.G10.05.012.002","S41.G01.00.012.002"},
                    {"S40.G10.05.013.004","S41.G01.00.013"},
                    {"S40.G10.05.015.001","S41.G01.00.015.001"},
                    {"S40.G10.05.015.002","S41.G01.00.015.002"},
                    {"S40.G10.05.016","S41.G01.00.016"},
                    {"S40.G10.05.017","S41.G01.00.017"},
                    {"S40.G15.00.001","S41.G15.00.001"},
                    {"S40.G15.00.003","S41.G01.00.022"},
                    {"S40.G15.00.020.001","S41.G01.00.020"},
                    {"S40.G15.00.022.001","S44.G01.00.002"},
                    {"S40.G15.00.024","S41.G01.00.024"},
                    {"S40.G15.05.013.001","S41.G01.00.013"},
                    {"S40.G15.05.025.001","S41.G15.05.025.001"},
                    {"S40.G15.05.025.002","S41.G15.05.025.002"},
                    {"S40.G15.05.025.003","S41.G15.05.025.003"},
                    {"S40.G20.00.018.002","S41.G01.00.018.002"},
                    {"S40.G20.00.018.003","S41.G01.00.018.003"},
                    {"S40.G20.00.018.004","S41.G01.00.018.004"},
                    {"S40.G20.00.018.007","S41.G01.00.018.007"},
                    {"S40.G20.00.018.011","S41.G01.00.018.006"},
                    {"S40.G25.00.025","S41.G01.00.025"},
                    {"S40.G25.00.026","S41.G01.00.026"},
                    {"S40.G25.00.027","S41.G01.00.027"},
                    {"S40.G25.00.028","S41.G01.00.028"},
                    {"S40.G25.00.029","S41.G01.00.021"},
                    {"S40.G28.05.029.001","S41.G01.00.029.001"},
                    {"S40.G28.05.029.003","S41.G01.00.029.003"},
                    {"S40.G28.05.029.004","S66.G01.00.014"},
                    {"S40.G28.05.030.001","S41.G01.00.030.001"},
                    {"S40.G28.15.001","S41.G30.25.001"},
                    {"S40.G28.15.002","S41.G30.25.002.001"},
                    {"S40.G28.56.001","S41.G01.00.065.001"},
                    {"S40.G28.56.002","S41.G01.00.072.001"},
                    {"S40.G30.02.001","S41.G01.02.001"},
                    {"S40.G30.02.002.001","S41.G01.02.002.001"},
                    {"S40.G30.03.001","S41.G01.03.001"},
                    {"S40.G30.03.002.001","S41.G01.03.002.001"},
                    {"S40.G30.04.001","S41.G01.00.032.001"},
                    {"S40.G30.04.002","S41.G01.05.002.001"},
                    {"S40.G30.06.001","S41.G01.06.001"},
                    {"S40.G30.06.002.001","S41.G01.06.002.001"},
                    {"S40.G30.06.003.001","S41.G01.06.003.001"},
                    {"S40.G30.10.001","S41.G30.10.001"},
                    {"S40.G30.10.002.001","S41.G30.10.002.001"},
                    {"S40.G30.11.002","S41.G30.11.001.001"},
                    {"S40.G30.11.003","S41.G30.11.001.002"},
                    {"S40.G30.12.002","S41.G30.12.001"},
                    {"S40.G30.12.003","S41.G30.12.003"},
                    {"S40.G30.12.004","S41.G30.12.002"},
                    {"S40.G30.15.001","S41.G30.15.001"},
                    {"S40.G30.15.002.001","S41.G30.15.002.001"},
                    {"S40.G30.20.001","S41.G30.20.001"},
                    {"S40.G30.20.002.001","S41.G30.20.002.001"},
                    {"S40.G30.35.004.001","S41.G30.35.004.001"},
                    {"S40.G30.35.005.001","S41.G30.35.005.001"},
                    {"S40.G30.36.001","S41.G30.36.001"},
                    {"S40.G30.36.002.001","S41.G30.36.002.001"},
                    {"S40.G30.36.003","S41.G30.36.003"},
                    {"S40.G40.00.035.001","S41.G01.00.035.001"},
                    {"S40.G40.00.042.001","S41.G01.00.042.001"},
                    {"S40.G40.00.043","S41.G01.00.043"},
                    {"S40.G40.00.049.001","S41.G01.00.049.001"},
                    {"S40.G40.00.052.001","S41.G01.00.052.001"},
                    {"S40.G40.00.053.001","S41.G01.00.053.001"},
                    {"S40.G40.00.054","S41.G01.00.054"},
                    {"S40.G40.00.055.001","S41.G01.00.055.001"},
                    {"S40.G40.00.056.001","S41.G01.00.056.001"},
                    {"S40.G40.00.057.001","S41.G01.00.057.001"},
                    {"S40.G40.00.058.001","S41.G01.00.058.001"},
                    {"S40.G40.00.063.001","S41.G01.00.063.001"},
                    {"S40.G40.00.066.001","S41.G01.00.066.001"},
                    {"S40.G40.00.067.001","S41.G01.00.067.001"},
                    {"S40.G40.00.069.001","S41.G01.00.069.001"},
                    {"S40.G40.00.070.001","S41.G01.00.070.001"},
                    {"S40.G40.00.073.001","S41.G01.00.073.001"},
                    {"S40.G40.00.075.001","S41.G01.00.075.001"},
                    {"S40.G40.05.036","S41.G01.00.038"},
                    {"S40.G40.05.037.001","S41.G01.00.037.001"},
                    {"S40.G40.10.043","S41.G01.00.045"},
                    {"S40.G40.10.044.001","S41.G01.00.044.001"},
                    {"S44.G03.00.001","S44.G01.00.003.001"},
                    {"S44.G03.00.002","S44.G01.00.003.002"},
                    {"S44.G03.05.001","S41.G01.01.001"},
                    {"S44.G03.05.002","S41.G01.01.002"},
                    {"S44.G10.10.001","S41.G01.03.001"},
                    {"S44.G10.10.002.001","S41.G01.02.002.001"},
                    {"S44.G10.10.003.001","S41.G01.03.002.001"},
                    {"S44.G40.05.001","S41.G01.04.001"},
                    {"S44.G40.05.002","S41.G01.04.002"},
                    {"S44.G40.05.003.001","S41.G01.04.003.001"},
                    {"S45.G01.00.001.001","S45.G01.00.001.001"},
                    {"S45.G01.00.001.002","S45.G01.00.001.002"},
                    {"S45.G01.00.002","S45.G01.00.002"},
                    {"S45.G01.00.003","S45.G01.00.003"},
                    {"S45.G01.00.004","S45.G01.00.004"},
                    {"S45.G01.00.006","S45.G05.00.004"},
                    {"S45.G01.05.001.001","S45.G01.05.001.001"},
                    {"S45.G01.05.001.002","S45.G01.05.001.002"},
                    {"S45.G01.05.002","S45.G01.05.002"},
                    {"S45.G05.00.001","S45.G05.00.001"},
                    {"S45.G05.00.002","S45.G05.00.002"},
                    {"S45.G05.00.003","S45.G05.00.003"},
                    {"S45.G05.00.005","S45.G05.00.005"},
                    {"S45.G05.00.006","S45.G05.00.006"},
                    {"S45.G05.05.001","S45.G05.05.001"},
                    {"S45.G05.05.002","S45.G05.05.002"},
                    {"S45.G05.10.001","S45.G05.10.001"},
                    {"S45.G05.10.002","S45.G05.10.002"},
                    {"S45.G05.15.001.001","S45.G05.15.001.001"},
                    {"S45.G05.15.002.001","S45.G05.15.002.001"},
                    {"S45.G05.15.003.001","S45.G05.15.003.001"},
                    {"S45.G05.15.004.001","S45.G05.15.004.001"},
                    {"S45.G05.15.005.001","S45.G05.15.005.001"},
                    {"S45.G05.15.006.001","S45.G05.15.006.001"},
                    {"S45.G05.15.007.001","S45.G05.15.007.001"},
                    {"S45.G05.15.008.001","S45.G05.15.008.001"},
                    {"S45.G05.15.009.001","S45.G05.15.009.001"},
                    {"S45.G05.20.001","S45.G05.20.001"},
                    {"S45.G05.20.002.001","S45.G05.20.002.001"},
                    {"S45.G05.25.001","S45.G05.25.001"},
                    {"S45.G05.25.002","S45.G05.25.002"},
                    {"S45.G05.25.003","S45.G05.25.003"},
                    {"S45.G05.25.004","S45.G05.25.004"},
                    {"S48.G10.00.015","S41.G10.00.015"},
                    {"S48.G10.00.016","S41.G10.00.016"},
                    {"S48.G10.00.017","S41.G10.00.017"},
                    {"S48.G10.00.018","S41.G47.10.001.001"},
                    {"S54.G05.05.001","S41.G01.00.071"},
                    {"S56.G01.00.001","S66.G01.00.001"},
                    {"S56.G01.00.002.001","S66.G01.00.002.001"},
                    {"S56.G01.00.002.002","S66.G01.00.002.002"},
                    {"S56.G01.00.003","S66.G01.00.003"},
                    {"S56.G01.00.004","S66.G01.00.004"},
                    {"S56.G01.00.005","S66.G01.00.005"},
                    {"S56.G01.00.006","S66.G01.00.006"},
                    {"S56.G01.00.007","S66.G01.00.007"},
                    {"S56.G01.00.008","S66.G01.00.008"},
                    {"S56.G01.00.009","S66.G01.00.009"},
                    {"S56.G01.00.010","S66.G01.00.010"},
                    {"S56.G01.00.011","S66.G01.00.011"},
                    {"S56.G01.00.012","S66.G01.00.012"},
                    {"S56.G01.00.013","S66.G01.00.013"},
                    {"S56.G01.00.015","S66.G01.00.015"},
                    {"S56.G01.00.021","S66.G01.00.021"},
                    {"S56.G01.00.022","S66.G01.00.022"},
                    {"S56.G01.00.023.001","S66.G01.00.023.001"},
                    {"S56.G01.00.024.001","S66.G01.00.024.001"},
                    {"S56.G01.00.025.001","S66.G01.00.025.001"},
                    {"S56.G01.00.026","S66.G01.00.026"},
                    {"S60.G05.00.001","S46.G01.00.001"},
                    {"S60.G05.00.002","S46.G01.00.002"},
                    {"S60.G05.00.003","S46.G01.00.003"},
                    {"S60.G05.00.004","S46.G01.00.004"},
                    {"S60.G05.00.005","S46.G01.00.005"},
                    {"S60.G05.15.001.001","S46.G01.02.001.001"},
                    {"S60.G05.15.001.002","S46.G01.02.001.002"},
                    {"S60.G05.15.001.003","S46.G01.02.002"},
                    {"S60.G05.15.003.001","S46.G01.02.003.001"},
                    {"S65.G30.40.002","S41.G01.06.002.001"},
                    {"S65.G40.05.009","S41.G02.00.009"},
                    {"S65.G40.05.010","S41.G02.00.010"},
                    {"S65.G40.10.023.001","S41.G01.00.023.001"},
                    {"S65.G40.10.023.002","S41.G01.00.023.002"},
                    {"S65.G40.10.023.003","S41.G01.00.023.003"},
                    {"S70.G05.00.001","S70.G01.00.014"},
                    {"S70.G05.00.002","S70.G01.00.015"},
                    {"S70.G10.00.001","S70.G01.00.005"},
                    {"S70.G10.00.002.001","S70.G01.00.002.001"},
                    {"S70.G10.00.002.002","S70.G01.00.002.002"},
                    {"S70.G10.00.003.001","S70.G01.00.003.001"},
                    {"S70.G10.00.003.002","S70.G01.00.003.002"},
                    {"S70.G10.00.003.003","S70.G01.00.001"},
                    {"S70.G10.00.004.001","S70.G01.00.004.001"},
                    {"S70.G10.00.004.006","S70.G01.00.004.AdresseLibelleVoie"},
                    {"S70.G10.00.004.007","S70.G01.00.004.007"},
                    {"S70.G10.00.004.009","S70.G01.00.004.AdresseServiceDistribution"},
                    {"S70.G10.00.004.010","S70.G01.00.004.010"},
                    {"S70.G10.00.004.012","S70.G01.00.004.AdresseLocalite"},
                    {"S70.G10.00.004.013","S70.G01.00.004.013"},
                    {"S70.G10.00.011","S70.G01.00.011"},
                    {"S70.G10.00.013","S70.G01.00.013"},
                    {"S70.G10.05.001","S70.G01.00.006"},
                    {"S70.G10.10.001","S70.G01.00.010"},
                    {"S70.G10.15.001","S70.G01.01.001"},
                    {"S70.G10.15.002","S70.G01.01.002"},
                    {"S80.G01.00.001.002","S80.G01.00.001.002"},
                    {"S80.G01.00.002","S80.G01.00.002"},
                    {"S80.G01.00.003.001","S80.G01.00.003.001"},
                    {"S80.G01.00.003.006","S80.G01.00.003.AdresseLibelleVoie"},
                    {"S80.G01.00.003.007","S80.G01.00.003.007"},
                    {"S80.G01.00.003.009","S80.G01.00.003.AdresseServiceDistribution"},
                    {"S80.G01.00.003.010","S80.G01.00.003.010"},
                    {"S80.G01.00.003.012","S80.G01.00.003.AdresseLocalite"},
                    {"S80.G01.00.003.013","S80.G01.00.003.013"},
                    {"S80.G01.00.004.002","S80.G01.00.004.002"},
                    {"S80.G01.00.005","S80.G01.00.005"},
                    {"S80.G01.00.006","S80.G01.00.006"},
                    {"S80.G01.00.007.001","S80.G01.00.007.001"},
                    {"S80.G01.00.007.002","S80.G01.00.007.002"},
                    {"S80.G01.01.001","S80.G01.01.001"},
                    {"S80.G01.01.002","S80.G01.01.002"},
                    {"S80.G01.02.001","S80.G01.02.001"},
                    {"S80.G01.03.001","S80.G01.03.001"},
                    {"S80.G01.05.001","S80.G01.05.001"},
                    {"S80.G45.05.001","S80.G45.05.001"},
                    {"S80.G45.05.002","S80.G45.05.002"},
                    {"S80.G45.05.003","S80.G45.05.003.001"},
                    {"S80.G62.05.001","S80.G62.05.003"},
                    {"S80.G62.05.002","S80.G62.05.004.001"},
                    {"S80.G62.05.003","S80.G62.05.001"},
                    {"S80.G62.05.004","S80.G62.05.002.001"},
                    {"S80.G62.10.001","S80.G62.10.001"},
                    {"S80.G62.10.002.001","S80.G62.10.002.001"},
                    {"S80.G62.10.003.001","S80.G62.10.003.001"},
                };

		// secteurs d'adresse
		private const string TagAdresseLibelleVoie = "AdresseLibelleVoie";
		/// <summary>
		/// Mapped numbers that end with one of these tags do not name a real imported rubric. They
		/// mark address fields that GetValeurImportee assembles from numbered sub-rubrics of the
		/// stripped prefix.
		/// </summary>
		private const string TagAdresseServiceDistribution = "AdresseServiceDistribution";
		private const string TagAdresseLocalite = "AdresseLocalite";


		#region Table de convertion des valeurs de rubrique DADSU V08R10 en valeur DADSU V00X06

		/// <summary>
		/// Table de conversion entre le code nature de la déclaration V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionNatureDeclaration = new Dictionary<string, string>
		{
			{ "01", "01" },
			{ "02", "02" },
			{ "03", "01" },
			{ "04", "04" },
			{ "07", "07" },
			{ "08", "08" },
			{ "09", "08" },
			{ "12", "12" },
			{ "13", "13" },
		};

		/// <summary>
		/// Table de conversion entre les codes de salarié d'entreprise étrangère V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionSalarieEntrepriseEtrangere = new Dictionary<string, string>
		{
			{ "01", "01" },
			{ "02", "01" },
			{ "03", "02" },
			{ "04", "02" },
		};

		/// <summary>
		/// Table de conversion entre le code du lien de parenté entre le salarié et l'employeur V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionLienParenteSalarieEmployeur = new Dictionary<string, string>
		{
			{ "01", "01" },
			{ "02", "02" },
			{ "03", "03" },
			{ "04", "04" },
			{ "05", "90" },
		};

		/// <summary>
		/// Table de conversion entre le code de nature du contrat V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionCodeNatureContratTravail = new Dictionary<string, string>
		{
			{ "01", "01" },
			{ "02", "02" },
			{ "03", "03" },
			{ "04", "04" },
			{ "05", "05" },
			{ "06", "02" },
			{ "07", "02" },
			{ "08", "02" },
			{ "25", "02" },
			{ "26", "02" },
			{ "27", "27" },
			{ "28", "28" },
			{ "90", "90" }
		};

		/// <summary>
		/// Table de conversion entre le code d'exercice du travail V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionCodeModaliteActivite = new Dictionary<string, string>
		{
			{ "01", "90" },
			{ "02", "90" },
			{ "04", "04" },
			{ "05", "05" },
			{ "06", "06" },
			{ "07", "07" },
			{ "08", "08" },
			{ "09", "90" },
			{ "90", "90" }
		};

		/// <summary>
		/// Table de conversion entre le code statut categoriel conventionnel V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionCodeStatutCategorielConventionnel = new Dictionary<string, string>
		{
			{ "01", "04" },
			{ "02", "06" },
			{ "03", "06" },
			{ "04", "06" },
			{ "90", "06" }
		};

		/// <summary>
		/// Table de conversion entre code unité exprimant le temps de travail V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionCodeUniteExpressionTempsTravail = new Dictionary<string, string>
		{
			{"12", "31"},
			{"14", "32"},
			{"16", "10"},
			{"20", "36"},
			{"21", "20"},
			{"22", "21"},
			{"23", "33"},
			{"24", "34"},
			{"25", "12"},
			{"90", "90"}
		};

		/// <summary>
		/// Table de conversion entre le code de modalité d'exercice du travail V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionCodeModaliteExerciceTravail = new Dictionary<string, string>
		{
			{"01", "10"},
			{"02", "20"},
			{"04", "10"},
			{"05", "20"},
			{"06", "10"},
			{"07", "10"},
			{"08", "10"},
			{"09", "21"},
			{"10", "10"},
			{"90", "90"}
		};

		/// <summary>
		/// Table de conversion entre le code d'indemnité versées V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionCodeTypeIndemnitesVersees = new Dictionary<string, string>
		{
			{"01", "201"},
			{"02", "102"},
			{"03", "003"},
			{"04", "104"}
		};

		/// <summary>
		/// Table de conversion entre le code exonération spécifique pour la base brute exceptionnelle V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionBaseBruteExceptionnelleURSSAF = new Dictionary<string, string>
		{
			{"07", "07"},
			{"59", "59"},
			{"60", "60"},
			{"63", "63"},
			{"64", "64"},
			{"65", "65"}
		};

		/// <summary>
		/// Table de conversion entre le code exonération spécifique pour la base plafonnée exceptionnelle V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionBasePlafonneeExceptionnelle = new Dictionary<string, string>
		{
			{"07", "07"},
			{"65", "65"}
		};

		/// <summary>
		/// Table de conversion entre le code de type d'exonération V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionTypeExoneration = new Dictionary<string, string>
		{
			{"01", "01"},
			{"02", "02"},
			{"03", "03"},
			{"10", "10"},
			{"12", "12"},
			{"14", "14"},
			{"15", "15"},
			{"16", "16"},
			{"17", "17"},
			{"19", "19"},
			{"23", "23"},
			{"24", "24"},
			{"26", "26"},
			{"27", "27"},
			{"31", "31"},
			{"34", "34"},
			{"35", "35"},
			{"37", "37"},
			{"38", "38"},
			{"39", "39"},
			{"40", "40"},
			{"51", "51"},
			{"52", "52"},
			{"53", "53"},
		};

		/// <summary>
		/// Table de conversion entre le code du type de montant d'épargne salariale V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionTypeMontantEpargneSalarial = new Dictionary<string, string>
		{
			{"01", "01"},
			{"02", "02"},
			{"03", "31"},
			{"04", "43"}
		};

		/// <summary>
		/// Table de conversion entre le code du type de sommes exonérées V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionAutresTypeSommesExonerees = new Dictionary<string, string>
		{
			{"02", "02"},
			{"03", "03"},
			{"04", "04"},
			{"05", "05"}
		};

		/// <summary>
		/// Table de conversion entre le code de la modalité d'exonération de cotisation V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionModaliteExonerationCotisation = new Dictionary<string, string>
		{
			{"01", "04"},
			{"02", "01"}
		};

		/// <summary>
		/// Table de conversion entre le code de type de base spécifique AGIRC ARRCO V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionTypeBaseSpecifiqueAgircArrco = new Dictionary<string, string>
		{
			{"01", "01"},
			{"03", "03"},
			{"04", "04"},
			{"05", "05"},
			{"06", "06"},
			{"08", "08"},
			{"09", "09"},
			{"10", "10"},
			{"11", "11"},
			{"12", "12"},
			{"14", "14"},
			{"15", "15"},
			{"16", "16"},
			{"19", "19"},
			{"21", "21"},
			{"22", "22"},
			{"24", "24"},
			{"25", "25"},
			{"26", "26"},
			{"27", "27"},
			{"28", "28"},
			{"57", "57"},
			{"61", "61"},
			{"62", "62"},
			{"65", "65"},
			{"68", "68"},
		};

		/// <summary>
		/// Table de conversion entre le code de type de somme isolée AGIRC ARRCO V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionTypeSommeIsoleeAgircArrco = new Dictionary<string, string>
		{
			{"01", "01"},
			{"03", "03"},
			{"04", "01"},
			{"05", "01"},
			{"06", "01"}
		};

		/// <summary>
		/// Table de conversion entre le code nature de la base spécifique de cotisation V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionNatureBaseSpecifiqueCotisation = new Dictionary<string, string>
		{
			{"10", "10"},
			{"11", "11"},
			{"12", "12"},
			{"13", "10"},
			{"14", "14"},
			{"15", "15"},
			{"16", "10"},
			{"17", "17"},
			{"59", "59"},
			{"60", "60"},
			{"70", "70"},
			{"80", "80"},
		};

		/// <summary>
		/// Table de conversion entre le code inactivité V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionCodeInactivite = new Dictionary<string, string>
		{
			{"01", null},
			{"04", "110"},
			{"05", "112"},
			{"06", "114"},
			{"07", "507"},
			{"08", "108"},
			{"09", "100"},
			{"10", "113"},
			{"11", "110"},
			{"12", "501"},
			{"13", "200"},
			{"14", "203"},
			{"30", "413"},
			{"31", "401"},
			{"32", "205"},
			{"33", "205"},
			{"34", "413"},
			{"35", "601"},
			{"36", "413"},
			{"37", "413"},
			{"38", "301"},
			{"39", "602"},
			{"40", "413"},
			{"41", "501"},
			{"42", "501"},
			{"43", "106"},
			{"44", "113"},
			{"45", "113"},
			{"46", "107"},
			{"47", "109"},
			{"48", "204"},
			{"49", "101"},
			{"51", "520"},
			{"52", "201"},
			{"53", "413"},
			{"54", "501"},
			{"55", "413"},
			{"56", "413"},
			{"57", "413"},
			{"58", "413"},
			{"59", "413"},
			{"60", "413"},
			{"61", "519"},
			{"62", "701"},
			{"63", "206"},
		};

		/// <summary>
		/// Table de conversion entre le code des modalités d'indemnité des honoraires V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionHonorairesModalitesIndemnites = new Dictionary<string, string>
		{
			{"F", "01"},
			{"R", "02"},
			{"P", "03"}
		};

		/// <summary>
		/// Table de conversion entre le code de type de rémunération des honoraires V08R10 et v01.06
		/// </summary>
		private static readonly Dictionary<string, string> tableConversionHonorairesTypeRemuneration = new Dictionary<string, string>
		{
			{"01", "01"},
			{"02", "02"},
			{"03", "03"},
			{"04", "04"},
			{"05", "05"},
			{"06", "06"},
			{"07", "07"},
			{"08", "08"},
			{"09", "08"},
			{"10", "08"},
			{"11", "11"}
		};
		#endregion

		/// <summary>
		/// Keyed by destination rubric number, each entry names the code table used to translate
		/// that rubric's value. The same table serves both conversion directions. A rubric absent
		/// from this dictionary keeps its imported value unchanged. The S60.G05.00.001 entry shares
		/// tableConversionCodeInactivite with GetCodeInactivite.
		/// </summary>
		private readonly Dictionary<string, Dictionary<string, string>> tablesConversion = new Dictionary<string, Dictionary<string, string>>
		{
			{"S20.G01.00.004.001", tableConversionNatureDeclaration},
			{"S40.G10.00.006", tableConversionSalarieEntrepriseEtrangere},
			{"S40.G10.00.037", tableConversionLienParenteSalarieEmployeur},
			{"S40.G10.05.012.001", tableConversionCodeNatureContratTravail},
			{"S40.G10.05.013.004", tableConversionCodeModaliteActivite},
			{"S40.G10.05.015.001", tableConversionCodeStatutCategorielConventionnel},
			{"S40.G15.00.001", tableConversionCodeUniteExpressionTempsTravail},
			{"S40.G15.05.013.001", tableConversionCodeModaliteExerciceTravail},
			{"S40.G28.15.001", tableConversionCodeTypeIndemnitesVersees},
			{"S40.G30.02.001", tableConversionBaseBruteExceptionnelleURSSAF},
			{"S40.G30.03.001", tableConversionBasePlafonneeExceptionnelle},
			{"S40.G30.06.001", tableConversionTypeExoneration},
			{"S40.G30.10.001", tableConversionTypeMontantEpargneSalarial},
			{"S40.G30.20.001", tableConversionAutresTypeSommesExonerees},
			{"S44.G03.00.001", tableConversionModaliteExonerationCotisation},
			{"S44.G10.10.001", tableConversionTypeBaseSpecifiqueAgircArrco},
			{"S44.G40.05.001", tableConversionTypeSommeIsoleeAgircArrco},
			{"S45.G05.20.001", tableConversionNatureBaseSpecifiqueCotisation},
			{"S60.G05.00.001", tableConversionCodeInactivite},
			{"S70.G10.10.001", tableConversionHonorairesModalitesIndemnites},
			{"S70.G10.15.001", tableConversionHonorairesTypeRemuneration},
		};

		/// <summary>
		/// Beyond the base-class arguments, this class keeps only the tables initialised above.
		/// </summary>
		internal DADSUPaieImportV08R10( DADSUPaie dadsuPaie, DADSUTxt dadsuTxt, int seuilDecoupage ) : base( dadsuPaie, dadsuTxt, seuilDecoupage )
		{
		}

		#region Méthodes de l'interface IDADSUImport

        /// <summary>
		/// Méthode de préparation à la génération de la DADSU
		/// </summary>
		/// <remarks>L'itérateur utilisé pour l'import est celui par défaut</remarks>
		internal override void PreparationGenerationDADSU()
		{
            // These calls run strictly in sequence: the stored declaration is emptied before the
            // checks and the three imports. Establishments are imported before employees, and
            // employees before fees.
            VideDadsuStockee();

			// Verification que les établissements et les salariés existent bien dans le dossier
            VerifieEtablissementsEtSalaries();

            ImporteEtablissementsDadsuTxt();
            ImporteSalariesDadsuTxt();
            ImporteHonoraires();
		}

        #endregion

        /// <summary>
        /// Pour la version DADSUPaieImportV08R10, le code de motif d'inactivité est converti via la table de conversion
        /// </summary>
        internal override string GetCodeInactivite( string motif )
        {
            // Examples: "09" gives "100", and "32" and "33" both give "205". The code "01", any
            // code missing from the table, and a null or empty motif all give null.
            return _getCodeInactiviteFromCodeInactiviteV08R10( motif ); 
        }

        #region Surcharge des méthodes de la classe de base
        /// <summary>
        /// Retourne la valeur d'import pour la rubrique destination
        /// </summary>
        internal override string GetValeur( RubriqueDonneePaie rubrique, RubriqueGroupe groupeOrigine, ref bool valeurImportee )
        {
            // alogrigthme spécifique
            string valeur = null;
            // A rubric handled by _appliqueAlgoSpecifique counts as imported even when the value
            // it computed is null. The base lookup is then never tried for it.
            if ( _appliqueAlgoSpecifique( rubrique, ref valeur ) )
            {
                valeurImportee = true;
                return valeur;
            }

            // A rubric with no entry in the number map, or the nature rubric of its own nature
            // group, is reported as not imported and gets no value.
            if ( !_rubriqueDoitEtreImportee( rubrique ) )
            {
                valeurImportee = false;
                return null;
            }

            // Every remaining rubric uses the base-class lookup with the origin group supplied by
            // the caller.
            return base.GetValeur( rubrique, groupeOrigine, ref valeurImportee );
        }

        internal override string GetValeurImportee( VersionDADSU_Cahier versionOrigine, RubriqueDonneePaie rubriqueDestination, RubriqueGroupe groupeAImporter )
        {
            string valeurImportee = null;

            // Translates the destination number into the number to search in the imported group.
            // For example, S40.G10.05.016 becomes S41.G01.00.016, and an unmapped number gives
            // null.
            string numeroRubriqueV08R10 = GetNumeroRubrique( rubriqueDestination.Numero );

            // si la rubrique est numérique, il faut faire une attention particulière à la valeur et la convertir
            // en une valeur de type numérique (avec vigule en guise de séparateur des décimales)
            var rubriqueCahierTechnique = rubriqueDestination.RubriqueCahierTechnique;
            // Numeric rubrics never read the raw string. They go through the amount reader, which
            // applies the sign rubric, and then through the divisor.
            if ( rubriqueCahierTechnique.Nature == TypeNature.Numerique )
            {
                // If the amount rubric is missing or its text doesn't parse, valeurImportee stays
                // null, and the rubric default is applied at the end.
                decimal? valeurNumerique = _getValeurNumeriqueDecimal( groupeAImporter, numeroRubriqueV08R10 );
                if ( valeurNumerique.HasValue )
                {
                    var diviseur = _getDiviseurValeurNumerique( numeroRubriqueV08R10 );
                    if ( diviseur > 1 )
                    {
                        valeurNumerique /= diviseur;
                    }

                    // Formatting is delegated to the destination rubric, so the decimal separator
                    // and precision follow that rubric, not the source text.
                    valeurImportee = rubriqueDestination.DecimalToString( valeurNumerique.Value );
                }
            }
            else if ( numeroRubriqueV08R10.IndexOf( TagAdresseLibelleVoie ) >= 0 )
            {
                // adresse
                numeroRubriqueV08R10 = numeroRubriqueV08R10.Replace( TagAdresseLibelleVoie, "" );

                // complement adresse
                string complement = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeAImporter, numeroRubriqueV08R10 + "003", DadsuTxt.MessageInitial, null, 0 );
                // For a mapped number such as S10.G01.00.003.AdresseLibelleVoie, removing the tag
                // leaves S10.G01.00.003. as a prefix. The sub-rubrics .003, .004 and .006 are
                // appended to that prefix and read from the imported group.
                string numeroVoie = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeAImporter, numeroRubriqueV08R10 + "004", DadsuTxt.MessageInitial, null, 0 );
                string MotPostal = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeAImporter, numeroRubriqueV08R10 + "006", DadsuTxt.MessageInitial, null, 0 );

                // The three parts are joined with single spaces, and empty parts are skipped. For
                // example, complement "B", an empty number and street "RUE X" give "B RUE X". If
                // all three are empty, the result stays null.
                valeurImportee = complement;
                if ( !string.IsNullOrEmpty( numeroVoie ) )
                {
                    if ( string.IsNullOrEmpty( valeurImportee ) )
                        valeurImportee = numeroVoie;
                    else
                        valeurImportee = valeurImportee + " " + numeroVoie;
                }

                if ( !string.IsNullOrEmpty( MotPostal ) )
                {
                    if ( string.IsNullOrEmpty( valeurImportee ) )
                        valeurImportee = MotPostal;
                    else
                        valeurImportee = valeurImportee + " " + MotPostal;
                }
            }
            else if ( numeroRubriqueV08R10.IndexOf( TagAdresseLocalite ) >= 0 )
            {
                // The locality is taken from sub-rubric .009 of the stripped prefix. When that is
                // empty, it falls back to .012.
                numeroRubriqueV08R10 = numeroRubriqueV08R10.Replace( TagAdresseLocalite, "" );
                valeurImportee =
                    DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeAImporter, numeroRubriqueV08R10 + "009", DadsuTxt.MessageInitial, null, 0 );
                if ( string.IsNullOrEmpty( valeurImportee ) )
                    valeurImportee =
                        DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeAImporter, numeroRubriqueV08R10 + "012", DadsuTxt.MessageInitial, null, 0 );
            }
            else if ( numeroRubriqueV08R10.IndexOf( TagAdresseServiceDistribution ) >= 0 )
            {
                // The distribution service is filled from sub-rubric .012 only when .009 holds a
                // value. Otherwise it stays null and the rubric default is used.
                numeroRubriqueV08R10 = numeroRubriqueV08R10.Replace( TagAdresseServiceDistribution, "" );
                string serviceDistribution =
                    DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeAImporter, numeroRubriqueV08R10 + "009", DadsuTxt.MessageInitial, null, 0 );
                if ( !string.IsNullOrEmpty( serviceDistribution ) )
                    valeurImportee = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeAImporter, numeroRubriqueV08R10 + "012", DadsuTxt.MessageInitial, null, 0 );
            }
            else
                valeurImportee = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeAImporter, numeroRubriqueV08R10, DadsuTxt.MessageInitial, null, 0 );

            // The version steps stack. From V01X07 on, codes pass through the V08R10-to-v01.06
            // conversion. From V01X08 on, that result also passes through the v01.06-to-V01X07
            // step, and in that order. Below V01X07 the imported value is kept as read.
            if ( (int)DadsuStockee.Version >= (int)VersionDADSU_Cahier.V01X07 )
            {
                valeurImportee = _convertirValeurV08R10EnV01X06( groupeAImporter, rubriqueDestination, valeurImportee );
            }

            if ( (int)DadsuStockee.Version >= (int)VersionDADSU_Cahier.V01X08 )
            {
                valeurImportee = _convertirValeurV01X06EnV01X07( groupeAImporter, rubriqueDestination, valeurImportee );
            }

            // An empty result is replaced by the destination rubric's default, whether the value
            // was absent in the source or dropped to null by a conversion table with no entry for
            // the code.
            if ( string.IsNullOrEmpty( valeurImportee ) )
            {
                valeurImportee = ValeurParDefautSiValeurAbsente( rubriqueDestination );
            }

            return valeurImportee;
        }

        /// <summary>
        /// Chooses the conversion by destination rubric number. The country rubrics and the three
        /// family-situation rubrics are handled before the generic per-rubric table.
        /// </summary>
        private string _convertirValeurV08R10EnV01X06( RubriqueGroupe groupeV08R10, RubriqueDonnee rubrique, string valeurV08R10 )
        {
            // The two country rubrics use GetPaysCodeISO2 instead of a code table.
            if ( rubrique.Numero == "S30.G01.00.012" || rubrique.Numero == "S30.G01.00.013" )
            {
                // Info sur les pays sur 2 positions en v01.07 au lieu de 3 en v0106
                return GetPaysCodeISO2( valeurV08R10 );
            }

            // situation de famille
            if ( rubrique.Numero == "S40.G20.00.018.002" )
            {
                // formatée
                string situationFamilleMinEtrang = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeV08R10,
                    "S41.G01.00.018.002", DadsuTxt.MessageInitial, null, 0 );

                if ( string.IsNullOrEmpty( situationFamilleMinEtrang ) )
                {
                    // saisie libre
                    situationFamilleMinEtrang = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeV08R10, "S41.G01.00.018.001", DadsuTxt.MessageInitial, null, 0 );
                }

                return situationFamilleMinEtrang;
            }

            // Same pattern as above, with the formatted value read from S41.G01.00.018.003.
            if ( rubrique.Numero == "S40.G20.00.018.003" )
            {
                // formatée
                string situationFamilleFranco = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeV08R10,
                    "S41.G01.00.018.003", DadsuTxt.MessageInitial, null, 0 );

                if ( string.IsNullOrEmpty( situationFamilleFranco ) )
                {
                    // saisie libre
                    situationFamilleFranco = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeV08R10, "S41.G01.00.018.001", DadsuTxt.MessageInitial, null, 0 );
                }

                return situationFamilleFranco;
            }

            // Same pattern, with the formatted value read from S41.G01.00.018.004.
            if ( rubrique.Numero == "S40.G20.00.018.004" )
            {
                // formatée
                string situationFamilleJusticeEtrangere = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeV08R10,
                    "S41.G01.00.018.004", DadsuTxt.MessageInitial, null, 0 );

                if ( string.IsNullOrEmpty( situationFamilleJusticeEtrangere ) )
                {
                    // saisie libre
                    situationFamilleJusticeEtrangere = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeV08R10,
                        "S41.G01.00.018.001", DadsuTxt.MessageInitial, null, 0 );
                }

                return situationFamilleJusticeEtrangere;
            }

            // All other rubrics use the per-rubric table. When no table exists, the value is
            // returned unchanged. When the table exists but lacks the code, the result is null.
            return _convertirValeurV08R10EnV01X06ViaTableConvertion( rubrique.Numero, valeurV08R10 );
        }

        private string _convertirValeurV01X06EnV01X07( RubriqueGroupe groupeV08R10, RubriqueDonnee rubrique, string valeurV01X06 )
        {
            // Only these two rubrics are changed, and only the code "03" becomes "02". Every other
            // value, null included, passes through unchanged.
            if(rubrique.Numero == "S10.G01.01.001.001" || rubrique.Numero == "S30.G01.00.007")
            {
                if(valeurV01X06 == "03")
                {
                    return "02";
                }
            }

            return valeurV01X06;
        }

        /// <summary>
        /// Reverse conversion, used when locating an origin group, to turn a destination nature
        /// code back into the V08R10 code to search for. With many-to-one tables it yields a single
        /// one of the matching source codes.
        /// </summary>
        private string _convertirValeurV01X06EnV08R10( RubriqueDonnee rubrique, string valeurV01X06 )
        {
            return _convertirValeurV01X06EnV08R10ViaTableConvertion( rubrique.Numero, valeurV01X06 );
        }

        /// <summary>
        /// Returns true when the rubric is one of the specially computed ones. Whatever this method
        /// leaves in valeur, null included, is then final. Returns false for every other rubric, so
        /// the normal import runs.
        /// </summary>
        private bool _appliqueAlgoSpecifique( RubriqueDonneePaie rubrique, ref string valeur )
        {
            if ( rubrique.Numero == "S40.G10.00.005" )
            {
                // c'est un rubrique file (France). Ensuite pour ne pas avoir à tout réécrire en fonction de l'import.
                // La valeur 10 = c'est identique à l'adresse de sécu sociale.
                valeur = "10";
                return true;
            }
            else if ( rubrique.Numero == "S40.G10.00.009.002" )
            {
                // les autres cas que 51 sont irrécupérables dans l'import ? on met systématiquement 16 = code de l'agence
                // d'affectation du salarié.
                valeur = "16";
                return true;
            }
            else if ( rubrique.Numero == "S40.G10.05.012.003" )
            {
                // on va chercher la valeur du code du contrat V08R10 par rapport à la v01.06
                string codeNatureContratV01X06 = DadsuPaie.FindValeurDonneeSoeur_AsString_ImportV08R10( rubrique, "S40.G10.05.012.001",
                    DadsuPaie.MessageInitial, null, 0 );
                // Reads the destination-side sister rubric S40.G10.05.012.001. Only its codes
                // "01", "02", "27" and "28" produce "90". Any other code, or a missing sister,
                // gives null.
                if ( codeNatureContratV01X06 == "01" || codeNatureContratV01X06 == "02" || codeNatureContratV01X06 == "27" || codeNatureContratV01X06 == "28" )
                {
                    valeur = "90";
                }
                else
                {
                    valeur = null;
                }

                return true;
            }
            else if ( rubrique.Numero == "S40.G40.05.037.001" )
            {
                // Cumulative amount: the destination number maps to S41.G01.00.037.001. That
                // number is 18 characters long, so its sign is read from S41.G01.00.037.002. It is
                // not in the divisor list, so the divisor stays 1.
                var ficheNonImportee = GetFicheImport( rubrique.Source, rubrique.GetCurrentObjetPaie() );
                if ( ficheNonImportee != null )
                {
                    var groupeNonImporte = ficheNonImportee.Groupe;
                    if ( groupeNonImporte != null )
                    {
                        var numRub_Non_V08R10 = GetNumeroRubrique( rubrique.Numero );
                        decimal? valeurNum = _getValeurNumeriqueDecimal( groupeNonImporte, numRub_Non_V08R10 );
                        if ( valeurNum.HasValue )
                        {
                            var diviseur = _getDiviseurValeurNumerique( numRub_Non_V08R10 );
                            if ( diviseur > 1 )
                            {
                                valeurNum /= diviseur;
                            }

                            // The amount is formatted before the nature check. It is only kept
                            // when the destination nature matches.
                            var cumulValeurFormatee = rubrique.DecimalToString( valeurNum.Value );
                            // valeur arrives null from GetValeur, so this test passes on that call
                            // path.
                            if ( string.IsNullOrEmpty( valeur ) )
                            {
								var parentCumulNonImporte = rubrique.Parent;
								// When the parent group is not a nature group, valeur stays null,
								// but the method still returns true.
								if (parentCumulNonImporte is IRubriqueGroupeNature rubriqueGroupeNature)
								{
									var numeroRubriquesNatureAssocieesCumul = new[]
										{
											"S41.G01.00.038",
											"S41.G01.00.039",
											"S41.G01.00.040",
											"S41.G01.00.041"
										};
									string natureCumulNonImporteV08R10 = null;
									// The first non-empty value among these four nature rubrics in
									// the imported group decides the nature. The loop stops
									// reading once one rubric has a value.
									foreach ( var numeroRubriqueNature in numeroRubriquesNatureAssocieesCumul )
									{
										natureCumulNonImporteV08R10 = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeNonImporte,
											numeroRubriqueNature, DadsuPaie.MessageInitial, null, 0 );
										if (!string.IsNullOrEmpty(natureCumulNonImporteV08R10))
										{
											break;
										}
									}

									// && binds tighter than ||, so each clause pairs one
									// destination nature code with one imported letter. For
									// example, CodeNature "02" with nature "L" copies the amount,
									// while "02" with "N" leaves valeur null.
									if (rubriqueGroupeNature.CodeNature == "01" && natureCumulNonImporteV08R10 == "N" || rubriqueGroupeNature.CodeNature == "02" && natureCumulNonImporteV08R10 == "L" ||
									    rubriqueGroupeNature.CodeNature == "03" && natureCumulNonImporteV08R10 == "V" || rubriqueGroupeNature.CodeNature == "09" && natureCumulNonImporteV08R10 == "A")
									{
										valeur = cumulValeurFormatee;
									}
                                }
                            }
                        }
                    }
                }

                return true;
            }
            else if ( rubrique.Numero == "S40.G40.10.044.001" )
            {
                var ficheNonImportee = GetFicheImport( rubrique.Source, rubrique.GetCurrentObjetPaie() );
                if ( ficheNonImportee != null )
                {
                    var groupeNonImporte = ficheNonImportee.Groupe;
                    if ( groupeNonImporte != null )
                    {
                        var numRub_Non_V08R10 = GetNumeroRubrique( rubrique.Numero );
                        decimal? valeurNum = _getValeurNumeriqueDecimal( groupeNonImporte, numRub_Non_V08R10 );
                        if ( valeurNum.HasValue )
                        {
                            var diviseur = _getDiviseurValeurNumerique( numRub_Non_V08R10 );
                            if ( diviseur > 1 )
                            {
                                valeurNum /= diviseur;
                            }

                            var cumulValeurFormatee = rubrique.DecimalToString( valeurNum.Value );
                            if ( string.IsNullOrEmpty( valeur ) )
                            {
								var parentCumulNonImporte = rubrique.Parent;
								if (parentCumulNonImporte is IRubriqueGroupeNature rubriqueGroupeNature)
                                {
									var numeroRubriquesNatureAssocieesCumul = new[]
										{
											"S41.G01.00.045",
											"S41.G01.00.046",
											"S41.G01.00.047",
											"S41.G01.00.048"
										};
									string natureCumulNonImporteV08R10 = null;
									foreach ( var numeroRubriqueNature in numeroRubriquesNatureAssocieesCumul )
									{
										natureCumulNonImporteV08R10 = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeNonImporte,
											numeroRubriqueNature, DadsuPaie.MessageInitial, null, 0 );
										if (!string.IsNullOrEmpty(natureCumulNonImporteV08R10))
										{
											break;
										}
									}
									
									// Pairs checked: 01/F, 02/R, 03/P and 04/D. Any other
									// combination, or no nature value found, leaves valeur null.
									if (rubriqueGroupeNature.CodeNature == "01" && natureCumulNonImporteV08R10 == "F" || rubriqueGroupeNature.CodeNature == "02" && natureCumulNonImporteV08R10 == "R" ||
									    rubriqueGroupeNature.CodeNature == "03" && natureCumulNonImporteV08R10 == "P" || rubriqueGroupeNature.CodeNature == "04" && natureCumulNonImporteV08R10 == "D")
									{
										valeur = cumulValeurFormatee;
									}
								}
							}
                        }
                    }
                }

                return true;
            }
            else if ( rubrique.Numero == "S44.G03.05.001" || rubrique.Numero == "S44.G03.05.002" )
            {
                // Gestion de la syntaxe du pôle Société
                RubriqueGroupe parentGroupe = rubrique.Parent;
                // The destination group's Indice selects the AGIRC-ARRCO group at the same
                // position in the imported fiche. For example, Indice 1 takes the second group. An
                // index past the end of the list, or a negative Indice, leaves valeur null.
                if ( parentGroupe != null && parentGroupe.Indice >= 0 )
                {
                    var ficheNonImportee = GetFicheImport( rubrique.Source, rubrique.GetCurrentObjetPaie() );
                    var groupesAGIRCARRCO = GetGroupesAGIRCARRCO( ficheNonImportee );
                    RubriqueGroupe groupeNonCouvert = (parentGroupe.Indice < groupesAGIRCARRCO.Count) ? groupesAGIRCARRCO[parentGroupe.Indice] : null;
                    if ( groupeNonCouvert != null )
                    {
                        var numRub_Non_V08R10 = GetNumeroRubrique( rubrique.Numero );
                        // The destination numbers S44.G03.05.001 and .002 map to S41.G01.01.001
                        // and .002, which are read directly without sign or divisor.
                        valeur = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupeNonCouvert, numRub_Non_V08R10, DadsuTxt.MessageInitial, null, 0 );
                    }
                }

                return true;
            }

            else if ( rubrique.Numero == SxxConstantes.GetDonnee_MontantRemunerationRetenuCalculReduction( rubrique.Dadsu.Version ) )
            {
                // Montant de rémunération annuelle
                FAncetre ficheImport;
                // The out fiche is passed on as an FSalarie. Any other fiche type, or no fiche,
                // gives a null value.
                RubriqueGroupe groupeOrigine = GetGroupeOrigine( rubrique, out ficheImport );
                valeur = _MontantRemunerationAnnualisationFillon( ficheImport as FSalarie, rubrique );
                return true;
            }
            else if ( rubrique.Numero == "S70.G10.05.002" )
            {
                // The imported fee fiche must be an FHonorairesV08R10. Otherwise groupe is null
                // and valeur stays null.
                FHonorairesV08R10 honoraireV08R10 = GetFicheImport( rubrique.Source, rubrique.GetCurrentObjetPaie() ) as FHonorairesV08R10;
                RubriqueGroupe groupe = honoraireV08R10?.Groupe;
                if ( groupe != null )
                {
                    decimal? valeurNumerique = null;

                    // Montant net retenu dans l'assiette des cotisations de sécurité sociale
                    List<RubriqueGroupe> groupesPeriodes = DadsuPaie.FindGroupesDescendantsContenantValeur_ImportV08R10(groupe, "S70.G01.01", "S70.G01.01.001",
                        "10",
                        DadsuTxt.MessageInitial, null, 0 );
                    
                    // Only the first S70.G01.01 group whose S70.G01.01.001 equals "10" is used.
                    // Its S70.G01.01.002 is 14 characters long, so the amount is read without a
                    // sign rubric, and no divisor is applied.
                    if ( groupesPeriodes.Count > 0 )
                    {
                        valeurNumerique = _getValeurNumeriqueDecimal( groupesPeriodes[0], "S70.G01.01.002" );
                    }

                    if ( valeurNumerique.HasValue )
                    {
                        RubriqueGroupe parentGroupePaie = rubrique.Parent;
                        var groupeNew = parentGroupePaie as IRubriqueGroupeNature;
                        if ( groupeNew != null )
                        {
                            var numeroRubriquesNatureAssocieesCumul = new[]
                                {
                                    "S70.G01.00.006",
                                    "S70.G01.00.007",
                                    "S70.G01.00.008",
                                    "S70.G01.00.016",
                                    "S70.G01.00.009",
                                };

                            // The first non-empty nature among the five rubrics, in array order,
                            // is matched against the destination CodeNature. The pairs 01/N, 02/L,
                            // 03/V, 04/T and 09/A copy the amount. Any other pairing leaves valeur
                            // null.
                            string natureV08R10 = null;
                            foreach ( var numeroRubriqueNature in numeroRubriquesNatureAssocieesCumul )
                            {
                                natureV08R10 = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10( groupe,
                                    numeroRubriqueNature, DadsuPaie.MessageInitial, null, 0 );
                                if ( !string.IsNullOrEmpty( natureV08R10 ) )
                                {
                                    break;
                                }
                            }

                            if ( groupeNew.CodeNature == "01" && natureV08R10 == "N" )
                            {
                                valeur = rubrique.DecimalToString( valeurNumerique.Value );
                            }
                            else if ( groupeNew.CodeNature == "02" && natureV08R10 == "L" )
                            {
                                valeur = rubrique.DecimalToString( valeurNumerique.Value );
                            }
                            else if ( groupeNew.CodeNature == "03" && natureV08R10 == "V" )
                            {
                                valeur = rubrique.DecimalToString( valeurNumerique.Value );
                            }
                            else if ( groupeNew.CodeNature == "04" && natureV08R10 == "T" )
                            {
                                valeur = rubrique.DecimalToString( valeurNumerique.Value );
                            }
                            else if ( groupeNew.CodeNature == "09" && natureV08R10 == "A" )
                            {
                                valeur = rubrique.DecimalToString( valeurNumerique.Value );
                            }
                        }
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Gatekeeper for the base import. The nature rubric itself is excluded here, because its
        /// value comes from the nature group rather than from imported data.
        /// </summary>
        private bool _rubriqueDoitEtreImportee( RubriqueDonneePaie rubrique )
        {
            string numeroRubriqueV08R10 = GetNumeroRubrique( rubrique.Numero );
            // An unmapped destination number has nowhere to read from in the imported data.
            if ( string.IsNullOrEmpty( numeroRubriqueV08R10 ) ) return false;

            #region Contrôle sur les rubriques de NATURE DE BASE PLAFONNEE, NATURE DE CUMUL, NATURE DE VALORISATION, NATURE DE REMUNERATION
            var groupeParent = rubrique.Parent;
            var parentGroupeNature = groupeParent as IRubriqueGroupeNature;
            if ( parentGroupeNature != null )
            {
                // Si la rubrique est une rubrique nature (ou autres chose qui ressemble à ca)
                if ( rubrique.Numero == parentGroupeNature.RubriqueNature.Numero )
                {
                    return false;
                }
            }
            #endregion

            return true;
        }
        #endregion

        #region Méthodes utilitaires
        /// <summary>
        /// Retourne <code>100</code> si la rubrique contient un valeur numérique dont l'affichage V08R10 doit être divisé par 100.
        /// Retourne <code>1</code> sinon.
        /// </summary>
        private int _getDiviseurValeurNumerique( string numeroRubriqueV08R10 )
        {
            // Compares against mapped, import-side numbers, so callers pass the result of
            // GetNumeroRubrique. For example, S41.G30.12.002 gives 100, and a stored 250 becomes
            // 2.5. Every number not listed gives 1.
            if ((numeroRubriqueV08R10 == "S41.G01.00.020") ||
                (numeroRubriqueV08R10 == "S41.G01.00.028") ||
                (numeroRubriqueV08R10 == "S41.G15.05.025.002") ||
                (numeroRubriqueV08R10 == "S41.G15.05.025.003") ||
                (numeroRubriqueV08R10 == "S41.G30.11.001.002") ||
                (numeroRubriqueV08R10 == "S41.G30.12.002") ||
                (numeroRubriqueV08R10 == "S41.G30.12.003") ||
                (numeroRubriqueV08R10 == "S41.G30.36.003") ||
                (numeroRubriqueV08R10 == "S41.G47.10.001.001") ||
                (numeroRubriqueV08R10 == "S44.G01.00.002") ||
                (numeroRubriqueV08R10 == "S44.G01.00.003.002") ||
                (numeroRubriqueV08R10 == "S45.G05.15.001.001") ||
                (numeroRubriqueV08R10 == "S45.G05.15.002.001") ||
                (numeroRubriqueV08R10 == "S45.G05.15.003.001") ||
                (numeroRubriqueV08R10 == "S45.G05.15.004.001") ||
                (numeroRubriqueV08R10 == "S45.G05.15.005.001") ||
                (numeroRubriqueV08R10 == "S45.G05.15.006.001") ||
                (numeroRubriqueV08R10 == "S45.G05.15.007.001") ||
                (numeroRubriqueV08R10 == "S45.G05.15.008.001") ||
                (numeroRubriqueV08R10 == "S45.G05.15.009.001") ||
                (numeroRubriqueV08R10 == "S45.G05.20.002.001") ||
                (numeroRubriqueV08R10 == "S46.G01.02.002") ||
                (numeroRubriqueV08R10 == "S66.G01.00.010") ||
                (numeroRubriqueV08R10 == "S66.G01.00.011") ||
                (numeroRubriqueV08R10 == "S80.G45.05.003.001")
                )
                return 100;
            
            return 1;
        }

        private string _MontantRemunerationAnnualisationFillon( FSalarie fSalarieImport, RubriqueDonneePaie rubrique )
        {
            // Without a salarié fiche the result is null. With a fiche but no matching group, the
            // sum stays 0 and that zero is formatted.
            if ( fSalarieImport == null ) return null;

            decimal somme = 0;

            // On additionne la totalité des montants des assiettes plafonnées du bloc Détermination de l'Annualisateur Fillon 
            foreach ( FSalariePeriodeActivite periodeActivite in fSalarieImport.PeriodesActivite )
            {
                if ( periodeActivite.Groupe != null )
                {
                    // The S41.G01.06 groups of each activity period are scanned. Periods without a
                    // group are skipped.
                    List<RubriqueGroupe> groupesAssietteReduction = DadsuPaie.FindGroupesDescendants_ImportV08R10(
                        periodeActivite.Groupe, "S41.G01.06", DadsuTxt.MessageInitial, null, 0 );
                    foreach ( RubriqueGroupe groupeAssietteReduction in groupesAssietteReduction )
                    {
                        string nature = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(
                            groupeAssietteReduction, "S41.G01.06.001", DadsuTxt.MessageInitial, null, 0 );
                        if ( nature == "33" )
                        {
                            decimal? valeur = _getValeurNumeriqueSigne( groupeAssietteReduction, "S41.G01.06.002.001", "S41.G01.06.002.002" );
                            if ( valeur.HasValue )
                            {
                                somme += valeur.Value;
                            }
                        }
                    }
                }
            }

            return rubrique.DecimalToString( somme );
        }

        private decimal? _getValeurNumeriqueDecimal( RubriqueGroupe groupeV08R10, string numeroRubriqueMontantV08R10 )
        {
            // Derives the sign rubric from the amount number. Numbers that are not 18 characters
            // long get no sign rubric, and their amount is read unsigned.
            string numeroRubriqueSigneV08R10 = null;
            // la règle pour les signes dans la v08r10 est que si le montant est de type "XXXXXXXXX.YY", le signe est
            //  dans la rubrique "XXXXXXXXX.YYN". Si l'extension est 001, l'extension du signe est numéro en 002
            if ( numeroRubriqueMontantV08R10.Length == 18 )
            {
                string extension = numeroRubriqueMontantV08R10.Substring( 15, 3 );
                short numero = 0;
                if ( short.TryParse( extension, out numero ) )
                    numeroRubriqueSigneV08R10 = numeroRubriqueMontantV08R10.Substring( 0, 15 ) + (numero + 1).ToString( "000" );
            }

            return _getValeurNumeriqueSigne( groupeV08R10, numeroRubriqueMontantV08R10, numeroRubriqueSigneV08R10 );
        }

        private decimal? _getValeurNumeriqueSigne( RubriqueGroupe groupeV08R10, string numeroRubriqueMontantV08R10, string numeroRubriqueSigneV08R10 )
        {
            // A missing amount rubric gives null. So does a value that StringToNullableDecimal
            // cannot turn into a decimal.
            RubriqueDonnee rubriqueMontantV08R10 = DadsuPaie.FindDonneeDescendant_ImportV08R10( groupeV08R10, numeroRubriqueMontantV08R10, DadsuTxt.MessageInitial, null, 0 );
            if ( rubriqueMontantV08R10 == null ) return null;

            decimal? valeurNumerique = DADSUDecimalHelper.StringToNullableDecimal( rubriqueMontantV08R10.Valeur );
            if ( !valeurNumerique.HasValue ) return null;

            // Traitement du signe
            if ( !string.IsNullOrEmpty( numeroRubriqueSigneV08R10 ) )
            {
                // The sign is looked up as a sister of the amount rubric, so it must sit in the
                // same group. Only the value "N" negates. Any other or missing sign keeps the
                // amount positive.
                var valeurSigne = DadsuPaie.FindValeurDonneeSoeur_AsString_ImportV08R10( rubriqueMontantV08R10, numeroRubriqueSigneV08R10,
                    DadsuTxt.MessageInitial, null, 0 );
                if ( valeurSigne == "N" )
                {
                    valeurNumerique = -valeurNumerique;
                }
            }

            return valeurNumerique.Value;
        }

        private FHonorairesV08R10 _getFicheHonoraireV08R10( IDADSUHonoraire honoraire )
        {
            // Both the establishment and the beneficiary must be present. Otherwise no fee entry
            // is searched and null is returned.
            var etablissement = honoraire.DADSUEtablissement.EtablissementDADSU?.Etablissement;
            var beneficiaire = honoraire.BeneficiaireDADSU;
            if ( etablissement != null && beneficiaire != null )
            {
                foreach ( var item in DadsuTxt.GetAllHonorairesV08R10() )
                {
                    var sirenNicBenef = item.SirenBeneficiaire + item.NicBeneficiaire;
                    // The beneficiary's SIREN and NIC are concatenated and kept only if
                    // VerifyFrenchSIRET accepts them. Otherwise the result is null, which then
                    // matches only a beneficiary whose Siret is also null.
                    if ( !Valdera.Kernel.Core.Helper.UbiString.VerifyFrenchSIRET(sirenNicBenef) )
                    {
                        sirenNicBenef = null;
                    }
                    // All five fields must match as exact strings. The first matching fee entry in
                    // GetAllHonorairesV08R10 order wins.
                    if (item.NicEtablissement == etablissement.Nic && item.NomBeneficiaire == beneficiaire.Nom &&
                        item.PrenomBeneficiaire == beneficiaire.Prenom && sirenNicBenef == beneficiaire.Siret 
                        && item.RaisonSocialeBeneficiaire == beneficiaire.RaisonSociale
                        )
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        #region Méthode ajout suppression

        /// <summary>
        /// Finds the imported group that corresponds to an add-delete destination group, by
        /// position among the groups carrying the mapped group number. groupe must have at least
        /// one key rubric.
        /// </summary>
        private RubriqueGroupe _getGroupeV08R10AjoutSuppression(RubriqueGroupe groupe, RubriqueDonnee rubrique, RubriqueGroupe parentGroupeV08R10)
        {
            RubriqueGroupe groupeAssocieV08R10 = null;
                    // On recherche le groupe associé au groupe ajout-supression non étendu d'origine
            string numeroRubriqueOrigine = GetNumeroRubrique(groupe.RubriquesCle[0].Numero);
            // When the group's first key rubric has no mapping, the rubric's own number is used
            // instead. With both unmapped, the result is null.
            if (string.IsNullOrEmpty(numeroRubriqueOrigine) && rubrique != null)
            {
                numeroRubriqueOrigine = GetNumeroRubrique(rubrique.Numero);
            }
            if (!string.IsNullOrEmpty(numeroRubriqueOrigine))
            {
                // The first ten characters form the group number. For example, S41.G01.01.001
                // gives S41.G01.01.
                var numeroGroupeV08R10 = numeroRubriqueOrigine.Substring(0, 10);
                var groupesV08R10 = DadsuPaie.FindGroupesDescendants_ImportV08R10(
                    parentGroupeV08R10, numeroGroupeV08R10, DadsuTxt.MessageInitial, null, 0);
                // The destination group's Indice picks the imported group of the same rank. For
                // example, Indice 2 with three matches takes the third group, and Indice 2 with
                // only two matches returns null.
                if (groupe.Indice < groupesV08R10.Count)
                {
                    groupeAssocieV08R10 = groupesV08R10[groupe.Indice];
                }
            }

			return groupeAssocieV08R10;
        }

        #endregion

        #endregion
    }
}
