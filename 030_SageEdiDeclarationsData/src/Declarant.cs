/*
 * Plain data types describing who a declaration concerns and which software produced it. Societe
 * supplies the company identity (Siret, RaisonSociale) that the declared company inherits.
 */
using Newtonsoft.Json;
using System;

namespace Sage.Edi.Declarations.Data
{
    /// <summary>
    /// Abstract, so these two fields only appear through derived types such as EntrepriseDeclare
    /// and Destinataire.
    /// </summary>
    public abstract class Societe
    {
        public String Siret { set; get; }
        public String RaisonSociale { set; get; }
    }


    public class Emetteur
    {
        public String Email { set; get; }
        public String CodeOctave { set; get; }
    }

    public class EntrepriseDeclare : Societe
    {
        public String EmailsNotification { set; get; }
    }

    /// <summary>
    /// Written to JSON as the member name rather than the byte value, so renaming a member changes
    /// the serialized form.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum OpCoCode : byte
    {
        Ciel = 1,
        PaieSaas = 2,
        SageFrance = 3,
        SageExpert = 4,
        OgaExterne = 5,
        Unknown = 6
    }


    public class Logiciel
    {
        public String CodeApplication { set; get; }
        public String NomApplication { set; get; }
        public String VersionApplication { set; get; }
        public String SerialNumber { set; get; }
        public OpCoCode OpCoCode { set; get; }

    }
}
