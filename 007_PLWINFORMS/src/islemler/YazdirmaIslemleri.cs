/*
 * Sets printing state from a form: the constructor turns on direct printing only when the form's
 * print-option box shows exactly that choice.
 */
using System;
using System.Windows.Forms;

namespace PL_WINFORMS.islemler
{
    public partial class YazdirmaIslemleri
    {
        private PL_WINFORMS.Tasarim.siparisFisi fis = new PL_WINFORMS.Tasarim.siparisFisi();
        private string directory = AppDomain.CurrentDomain.BaseDirectory;
        private bool direktYazdir = false;


        public YazdirmaIslemleri(ref ServisZen _frm)
        {
            var items = _frm.cmbYazdirmaSecenegi.Text;

            // Exact, case-sensitive match; any other text, including empty, keeps the false
            // default.
            if (items == "Direkt Yazdır")
            {
                direktYazdir = true;
            }
        }
    }
}
