/*
 * Packs a DSIJ declaration and its attachments into a zip through IjssMessage, then posts it to
 * the declaration client as an EdiIjss declaration. A ready-made registration flux can instead be
 * posted as-is as EdiIjssInscription. FluxDSIJ holds the declaration text and the attachments and
 * supplies their bytes through its DataRequested handler. GenereFlux returns the zip either as
 * bytes or as text decoded with a chosen encoding, and EnvoiFluxDirect posts that text.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Components.Declaratif.Dsij.SehHelper;

namespace AlteTra.LienDirect
{
    #region DSIJDirectHelper
    public static class DSIJDirectHelper
    {
        /// <summary>
        /// Lower-cased names of every IjssDocType member, in the order Enum.GetValues returns them;
        /// for example, StandardMessageXmlFile gives "standardmessagexmlfile".
        /// </summary>
        public static string[] GetExtensions()
        {
            var exts = Enum.GetValues(typeof(IjssDocType));
            var res = new string[exts.Length];
            for (int i = 0; i < exts.Length; i++)
            {
                res[i] = exts.GetValue(i).ToString().ToLowerInvariant();
            }

            return res;
        }
        public static byte[] GenereFlux(string dsij, Dictionary<string, byte[]> piecesJointes)
        {
            var flux = new FluxDSIJ(dsij, piecesJointes).GetFluxAsByteArray();
            return flux;
        }
        /// <summary>
        /// Decodes the zip bytes as text with encodingName; Encoding.GetEncoding throws
        /// ArgumentException for an unknown name.
        /// </summary>
        public static string GenereFlux(string dsij, Dictionary<string, byte[]> piecesJointes, string encodingName)
        {
            using (var reader = new StreamReader(new FluxDSIJ(dsij, piecesJointes).GetFluxAsMemoryStream(), Encoding.GetEncoding(encodingName)))
            {
                reader.BaseStream.Position = 0;
                return reader.ReadToEnd();
            }
        }

        public static string EnvoiFluxDirect(string dsij, Dictionary<string, byte[]> piecesJointes, string encodingName, string libelleDeclaration, string siretDeclarant, string raisonSocialeDeclarant, DateTime debutPeriode, DateTime finPeriode, InfosProduitDirectDeclaration infosProduit, bool test)
        {
            try
            {
                // Exceptions from building the zip, including one for an unknown encodingName, are
                // returned as their message, just like errors from the client.
                var flux = GenereFlux(dsij, piecesJointes, encodingName);

                AppelDirect appelDirect = new AppelDirect(infosProduit, debutPeriode, finPeriode, DeclarationTypeEnum.EdiIjss, test: test, libelleDeclaration: libelleDeclaration, siretDeclarant: siretDeclarant, raisonSocialeDeclarant: raisonSocialeDeclarant);
                string ret = appelDirect.PostDeclaration(infosProduit.Marque, flux);

                return ret;

            }
            catch (Exception exc)
            {
                return exc.Message;
            }
        }
        public static string EnvoiFluxInscriptionDirect          (string flux,                              
                                                                 string encodingName, 
                                                                 string libelleDeclaration, 
                                                                 string siretDeclarant, 
                                                                 string raisonSocialeDeclarant, 
                                                                 InfosProduitDirectDeclaration infosProduit,
                                                                 bool test)
        {
            try
            {

                // A registration has no period, so both ends are today's date, which AppelDirect
                // sends as the same "yyyy-MM-dd" string twice.
                AppelDirect appelDirect = new AppelDirect(infosProduit, DateTime.Now, DateTime.Now, DeclarationTypeEnum.EdiIjssInscription, test: test, libelleDeclaration: libelleDeclaration, siretDeclarant: siretDeclarant, raisonSocialeDeclarant: raisonSocialeDeclarant);
                // The registration flux is posted exactly as given, with no zip or envelope.
                string ret = appelDirect.PostDeclaration(infosProduit.Marque, flux);

                return ret;

            }
            catch (Exception exc)
            {
                return exc.Message;
            }
        }

        #region class FluxDSIJ
        /// <summary>
        /// Source for one zip: it keeps the declaration text and the attachments and hands them to
        /// IjssMessage by path.
        /// </summary>
        private class FluxDSIJ
        {
            string _dsij;
            Dictionary<string, byte[]> _piecesJointes;
            public MemoryStream GetFluxAsMemoryStream()
            {
                var msg = new IjssMessage(null);
                // The declaration is registered as "dsij.xml" under the path "flux", which is the
                // path the DataRequested handler recognises.
                msg.Documents.Declaration = new IjssDocument("dsij.xml", "flux", IjssDocType.StandardMessageXmlFile);
                if (_piecesJointes != null)
                {
                    foreach (var pj in _piecesJointes.Keys)
                    {
                        // Each attachment key serves as both the document name and its path, and
                        // the handler uses that path to find the bytes again.
                        msg.Documents.Add(new IjssDocument(pj, pj, IjssDocType.OtherFile));
                    }
                }
                msg.DataRequested += _flux_DataRequested;
                MemoryStream stream = new MemoryStream();

                msg.WriteZip(stream);
                // Rewound so that readers, such as the StreamReader in GenereFlux, start at the
                // first zip byte.
                stream.Position = 0;

                return stream;
            }

            public byte[] GetFluxAsByteArray()
            {
                return GetFluxAsMemoryStream().ToArray();

            }
            /// <summary>
            /// Answers requests by path: "flux" gets the declaration text, and any other path gets
            /// the attachment stored under that key. An attachment keyed "flux" would therefore
            /// receive the declaration text. A path missing from the dictionary throws
            /// KeyNotFoundException.
            /// </summary>
            void _flux_DataRequested(object sender, IjssDataRequestedEventArgs e)
            {
                if (e.FilePath == "flux")
                {
                    // The declaration is always encoded here as ISO-8859-1, whatever encodingName
                    // a caller gives GenereFlux; characters outside that set become '?'.
                    var stream = new MemoryStream(Encoding.GetEncoding("ISO-8859-1").GetBytes(_dsij));
                    e.Stream = stream;
                }
                else
                {
                    string cle = e.FilePath;
                    e.Stream = new MemoryStream(_piecesJointes[cle]);
                }
                e.FilePath = null;
            }
            public FluxDSIJ(string dsij, Dictionary<string, byte[]> piecesJointes)
            {
                _dsij = dsij;
                _piecesJointes = piecesJointes;
            }
        }
        #endregion
    }
    #endregion
}
