// Remplaçant (stubs/) de la bibliothèque du fabricant Quatevia.ePOP3 pour PIVOINE :
// simple remplaçant du serveur e-PMSI, qui n'envoie rien au-dehors.
using System;
using System.IO;

namespace Quatevia.ePOP3
{
    /// <summary>
    /// Transmission d'un panier. Ce remplaçant n'ouvre aucune connexion réseau :
    /// il dépose une copie des fichiers du panier dans le dossier TempPath des paramètres ePOP.
    /// </summary>
    public static class ClientTransmitter
    {
        #region Méthodes publiques

        /// <summary>
        /// « Transmet » le panier : copie ses fichiers dans config.TempPath.
        /// Tout est vérifié avant la première copie.
        /// </summary>
        public static void TransmitBasket(Basket panier, EPOPClientConfiguration config)
        {
            if (panier == null)
            {
                throw new Exception("Aucun panier à transmettre.");
            }
            if (config == null)
            {
                throw new Exception("Les paramètres ePOP sont absents.");
            }
            if (string.IsNullOrEmpty(config.TempPath))
            {
                throw new Exception("Le dossier de dépôt (TempPath) n'est pas renseigné dans le paramétrage ePOP.");
            }
            if (!Directory.Exists(config.TempPath))
            {
                throw new Exception("Le dossier de dépôt n'existe pas : " + config.TempPath);
            }
            if (string.IsNullOrEmpty(config.EpmsiUser))
            {
                throw new Exception("L'identifiant e-PMSI n'est pas renseigné.");
            }

            string[] fichiers = panier.Fichiers;
            if (fichiers.Length == 0)
            {
                throw new Exception("Le panier ne contient aucun fichier.");
            }
            foreach (string fichier in fichiers)
            {
                if (!File.Exists(fichier))
                {
                    throw new Exception("Le fichier du panier est introuvable : " + fichier);
                }
            }

            foreach (string fichier in fichiers)
            {
                File.Copy(fichier, Path.Combine(config.TempPath, Path.GetFileName(fichier)), true);
            }
        }

        #endregion
    }
}
