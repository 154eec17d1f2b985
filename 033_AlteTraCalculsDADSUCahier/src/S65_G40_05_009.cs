using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

/// <summary>
/// Code ajouté manuellement pour traitement des controles complémentaires.
/// Ne pas retoucher (Regénération faite par le générateur de code).
/// </summary>
namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Plain item with no extra rule. Only the base class schema checks apply.
    /// </summary>
    [Serializable]
    public class S65_G40_05_009 : SxxDonnee
    {
        public S65_G40_05_009( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }
    }
}
