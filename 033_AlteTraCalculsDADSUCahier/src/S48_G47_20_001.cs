namespace AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Xml;
using System;

/// <devdoc>
/// &lt;component>
/// &lt;description>S48.G47.20.001 - CODE CONVENTION-ENTREPRISE &lt;/description>
/// &lt;longueur>5&lt;/longueur>
/// &lt;type>Caractere&lt;/type>
/// &lt;obligatoire>Conditionnel&lt;/obligatoire>
/// &lt;format>AAA|FT|CP&lt;/format>
/// &lt;info>&lt;/info>
/// &lt;/component>
/// </devdoc>
[Serializable]
public class S48_G47_20_001 : SxxDonnee
{
    /// <summary>
    /// No control is registered; the value is accepted as entered.
    /// </summary>
    public S48_G47_20_001(SxxGroupe parent, XmlElement element)
        :
        base(parent, element)
    {
    }
}
