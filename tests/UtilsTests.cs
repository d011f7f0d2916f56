/*
 * Covers the static helpers of Utils together with a few service helpers: quarter from combo
 * index, the parameters saved in pivoine.ini, partial date checks and IPP encryption. Only the
 * pivoine.ini test builds a RepertoireTravail, because only it touches the working directory. The
 * other tests call pure functions.
 */
using System.IO;
using Quatevia.PIVOINE.SERVICE;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    public class UtilsTests
    {
        /// <summary>
        /// Indexes 0 to 3 give quarters 1 to 4; index 4 gives 0.
        /// </summary>
        [Theory]
        [InlineData(0, 1)]
        [InlineData(3, 4)]
        [InlineData(4, 0)]
        public void CalcNoTrimestre_donne_le_trimestre_de_l_index_du_combo(int index, int attendu)
        {
            int trimestre;
            Utils.CalcNoTrimestre(out trimestre, index);
            Assert.Equal(attendu, trimestre);
        }

        [Fact]
        public void SaveParams_et_SaveFINESS_sont_relus_dans_pivoine_ini()
        {
            using (RepertoireTravail rep = new RepertoireTravail())
            {
                // A fresh pivoine.ini has no status yet, which reads back as -1.
                Assert.Equal(-1, Utils.LireStatut());

                Utils.SaveFINESS("750000011", "750000011", "750000029");
                // Arguments are status, year and quarter; with status 2 the FINESS read back is
                // the third one passed to SaveFINESS.
                Utils.SaveParams(2, 2024, 2);
                Assert.Equal("2", Utils.LireTRIMESTRE());
                Assert.Equal("2024", Utils.LireANNEE());
                Assert.Equal(2, Utils.LireStatut());
                Assert.Equal("750000029", Utils.LireFINESS());
                // ReturnParams joins FINESS, year and a third value with dots; here that value is
                // 6.
                Assert.Equal("750000029.2024.6", Utils.ReturnParams());

                // statut DGF : le FINESS traité devient le FINESS EJ
                Utils.SaveParams(1, 2024, 1);
                Assert.Equal(1, Utils.LireStatut());
                Assert.Equal("750000011", Utils.LireFINESS());
                Assert.Contains("[Traitements]", File.ReadAllText(rep.Fichier("sys", "pivoine.ini")));

                Utils.RAZ_FINESS();
                // Resetting leaves nine blanks, the width of a FINESS number, and keeps the saved
                // quarter.
                Assert.Equal(new string(' ', 9), Utils.LireFINESS());
                Assert.Equal("1", Utils.LireTRIMESTRE());
            }
        }

        /// <summary>
        /// A blank day and month, or a blank year, is accepted; day 32, a seven-character date and
        /// an all-blank date are refused.
        /// </summary>
        [Theory]
        [InlineData("01012020", true)]
        [InlineData("    2020", true)]
        [InlineData("0101    ", true)]
        [InlineData("32012020", false)]
        [InlineData("0101202", false)]
        [InlineData("        ", false)]
        public void CtlDatePsy_accepte_les_dates_completes_ou_partielles(string date, bool attendu)
        {
            Assert.Equal(attendu, Utils.CtlDatePsy(date));
            // The static check and the CustomFunction one must agree on every case.
            Assert.Equal(attendu, new CustomFunction().CtlDatePsy(date));
        }

        [Fact]
        public void GetIPPCrypt_rend_16_caracteres_stables()
        {
            CryptIPP crypt = new CryptIPP();
            // The IPP is left-padded to 20 characters, the field width used in the records.
            string a = crypt.GetIPPCrypt("IPP0001".PadLeft(20));
            Assert.Equal(16, a.Length);
            // The same input gives the same 16 characters on a second call, and a different IPP
            // gives a different result.
            Assert.Equal(a, crypt.GetIPPCrypt("IPP0001".PadLeft(20)));
            Assert.NotEqual(a, crypt.GetIPPCrypt("IPP0002".PadLeft(20)));
        }
    }
}
