using System.Windows.Forms;

namespace PL_WINFORMS.Logo
{
    // Logo sekmesinin "Excel Aktarım" penceresi. Kaynakta yalnızca açılışı var; içeriği yok.
    public class LogoHizliIslemler : Form
    {
        public LogoHizliIslemler()
        {
            Text = "Logo Hızlı İşlemler";
            ClientSize = new System.Drawing.Size(480, 320);
            // Centred over the calling form when opened with ShowDialog.
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
