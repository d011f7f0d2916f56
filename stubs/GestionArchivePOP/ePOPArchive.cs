// Remplaçant (stubs/) de la bibliothèque du fabricant GestionArchivePOP pour PIVOINE :
// construction et vérification de l'archive ePOP (zip contenant le zip de données
// et la description XML de l'archive).
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;

namespace GestionArchivePop
{
    /// <summary>
    /// Archive ePOP : un zip (ArchiveFilePath) qui contient
    /// - le zip des données (DatafileName), fait des fichiers ajoutés ;
    /// - "description.xml", un élément par propriété de l'archive.
    /// </summary>
    public class ePOPArchive
    {
        #region Constantes

        /// <summary>Nom de l'entrée de description dans l'archive.</summary>
        public const string NOM_DESCRIPTION = "description.xml";
        private const string RACINE_DESCRIPTION = "ePOPArchive";

        #endregion

        #region Membres

        private ArrayList _fichiers = new ArrayList();
        private string _cheminData;

        #endregion

        #region Propriétés

        public string Annee { get; set; }
        public string Finess { get; set; }
        public string Periode { get; set; }
        public string ArchiveFilePath { get; set; }
        public string Statut { get; set; }
        public string ApplicationCible { get; set; }
        public string ChampPMSI { get; set; }
        public string TypeArchive { get; set; }
        public string ApplicationGeneratrice { get; set; }
        public string SignatureApplicationGeneratrice { get; set; }
        public string NbPartiesArchive { get; set; }
        public string NumeroArchive { get; set; }
        public string DatafileName { get; set; }
        public string ArchiveID { get; set; }
        public string RepertoireTemporaire { get; set; }

        #endregion

        #region Méthodes publiques

        /// <summary>Ajoute un fichier au zip des données.</summary>
        public void ajoutFichier(string fichier)
        {
            if (fichier == null || fichier.Length == 0)
                throw new ArgumentException("Nom de fichier à archiver vide.");
            _fichiers.Add(fichier);
        }

        /// <summary>
        /// Construit le zip des données dans RepertoireTemporaire puis l'archive ArchiveFilePath.
        /// </summary>
        public void construitArchive()
        {
            if (ArchiveFilePath == null || ArchiveFilePath.Length == 0)
                throw new Exception("Chemin de l'archive non renseigné.");
            if (_fichiers.Count == 0)
                throw new Exception("Aucun fichier à mettre dans l'archive " + ArchiveFilePath + ".");
            foreach (string fichier in _fichiers)
            {
                if (!File.Exists(fichier))
                    throw new FileNotFoundException("Fichier à archiver introuvable : " + fichier, fichier);
            }

            // 1. le zip des données, dans le répertoire temporaire
            string repTemp = RepertoireTemporaire;
            if (repTemp == null || repTemp.Length == 0)
                repTemp = Path.GetTempPath();
            if (!Directory.Exists(repTemp))
                Directory.CreateDirectory(repTemp);

            _cheminData = repTemp.TrimEnd('\\', '/') + Path.DirectorySeparatorChar + NomData();

            using (FileStream fs = new FileStream(_cheminData, FileMode.Create, FileAccess.Write))
            using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
            {
                foreach (string fichier in _fichiers)
                {
                    AjouterEntree(zip, NomSeul(fichier), fichier);
                }
            }

            // 2. l'archive : zip des données + description
            using (FileStream fs = new FileStream(ArchiveFilePath, FileMode.Create, FileAccess.Write))
            using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
            {
                AjouterEntree(zip, NomData(), _cheminData);

                ZipArchiveEntry desc = zip.CreateEntry(NOM_DESCRIPTION);
                using (Stream flux = desc.Open())
                {
                    EcrireDescription(flux);
                }
            }
        }

