namespace AlteTra.CalculsDADSU
{
    /// <summary>
    /// Description résumée de CalculsDadsuServices.
    /// </summary>
    public class CalculsDadsuServices
    {
        /// <summary>
        /// Accès services.
        /// </summary>
        private static IMasterDataService _masterDataService;

        /// <summary>
        /// Accesseur.
        /// </summary>
        public static IMasterDataService MasterData
        {
            get
            {
                return _masterDataService;
            }
        }

        /// <summary>Initialisation</summary>
        /// <param name="masterDataServiceImplementation">Implémentation</param>
        public static void Init(IMasterDataService masterDataServiceImplementation)
        {
            // This replaces the static service shared by every caller; MasterData stays null until
            // Init is called.
            _masterDataService = masterDataServiceImplementation;
        }
    }
}
