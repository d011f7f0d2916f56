// Remplaçant (stubs/) de la bibliothèque du fabricant Quatevia.Commun.ParametrageRepertoire pour PIVOINE :
// export/import des paramètres, contrôle des droits sur un dossier, copie du répertoire de travail.
using System;
using System.IO;
using System.IO.Compression;
using Quatevia.Commun.ParametrageRepertoire.Properties;

namespace Quatevia.Commun.ParametrageRepertoire
{
    /// <summary>
    /// Outils de paramétrage des répertoires de l'application.
    /// </summary>
    public static class ParamRepertoire
    {
        #region Export / import des paramètres

        /// <summary>
        /// Compresse le dossier LocalApplicationData/ATIH/&lt;application&gt; dans le fichier zip donné
        /// (écrasé s'il existe). Les entrées sont relatives à LocalApplicationData/ATIH,
        /// par ex. "PIVOINE/user.config".
        /// </summary>
        /// <returns>false en cas d'échec, notamment s'il n'y a rien à exporter.</returns>
        public static bool ExporterParametre(string application, string fichierZip)
        {
            try
            {
                if (string.IsNullOrEmpty(application) || string.IsNullOrEmpty(fichierZip))
                {
                    return false;
                }

                string racine = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                             FournisseurParametres.DOSSIER_EDITEUR);
                string source = Path.Combine(racine, application);
                if (!Directory.Exists(source))
                {
                    return false;
                }

                string[] fichiers = Directory.GetFiles(source, "*", SearchOption.AllDirectories);
                if (fichiers.Length == 0)
                {
                    return false;
                }

                string zip = Normaliser(fichierZip);
                if (File.Exists(zip))
                {
                    File.Delete(zip);
                }

                using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
                {
                    foreach (string fichier in fichiers)
                    {
                        string entree = application + "/" + CheminRelatif(source, fichier);
                        archive.CreateEntryFromFile(fichier, entree);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Décompresse le zip dans le dossier de destination (fichiers existants écrasés),
        /// puis recharge les paramètres.
        /// </summary>
        /// <returns>false en cas d'échec.</returns>
        public static bool ImporterParametre(string fichierZip, string dossierDestination)
        {
            try
            {
                if (string.IsNullOrEmpty(fichierZip) || string.IsNullOrEmpty(dossierDestination))
                {
                    return false;
                }

                string destination = Path.GetFullPath(Normaliser(dossierDestination));
                string prefixe = destination.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

                using (ZipArchive archive = ZipFile.OpenRead(Normaliser(fichierZip)))
                {
                    foreach (ZipArchiveEntry entree in archive.Entries)
                    {
                        string cible = Path.GetFullPath(Path.Combine(destination, Normaliser(entree.FullName)));

                        // Une entrée ne doit pas sortir du dossier de destination
                        if (!cible.StartsWith(prefixe, StringComparison.Ordinal))
                        {
                            return false;
                        }

                        if (entree.FullName.EndsWith("/") || entree.FullName.EndsWith("\\"))
                        {
                            Directory.CreateDirectory(cible);
                            continue;
                        }

                        Directory.CreateDirectory(Path.GetDirectoryName(cible));
                        entree.ExtractToFile(cible, true);
                    }
                }

                Settings.Default.Reload();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Répertoires

        /// <summary>
        /// Vérifie que le dossier existe et qu'on peut y créer puis y supprimer un fichier.
        /// </summary>
        public static bool VerifAuthorisationRep(string dossier)
        {
            if (string.IsNullOrEmpty(dossier))
            {
                return false;
            }

            string chemin = Normaliser(dossier);
            if (!Directory.Exists(chemin))
            {
                return false;
            }

            string essai = Path.Combine(chemin, "pivoine_" + Guid.NewGuid().ToString("N") + ".tmp");
            try
            {
                using (FileStream fs = new FileStream(essai, FileMode.CreateNew, FileAccess.Write))
                {
                    fs.WriteByte(0);
                }
                File.Delete(essai);
                return !File.Exists(essai);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Enregistre les répertoires de travail et de sauvegarde dans les paramètres utilisateur.
        /// </summary>
        public static void SaveParamRepertoire(string repTravail, string repSauvegarde)
        {
            Settings.Default.RepertoireTravail = repTravail ?? string.Empty;
            Settings.Default.RepertoireSauvegarde = repSauvegarde ?? string.Empty;
            Settings.Default.Save();
        }

        /// <summary>
        /// Copie le contenu de l'ancien répertoire de travail (fichiers et sous-dossiers)
        /// dans le nouveau, en créant les dossiers et en écrasant les fichiers.
        /// Ne fait rien si l'ancien répertoire est vide ou n'existe pas.
        /// </summary>
        public static void CopierVersRepertoire(string ancien, string nouveau)
        {
            if (string.IsNullOrEmpty(ancien) || string.IsNullOrEmpty(nouveau))
            {
                return;
            }

            string source = Path.GetFullPath(Normaliser(ancien)).TrimEnd(Path.DirectorySeparatorChar);
            string cible = Path.GetFullPath(Normaliser(nouveau)).TrimEnd(Path.DirectorySeparatorChar);
            if (!Directory.Exists(source) || source == cible)
            {
                return;
            }

            CopierDossier(source, cible, cible);
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Copie récursive ; le dossier cible final est sauté s'il se trouve sous la source.
        /// </summary>
        private static void CopierDossier(string source, string cible, string cibleRacine)
        {
            Directory.CreateDirectory(cible);

            foreach (string fichier in Directory.GetFiles(source))
            {
                File.Copy(fichier, Path.Combine(cible, Path.GetFileName(fichier)), true);
            }

            foreach (string sousDossier in Directory.GetDirectories(source))
            {
                if (sousDossier.TrimEnd(Path.DirectorySeparatorChar) == cibleRacine)
                {
                    continue;
                }
                CopierDossier(sousDossier, Path.Combine(cible, Path.GetFileName(sousDossier)), cibleRacine);
            }
        }

        /// <summary>
        /// Chemin de fichier relatif à un dossier, avec des '/'.
        /// </summary>
        private static string CheminRelatif(string dossier, string fichier)
        {
            string relatif = fichier.Substring(dossier.TrimEnd(Path.DirectorySeparatorChar).Length + 1);
            return relatif.Replace(Path.DirectorySeparatorChar, '/');
        }

        /// <summary>
        /// Hors Windows, les '\' des chemins venus du programme deviennent des '/'
        /// (comme le ferait MONO_IOMAP=all).
        /// </summary>
        private static string Normaliser(string chemin)
        {
            if (Path.DirectorySeparatorChar == '/' && chemin != null)
            {
                return chemin.Replace('\\', '/');
            }
            return chemin;
        }

        #endregion
    }
}
