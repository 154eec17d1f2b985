namespace AlteTra.CalculsDADSU.Cahier
{
}
