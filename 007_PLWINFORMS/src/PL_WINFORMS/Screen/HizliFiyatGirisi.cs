using System.Windows.Forms;

namespace PL_WINFORMS.Screen
{
    // The quick price entry window of the Logo tab. Only its opening is in the source; its contents are not.
    public class HizliFiyatGirisi : Form
    {
        public HizliFiyatGirisi()
        {
            Text = "Hızlı Fiyat Girişi";
            ClientSize = new System.Drawing.Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
