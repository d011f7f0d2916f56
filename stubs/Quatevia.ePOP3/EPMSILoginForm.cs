// Remplaçant (stubs/) de la bibliothèque du fabricant Quatevia.ePOP3 pour PIVOINE :
// simple remplaçant de l'identification e-PMSI (rien n'est vérifié ni envoyé au-dehors).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatevia.ePOP3
{
    /// <summary>
    /// Petite fenêtre qui demande l'identifiant et le mot de passe e-PMSI.
    /// </summary>
    public class EPMSILoginForm : Form
    {
        #region Contrôles

        /// <summary>
        /// Identify shows the form modally and, only when the dialog ends with OK (the OK button,
        /// or Enter through AcceptButton), copies the two text boxes into its out parameters;
        /// Annuler, Escape or closing the window makes it throw instead. The constructor builds and
        /// places the controls, and Login and MotDePasse read the text boxes directly, inside the
        /// using block before the form is disposed.
        /// </summary>
        private Label lblLogin;
        private Label lblMotDePasse;
        private TextBox txtLogin;
        private TextBox txtMotDePasse;
        private Button btnOK;
        private Button btnAnnuler;

        #endregion

        #region Constructeur

        public EPMSILoginForm()
        {
            InitialiserControles();
        }

        #endregion

        #region Propriétés

        public string Login
        {
            get { return txtLogin.Text; }
        }

        public string MotDePasse
        {
            get { return txtMotDePasse.Text; }
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Affiche la fenêtre d'identification en modal et rend ce qui a été saisi.
        /// </summary>
        /// <exception cref="Exception">L'utilisateur a annulé.</exception>
        public static void Identify(out string login, out string password)
        {
            using (EPMSILoginForm fenetre = new EPMSILoginForm())
            {
                if (fenetre.ShowDialog() != DialogResult.OK)
                {
                    throw new Exception("Identification annulée");
                }
                login = fenetre.Login;
                password = fenetre.MotDePasse;
            }
        }

        #endregion

        #region Méthodes privées

        private void InitialiserControles()
        {
            this.SuspendLayout();

            lblLogin = new Label();
            lblLogin.Text = "Identifiant e-PMSI :";
            lblLogin.Location = new Point(12, 15);
            lblLogin.Size = new Size(110, 20);

            txtLogin = new TextBox();
            txtLogin.Name = "txtLogin";
            txtLogin.Location = new Point(128, 12);
            txtLogin.Size = new Size(170, 20);
            txtLogin.TabIndex = 0;

            lblMotDePasse = new Label();
            lblMotDePasse.Text = "Mot de passe :";
            lblMotDePasse.Location = new Point(12, 43);
            lblMotDePasse.Size = new Size(110, 20);

            txtMotDePasse = new TextBox();
            txtMotDePasse.Name = "txtMotDePasse";
            txtMotDePasse.Location = new Point(128, 40);
            txtMotDePasse.Size = new Size(170, 20);
            txtMotDePasse.PasswordChar = '*';
            txtMotDePasse.TabIndex = 1;

            btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(142, 74);
            btnOK.Size = new Size(75, 23);
            btnOK.DialogResult = DialogResult.OK;
            btnOK.TabIndex = 2;

            btnAnnuler = new Button();
            btnAnnuler.Name = "btnAnnuler";
            btnAnnuler.Text = "Annuler";
            btnAnnuler.Location = new Point(223, 74);
            btnAnnuler.Size = new Size(75, 23);
            btnAnnuler.DialogResult = DialogResult.Cancel;
            btnAnnuler.TabIndex = 3;

            this.Controls.Add(lblLogin);
            this.Controls.Add(txtLogin);
            this.Controls.Add(lblMotDePasse);
            this.Controls.Add(txtMotDePasse);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnAnnuler);

            this.AcceptButton = btnOK;
            this.CancelButton = btnAnnuler;
            this.ClientSize = new Size(312, 109);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "EPMSILoginForm";
            this.Text = "Identification e-PMSI";

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
