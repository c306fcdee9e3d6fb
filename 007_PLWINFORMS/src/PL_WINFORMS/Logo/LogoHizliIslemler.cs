using System.Windows.Forms;

namespace PL_WINFORMS.Logo
{
    // The "Excel Aktarım" window of the Logo tab. Only its opening is in the source; its contents are not.
    public class LogoHizliIslemler : Form
    {
        public LogoHizliIslemler()
        {
            Text = "Logo Hızlı İşlemler";
            ClientSize = new System.Drawing.Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
