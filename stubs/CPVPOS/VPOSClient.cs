// A stand-in for CP.VPOS (a virtual-POS client library for Turkish banks), because NuGet does not serve it here.
// Only what PL_WEB_API calls: VPOSClient.Sale. Banks on the NestPay (Asseco EST) platform (here: Ziraat Bankası) get
// the 3D Pay request of that platform: an auto-submitting HTML form to the bank's 3D gate, signed with the store key
// (hash version 3: SHA-512 over the sorted field values and the store key). The bank answers the browser at
// payment3D.returnURL (aspx/sanalpos/nestpay/return_url.aspx). Sales without 3D and other banks are refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using CP.VPOS.Enums;
using CP.VPOS.Models;

namespace CP.VPOS
{
    public static class VPOSClient
    {
        public static SaleResponse Sale(SaleRequest request, VirtualPOSAuth auth)
        {
            var response = new SaleResponse { statu = SaleResponseStatu.Error, orderNumber = request?.orderNumber };
            if (request?.saleInfo == null || auth == null)
            {
                response.message = "Satış bilgileri eksik";
                return response;
            }
            // The bank's 3D gate address is a setting (appSettings "CPVPOS.NestPay3DGate"), so a run here points it at
            // the gateway stand-in on loopback.
            string gate = System.Configuration.ConfigurationManager.AppSettings["CPVPOS.NestPay3DGate"];
            if (auth.bankCode != Services.BankService.ZiraatBankasi || string.IsNullOrEmpty(gate))
            {
                response.message = string.IsNullOrEmpty(gate) ? "3D gate adresi ayarı yok: CPVPOS.NestPay3DGate" : "Banka desteklenmiyor: " + auth.bankCode;
                return response;
            }
            if (request.payment3D == null || !request.payment3D.confirm)
            {
                response.message = "Yalnız 3D ödeme yapılabilir";
                return response;
            }

            SaleInfo s = request.saleInfo;
            var f = new SortedDictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "clientid", auth.merchantID },
                { "storetype", "3d_pay" },
                { "TranType", "Auth" },
                { "amount", s.amount.ToString("0.00", CultureInfo.InvariantCulture) },
                { "currency", ((int)s.currency).ToString() },
                { "oid", request.orderNumber },
                { "okUrl", request.payment3D.returnURL },
                { "failUrl", request.payment3D.returnURL },
                { "lang", "tr" },
                { "rnd", DateTime.Now.Ticks.ToString() },
                { "hashAlgorithm", "ver3" },
                { "Instalment", s.installment > 1 ? s.installment.ToString() : "" },
                { "pan", s.cardNumber },
                { "Ecom_Payment_Card_ExpDate_Month", s.cardExpiryDateMonth.ToString("00") },
                { "Ecom_Payment_Card_ExpDate_Year", (s.cardExpiryDateYear % 100).ToString("00") },
                { "cv2", s.cardCVV },
                { "BillToName", s.cardNameSurname }
            };
            string plain = string.Join("|", f.Values.Select(v => (v ?? "").Replace("\\", "\\\\").Replace("|", "\\|"))) + "|" + auth.merchantStorekey;
            using (var sha = SHA512.Create())
                f["HASH"] = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(plain)));

            var html = new StringBuilder();
            html.Append("<html><body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\"").Append(WebUtility.HtmlEncode(gate)).Append("\">");
            foreach (var kv in f)
                html.Append("<input type=\"hidden\" name=\"").Append(kv.Key).Append("\" value=\"").Append(WebUtility.HtmlEncode(kv.Value ?? "")).Append("\"/>");
            html.Append("</form></body></html>");
            response.statu = SaleResponseStatu.RedirectHTML;
            response.message = html.ToString();
            return response;
        }
    }
}
