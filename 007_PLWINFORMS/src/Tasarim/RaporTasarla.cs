/*
 * A small editor over every file under the Tasarim folder next to the executable, including
 * subfolders. The list shows paths relative to that folder. Selecting an entry loads the file's
 * whole text into the text box, and Kaydet writes the box back over the same file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PL_WINFORMS.Tasarim
{
    // <program>/Tasarim altındaki rapor tasarımlarını (yazdırma işlerinin yüklediği .repx dosyaları) düzenler: dosya seç,
    // XML'ini değiştir, kaydet.
    public class RaporTasarla : Form
    {
        private readonly ListBox lstTasarimlar = new ListBox();
        private readonly TextBox txtTasarim = new TextBox();
        private readonly Button btnKaydet = new Button();
        /// <summary>
        /// Resolved from the application base directory, not the working directory.
        /// </summary>
        private readonly string klasor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tasarim");

        public RaporTasarla()
        {
            Text = "Rapor Tasarla";
            ClientSize = new System.Drawing.Size(760, 480);
            lstTasarimlar.Location = new System.Drawing.Point(8, 8);
            lstTasarimlar.Size = new System.Drawing.Size(220, 464);
            lstTasarimlar.SelectedIndexChanged += (s, e) => Ac();
            txtTasarim.Location = new System.Drawing.Point(236, 8);
            txtTasarim.Size = new System.Drawing.Size(516, 424);
            txtTasarim.Multiline = true;
            txtTasarim.ScrollBars = ScrollBars.Both;
            txtTasarim.WordWrap = false;
            btnKaydet.Location = new System.Drawing.Point(652, 440);
            btnKaydet.Size = new System.Drawing.Size(100, 28);
            btnKaydet.Text = "Kaydet";
            btnKaydet.Click += (s, e) => Kaydet();
            Controls.Add(lstTasarimlar);
            Controls.Add(txtTasarim);
            Controls.Add(btnKaydet);
            // If the folder is missing, the list simply stays empty.
            if (Directory.Exists(klasor))
                foreach (string f in Directory.GetFiles(klasor, "*", SearchOption.AllDirectories))
                    lstTasarimlar.Items.Add(f.Substring(klasor.Length + 1));
        }

        private void Ac()
        {
            if (lstTasarimlar.SelectedItem != null)
                txtTasarim.Text = File.ReadAllText(Path.Combine(klasor, lstTasarimlar.SelectedItem.ToString()));
        }

        private void Kaydet()
        {
            if (lstTasarimlar.SelectedItem != null)
                File.WriteAllText(Path.Combine(klasor, lstTasarimlar.SelectedItem.ToString()), txtTasarim.Text);
        }
    }
}
