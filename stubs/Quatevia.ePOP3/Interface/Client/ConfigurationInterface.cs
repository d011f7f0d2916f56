// Remplaçant (stubs/) de la bibliothèque du fabricant Quatevia.ePOP3 pour PIVOINE :
// écran de saisie des paramètres du client ePOP.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatevia.ePOP3.Interface.Client
{
    /// <summary>
    /// Contrôle de saisie des paramètres ePOP, disposé par le code sur une petite grille.
    /// </summary>
    public class ConfigurationInterface : UserControl
    {
        #region Constantes de disposition

        private const int MARGE = 6;
        private const int HAUTEUR_LIGNE = 28;
        private const int LARGEUR_LIBELLE = 125;
        private const int LARGEUR_CHAMP = 260;
        private const int LARGEUR_PORT = 55;

        #endregion

        #region Variables

        private EPOPClientConfiguration _configuration = new EPOPClientConfiguration();

        private TextBox txtEpmsiURL;
        private TextBox txtEpopServerIP;
        private TextBox txtEpopServerPort;
        private TextBox txtTempPath;
        private CheckBox chkDirectConnect;
        private CheckBox chkEncryptTransmission;
        private CheckBox chkUseProxy;
        private CheckBox chkUseProxyAutentification;
        private TextBox txtProxyHost;
        private TextBox txtProxyPort;
        private TextBox txtProxyUser;
        private TextBox txtProxyPassword;

        #endregion

        #region Constructeur

        public ConfigurationInterface()
        {
            InitialiserControles();
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Paramètres affichés. L'affectation ne lit ni n'écrit aucun fichier.
        /// </summary>
        public EPOPClientConfiguration Configuration
        {
            get { return _configuration; }
            set { _configuration = value; }
        }

        #endregion

        #region Méthodes publiques

        /// <summary>Lit les paramètres dans le fichier de l'utilisateur.</summary>
        public void ConfigurationFromFile()
        {
            VerifierConfiguration();
            _configuration.LoadFromFile();
        }

        /// <summary>Recopie les paramètres dans les champs de l'écran.</summary>
        public void ConfigurationToScreen()
        {
            VerifierConfiguration();
            txtEpmsiURL.Text = _configuration.EpmsiURL;
            txtEpopServerIP.Text = _configuration.EpopServerIP;
            txtEpopServerPort.Text = _configuration.EpopServerPort.ToString();
            txtTempPath.Text = _configuration.TempPath;
            chkDirectConnect.Checked = _configuration.DirectConnect;
            chkEncryptTransmission.Checked = _configuration.EncryptTransmission;
            chkUseProxy.Checked = _configuration.UseProxy;
            chkUseProxyAutentification.Checked = _configuration.UseProxyAutentification;
            txtProxyHost.Text = _configuration.ProxyHost;
            txtProxyPort.Text = _configuration.ProxyPort.ToString();
            txtProxyUser.Text = _configuration.ProxyUser;
            txtProxyPassword.Text = _configuration.ProxyPassword;
            ActiverProxy();
        }

        /// <summary>Relit les champs de l'écran dans les paramètres.</summary>
        /// <exception cref="Exception">Un port n'est pas un nombre entier.</exception>
        public void ConfigurationFromScreen()
        {
            VerifierConfiguration();
            int portServeur = LirePort(txtEpopServerPort, "Le port du serveur ePOP");
            int portProxy = LirePort(txtProxyPort, "Le port du proxy");

            _configuration.EpmsiURL = txtEpmsiURL.Text.Trim();
            _configuration.EpopServerIP = txtEpopServerIP.Text.Trim();
            _configuration.EpopServerPort = portServeur;
            _configuration.TempPath = txtTempPath.Text.Trim();
            _configuration.DirectConnect = chkDirectConnect.Checked;
            _configuration.EncryptTransmission = chkEncryptTransmission.Checked;
            _configuration.UseProxy = chkUseProxy.Checked;
            _configuration.UseProxyAutentification = chkUseProxyAutentification.Checked;
            _configuration.ProxyHost = txtProxyHost.Text.Trim();
            _configuration.ProxyPort = portProxy;
            _configuration.ProxyUser = txtProxyUser.Text.Trim();
            _configuration.ProxyPassword = txtProxyPassword.Text;
        }

        /// <summary>Écrit les paramètres dans le fichier de l'utilisateur.</summary>
        public void ConfigurationToFile()
        {
            VerifierConfiguration();
            _configuration.SaveToFile();
        }

        #endregion

        #region Méthodes privées

        private void VerifierConfiguration()
        {
            if (_configuration == null)
            {
                throw new Exception("Aucun paramétrage ePOP n'est associé à l'écran.");
            }
        }

        private static int LirePort(TextBox champ, string libelle)
        {
            string texte = champ.Text.Trim();
            if (texte.Length == 0)
            {
                return 0;
            }
            int port;
            if (!int.TryParse(texte, out port) || port < 0 || port > 65535)
            {
                throw new Exception(libelle + " doit être un nombre entier entre 0 et 65535.");
            }
            return port;
        }

        /// <summary>Les champs du proxy ne servent que si le proxy est utilisé.</summary>
        private void ActiverProxy()
        {
            bool proxy = chkUseProxy.Checked;
            txtProxyHost.Enabled = proxy;
            txtProxyPort.Enabled = proxy;
            chkUseProxyAutentification.Enabled = proxy;
            txtProxyUser.Enabled = proxy && chkUseProxyAutentification.Checked;
            txtProxyPassword.Enabled = proxy && chkUseProxyAutentification.Checked;
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            ActiverProxy();
        }

        private void InitialiserControles()
        {
            this.SuspendLayout();

            // Ligne 0 : URL e-PMSI
            AjouterLibelle("URL e-PMSI :", 0, 0);
            txtEpmsiURL = AjouterTexte("txtEpmsiURL", 0, LARGEUR_LIBELLE, LARGEUR_CHAMP);

            // Ligne 1 : serveur ePOP et son port
            AjouterLibelle("Serveur ePOP :", 1, 0);
            txtEpopServerIP = AjouterTexte("txtEpopServerIP", 1, LARGEUR_LIBELLE, LARGEUR_CHAMP - LARGEUR_PORT - 40);
            AjouterLibelle("Port :", 1, LARGEUR_LIBELLE + LARGEUR_CHAMP - LARGEUR_PORT - 36).Width = 36;
            txtEpopServerPort = AjouterTexte("txtEpopServerPort", 1, LARGEUR_LIBELLE + LARGEUR_CHAMP - LARGEUR_PORT, LARGEUR_PORT);

            // Ligne 2 : dossier de dépôt
            AjouterLibelle("Dossier de dépôt :", 2, 0);
            txtTempPath = AjouterTexte("txtTempPath", 2, LARGEUR_LIBELLE, LARGEUR_CHAMP);

            // Ligne 3 : connexion
            chkDirectConnect = AjouterCase("chkDirectConnect", "Connexion directe", 3, 0);
            chkEncryptTransmission = AjouterCase("chkEncryptTransmission", "Chiffrer la transmission", 3, LARGEUR_LIBELLE + 70);

            // Ligne 4 : proxy
            chkUseProxy = AjouterCase("chkUseProxy", "Utiliser un proxy", 4, 0);
            chkUseProxyAutentification = AjouterCase("chkUseProxyAutentification", "Authentification du proxy", 4, LARGEUR_LIBELLE + 70);

            // Ligne 5 : hôte et port du proxy
            AjouterLibelle("Proxy :", 5, 0);
            txtProxyHost = AjouterTexte("txtProxyHost", 5, LARGEUR_LIBELLE, LARGEUR_CHAMP - LARGEUR_PORT - 40);
            AjouterLibelle("Port :", 5, LARGEUR_LIBELLE + LARGEUR_CHAMP - LARGEUR_PORT - 36).Width = 36;
            txtProxyPort = AjouterTexte("txtProxyPort", 5, LARGEUR_LIBELLE + LARGEUR_CHAMP - LARGEUR_PORT, LARGEUR_PORT);

            // Lignes 6 et 7 : compte du proxy
            AjouterLibelle("Utilisateur proxy :", 6, 0);
            txtProxyUser = AjouterTexte("txtProxyUser", 6, LARGEUR_LIBELLE, LARGEUR_CHAMP);
            AjouterLibelle("Mot de passe proxy :", 7, 0);
            txtProxyPassword = AjouterTexte("txtProxyPassword", 7, LARGEUR_LIBELLE, LARGEUR_CHAMP);
            txtProxyPassword.PasswordChar = '*';

            chkUseProxy.CheckedChanged += new EventHandler(chk_CheckedChanged);
            chkUseProxyAutentification.CheckedChanged += new EventHandler(chk_CheckedChanged);
            ActiverProxy();

            this.AutoScroll = true;
            this.Name = "ConfigurationInterface";
            this.Size = new Size(MARGE * 2 + LARGEUR_LIBELLE + LARGEUR_CHAMP, MARGE * 2 + HAUTEUR_LIGNE * 8);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label AjouterLibelle(string texte, int ligne, int x)
        {
            Label libelle = new Label();
            libelle.Text = texte;
            libelle.Location = new Point(MARGE + x, MARGE + ligne * HAUTEUR_LIGNE + 3);
            libelle.Size = new Size(LARGEUR_LIBELLE - 4, 20);
            this.Controls.Add(libelle);
            return libelle;
        }

        private TextBox AjouterTexte(string nom, int ligne, int x, int largeur)
        {
            TextBox champ = new TextBox();
            champ.Name = nom;
            champ.Location = new Point(MARGE + x, MARGE + ligne * HAUTEUR_LIGNE);
            champ.Size = new Size(largeur, 20);
            champ.TabIndex = this.Controls.Count;
            this.Controls.Add(champ);
            return champ;
        }

        private CheckBox AjouterCase(string nom, string texte, int ligne, int x)
        {
            CheckBox caseACocher = new CheckBox();
            caseACocher.Name = nom;
            caseACocher.Text = texte;
            caseACocher.Location = new Point(MARGE + x, MARGE + ligne * HAUTEUR_LIGNE);
            caseACocher.Size = new Size(190, 22);
            caseACocher.TabIndex = this.Controls.Count;
            this.Controls.Add(caseACocher);
            return caseACocher;
        }

        #endregion
    }
}
