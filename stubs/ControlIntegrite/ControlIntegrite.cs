// Remplaçant (stubs/) de la bibliothèque du fabricant ControlIntegrite pour PIVOINE :
// signature d'intégrité d'une liste de fichiers (SHA-256).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UtilPOP
{
    /// <summary>
    /// Contrôle d'intégrité : SHA-256 du contenu des fichiers mis bout à bout,
    /// dans l'ordre donné, rendu en hexadécimal majuscule (64 caractères).
    /// </summary>
    public class ControlIntegrite
    {
        #region Méthodes publiques

        /// <summary>
        /// Calcule la signature des fichiers (leur contenu, dans l'ordre du tableau).
        /// </summary>
        /// <param name="files">chemins des fichiers</param>
        /// <returns>SHA-256 en hexadécimal majuscule</returns>
        /// <exception cref="FileNotFoundException">un fichier est absent</exception>
        public static string CalculVersion(string[] files)
        {
            if (files == null)
                throw new ArgumentNullException("files", "Liste des fichiers à signer absente.");

            using (SHA256 sha = SHA256.Create())
            {
                byte[] tampon = new byte[65536];
                foreach (string fichier in files)
                {
                    if (fichier == null || !File.Exists(fichier))
                        throw new FileNotFoundException("Fichier introuvable : " + fichier, fichier);

                    using (FileStream fs = File.OpenRead(fichier))
                    {
                        int lus;
                        while ((lus = fs.Read(tampon, 0, tampon.Length)) > 0)
                        {
                            sha.TransformBlock(tampon, 0, lus, null, 0);
                        }
                    }
                }
                sha.TransformFinalBlock(tampon, 0, 0);

                StringBuilder sb = new StringBuilder(64);
                foreach (byte b in sha.Hash)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        #endregion
    }
}
