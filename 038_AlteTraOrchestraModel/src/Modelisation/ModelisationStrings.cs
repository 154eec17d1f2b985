namespace AlteTra.Orchestra.Model.Modelisation
{
    /// <summary>
    /// Helper class containing the UI strings for the model.  These strings
    /// can be used to display the entity and property names to the user as
    /// well as to produce data validation messages.
    /// </summary>
    public sealed class ModelisationStrings : ModelisationBaseStrings
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public ModelisationStrings()
        {
        }
    }
}
