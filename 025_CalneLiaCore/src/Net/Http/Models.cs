using System;
using System.Collections.Generic;
using System.Net.Http.Headers;

namespace CalneLia.Core.Net.Http
{
    /// <summary>
    /// Type MIME du contenu à transmettre.
    /// </summary>
    public enum MimeType
    {
        /// <summary>
        /// The string overloads of PostData and PutData take Json, Xml or Text. The byte[]
        /// overloads take OctetStream.
        /// </summary>
        Json,
        Xml,
        Text,
        FormUrlencoded,
        OctetStream
    }

    /// <summary>
    /// Méthodes http autorisées.
    /// </summary>
    public enum HttpMethod
    {
        /// <summary>
        /// Only these four verbs are supported. This enum shares its name with
        /// System.Net.Http.HttpMethod, so references may need qualifying.
        /// </summary>
        GET,
        POST,
        PUT,
        DELETE
    }

    /// <summary>
    /// Résultat d'une requête http.
    /// </summary>
    public enum HttpResultStatus
    {
        /// <summary>
        /// pas encore traité.
        /// </summary>
        None,

        /// <summary>
        /// traitement avec succès.
        /// </summary>
        Success,

        OK = Success,

        /// <summary>
        /// échec de traitement
        /// </summary>
        Failed
    }

    /// <summary>
    /// A synchronous-looking HTTP client. Every call returns an HttpResult, whose status starts at
    /// None until the request has been handled.
    /// </summary>
    public interface IHttpClient
    {
        /// <summary>
        /// Récupérer un document en asynchrone.
        /// </summary>
        /// <param name="url">URL du document.</param>
        /// <param name="outputFile">Chemin absolu du fichier ou sauvegarder le document récupéré.</param>
        /// <returns>Résultat de l'opération.</returns>
        HttpResult GetDataFile(string url, string outputFile);

        /// <summary>
        /// Poster un document en asynchrone.
        /// </summary>
        /// <param name="url">URL où poster le document.</param>
        /// <param name="inputFile">Chemin absolu du fichier à poster.</param>
        /// <returns>Résultat de l'opération.</returns>
        HttpResult PostDataFile(string url, string inputFile);

        /// <summary>
        /// Récupérer des données en asynchrone.
        /// </summary>
        /// <param name="url">URL d'accès aux données.</param>
        /// <returns>Résultat de l'opération.</returns>
        HttpResult GetData(string url);

        /// <summary>
        /// Récupérer des données en asynchrone.
        /// </summary>
        /// <param name="url">URL d'accès aux données.</param>
        /// <param name="headers">Liste des paires clé/valeur à ajouter aux entêtes de la requête.</param>
        /// <returns>Résultat de l'opération.</returns>
        HttpResult GetData(string url, Dictionary<string, string> headers);

        /// <summary>
        /// Supprimer des données en asynchrone.
        /// </summary>
        /// <param name="url">URL d'accès aux données.</param>
        /// <returns>Résultat de l'opération.</returns>
        HttpResult DeleteData(string url);

        /// <summary>
        /// Poster des données en asynchrone.
        /// </summary>
        /// <param name="url">URL d'accès aux données.</param>
        /// <param name="data">Données à poster, selon le type choisit (exemple :Json).</param>
        /// <param name="type">
        /// Type mime de la donnée utile.
        /// - JSON : données au format string (JSON dumps).
        /// - XML  : données au format string (string XML).
        /// - Text : données au format string.
        /// </param>
        /// <returns>Résultat de l'opération.</returns>
        HttpResult PostData(string url, string data, MimeType type);

        /// <summary>
        /// Poster des données en asynchrone.
        /// </summary>
        /// <param name="url">URL d'accès aux données.</param>
        /// <param name="data">Données à poster, selon le type choisit (exemple :Json).</param>
        /// <param name="type">
        /// Type mime de la donnée utile.
        /// - JSON : données au format string (JSON dumps).
        /// - XML  : données au format string (string XML).
        /// - Text : données au format string.
        /// </param>
        /// <param name="headers">Liste des paires clé/valeur à ajouter aux entêtes de la requête.</param>
        /// <returns>Résultat de l'opération.</returns>
        HttpResult PostData(string url, string data, MimeType type, Dictionary<string, string> headers);

        /// <summary>
        /// Poster des données en asynchrone.
        /// </summary>
        /// <param name="url">URL d'accès aux données.</param>
        /// <param name="data">Données à poster.</param>
        /// <param name="type">
        /// Type mime de la donnée utile.
        /// - OctetStream : données au format byte[] (exemple: fichier).
        /// </param>
        /// <returns>Résultat de l'opération.</returns>
        HttpResult PostData(string url, byte[] data, MimeType type);

