// Remplaçant (stubs/) de la bibliothèque du fabricant atihutils pour PIVOINE :
// conversion d'un fichier texte vers la page de code ANSI du poste.
using System;
using System.IO;
using System.Text;

namespace QUATEVIA.API.PP.UTILS
{
    /// <summary>
    /// Conversion d'un fichier texte (UTF-8, UTF-16 LE/BE ou ANSI) vers la page
    /// de code ANSI du poste, celle que l'appelant relit avec Encoding.Default.
    /// </summary>
    public class Any2ansi
    {
        #region Constantes

        /// <summary>Code retour : conversion faite.</summary>
        private const int OK = 0;
        /// <summary>Code retour : fichier source absent.</summary>
        private const int ERR_SOURCE_ABSENTE = 1;
        /// <summary>Code retour : cible déjà présente et pas d'écrasement demandé.</summary>
        private const int ERR_CIBLE_PRESENTE = 2;
        /// <summary>Code retour : erreur de lecture/écriture.</summary>
        private const int ERR_ENTREE_SORTIE = 3;

        #endregion

        #region Constructeur

        public Any2ansi()
        {
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Convertit le fichier source en ANSI dans le fichier cible.
        /// </summary>
        /// <param name="source">fichier à convertir</param>
        /// <param name="target">fichier produit</param>
        /// <param name="bEcrase">écraser la cible si elle existe</param>
        /// <returns>0 si la conversion est faite, un code d'erreur sinon (jamais d'exception)</returns>
        public int any2ansi(string source, string target, bool bEcrase)
        {
            try
            {
                if (source == null || target == null || !File.Exists(source))
                    return ERR_SOURCE_ABSENTE;

                if (File.Exists(target) && !bEcrase)
                    return ERR_CIBLE_PRESENTE;

                byte[] octets = File.ReadAllBytes(source);
                Encoding ansi = Encoding.Default;

                // texte décodé selon l'entête (BOM) ou le contenu
                string texte = Decoder(octets, ansi);

                // texte null : fichier déjà ANSI, copié tel quel
                if (texte == null)
                    File.WriteAllBytes(target, octets);
                else
                    File.WriteAllBytes(target, ansi.GetBytes(texte));

                return OK;
            }
            catch (Exception)
            {
                return ERR_ENTREE_SORTIE;
            }
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Décode le contenu du fichier. Retourne null quand les octets
        /// sont déjà ceux de la page ANSI (à recopier tels quels).
        /// </summary>
        private static string Decoder(byte[] octets, Encoding ansi)
        {
            // UTF-8 avec BOM
            if (octets.Length >= 3 && octets[0] == 0xEF && octets[1] == 0xBB && octets[2] == 0xBF)
                return new UTF8Encoding(false).GetString(octets, 3, octets.Length - 3);

            // UTF-16 petit-boutiste
            if (octets.Length >= 2 && octets[0] == 0xFF && octets[1] == 0xFE)
                return Encoding.Unicode.GetString(octets, 2, octets.Length - 2);

            // UTF-16 gros-boutiste
            if (octets.Length >= 2 && octets[0] == 0xFE && octets[1] == 0xFF)
                return Encoding.BigEndianUnicode.GetString(octets, 2, octets.Length - 2);

            // Pas de BOM : sous Windows la page ANSI est 1252 et les octets sont recopiés.
            // Sous Mono, Encoding.Default suit la locale (us-ascii, utf-8...) :
            // on relit alors le texte (UTF-8 valide sinon Windows-1252) pour
            // que l'appelant retrouve les mêmes caractères.
            if (ansi.CodePage == 1252 || EstAscii(octets))
                return null;

            try
            {
                return new UTF8Encoding(false, true).GetString(octets);
            }
            catch (DecoderFallbackException)
            {
                return Win1252().GetString(octets);
            }
        }

        /// <summary>Vrai si tous les octets sont ASCII (identiques dans toutes les pages).</summary>
        private static bool EstAscii(byte[] octets)
        {
            foreach (byte b in octets)
            {
                if (b > 0x7F)
                    return false;
            }
            return true;
        }

        /// <summary>Page Windows-1252 si Mono la fournit, sinon la page par défaut.</summary>
        private static Encoding Win1252()
        {
            try
            {
                return Encoding.GetEncoding(1252);
            }
            catch (Exception)
            {
                return Encoding.Default;
            }
        }

        #endregion
    }
}
