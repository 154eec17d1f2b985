/*
 * Checks the declaration JSON: enums are written by their names, null members of the issuer are
 * written out, and a DADS without recipients fails to deserialize.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Sage.Edi.Declarations.Data.Common;
using Sage.Edi.Declarations.Data.Social;
using Xunit;

namespace Sage.Edi.Declarations.Data.Tests
{
    public class DeclarationJsonTests
    {
        [Fact]
        public void Serialize_Ducs_WritesEnumsByName()
        {
            var ducs = new EdiDucs
            {
                FormatType = Format.Coplat,
                DeclarationEmetteur = new Common.Emetteur { CodeOctave = "C42" },
                Destinataires = new List<Destinataire> { new Destinataire { DestinataireType = TypeDestinataire.DucsUrssaf } }
            };

            string json = DeclarationJson<EdiDucs>.Serialize(ducs, "contenu");

            Assert.Contains("\"FormatType\":\"Coplat\"", json);
            Assert.Contains("\"DestinataireType\":\"DucsUrssaf\"", json);
            // Email appears with the value null, so null members are not skipped when writing.
            Assert.Contains("\"DeclarationEmetteur\":{\"Email\":null", json);
            // Deserialize returns the metadata, and the issuer's code survives the round trip.
            Assert.Equal("C42", DeclarationJson<EdiDucs>.Deserialize(json).MetaData.DeclarationEmetteur.CodeOctave);
        }

        [Fact]
        public void Deserialize_DadsWithoutDestinataires_IsRejected()
        {
            // The JSON has a version but no Destinataires member, and the serializer throws
            // instead of returning a partial object.
            Assert.Throws<JsonSerializationException>(() => JsonConvert.DeserializeObject<EdiDads>("{\"Version\":\"V01\"}"));
        }
    }
}
