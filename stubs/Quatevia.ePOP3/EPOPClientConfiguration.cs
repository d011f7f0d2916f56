// Remplaçant (stubs/) de la bibliothèque du fabricant Quatevia.ePOP3 pour PIVOINE :
// paramètres du client ePOP, rangés dans un fichier XML de l'utilisateur.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Quatevia.ePOP3
{
    /// <summary>
    /// Paramètres du client ePOP (serveur e-PMSI, proxy, dossier de dépôt).
    /// Fichier : ApplicationData/quatevia/epop3/epopclient3config.xml, un élément par propriété.
    /// </summary>
    public class EPOPClientConfiguration
    {
        #region Constantes

        private const string RACINE = "EPOPClientConfiguration";

        #endregion

        #region Variables

        private bool _directConnect = false;
        private bool _encryptTransmission = false;
        private string _epmsiPassword = string.Empty;
        private string _epmsiURL = string.Empty;
        private string _epmsiUser = string.Empty;
        private string _epopServerIP = string.Empty;
        private int _epopServerPort = 3358;
        private string _fileName = string.Empty;
        private string _proxyHost = string.Empty;
        private string _proxyPassword = string.Empty;
        private int _proxyPort = 0;
        private string _proxyUser = string.Empty;
        private string _tempPath = string.Empty;
        private bool _useProxy = false;
        private bool _useProxyAutentification = false;

        #endregion

        #region Propriétés

        public bool DirectConnect
        {
            get { return _directConnect; }
            set { _directConnect = value; }
        }

        public bool EncryptTransmission
        {
            get { return _encryptTransmission; }
            set { _encryptTransmission = value; }
        }

        public string EpmsiPassword
        {
            get { return _epmsiPassword; }
            set { _epmsiPassword = value; }
        }

        public string EpmsiURL
        {
            get { return _epmsiURL; }
            set { _epmsiURL = value; }
        }

        public string EpmsiUser
        {
            get { return _epmsiUser; }
            set { _epmsiUser = value; }
        }

        public string EpopServerIP
        {
            get { return _epopServerIP; }
            set { _epopServerIP = value; }
        }

        public int EpopServerPort
        {
            get { return _epopServerPort; }
            set { _epopServerPort = value; }
        }

        /// <summary>
        /// Fichier d'où viennent les paramètres ; vide tant qu'aucun fichier n'a été lu ni écrit.
        /// N'est pas enregistré dans le fichier.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public string ProxyHost
        {
            get { return _proxyHost; }
            set { _proxyHost = value; }
        }

        public string ProxyPassword
        {
            get { return _proxyPassword; }
            set { _proxyPassword = value; }
        }

        public int ProxyPort
        {
            get { return _proxyPort; }
            set { _proxyPort = value; }
        }

        public string ProxyUser
        {
            get { return _proxyUser; }
            set { _proxyUser = value; }
        }

        /// <summary>Dossier de dépôt : le remplaçant de l'envoi y copie les fichiers du panier.</summary>
        public string TempPath
        {
            get { return _tempPath; }
            set { _tempPath = value; }
        }

        public bool UseProxy
        {
            get { return _useProxy; }
            set { _useProxy = value; }
        }

        public bool UseProxyAutentification
        {
            get { return _useProxyAutentification; }
            set { _useProxyAutentification = value; }
        }

        /// <summary>Chemin du fichier de paramètres par défaut.</summary>
        public static string DefaultFileName
        {
            get
            {
                return Path.Combine(Path.Combine(Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "quatevia"), "epop3"), "epopclient3config.xml");
            }
        }

        #endregion

        #region Lecture / écriture

        /// <summary>
        /// Lit le fichier par défaut s'il existe et retient son nom dans FileName ;
        /// sinon FileName reste vide et les valeurs restent inchangées.
        /// </summary>
        public void LoadFromFile()
        {
            string fichier = DefaultFileName;
            if (!File.Exists(fichier))
            {
                _fileName = string.Empty;
                return;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(fichier);

            foreach (PropertyInfo propriete in ProprietesEnregistrees())
            {
                XmlNode noeud = doc.DocumentElement.SelectSingleNode(propriete.Name);
                if (noeud == null)
                {
                    continue;
                }
                object valeur = Convert.ChangeType(noeud.InnerText, propriete.PropertyType, CultureInfo.InvariantCulture);
                propriete.SetValue(this, valeur, null);
            }

            _fileName = fichier;
        }

        /// <summary>
        /// Écrit les paramètres dans le fichier par défaut (quel que soit FileName)
        /// et retient son nom dans FileName.
        /// Le mot de passe est écrit en clair : ce remplaçant ne chiffre rien.
        /// </summary>
        public void SaveToFile()
        {
            string fichier = DefaultFileName;

            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement racine = doc.CreateElement(RACINE);
            doc.AppendChild(racine);

            foreach (PropertyInfo propriete in ProprietesEnregistrees())
            {
                XmlElement element = doc.CreateElement(propriete.Name);
                object valeur = propriete.GetValue(this, null);
                string texte = valeur == null ? string.Empty : Convert.ToString(valeur, CultureInfo.InvariantCulture);
                if (texte.Length > 0)
                {
                    // Un élément vide reste <X /> : sinon l'indentation y glisserait des blancs
                    element.InnerText = texte;
                }
                racine.AppendChild(element);
            }

            Directory.CreateDirectory(Path.GetDirectoryName(fichier));
            doc.Save(fichier);
            _fileName = fichier;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Propriétés d'instance lisibles et modifiables, hors FileName.
        /// </summary>
        private static PropertyInfo[] ProprietesEnregistrees()
        {
            System.Collections.Generic.List<PropertyInfo> liste = new System.Collections.Generic.List<PropertyInfo>();
            foreach (PropertyInfo propriete in typeof(EPOPClientConfiguration).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (propriete.CanRead && propriete.CanWrite && propriete.Name != "FileName")
                {
                    liste.Add(propriete);
                }
            }
            return liste.ToArray();
        }

        #endregion
    }
}
