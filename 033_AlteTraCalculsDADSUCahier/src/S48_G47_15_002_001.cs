namespace AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Xml;
using System;

/// <devdoc>
/// &lt;component>
/// &lt;description>S48.G47.15.002.001 - DATE DEBUT CONVENTION FPC &lt;/description>
/// &lt;longueur>8&lt;/longueur>
/// &lt;type>Date&lt;/type>
/// &lt;obligatoire>Conditionnel&lt;/obligatoire>
/// &lt;format>JJMMAAAA&lt;/format>
/// &lt;info>|&lt;/info>
/// &lt;calcul>S48.G47.15.002.001
///Non bloquant :|Non vérifié|
///Valeurs possibles :|
///• S48.G47.15.002.001 = date postérieure ou égale au 01/01/1980  
///•  S48.G47.15.002.001 = date postérieure ou égale à S48.G47.06.001.002 
///•  S48.G47.15.002.001 = date antérieure ou égale à S48.G47.06.003.002 
///Cas des codes motifs de la « Demande de connaissance anticipée d’une réforme – Clôture des lots de données » 01 à 15.|
///S48.G47.15.002.001 = date antérieure ou égale à la date de clôture des lots
///Cas du code 45 « Compte de mutation – Allemagne, Autriche » 
///Format : S48.G47.15.002.001 = date antérieure ou égale au 30/06/2015   
///&lt;/calcul>
/// &lt;/component>
/// </devdoc>
[Serializable]
public class S48_G47_15_002_001 : SxxDonnee
{
    /// <summary>
    /// No control is registered, so the date ranges listed in the devdoc are not enforced by this
    /// class.
    /// </summary>
    public S48_G47_15_002_001(SxxGroupe parent, XmlElement element)
        :
        base(parent, element)
    {
    }
}