        /// <summary>
        /// Poster des données en asynchrone.
        /// </summary>
        /// <param name="url">URL d'accès aux données.</param>
        /// <param name="data">Données à poster.</param>
        /// <param name="type">
        /// Type mime de la donnée utile.
        /// - OctetStream : données au format byte[] (exemple: fichier).
        /// </param>
        /// <param name="headers">Liste des paires clé/valeur à ajouter aux entêtes de la requête.</param>
        /// <returns>Résultat de l'opération.</returns>
        HttpResult PostData(string url, byte[] data, MimeType type, Dictionary<string, string> headers);

        /// <summary>
        /// Mettre à jour des données en asynchrone.
        /// </summary>
        /// <param name="url">URL d'accès aux données.</param>
        /// <param name="data">Données à mettre à jour, selon le type choisit (exemple :Json).</param>
        /// <param name="type">
        /// Type mime de la donnée utile.
        /// - JSON : données au format string (JSON dumps).
        /// - XML  : données au format string (string XML).
        /// - Text : données au format string.
        /// </param>
        /// <returns>Résultat de l'opération.</returns>
        HttpResult PutData(string url, string data, MimeType type);

        /// <summary>
        /// Mettre à jour des données en asynchrone.
        /// </summary>
        /// <param name="url">URL d'accès aux données.</param>
        /// <param name="data">Données à mettre à jour, selon le type choisit (exemple :Json).</param>
        /// <param name="type">
        /// Type mime de la donnée utile.
        /// - JSON : données au format string (JSON dumps).
        /// - XML  : données au format string (string XML).
        /// - Text : données au format string.
        /// </param>
        /// <param name="headers">Liste des paires clé/valeur à ajouter aux entêtes de la requête.</param>
        /// <returns>Résultat de l'opération.</returns>
        HttpResult PutData(string url, string data, MimeType type, Dictionary<string, string> headers);

        /// <summary>
        /// Mettre à jour des données en asynchrone.
        /// </summary>
        /// <param name="url">URL d'accès aux données.</param>
        /// <param name="data">Données à mettre à jour.</param>
        /// <param name="type">
        /// Type mime de la donnée utile.
        /// - OctetStream : données au format byte[] (exemple: fichier).
        /// </param>
        /// <returns>Résultat de l'opération.</returns>
        HttpResult PutData(string url, byte[] data, MimeType type);

        /// <summary>
        /// Mettre à jour des données en asynchrone.
        /// </summary>
        /// <param name="url">URL d'accès aux données.</param>
        /// <param name="data">Données à mettre à jour.</param>
        /// <param name="type">
        /// Type mime de la donnée utile.
        /// - OctetStream : données au format byte[] (exemple: fichier).
        /// </param>
        /// <param name="headers">Liste des paires clé/valeur à ajouter aux entêtes de la requête.</param>
        /// <returns>Résultat de l'opération.</returns>
        HttpResult PutData(string url, byte[] data, MimeType type, Dictionary<string, string> headers);

        /// <summary>
        /// Envoyer une requête à une URL.
        /// </summary>
        /// <param name="url">URL du service auquel se connecter.</param>
        /// <param name="method">Méthode HTTP à utiliser.</param>
        /// <returns>La nature de la réponse.</returns>
        HttpResult SendRequest(string url, HttpMethod method);

        /// <summary>
        /// Builds the HttpResult returned for an unauthorized response, using the message given.
        /// </summary>
        HttpResult Unauthorized(string message);

        /// <summary>
        /// Gère la valeur de l'entête Authorization des requêtes d'accès aux services
        /// </summary>
        string AuthorizationHeader { get; set; }

        /// <summary>
        /// When set, authorisation failures are raised as exceptions instead of being returned in
        /// the result.
        /// </summary>
        bool ThrowAuthorizationException { get; set; }

        /// <summary>
        /// When set, other request failures are raised as exceptions instead of being returned in
        /// the result.
        /// </summary>
        bool ThrowException { get; set; }

        /// <summary>
        /// Permet de gérer le certificat de sécurité pour les requêtes HTTPS
        /// </summary>
        /// <param name="certificateValidationCallback"></param>
        void SetCertificateValidationCallback(System.Net.Security.RemoteCertificateValidationCallback certificateValidationCallback);
    }

    /// <summary>
    /// Supplies application credentials on demand, so that the client does not need to hold them.
    /// </summary>
    public interface IAppCredentialResolver
    {
        /// <summary>
        /// Returns the credentials to use for the next call.
        /// </summary>
        IAppCredential Resolve();
    }

    /// <summary>
    /// A username and password pair for an application account.
    /// </summary>
    public interface IAppCredential
    {
        /// <summary>
        /// The application account name.
        /// </summary>
        string UserName { get; }

        /// <summary>
        /// The password of the application account, in plain text.
        /// </summary>
        string UserPassword { get; }
    }
}
