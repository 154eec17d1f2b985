/*
 * Holds the software's identity, brand and portal credentials for one client session. AppelDirect
 * and LienDirectDeclaration copy these public fields into the client, and in AppelDirect Marque
 * also picks the OpCoCode member and the post method.
 */
namespace AlteTra.LienDirect
{
    public class InfosProduitDirectDeclaration
    {
        public string Nom;
        public string Version;
        public string Id;
        public string NumeroSerie;
        public TypeMarqueDirectEnum Marque;
        public string Login;
        public string MotPasse;
        public string EMail;

        public InfosProduitDirectDeclaration(string nom, string version, string id, string numeroSerie, TypeMarqueDirectEnum marque, string login, string motPasse, string email)
        {
            Nom = nom;
            Version = version;
            Id = id;
            NumeroSerie = numeroSerie;
            Marque = marque;
            Login = login;
            MotPasse = motPasse;
            EMail = email;
        }
    }
}
