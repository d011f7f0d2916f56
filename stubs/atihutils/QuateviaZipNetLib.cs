// Remplaçant (stubs/) de la bibliothèque du fabricant atihutils pour PIVOINE :
// compression d'une liste de fichiers dans une archive zip.
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;

namespace QUATEVIA.API.PP.Commun.Utils
{
    /// <summary>
    /// Construit une archive zip (ZipFileName) avec les fichiers ajoutés,
    /// chaque entrée portant le nom du fichier, sans son dossier.
    /// </summary>
    public class QuateviaZipNetLib
    {
        #region Membres

        private string _zipFileName;
        private string _outputFolder;
        private ArrayList _fichiers = new ArrayList();

        #endregion

        #region Propriétés

        /// <summary>Chemin de l'archive à produire.</summary>
        public string ZipFileName
        {
            get { return _zipFileName; }
            set { _zipFileName = value; }
        }

        /// <summary>Dossier de sortie (utilisé quand ZipFileName n'a pas de dossier).</summary>
        public string OutputFolder
        {
            get { return _outputFolder; }
            set { _outputFolder = value; }
        }

        #endregion

        #region Méthodes publiques

        /// <summary>Ajoute un fichier à compresser.</summary>
        public void AddFileToZip(string file)
        {
            if (file == null || file.Length == 0)
                throw new ArgumentException("Nom de fichier à compresser vide.");
            _fichiers.Add(file);
        }

        /// <summary>Écrit l'archive (écrase une archive existante).</summary>
        public void Zip()
        {
            if (_zipFileName == null || _zipFileName.Length == 0)
                throw new InvalidOperationException("Nom de l'archive zip non renseigné.");

            string chemin = _zipFileName;
            if (NomSeul(chemin) == chemin.Replace('\\', '/') && _outputFolder != null && _outputFolder.Length > 0)
                chemin = _outputFolder + Path.DirectorySeparatorChar + chemin;

            // contrôle des fichiers avant de créer l'archive
            foreach (string fichier in _fichiers)
            {
                if (!File.Exists(fichier))
                    throw new FileNotFoundException("Fichier à compresser introuvable : " + fichier, fichier);
            }

            using (FileStream fs = new FileStream(chemin, FileMode.Create, FileAccess.Write))
            using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
            {
                foreach (string fichier in _fichiers)
                {
                    ZipArchiveEntry entree = zip.CreateEntry(NomSeul(fichier), CompressionLevel.Optimal);
                    entree.LastWriteTime = File.GetLastWriteTime(fichier);
                    using (Stream dest = entree.Open())
                    using (FileStream src = File.OpenRead(fichier))
                    {
                        src.CopyTo(dest);
                    }
                }
            }
        }

        #endregion

        #region Méthodes privées

        /// <summary>Nom du fichier sans dossier, séparateurs Windows compris.</summary>
        private static string NomSeul(string fichier)
        {
            return Path.GetFileName(fichier.Replace('\\', '/'));
        }

        #endregion
    }
}
