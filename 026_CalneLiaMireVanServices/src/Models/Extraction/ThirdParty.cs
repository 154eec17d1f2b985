using System;
using CalneLia.MireVan.Services.Models.Extraction;

namespace CalneLia.MireVan.Services.Models.Extraction
{
    //Objectif
    //Entité (client, fournisseur, salarié, état, banque ...) qui crée les écritures.
    //Publique ==> hérite d'Account ==> hérite de Chainable


    /// <summary>
    /// A third-party account whose type comes from the prefix of its collective account.
    /// </summary>
    public class ThirdParty : Account
    {
        //Objectif
        //Permet de savoir parmi le compte s'il s'agit d'un compte client, salarié ou autre
        //Valeur
        //Customer : le compte est un compte client
        //Salaried : le compte est un compte de personnell
        //Autre : si le compte n'es aucun des trois 
        //Initialisation
        //Autre
        //Ecriture
        //Jamais
        //Lecture
        //lors de la recupération des écritures
        //Nécessité
        //Peut servir à regrouper des écritures pour un état
        public ThirdPartyType TypeThirdParty { get; private set; }

        //Adresse
        public Adress Adress { get; set; }
        



        public ThirdParty()
        {
            this.TypeThirdParty = ThirdPartyType.Other;
        }

        public ThirdParty(string Numero, string Libelle, string CompteCollectif)
            : base(Numero, Libelle)
        {
            this.CollectiveAccountCode = CompteCollectif;
            // For example, "401000" gives Supplier, "411000" Customer, "421000" Salaried, and any
            // other prefix Other. A null CompteCollectif throws here.
            if (CompteCollectif.StartsWith("401"))
                this.TypeThirdParty = ThirdPartyType.Supplier;
            else if (CompteCollectif.StartsWith("411"))
                this.TypeThirdParty = ThirdPartyType.Customer;
            else if (CompteCollectif.StartsWith("421"))
                this.TypeThirdParty = ThirdPartyType.Salaried;
            else
                this.TypeThirdParty = ThirdPartyType.Other;
        }

        public string CollectiveAccountCode { get; private set; }
    }
}
