/*
 * Builds the About dialog in code with fixed pixel positions. The product name and version come
 * from Application, while the two signature lines stay empty until the caller sets
 * SignaturePivoine and SignatureEPop. The OK button closes the dialog with DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Quatevia.PIVOINE
{
    /// <summary>
    /// Fenêtre "A propos" : version de PIVOINE et signatures de l'application et du client ePOP.
    /// </summary>
    public class APropos : Form
    {
        private Label lblSignatureEPop = new Label();
        private Label lblSignaturePivoine = new Label();

        public APropos()
        {
            this.Text = "A propos de " + Application.ProductName;
            this.ClientSize = new Size(560, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = this.MinimizeBox = false;

            Label lblVersion = new Label();
            lblVersion.Text = Application.ProductName + " " + Application.ProductVersion;
            lblVersion.SetBounds(12, 12, 530, 20);
            lblSignaturePivoine.SetBounds(12, 42, 530, 30);
            lblSignatureEPop.SetBounds(12, 76, 530, 30);

            Button btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.SetBounds(460, 114, 84, 26);
            // AcceptButton lets Enter press OK; because btnOk has a DialogResult, clicking it
            // closes a dialog opened with ShowDialog.
            this.AcceptButton = btnOk;

            this.Controls.AddRange(new Control[] { lblVersion, lblSignaturePivoine, lblSignatureEPop, btnOk });
        }

        public string SignatureEPop
        {
            // Write-only: each set replaces the whole label text with the prefix followed by the
            // new value.
            set { lblSignatureEPop.Text = "Signature ePOP : " + value; }
        }

        public string SignaturePivoine
        {
            set { lblSignaturePivoine.Text = "Signature PIVOINE : " + value; }
        }
    }
}
