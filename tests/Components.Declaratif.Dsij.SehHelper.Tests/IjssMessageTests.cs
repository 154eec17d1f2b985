/*
 * Exercises IjssMessage, which holds header fields (Siret, RaisonSociale, Time) and a Documents
 * collection in which one entry is set as the Declaration. The tests write a message to a zip file
 * and read it back into another folder. They also check that Time survives a change of current
 * culture, check how assigning Declaration reorders the collection, and check that writing fails
 * when no declaration is set.
 */
using System;
using System.IO;
using Components.Declaratif.Dsij.SehHelper;
using Xunit;

namespace Components.Declaratif.Dsij.SehHelper.Tests
{
    public class IjssMessageTests
    {
        [Fact]
        public void WriteZipThenReadZip_GivesBackHeaderAndDocuments()
        {
            // A new folder for each run, named by a GUID without hyphens, keeps runs apart; it is
            // deleted before the asserts, so a failed assert still removes it.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string decl = Path.Combine(dir, "src.xml");
            File.WriteAllText(decl, "<dsij>1</dsij>");
            IjssMessage m = new IjssMessage(dir);
            m.Siret = "12345678900011";
            m.RaisonSociale = "ACME";
            // The declaration and the attachment point at the same source file and differ only by
            // id and type.
            m.Documents.Declaration = new IjssDocument("decl.xml", decl, IjssDocType.XML);
            m.Documents.Add(new IjssDocument("pj.txt", decl, IjssDocType.TXT));
            string zip = Path.Combine(dir, "msg.b64");
            m.WriteZip(zip);

            IjssMessage r = new IjssMessage(Path.Combine(dir, "out"));
            r.ReadZip(zip);
            string contenu = File.ReadAllText(r.Documents.Declaration.SrcPathFile);
            Directory.Delete(dir, true);

            Assert.Equal("12345678900011", r.Siret);
            Assert.Equal("ACME", r.RaisonSociale);
            // The count is 2, the declaration plus one attachment, so the Declaration counts as
            // one of the Documents.
            Assert.Equal(2, r.Documents.Count);
            Assert.Equal("decl.xml", r.Documents.Declaration.DocId);
            Assert.Equal(IjssDocType.TXT, r.Documents["pj.txt"].FileType);
            Assert.Equal("<dsij>1</dsij>", contenu);
        }

        [Fact]
        public void Time_WrittenUnderOneCultureAndReadUnderAnother_GivesBackTheSameDate()
        {
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            IjssMessage m = new IjssMessage(Path.GetTempPath());
            DateTime time = new DateTime(2024, 3, 5, 14, 7, 9);
            try
            {
                // Time is set under en-US and read under fr-FR; the test expects the stored form
                // not to depend on the current culture's date format.
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                m.Time = time;
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
                Assert.Equal(time, m.Time);
            }
            finally
            {
                // CurrentCulture belongs to the thread, so it is restored here for later tests
                // that run on the same thread.
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Declaration_SetToAnEarlierAttachment_ReplacesTheDeclarationOnly()
        {
            IjssMessage m = new IjssMessage(Path.GetTempPath());
            IjssDocument pj1 = new IjssDocument("pj1.txt", "pj1.txt", IjssDocType.TXT);
            IjssDocument pj2 = new IjssDocument("pj2.txt", "pj2.txt", IjssDocType.TXT);
            m.Documents.Add(pj1);
            m.Documents.Add(pj2);
            m.Documents.Declaration = new IjssDocument("decl.xml", "decl.xml", IjssDocType.XML);

            // pj1 was already an attachment; afterwards it is the declaration, the old declaration
            // is gone, and pj1 now comes after pj2, so the count stays at 2.
            m.Documents.Declaration = pj1;

            Assert.Equal(2, m.Documents.Count);
            Assert.Same(pj2, m.Documents[0]);
            Assert.Same(pj1, m.Documents[1]);
            Assert.Same(pj1, m.Documents.Declaration);
        }

        [Fact]
        public void WriteZip_WithoutDeclaration_Throws()
        {
            IjssMessage m = new IjssMessage(Path.GetTempPath());
            // Assert.Throws demands exactly Exception, not a subclass; the French message has to
            // name the missing declaration file.
            Exception e = Assert.Throws<Exception>(() => m.WriteZip(new MemoryStream()));
            Assert.Contains("aucun fichier de déclaration", e.Message);
        }
    }
}
