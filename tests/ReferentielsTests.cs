/*
 * Checks lookups against the reference tables shipped next to the test binaries, read straight
 * from the installation "ref" folder rather than from a working copy. One theory checks diagnosis
 * codes against cim10psy.tab. Another checks that two CustomFunction instances can each read that
 * table. A third checks how CodePost2CodeGeo transcodes postal codes through codegeog.tab.
 */
using System.IO;
using Quatevia.PIVOINE.SERVICE;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    public class ReferentielsTests
    {
        /// <summary>
        /// Builds the path inside the installation directory, so these tests need no
        /// RepertoireTravail and leave the working-directory statics untouched.
        /// </summary>
        private static string Ref(string nom)
        {
            return Path.Combine(RepertoireTravail.Installation, "ref", nom);
        }

        /// <summary>
        /// Codes are given six characters wide, with trailing blanks, as they appear in records;
        /// the two-character "F2" is expected to be rejected, as is F208.
        /// </summary>
        [Theory]
        [InlineData("F20   ", true)]
        [InlineData("F200  ", true)]
        [InlineData("F411  ", true)]
        [InlineData("F208  ", false)]
        [InlineData("A00   ", false)]
        [InlineData("F2", false)]
        public void ExistDiag_cherche_le_code_dans_cim10psy(string code, bool attendu)
        {
            CustomFunction cf = new CustomFunction();
            try
            {
                Assert.Equal(attendu, cf.ExistDiag(code, Ref("cim10psy.tab")));
            }
            finally
            {
                // Runs in finally so the table resource is released even when the assertion
                // throws.
                cf.FreeRes();
            }
        }

        [Fact]
        public void ExistDiag_lit_la_table_deja_ouverte_par_une_autre_instance()
        {
            // Two separate instances open the same table one after the other; the second must
            // still find its code while the first has not yet released the table.
            CustomFunction premiere = new CustomFunction(), seconde = new CustomFunction();
            try
            {
                Assert.True(premiere.ExistDiag("F200  ", Ref("cim10psy.tab")));
                Assert.True(seconde.ExistDiag("F411  ", Ref("cim10psy.tab")));
            }
            finally
            {
                premiere.FreeRes();
                seconde.FreeRes();
            }
        }

        /// <summary>
        /// Worked cases: 75015 and 99100 come back unchanged, 75099 becomes 75999, 14000 becomes
        /// 14999, 96100 and 99998 become 99999, and a four-digit input also yields 99999.
        /// </summary>
        [Theory]
        [InlineData("75015", "75015")]
        [InlineData("13008", "13008")]
        [InlineData("75099", "75999")]
        [InlineData("14000", "14999")]
        [InlineData("96100", "99999")]
        [InlineData("99100", "99100")]
        [InlineData("99998", "99999")]
        [InlineData("7501", "99999")]
        public void CodePost2CodeGeo_transcode_le_code_postal(string codePostal, string attendu)
        {
            Assert.Equal(attendu, new CodeGeo().CodePost2CodeGeo(codePostal, Ref("codegeog.tab")));
        }
    }
}