        /// <summary>
        /// Relit l'archive : la description et le zip des données doivent y être,
        /// et le zip des données doit contenir chaque fichier ajouté, de même taille.
        /// </summary>
        public void verifieArchive(string chemin)
        {
            if (chemin == null || !File.Exists(chemin))
                throw new Exception("Archive introuvable : " + chemin);

            try
            {
                using (ZipArchive zip = OuvrirZip(chemin))
                {
                    // description
                    ZipArchiveEntry desc = zip.GetEntry(NOM_DESCRIPTION);
                    if (desc == null)
                        throw new Exception("Description absente de l'archive " + chemin + ".");
                    XmlDocument doc = new XmlDocument();
                    using (Stream flux = desc.Open())
                    {
                        doc.Load(flux);
                    }
                    if (doc.DocumentElement == null || doc.DocumentElement.Name != RACINE_DESCRIPTION)
                        throw new Exception("Description de l'archive " + chemin + " illisible.");
                    XmlNode noeudId = doc.DocumentElement.SelectSingleNode("ArchiveID");
                    if (noeudId == null || noeudId.InnerText != (ArchiveID ?? string.Empty))
                        throw new Exception("Identifiant de l'archive " + chemin + " incorrect.");

                    // zip des données
                    ZipArchiveEntry data = zip.GetEntry(NomData());
                    if (data == null)
                        throw new Exception("Fichier de données " + NomData() + " absent de l'archive " + chemin + ".");

                    MemoryStream memData = new MemoryStream();
                    using (Stream flux = data.Open())
                    {
                        flux.CopyTo(memData);
                    }
                    memData.Position = 0;

                    using (ZipArchive zipData = new ZipArchive(memData, ZipArchiveMode.Read))
                    {
                        foreach (string fichier in _fichiers)
                        {
                            ZipArchiveEntry entree = zipData.GetEntry(NomSeul(fichier));
                            if (entree == null)
                                throw new Exception("Fichier " + NomSeul(fichier) + " absent des données de l'archive " + chemin + ".");
                            if (entree.Length != new FileInfo(fichier).Length)
                                throw new Exception("Taille du fichier " + NomSeul(fichier) + " différente dans l'archive " + chemin + ".");
                        }
                    }
                }
            }
            catch (InvalidDataException ex)
            {
                throw new Exception("Archive " + chemin + " endommagée : " + ex.Message, ex);
            }
        }

        /// <summary>Oublie les fichiers ajoutés et supprime le zip des données temporaire.</summary>
        public void razArchive()
        {
            _fichiers.Clear();
            if (_cheminData != null && File.Exists(_cheminData))
                File.Delete(_cheminData);
            _cheminData = null;
        }

        #endregion

        #region Méthodes privées

        /// <summary>Nom du zip des données (Data.zip par défaut).</summary>
        private string NomData()
        {
            return (DatafileName == null || DatafileName.Length == 0) ? "Data.zip" : DatafileName;
        }

        /// <summary>Nom du fichier sans dossier, séparateurs Windows compris.</summary>
        private static string NomSeul(string fichier)
        {
            return Path.GetFileName(fichier.Replace('\\', '/'));
        }

        /// <summary>Ouvre une archive zip en lecture.</summary>
        private static ZipArchive OuvrirZip(string chemin)
        {
            FileStream fs = new FileStream(chemin, FileMode.Open, FileAccess.Read);
            return new ZipArchive(fs, ZipArchiveMode.Read, false);
        }

        /// <summary>Copie un fichier dans une nouvelle entrée du zip.</summary>
        private static void AjouterEntree(ZipArchive zip, string nom, string fichier)
        {
            ZipArchiveEntry entree = zip.CreateEntry(nom, CompressionLevel.Optimal);
            entree.LastWriteTime = File.GetLastWriteTime(fichier);
            using (Stream dest = entree.Open())
            using (FileStream src = File.OpenRead(fichier))
            {
                src.CopyTo(dest);
            }
        }

        /// <summary>Écrit la description XML : un élément par propriété, puis la liste des fichiers.</summary>
        private void EcrireDescription(Stream flux)
        {
            XmlWriterSettings reglages = new XmlWriterSettings();
            reglages.Encoding = new UTF8Encoding(false);
            reglages.Indent = true;

            using (XmlWriter xw = XmlWriter.Create(flux, reglages))
            {
                xw.WriteStartDocument();
                xw.WriteStartElement(RACINE_DESCRIPTION);
                xw.WriteElementString("Annee", Annee ?? string.Empty);
                xw.WriteElementString("Finess", Finess ?? string.Empty);
                xw.WriteElementString("Periode", Periode ?? string.Empty);
                xw.WriteElementString("Statut", Statut ?? string.Empty);
                xw.WriteElementString("ApplicationCible", ApplicationCible ?? string.Empty);
                xw.WriteElementString("ChampPMSI", ChampPMSI ?? string.Empty);
                xw.WriteElementString("TypeArchive", TypeArchive ?? string.Empty);
                xw.WriteElementString("ApplicationGeneratrice", ApplicationGeneratrice ?? string.Empty);
                xw.WriteElementString("SignatureApplicationGeneratrice", SignatureApplicationGeneratrice ?? string.Empty);
                xw.WriteElementString("NbPartiesArchive", NbPartiesArchive ?? string.Empty);
                xw.WriteElementString("NumeroArchive", NumeroArchive ?? string.Empty);
                xw.WriteElementString("DatafileName", NomData());
                xw.WriteElementString("ArchiveID", ArchiveID ?? string.Empty);

                xw.WriteStartElement("Fichiers");
                foreach (string fichier in _fichiers)
                {
                    xw.WriteStartElement("Fichier");
                    xw.WriteAttributeString("nom", NomSeul(fichier));
                    xw.WriteAttributeString("taille", new FileInfo(fichier).Length.ToString());
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();

                xw.WriteEndElement();
                xw.WriteEndDocument();
            }
        }

        #endregion
    }
}
