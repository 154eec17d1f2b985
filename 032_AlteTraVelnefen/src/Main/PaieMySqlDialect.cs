/*
 * Holds one shared set of database connection settings (URL, login and password) for this MySQL
 * dialect. The constructor first copies the base dialect's values into private fields. Assigning
 * Company later replaces all three with values taken from that company's helper. The overridden
 * getters return only these fields, so readers see the base values until Company is assigned and
 * the company's values after.
 */
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.Main
{
    /// <summary>
    /// Ubi Data base dialect Paie.
    /// </summary>
    public sealed class PaieMySqlDialect : UbiMySqlDialect
    {
        private static PaieMySqlDialect _instance;

        private string _url;
        private string _login;
        private string _password;

        /// <summary>
        /// Calling the base members through base reads the base implementations, not these
        /// overrides, which would return the still-empty fields.
        /// </summary>
        private PaieMySqlDialect()
            : base("PaieMySqlDialect")

        {
            _url = base.Url;
            _login = base.Login;
            _password = base.Password;
        }

        /// <summary>
        /// Accede a l'instance
        /// </summary>
        public static PaieMySqlDialect Instance
        {
            get
            {
                // Created on first access and returned on every later access.
                if (_instance == null)
                {
                    _instance = new PaieMySqlDialect();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Accede a la company.
        /// </summary>
        internal IBaseSociete Company
        {
            set
            {
                // Assigning Company again overwrites all three fields with the new company's
                // values.
                _url = value.Helper.GetUrl(this);
                _login = value.Helper.GetLogin();
                // The helper supplies the password in secured form, so it is converted to a plain
                // string for the Password getter.
                _password = Sage.Common.Tools.Base.SecureStringExtensions.ConvertToUnsecureString(value.Helper.GetMotPasse());
            }
        }

        /// <summary>
        /// Accede a l'URL.
        /// </summary>
        public override string Url
        {
            get
            {
                return _url;
            }
        }

        /// <summary>
        /// Accede au login.
        /// </summary>
        public override string Login
        {
            get
            {
                return _login;
            }
        }

        /// <summary>
        /// Accede au mot de passe.
        /// </summary>
        public override string Password
        {
            get
            {
                return _password;
            }
        }
    }
}
