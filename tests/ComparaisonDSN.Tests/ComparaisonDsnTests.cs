/*
 * Writes two small DSN files to temporary files, compares them and reads the per-block lists of
 * differences from the result. One test changes the value of a single rubric; the other repeats
 * the S21.G00.11 block twice with identical content in both files.
 */
using System.IO;
using ComparaisonDSN;
using Xunit;

namespace ComparaisonDSN.Tests
{
    public class ComparaisonDsnTests
    {
        [Fact]
        public void ComparaisonDsn_TwoFiles_FindsTheRubricThatDiffers()
        {
            string f1 = Path.GetTempFileName(), f2 = Path.GetTempFileName();
            // The two files differ only in their last line, the value of S21.G00.11.002.
            File.WriteAllLines(f1, new[] { "S21.G00.06.001,'123456789'", "S21.G00.06.002,'00012'", "S21.G00.11.001,'00034'", "S21.G00.11.002,'6201Z'" });
            File.WriteAllLines(f2, new[] { "S21.G00.06.001,'123456789'", "S21.G00.06.002,'00012'", "S21.G00.11.001,'00034'", "S21.G00.11.002,'6202A'" });

            Globale globale = new FonctionComparaisonDsn().ComparaisonDsn(f1, f2);

            Assert.DoesNotContain(globale.GetList("S21.G00.06"), d => d.IsDifferent());
            Difference diff = Assert.Single(globale.GetList("S21.G00.11"), d => d.IsDifferent());
            Assert.Equal("S21.G00.11.002", diff.CodeDsn);
            Assert.Equal("6201Z", diff.Valeur1());
            Assert.Equal("6202A", diff.Valeur2());
        }

        [Fact]
        public void ComparaisonDsn_TwoEstablishmentsInBothFiles_NoDifference()
        {
            string f1 = Path.GetTempFileName(), f2 = Path.GetTempFileName();
            string[] lignes = { "S21.G00.06.001,'123456789'", "S21.G00.11.001,'00034'", "S21.G00.11.002,'6201Z'", "S21.G00.11.001,'00035'", "S21.G00.11.002,'4711F'" };
            File.WriteAllLines(f1, lignes);
            File.WriteAllLines(f2, lignes);

            Globale globale = new FonctionComparaisonDsn().ComparaisonDsn(f1, f2);

            // Two S21.G00.11 blocks of two rubrics each give four entries, so the rubrics of both
            // blocks are listed.
            Assert.Equal(4, globale.GetList("S21.G00.11").Count);
            Assert.DoesNotContain(globale.GetList("S21.G00.11"), d => d.IsDifferent());
        }
    }
}
