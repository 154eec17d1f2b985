namespace AlteTra.Velnefen.Commun
{
    /// <summary>
    /// Raison pour laquelle l'utilisateur doit changer son mot de passe.
    /// </summary>
    public enum PasswordUpdateReason
    {
        None,
        AdminForcedUpdate,
        FirstLogin,
        Expired
    }
}
