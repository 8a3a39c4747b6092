/*
 * Builds a fixed-size About dialog entirely in code: a label with the product name and the
 * assembly version, and an OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VeltaLor
{
    /// <summary>
    /// About dialog: the product and its version
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            Label lblProduct = new Label();
            lblProduct.AutoSize = true;
            lblProduct.Location = new Point(12, 15);
            lblProduct.Name = "lblProduct";
            // The version is read from the assembly metadata at run time, so it follows each build
            // without an edit here.
            lblProduct.Text = "RalsaNix Trade Manager\nVersion " + typeof(AboutForm).Assembly.GetName().Version;

            Button btnOk = new Button();
            // A click on a button that carries a DialogResult closes a modal dialog with that
            // result. As AcceptButton, it also answers Enter.
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(97, 60);
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";

            AcceptButton = btnOk;
            ClientSize = new Size(184, 95);
            Controls.Add(lblProduct);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
        }
    }
}
