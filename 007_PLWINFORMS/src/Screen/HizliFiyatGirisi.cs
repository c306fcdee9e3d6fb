using System.Windows.Forms;

namespace PL_WINFORMS.Screen
{
    // Logo sekmesinin hızlı fiyat girişi penceresi. Kaynakta yalnızca açılışı var; içeriği yok.
    public class HizliFiyatGirisi : Form
    {
        public HizliFiyatGirisi()
        {
            Text = "Hızlı Fiyat Girişi";
            ClientSize = new System.Drawing.Size(480, 320);
            // Centred over the calling form when opened with ShowDialog.
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
