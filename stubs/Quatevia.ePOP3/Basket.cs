// Remplaçant (stubs/) de la bibliothèque du fabricant Quatevia.ePOP3 pour PIVOINE :
// panier de fichiers à transmettre ou à exporter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Quatevia.ePOP3
{
    /// <summary>
    /// Panier de fichiers destinés à e-PMSI.
    /// </summary>
    public class Basket
    {
        #region Variables

        private string _nom;
        private List<string> _fichiers = new List<string>();

        #endregion

        #region Constructeur

        public Basket(string nom)
        {
            _nom = nom ?? string.Empty;
        }

        #endregion

        #region Propriétés

        /// <summary>Nom du panier.</summary>
        public string Nom
        {
            get { return _nom; }
        }

        /// <summary>Chemins des fichiers du panier, dans l'ordre d'ajout.</summary>
        public string[] Fichiers
        {
            get { return _fichiers.ToArray(); }
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Ajoute un fichier au panier.
        /// </summary>
        /// <exception cref="FileNotFoundException">Le fichier n'existe pas.</exception>
        public void AddFile(string chemin)
        {
            if (string.IsNullOrEmpty(chemin) || !File.Exists(chemin))
            {
                throw new FileNotFoundException("Le fichier à ajouter au panier est introuvable : " + chemin, chemin);
            }
            _fichiers.Add(chemin);
        }

        /// <summary>
        /// Copie chaque fichier du panier dans le dossier donné (fichiers existants écrasés).
        /// </summary>
        /// <exception cref="DirectoryNotFoundException">Le dossier n'existe pas.</exception>
        public void Export(string dossier)
        {
            if (string.IsNullOrEmpty(dossier) || !Directory.Exists(dossier))
            {
                throw new DirectoryNotFoundException("Le dossier d'export est introuvable : " + dossier);
            }
            foreach (string fichier in _fichiers)
            {
                File.Copy(fichier, Path.Combine(dossier, Path.GetFileName(fichier)), true);
            }
        }

        /// <summary>
        /// Signature du client ePOP : empreinte SHA-256 (hexadécimal) du fichier Quatevia.ePOP3.dll.
        /// </summary>
        public static string CalculateEpopSigning()
        {
            byte[] contenu = File.ReadAllBytes(typeof(Basket).Assembly.Location);
            using (SHA256 sha = SHA256.Create())
            {
                byte[] empreinte = sha.ComputeHash(contenu);
                StringBuilder sb = new StringBuilder(empreinte.Length * 2);
                foreach (byte b in empreinte)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        #endregion
    }
}
