/*
 * Connects to the installed declaration client and posts a declaration to it, entirely through
 * reflection over objects whose types are found at run time. The constructor creates the adaptor
 * manager from its ProgID and fills its application and portal info from
 * InfosProduitDirectDeclaration. It then keeps four objects in fields: the adaptor, the
 * declaration info, the client's declaration type and the tax debtor. PostDeclaration must run
 * after the constructor; it passes those four objects plus the flux to the client's V2 or V3 post
 * method. Dispose only drops the references.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AlteTra.LienDirect
{
    public class AppelDirect : IDisposable
    {
        /// <summary>
        /// ProgID of the client's entry-point class. Where COM activation is missing, the part
        /// before the last dot is also used as the assembly name.
        /// </summary>
        private static string _eaiAdaptorManager_TypeName = "Eai.Shell.Adaptor.EaiAdaptorManager";

        /// <summary>
        /// Client-side declaration type, resolved by name from the local DeclarationTypeEnum; it is
        /// null when the client has no member of that name.
        /// </summary>
        private object _typeDeclaration;
        private object _declarationAdaptor;
        private object _declarationInfos;
        private object _taxDebtor;

        /// <summary>
        /// Looks for an enum named enumName in obj's namespace, inside the module that holds obj's
        /// type, and returns the static field enumStr as a boxed value. Example: for obj in
        /// namespace N, arguments "DeclarationTypeEnum" and "EdiDads" return
        /// N.DeclarationTypeEnum.EdiDads. A missing type or member returns null, so local member
        /// names must match the client's exactly.
        /// </summary>
        private object _getEnum(object obj, string enumName, string enumStr)
        {
            var asm = obj.GetType().Module;
            var t = asm.GetType(obj.GetType().Namespace + "." + enumName);
            if (t != null)
            {
                var fi = t.GetField(enumStr);
                if (fi != null)
                {
                    return fi.GetValue(null);
                }
            }
            return null;
        }

        /// <summary>
        /// Reads a public property by name; a property missing from obj's type yields null rather
        /// than an error.
        /// </summary>
        private object _getProperty(object obj, string prop)
        {
            var pi = obj.GetType().GetProperty(prop);
            return pi != null ? pi.GetValue(obj, null) : null;
        }

        /// <summary>
        /// Writes a public property by name, and does nothing when obj's type has no such property.
        /// </summary>
        private void _setProperty(object obj, string prop, object value)
        {
            var pi = obj.GetType().GetProperty(prop);
            if (pi != null) pi.SetValue(obj, value, null);
        }

        /// <summary>
        /// methodFound separates a missing method from one that returned null. Type.GetMethod
        /// throws AmbiguousMatchException when the name is overloaded.
        /// </summary>
        private object _invokeMethod(object obj, string method, object[] args, out bool methodFound)
        {
            methodFound = false;
            var mi = obj.GetType().GetMethod(method);
            if (mi != null)
            {
                methodFound = true;
                return mi.Invoke(obj, args);
            }
            return null;
        }

        /// <summary>
        /// Type registered under the ProgID. Where the runtime has no COM activation (Mono), the
        /// class marked with that ProgId is looked for in the assembly named after the ProgID's
        /// namespace, installed beside the program.
        /// </summary>
        private static Type _getTypeFromProgID(string progId)
        {
            try
            {
                return Type.GetTypeFromProgID(progId);
            }
            catch (NotImplementedException)
            {
                // Example: "Eai.Shell.Adaptor.EaiAdaptorManager" loads the assembly
                // "Eai.Shell.Adaptor", then returns the first type whose ProgIdAttribute equals
                // the full ProgID, or null if none does.
                var asm = Assembly.Load(progId.Substring(0, progId.LastIndexOf('.')));
                return asm.GetTypes().FirstOrDefault(t => t.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(a => a.Value == progId));
            }
        }

        /// <summary>
        /// Any failure to locate or create the manager is rethrown as a French connection message
        /// that keeps only the inner exception's text. Later steps use the reflection helpers, so a
        /// property missing on an existing object is skipped, and an unknown enum name becomes null
        /// instead of failing here.
        /// </summary>
        public AppelDirect(InfosProduitDirectDeclaration infosProduit, DateTime debutPeriode, DateTime finPeriode, DeclarationTypeEnum typeDeclaration, bool test, string libelleDeclaration, string siretDeclarant, string raisonSocialeDeclarant)
        {
            object eam = null;

            try
            {
                var eamtype = _getTypeFromProgID(_eaiAdaptorManager_TypeName);
                // A null type from the lookup makes CreateInstance throw ArgumentNullException,
                // which lands in the catch below like any other failure.
                eam = Activator.CreateInstance(eamtype);
            }
            catch (Exception exc)
            {
                throw new Exception("Erreur de connexion à directDéclaration, vérifiez son installation.\r\nDétail :\r\n" + exc.Message);
            }

            if (eam != null)
            {
                // Renseignement des infos de l'application
                var appInfos = _getProperty(eam, "ApplicationInfo");
                _setProperty(appInfos, "Version", infosProduit.Version);
                _setProperty(appInfos, "SerialNumber", infosProduit.NumeroSerie);
                _setProperty(appInfos, "ProductId", infosProduit.Id);
                _setProperty(appInfos, "Name", infosProduit.Nom);

                // Renseignement des infos du portail
                var portailInfos = _getProperty(eam, "PortalInfo");
                _setProperty(portailInfos, "Login", infosProduit.Login);
                _setProperty(portailInfos, "EMail", infosProduit.EMail);
                // The phone is sent as an empty string, because InfosProduitDirectDeclaration
                // carries no phone.
                _setProperty(portailInfos, "Phone", string.Empty);
                _setProperty(portailInfos, "Password", infosProduit.MotPasse);

                // Renseignement des infos de la déclaration
                bool methodOk;
                //  - récup de l'adapteur de déclaration
                _declarationAdaptor = _invokeMethod(eam, "GetAdaptor", new object[]{new Guid("{F0147BBD-9CF3-4567-A680-5BCE03DE88A8}")}, out methodOk);

                // récup des infos de déclaration
                _declarationInfos = _invokeMethod(_declarationAdaptor, "CreateDeclarationInfo", null, out methodOk);

                _setProperty(_declarationInfos, "Comments", "");
                _setProperty(_declarationInfos, "Description", libelleDeclaration);   // Titre du formulaire que l'utilisateur doit voir à l'envoi sur le site
                // The brand's name selects the OpCoCodeEnum member; for example, Marque ObreVio
                // looks up OpCoCodeEnum.ObreVio. An unknown name passes null to the OpCoCode
                // setter.
                var opCoCode = _getEnum(_declarationInfos, "OpCoCodeEnum", infosProduit.Marque.ToString());
                _setProperty(_declarationInfos, "OpCoCode", opCoCode);
                // The period is handed over as two "yyyy-MM-dd" strings, so any time of day is
                // dropped.
                var period = _invokeMethod(_declarationAdaptor, "CreatePeriod", new object[] { debutPeriode.ToString("yyyy-MM-dd"), finPeriode.ToString("yyyy-MM-dd") }, out methodOk);
                _setProperty(_declarationInfos, "Period", period);
                _setProperty(_declarationInfos, "TestFile", test);

                // initialisation du type de déclaration à envoyer
                _typeDeclaration = _getEnum(_declarationInfos, "DeclarationTypeEnum", typeDeclaration.ToString());

                // récup des infos de l'expéditeur
                _taxDebtor = _invokeMethod(_declarationAdaptor, "CreateTaxDebtorInfo", null, out methodOk);
                _setProperty(_taxDebtor, "TaxDebtorId", siretDeclarant);
                _setProperty(_taxDebtor, "TaxDebtorName", raisonSocialeDeclarant);

            }
            // Only the four fields keep client objects; the local manager reference is dropped at
            // the end of construction.
            eam = null;
        }

        /// <summary>
        /// For callers that do not need the transfer flag; the answer text is returned unchanged.
        /// </summary>
        public string PostDeclaration(TypeMarqueDirectEnum marque, string flux)
        {
            bool transfertOK;
            return PostDeclaration(marque, flux, out transfertOK);
        }

        /// <summary>
        /// transfertOK is true only when the client answered with the id (a Guid) of the declaration
        /// it took.
        /// </summary>
        public string PostDeclaration(TypeMarqueDirectEnum marque, string flux, out bool transfertOK)
        {
            string ret;
            transfertOK = false;
            try
            {
                bool methodOk;
                // One brand value uses PostDeclarationV2 and every other brand uses
                // PostDeclarationV3, as tested on this line.
                var v = marque == TypeMarqueDirectEnum.Ciel ? "PostDeclarationV2" : "PostDeclarationV3";
                // The arguments go in this order: client declaration type, declaration info, tax
                // debtor, flux text. A non-string result makes the cast throw, and the catch turns
                // that into its message.
                var r = (string)_invokeMethod(_declarationAdaptor, v, new[] { _typeDeclaration, _declarationInfos, _taxDebtor, flux }, out methodOk);
                if (!methodOk)
                {
                    // A missing post method returns this French text, asking for the latest
                    // client, instead of throwing; transfertOK stays false.
                    ret="Vous devez installer la dernière version de directDéclaration.";
                }
                else
                {
                    ret = r;
                    Guid id;
                    // Success is judged only by the shape of the answer: text that parses as a
                    // Guid sets transfertOK, while error text or null leaves it false.
                    transfertOK = Guid.TryParse(r, out id);
                }

            }
            catch (Exception exc)
            {
                // MethodInfo.Invoke wraps exceptions raised inside the client in
                // TargetInvocationException, so this text is that wrapper's message rather than
                // the client's own.
                ret = exc.Message;
            }
            return ret;
        }

        /// <summary>
        /// Drops the references to the client objects; nothing else is released here.
        /// </summary>
        public void Dispose()
        {
            _declarationAdaptor = null;
            _declarationInfos = null;
            _typeDeclaration = null;
            _taxDebtor = null;
        }
    }
}
