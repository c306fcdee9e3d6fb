using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using static MELVEREX.Entities.Objects.MalTeslimFisi;
using MELVEREX.Model;
using Newtonsoft.Json;
using PL_WINFORMS.classes;

namespace PL_WINFORMS.islemler
{
    public partial class YazdirmaIslemleri
    {
    }
}
