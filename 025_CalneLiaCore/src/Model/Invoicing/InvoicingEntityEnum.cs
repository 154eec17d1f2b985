namespace CalneLia.Core.Model.Invoicing
{
    /// <summary>
    /// How an entity was selected for invoicing automation: by default, or from an explicit list of
    /// entities.
    /// </summary>
    public enum InvoicingEntityEnum
    {
        /// <summary>
        /// Valeur par défaut
        /// </summary>
        EntityDefault = 0,
        
        /// <summary>
        /// Entité traité dans le cadre de l'automatisation à partir d'un liste d'entités fournis
        /// </summary>
        EntityInLstEntities = 1
    }
}
