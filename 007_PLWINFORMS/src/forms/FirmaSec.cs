/*
 * A modal picker filled from the given names, with the first one preselected. A double-click, the
 * button or Enter stores the selection in SecilenFirma and closes the form with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace PL_WINFORMS.forms
{
    // Kayıt defterinde birden çok firma varsa hangisiyle çalışılacağını sorar.
    public class FirmaSec : Form
    {
        private readonly ListBox lstFirmalar = new ListBox();
        private readonly Button btnSec = new Button();

        public FirmaSec(string[] firmalar)
        {
            Text = "Firma Seç";
            ClientSize = new System.Drawing.Size(280, 240);
            StartPosition = FormStartPosition.CenterScreen;
            lstFirmalar.Location = new System.Drawing.Point(8, 8);
            lstFirmalar.Size = new System.Drawing.Size(264, 184);
            lstFirmalar.Items.AddRange(firmalar);
            // With an empty array nothing is selected, Sec does nothing, and SecilenFirma stays
            // null.
            if (firmalar.Length > 0)
                lstFirmalar.SelectedIndex = 0;
            lstFirmalar.DoubleClick += Sec;
            btnSec.Location = new System.Drawing.Point(184, 200);
            btnSec.Size = new System.Drawing.Size(88, 28);
            btnSec.Text = "Seç";
            btnSec.Click += Sec;
            Controls.Add(lstFirmalar);
            Controls.Add(btnSec);
            // Enter triggers Sec through the button.
            AcceptButton = btnSec;
        }

        public string SecilenFirma { get; private set; }

        private void Sec(object sender, EventArgs e)
        {
            if (lstFirmalar.SelectedItem == null)
                return;
            SecilenFirma = lstFirmalar.SelectedItem.ToString();
            // Setting OK lets a ShowDialog caller tell a real choice from the window simply being
            // closed.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
