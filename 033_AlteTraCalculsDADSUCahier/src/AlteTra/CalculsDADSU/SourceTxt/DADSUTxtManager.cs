/*
 * Wraps one DADSUBase read from a text file and exposes loading, validation, saving, sending,
 * splitting and sorting on it. Charger builds a DADSUTxt from the stream and loads its values, so
 * it must run before any other method. The display methods hand Dadsu to DADSUBaseHelper.
 * Sauvegarder, Eclater and Trier cast Dadsu to DADSUTxt, and GetFluxEnvoi reads
 * DADSUTxt.EnvoiReel, so these expect a text-based document.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.SourceTxt
{
    public class DADSUTxtManager
    {
        public DADSUBase Dadsu { get; private set; }

        public ListeRubriquesBases GetListeRubriques_PourAffichage_APlat(MessageDADSU_Cahier message, bool erreursSeules)
        {
            return DADSUBaseHelper.GetListeRubriquesPourAffichageAPlat(Dadsu, message, erreursSeules);
        }

        public ListeRubriquesBases GetListeRubriques_PourAffichage_Arbre(MessageDADSU_Cahier message, bool erreursSeules)
        {
            return DADSUBaseHelper.GetListeRubriques_PourAffichage_Arbre(Dadsu, message, erreursSeules);
        }

        public void Charger(StreamReader fichierDADSU, bool sansValidation)
        {

            // A null stream keeps the document from an earlier load, which is then loaded again;
            // with no earlier load nothing happens.
            if (fichierDADSU != null)
                Dadsu = new DADSUTxt(fichierDADSU);

            if (Dadsu != null)
            {
                // sansValidation is stored as PourEnvoi before loading, and the load uses the
                // document's own initial message instead of one chosen by the caller.
                Dadsu.PourEnvoi = sansValidation;
                Dadsu.Charger(null, Dadsu.MessageInitial);
            }
        }

        /// <summary>
        /// Same as the other overload, but the caller picks the message and PourEnvoi is left
        /// unchanged.
        /// </summary>
        public void Charger(StreamReader fichierDADSU, MessageDADSU_Cahier message)
        {
            if (fichierDADSU != null)
                Dadsu = new DADSUTxt(fichierDADSU);

            if (Dadsu != null)
                Dadsu.Charger(null, message);
        }

        /// <summary>
        /// Copies the current rubrique values for the given message back into the stored text lines
        /// through DADSUTxt.SauvegarderDonnees.
        /// </summary>
        public void Sauvegarder(string fichierDADSU, MessageDADSU_Cahier message)
        {
            ((DADSUTxt)Dadsu).SauvegarderDonnees(message);
        }

        public DADSUBase.StrucResult_Valider Valider(List<ControleGenerique> controlesGeneriques, List<int> gravites, MessageDADSU_Cahier message)
        {
            return Dadsu.Valider(controlesGeneriques, gravites, message, false, true);
        }

        public string GetFluxEnvoi(MessageDADSU_Cahier message)
        {
            // Whether the flow is a real send comes from the flag the DADSUTxt set while reading
            // its lines.
            return Dadsu.GetFluxEnvoi(message, null, (Dadsu as DADSUTxt).EnvoiReel);
        }

        public Hashtable Eclater()
        {
            return ((DADSUTxt)Dadsu).Eclater();
        }
		
		public string Trier(bool tronquerMontants, List<string> rubriquesFiltrees)
		{
			return ((DADSUTxt)Dadsu).Trier(tronquerMontants, rubriquesFiltrees);
		}

    }
}
