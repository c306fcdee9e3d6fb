/*
 * Holds the static state and helper types shared by the rest of the partial Service form: a fiscal
 * id, three selected design names, printer and bridge references, a match flag, fixed-size
 * tax-rate and department arrays with their Tmp counterparts, a version string and a byte buffer.
 * Every field is static, so all Service instances share the same values. The nested classes are
 * plain property holders.
 */
using System;
using System.Windows.Forms;
using Hugin.POS.CompactPrinter.FP300;
using Plugin.Pos.Hugin;

namespace PL_WINFORMS
{
    public partial class Service : Form, IBridge
    {
        private static string fiscalId = "FP12345678";
        private static string secilenFaturaTasarimi = "";
        private static string secilenIrsaliyeTasarimi = "";
        private static string secilenMalTeslimFisiTasarimi = "";

        /// <summary>
        /// Starts as null, so any use must check that it has been assigned.
        /// </summary>
        private static ICompactPrinter printer = null;
        private static IBridge bridge = null;
        private static bool isMatchedBefore = false;

        /// <summary>
        /// Each array is a separate instance, so changing a ForStart array does not change its Tmp
        /// counterpart. Both tax-rate arrays have 8 slots and both department arrays have 12.
        /// </summary>
        public static GmpSampleSim.ST_TAX_RATE[] stTaxRatesForStart = new GmpSampleSim.ST_TAX_RATE[8];
        public static GmpSampleSim.ST_TAX_RATE[] stTaxRatesTmp = new GmpSampleSim.ST_TAX_RATE[8];
        public static GmpSampleSim.ST_DEPARTMENT[] stDepartmentsForStart = new GmpSampleSim.ST_DEPARTMENT[12];
        public static GmpSampleSim.ST_DEPARTMENT[] stDepartmentsTmp = new GmpSampleSim.ST_DEPARTMENT[12];
        public static string GMP_SIM_VERSION = "v14r08";

        /// <summary>
        /// A 24-byte buffer, zero-filled until written.
        /// </summary>
        public static byte[] m_dllVersion = new byte[24];

        public class TeraziTuru
        {
            public int Index { get; set; }
            public string Adi { get; set; }
        }

        public class Portlar
        {
            public string PortAdi { get; set; }
        }

        public class komut
        {
            public string commandName { get; set; }
            public string value { get; set; }
            public string sonucKodu { get; set; }
        }

        private delegate void AddTrxHandlesDelegate(uint hInt, ulong hTrx, Byte IsBackGround);
        private delegate void DeleteTrxHandlesDelegate(uint hInt, ulong hTrx);
        private delegate void LogDelegate(string log);
        private delegate void LogDelegate2();
        private delegate void UpdateUiTextDelegate(string text);
        private delegate void m_treeHandleListDelegate(object sender, EventArgs e);
    }
}
