// Remplaçant (stubs/) de la bibliothèque du fabricant crcmagic pour PIVOINE :
// signatures des lignes ANO-HOSP (CRC-32 sur 8 caractères, CRC-16 sur 4 caractères).
using System;
using System.Text;

namespace QUATEVIA.API.PP.COMMUN.MAGIC
{
    /// <summary>
    /// Calcul des signatures de contrôle des lignes :
    /// - MagicSign_8 : CRC-32 (polynôme 0xEDB88320, IEEE) en 8 chiffres hexadécimaux majuscules ;
    /// - CalcCRC16 : CRC-16/CCITT (polynôme 0x1021, valeur initiale 0xFFFF) en 4 chiffres hexadécimaux ;
    /// - CalcCRC16_cle2 : même CRC-16 avec la seconde clé (valeur initiale 0x1D0F).
    /// Les octets sont ceux du texte en Windows-1252.
    /// </summary>
    public class MagicSign
    {
        #region Constantes

        private const uint POLY_CRC32 = 0xEDB88320;
        private const ushort POLY_CRC16 = 0x1021;
        private const ushort CLE1_CRC16 = 0xFFFF;
        private const ushort CLE2_CRC16 = 0x1D0F;

        #endregion

        #region Membres statiques

        private static uint[] _tableCrc32;
        private static Encoding _encodage;

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Signature sur 8 caractères du texte (CRC-32 en hexadécimal majuscule).
        /// </summary>
        public static string MagicSign_8(string s)
        {
            if (s == null)
                s = string.Empty;

            uint[] table = TableCrc32();
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encodage().GetBytes(s))
            {
                crc = table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            crc ^= 0xFFFFFFFF;

            return crc.ToString("X8");
        }

        /// <summary>
        /// CRC-16 (première clé) des <paramref name="length"/> premiers caractères de s.
        /// Le résultat est rangé dans crc et, en 4 chiffres hexadécimaux, dans sb (contenu remplacé).
        /// </summary>
        public static void CalcCRC16(string s, int length, ref UInt16 crc, StringBuilder sb)
        {
            crc = Crc16(s, length, CLE1_CRC16);
            Ecrire(crc, sb);
        }

        /// <summary>
        /// CRC-16 avec la seconde clé (valeur initiale différente), même convention que CalcCRC16.
        /// </summary>
        public static void CalcCRC16_cle2(string s, int length, ref UInt16 crc, StringBuilder sb)
        {
            crc = Crc16(s, length, CLE2_CRC16);
            Ecrire(crc, sb);
        }

        #endregion

        #region Méthodes privées

        /// <summary>CRC-16/CCITT sur les premiers caractères du texte.</summary>
        private static ushort Crc16(string s, int length, ushort init)
        {
            if (s == null)
                s = string.Empty;
            if (length < 0)
                length = 0;
            if (length > s.Length)
                length = s.Length;

            byte[] octets = Encodage().GetBytes(s.Substring(0, length));
            ushort crc = init;
            foreach (byte b in octets)
            {
                crc ^= (ushort)(b << 8);
                for (int i = 0; i < 8; i++)
                {
                    if ((crc & 0x8000) != 0)
                        crc = (ushort)((crc << 1) ^ POLY_CRC16);
                    else
                        crc = (ushort)(crc << 1);
                }
            }
            return crc;
        }

        /// <summary>Remplace le contenu de sb par les 4 chiffres hexadécimaux du CRC.</summary>
        private static void Ecrire(ushort crc, StringBuilder sb)
        {
            if (sb == null)
                return;
            sb.Length = 0;
            sb.Append(crc.ToString("X4"));
        }

        /// <summary>Table du CRC-32, calculée au premier appel.</summary>
        private static uint[] TableCrc32()
        {
            if (_tableCrc32 == null)
            {
                uint[] table = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                    {
                        if ((c & 1) != 0)
                            c = POLY_CRC32 ^ (c >> 1);
                        else
                            c >>= 1;
                    }
                    table[n] = c;
                }
                _tableCrc32 = table;
            }
            return _tableCrc32;
        }

        /// <summary>Windows-1252 si disponible, sinon la page par défaut.</summary>
        private static Encoding Encodage()
        {
            if (_encodage == null)
            {
                try
                {
                    _encodage = Encoding.GetEncoding(1252);
                }
                catch (Exception)
                {
                    _encodage = Encoding.Default;
                }
            }
            return _encodage;
        }

        #endregion
    }
}
