
/*
 * Declares the send mode, Essai or Reel, and message categories, where Indefini is the zero
 * default.
 */
namespace AlteTra.GenerationCOPLAT.Main {
    public enum DUCS_TypeEnvoi : short { Essai, Reel }
    public enum MessageDUCS_Cahier : short { Indefini, Urssaf, Assedic, Retraite,
 Entete, }
}
