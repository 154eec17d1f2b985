namespace Components.Declaratif.Dsij.SehHelper
{
    /// <summary>Délégué appelé lorsqu'un flux doit être traité à la volée.  La quantité de mémoire occupé par une instance <see cref="IjssMessage"/> peut avoir un impact important, en abonnant un délégué sur DataRequested, il sera appelé pour chaque documents et permet de les traiter au fur et à mesure.  Lors d'une écriture du message, si un délégué est abonné, il est appelé pour chaque instance <see cref="IjssDocument"/>, son <see cref="P:IjssDocument.SrcPathFile"/> étant fourni comme valeur initiale.</summary>
    /// <remarks>Ne pas afficher d'information à l'utilisateur, c'est aux composants des applications de changer ce comportement.</remarks>
    public delegate void IjssDataRequestedEventHandler (object sender, IjssDataRequestedEventArgs e);
}
