/*
 * Turns an identifier string into a 16-character code. The text goes to a temporary file, and that
 * file is hashed with MD5. Each hash byte becomes 10 binary digits, which are recoded as two
 * base-32 characters, and every second character is kept.
 */
using System;

using System.IO;
using System.CodeDom.Compiler;
using System.Security.Cryptography;


namespace Quatevia.PIVOINE.SERVICE
{
    public class CryptIPP
    {
        public string GetIPPCrypt(string IPP)
        {
            TempFileCollection tempFiles = new TempFileCollection();
            try
            {
                // Registered with keepFile false so the Delete in finally removes the file even
                // when hashing throws.
                tempFiles.AddFile(tempFiles.BasePath + "~ctlint.tmp", false);
                // The line terminator from WriteLine and the system default encoding both feed the
                // hash, so changing either changes every code produced.
                StreamWriter stwFich = new StreamWriter(tempFiles.BasePath + "~ctlint.tmp", false, System.Text.Encoding.Default);
                stwFich.WriteLine(IPP);
                stwFich.Close();
                string s = string.Empty;
                string ss = string.Empty;
                s = CalculHashFile(tempFiles.BasePath + "~ctlint.tmp");
                // The hash string holds two characters per byte; taking the second of each pair
                // keeps the one built from the byte's low five bits, e.g. byte 200 gives "68" and
                // contributes "8".
                for (int i = 0; i < 32; i += 2)
                {
                    ss = ss + s.Substring(i + 1, 1);
                }

                return ss;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                tempFiles.Delete();
            }
        }
        /// <summary>
        /// Maps values 0 to 31 to characters; a five-bit group indexes it directly.
        /// </summary>
        private char[] tabCorIntBase32 = {'0','1','2','3','4','5','6','7','8','9','A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V'};
        
        /// <summary>
        /// Calcul du Hash MD5 sur un fichier
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        private string CalculHashFile(string sFilePath)
        {
            string sRetour="";
            using (FileStream fileStream = new FileStream(sFilePath, FileMode.Open, FileAccess.Read))
            {
                System.Security.Cryptography.MD5 cryptoMD5 = new MD5CryptoServiceProvider();
                byte[] hashByte = cryptoMD5.ComputeHash(fileStream);
                fileStream.Close();

                for (int i = 0; i < hashByte.Length; i++)
                {
                    // Ten digits give each byte exactly two five-bit groups, so 16 MD5 bytes yield
                    // 32 characters.
                    sRetour += BinToBase32(IntToBin(Convert.ToInt32(hashByte[i]), 10));
                }
            }
            return sRetour;
        }

        /// <summary>
        /// Codage d'un Binaire en base 32
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        private string BinToBase32(string sValue)
        {
            int iTailleV;
            string sBase32 = "";
            string sBin = "";
            iTailleV = sValue.Length;
            // Rounds the length up to a multiple of five, e.g. 12 becomes 15, before zeros are
            // padded on the left.
            if (iTailleV % 5 != 0) iTailleV = (iTailleV / 5 + 1) * 5;
            sBin = sValue.PadLeft(iTailleV, '0');
            for (int i = 0; i < iTailleV / 5; i++)
            {
                sBase32 = sBase32 + tabCorIntBase32[BinToInt(sBin.Substring(i * 5, 5))];
            }
            return sBase32;
        }

        /// <summary>
        /// Décodage d'un Binaire en entier
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        private int BinToInt(string sValue)
        {
            int iTailleV = sValue.Length;
            int iRetI = 0;
            for (int i = 0; i < iTailleV; i++)
            {
                // Each digit doubles the running value before being added, so "01000" yields 8.
                iRetI = Convert.ToInt32(sValue.Substring(i, 1)) + 2 * iRetI;
            }
            return iRetI;
        }

        /// <summary>
        /// Codage d'un entier en Binaire
        /// </summary>
        /// <param name="iValue"></param>
        /// <param name="iNbDigit"></param>
        /// <returns></returns>
        private string IntToBin(int iValue, int iNbDigit)
        {
            // Each call peels off the lowest bit and gives the rest one digit less width; at the
            // top bit PadLeft fills the remainder, so 200 with 10 digits yields "0011001000".
            if (iValue / 2 == 0)
            {
                return Convert.ToString(iValue % 2).PadLeft(iNbDigit, '0');
            }
            else
            {
                return IntToBin(iValue / 2, iNbDigit - 1) + Convert.ToString(iValue % 2);
            }
        }
    }
}
