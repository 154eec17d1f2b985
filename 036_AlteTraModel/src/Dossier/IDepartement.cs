/*
 * Defines a department reference entry stored in table PDEPARTEMENT, carrying only a code and a
 * label.
 */
namespace AlteTra.Model.Dossier
{
    using AlteTra.Model.Main;

    #region IDepartement

    [UbiClassInfo(false, true, SerializationTypeEnum.Inherit, NomLibelle = "TitreClasseIDepartement", NomTable = "PDEPARTEMENT")]
    [UbiClassMako("dossier.depa")]
    public interface IDepartement : IPaieTransactable
    {
        string Code { get; set; }
        string Libelle { get; set; }
    }

    #endregion
}
