/*
 * Maps legal-form labels, as they appear in company records, to the subtype ids sent in the
 * client-creation request. The request builder looks up a company's LegalForm here and uses its
 * own unclassified id when the label is absent.
 */
using System.Collections.Generic;

namespace CalneLia.SfaConnector.Migration.Folder.Extensions
{
    public static class SubtypeMapper
    {
        /// <summary>
        /// Every read of this property constructs a fresh dictionary of all 48 entries. Callers
        /// therefore cannot alter the mapping seen by others, but each lookup pays for building the
        /// whole table.
        /// </summary>
        public static Dictionary<string, string> TranslationKeys
        {
            get
            {
                // Keys use the default ordinal, case-sensitive string comparer, so a record must
                // match the label exactly, punctuation and accents included: "S.A.S." matches,
                // "SAS" does not. The collection initializer calls Add, so a repeated key would
                // make every read throw ArgumentException. The "Personne physique" and
                // "Unclassifier" values equal the ids the request builder hard-codes for natural
                // persons and for unmapped forms. The builder checks "Personne physique" against
                // LegalPerson before it ever consults this table.
                return new Dictionary<string, string>()
                {
                   {"Personne physique" ,"e09ab723-0ffc-a307-6695-98dd23c694cc" },
                   {"ASSOC." ,"67b014af-80a4-dc4c-758b-f5ba6908a3fb" },
                   {"C.U.M.A." ,"006d802b-ee91-a023-e404-48fab8081100" },
                   {"Coll. Loc." ,"0d0f1396-2da8-e9d1-bf13-740f96714e43" },
                   {"Comité d'Entrep." ,"32065c38-09b9-ee3a-6d3e-1d3d11c612a1" },
                   {"S.A." ,"109ad1c3-6571-815b-ecf2-e7a070dc8666" },
                   {"S.A.R.L." ,"288e84f8-1bfe-48b8-fc57-dfcb1f4f2709" },
                   {"Ent. Indiv." ,"2c86fd4f-ebe2-929d-1cde-03448e68e416" },
                   {"Soc. Civile" ,"e3396ce7-cdd6-8c1c-6d66-b26f712ff0fb" },
                   {"S.N.C." ,"35062150-2cc0-de80-0ea0-b381e332811e" },
                   {"E.U.R.L." ,"8917b2e5-bc8f-66cb-69da-8020bf4deb14" },
                   {"G.I.E." ,"120c29d9-d1ce-2f30-1b30-609c54c784ca" },
                   {"Sté Fait" ,"a5f269bf-b556-b3dd-67c4-93f275fd8832" },
                   {"S.C.S." ,"30b67122-c552-c115-ef47-da4d092a4bcf" },
                   {"S.C.A." ,"70c560cc-777a-f953-10a7-ceeaa9a56f19" },
                   {"G.A.E.C." ,"aca1fdea-1e7e-6dcf-8aae-24d884fd5ad0" },
                   {"S.C.I." ,"11cd49a4-e4d2-b16e-87a6-58ed97bf9de3" },
                   {"E.A.R.L." ,"dac64945-9f25-cd6f-e525-3b3ec54058fc" },
                   {"G.F.A." ,"f86af1fb-6d42-4b2f-501f-3bbd476e6760" },
                   {"Sté Coopérat." ,"092d6d25-132e-1917-7635-f2dbfde5d987" },
                   {"S.C.P." ,"c439544f-9a81-9e7a-c3ae-73afa949e9d8" },
                   {"S.C.M." ,"7ab78965-9ed2-3aa8-f3c8-6adb22a40207" },
                   {"S.E.L." ,"6bc9a25d-a341-2fb1-5f7f-2582b33b3bf4" },
                   {"S.E.L.A.R.L." ,"2f3189b6-a00b-ee2f-fbab-6e42c4fb524e" },
                   {"E.P.I.C." ,"538b7724-a8bd-c2ec-9378-94b899ec82c9" },
                   {"G.F.R." ,"1b7f151f-4576-ea9b-c8b2-bfc640a0332e" },
                   {"G.E.I.E." ,"aefb52c0-ed78-6354-50d0-5a7ca9de34c2" },
                   {"S.I.C.A." ,"6509f1f4-2b09-197c-1bed-25f8ae65ae97" },
                   {"S.M.I.A." ,"9f159ffb-07ff-3dca-e72b-14ae35695854" },
                   {"S.A.F.E.R." ,"46a786a7-e734-40c2-4a27-71c16c9ff382" },
                   {"COOP. AGRICOLE" ,"1a6325a9-fdab-7a98-7a98-c135aa6c8b75" },
                   {"S.A.S." ,"4cd25e82-86c9-1ac1-458e-8730dfc1249c" },
                   {"S.C.E.A." ,"0da6a7f9-438e-eead-1f22-e0be2f7b5407" },
                   {"Sté Participation" ,"fb83ab3c-d293-576a-33ca-a1b00637decf" },
                   {"Groupement Forestier" ,"8a44e651-c7a5-cb8f-c2d8-63ed56806d98" },
                   {"S.C.E.V." ,"4ba8cccb-f504-8b3c-7abb-dd47b94b3557" },
                   {"Indivision" ,"14896d52-0b88-c0cd-d766-5081d95bef89" },
                   {"SELAFA" ,"13aae1bf-a81c-3797-1151-cf90f6e089fe" },
                   {"S.A.S.U." ,"83eb6c62-6d71-08cf-3971-bc37462c6435" },
                   {"S.E.L.A.S." ,"5ea0e938-f620-7833-685f-00d904f21e21" },
                   {"S.E.L.C.A." ,"1bedede6-a328-4c30-339a-f22c58761ab7" },
                   {"E.I.R.L." ,"8e3ea89d-9424-85ce-080c-bee23fc1bf63" },
                   {"F.C.P.R." ,"da9ff29e-3521-9596-5a94-91d998d39f35" },
                   {"S.E.M." ,"e6f11227-5d1e-1be0-74ac-8d737c884561" },
                   {"G.I.P." ,"d555c09f-6aca-851f-4852-b4c9aa5a2b15" },
                   {"Groupement d'employeurs" ,"da0b26e6-c2ac-ba00-56e0-98c2e294668b" },
                   {"S.A.E.M." ,"7a1676cb-eabc-6d28-dad2-df8fb99ecb5c" },
                   {"Unclassifier","b63bc1f8-e201-3b11-166e-f926763585b4" }
                };
            }
        }
    }
}
