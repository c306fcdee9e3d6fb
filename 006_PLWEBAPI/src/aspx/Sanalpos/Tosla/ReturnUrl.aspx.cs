/*
 * Handles the Tosla payment callback that is posted back to this page after a card payment.
 * Pending payments are kept in one application-wide List<QSPrm> under Application["qsPrm"], shared
 * by all users, and each is found by matching IslemNo to the posted OrderId. On BankResponseCode
 * "00" the page shows the bank's reference numbers, removes the pending entry and books the
 * payment according to its Tur: it either marks an order paid and records the collection, or saves
 * a collection record. On any other code it shows the bank's messages and drops the pending entry.
 */
using MELVEREX.Model;
using Newtonsoft.Json;
using SanalPosEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.UI;

namespace PL_WEB_API.aspx.Sanalpos.Tosla
{
    public class ReturnUrl : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvHata;
        protected System.Web.UI.WebControls.Label lblHata;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvBasarili;
        protected System.Web.UI.WebControls.Literal ltrSiparisNo;
        protected System.Web.UI.WebControls.Literal ltrProvizyonNo;
        protected System.Web.UI.WebControls.Literal ltrIslemNo;
        protected System.Web.UI.WebControls.Literal ltrReferansNo;

        protected void Page_Load(object sender, EventArgs e)
        {
            // If there is no pending list, this code sets no panel and the page renders without a
            // result.
            if (Application["qsPrm"] != null)
            {
                List<QSPrm> qsPrms = (List<QSPrm>)Application["qsPrm"];
                string islemSonuc = Request.Form.Get("BankResponseCode");
                // Only "00" counts as approved; any other value, including a missing field (null),
                // goes to the error branch.
                if (islemSonuc == "00")
                {
                    // The success panel is shown before the lookup, so an OrderId with no pending
                    // entry still shows success, leaves the reference fields empty and books
                    // nothing.
                    dvBasarili.Visible = true;
                    string invoice_id = Request.Form.Get("OrderId");

                    QSPrm qsPrm = qsPrms.Where(a => a.IslemNo == invoice_id).FirstOrDefault();
                    if (qsPrm != null)
                    {
                        ltrSiparisNo.Text = invoice_id;
                        ltrIslemNo.Text = Request.Form.Get("TransactionId");
                        ltrProvizyonNo.Text = Request.Form.Get("AuthCode");
                        ltrReferansNo.Text = Request.Form.Get("HostReferenceNumber");
                        // The entry is removed under the lock before booking, so a repeated post
                        // with the same OrderId finds nothing and books nothing a second time. The
                        // list is read again inside the lock, so entries that other requests added
                        // since the first read are kept.
                        Application.Lock();
                        qsPrms = ((List<QSPrm>)Application["qsPrm"]).Where(a => a.IslemNo != invoice_id).ToList();
                        Application["qsPrm"] = qsPrms;
                        Application.UnLock();

                        LG_001_01_ORFICHE order = null;
                        int bankId = qsPrm.bankId;
                        int virmanCarisi = qsPrm.virmanCarisi;
                        try
                        {
                            // Tur 2 and 3 refer to an order whose LOGICALREF is the OrderId. A
                            // non-numeric OrderId throws in int.Parse, the empty catch swallows
                            // it, and order stays null, so both order branches are skipped.
                            if (qsPrm.Tur == 2 || qsPrm.Tur == 3)
                            {
                                int siparisID = int.Parse(invoice_id);
                                order = new OBREVIK.BLL_ORFICHE().GetAll(a => a.LOGICALREF == siparisID).FirstOrDefault();
                            }
                        }
                        catch { }

                        try
                        {
                            // Any exception from here on switches the page to the error panel, for
                            // example a null BANKREF or SALESMANREF read through .Value. This
                            // catch does not undo calls that have already run.
                            LG_001_BANKACC bankAcc = new OBREVIK.BLL_BANKACC().GetAll(a => a.LOGICALREF == bankId).FirstOrDefault();
                            // Tur 2 marks the order STATUS 1 with the paid note and saves it
                            // first. It then records a card collection of the order's NETTOTAL for
                            // its CLIENTREF, but only if the bank account was found.
                            if (order != null && qsPrm.Tur == 2)
                            {
                                order.STATUS = 1;
                                order.GENEXP4 = "Ödemesi alındı";
                                new OBREVIK.BLL_ORFICHE().Update(order);
                                if (bankAcc != null)
                                {
                                    new OBREVIK.DorsaRel.OdemeTahsilat().KrediTahsilatOdeme(order.NETTOTAL.GetValueOrDefault(), order.CLIENTREF.GetValueOrDefault(), order.FICHENO, bankAcc.LOGICALREF, bankAcc.BANKREF.Value,
                                    invoice_id, order.FICHENO, order.SALESMANREF.Value, 0, 1, "", order.FICHENO, new MELVEREX.Entities.SatirEkBilgi(), order.BRANCH.GetValueOrDefault(), order.DEPARTMENT.GetValueOrDefault(), DateTime.Now, 1);
                                }
                            }

                            // Tur 3 marks and saves the order the same way, but writes the payment
                            // as a collection record of the pending Tutar, and skips that record
                            // when virmanCarisi is -1.
                            if (order != null && qsPrm.Tur == 3)
                            {
                                order.STATUS = 1;
                                order.GENEXP4 = "Ödemesi alındı";
                                new OBREVIK.BLL_ORFICHE().Update(order);

                                if (qsPrm.virmanCarisi != -1)
                                {
                                    MMX_001_01_COLLECTION_PAYMENT payment = new MMX_001_01_COLLECTION_PAYMENT();
                                    // Tutar is converted through its text form. ToString and
                                    // double.Parse both use the current culture, so the value
                                    // survives the round trip.
                                    payment.TOTAL = double.Parse(qsPrm.Tutar.ToString());
                                    payment.CLCARD_ID = qsPrm.CariID;
                                    payment.CP_TYPE = 100;
                                    payment.FICHE_NO = qsPrm.IslemNo;
                                    payment.VIRMAN_CARI_ID = qsPrm.virmanCarisi;
                                    payment.SALESMAN_REF = qsPrm.salesmanRef;
                                    new OBREVIK.BLL_REST_SERVIS().KrediKartiTahsilatOdemeKaydet(payment);
                                }
                            }


                            // Tur 0 has no order. The pending amount, CariID, IslemNo and Aciklama
                            // are recorded directly, and only when the bank account exists and
                            // bankId is not -1.
                            if (qsPrm.Tur == 0 && bankAcc != null && bankId != -1)
                            {
                                // branch and department pass through text to short, so a value
                                // outside short's range throws OverflowException and ends in the
                                // error panel.
                                new OBREVIK.DorsaRel.OdemeTahsilat().KrediTahsilatOdeme(double.Parse(qsPrm.Tutar.ToString()), qsPrm.CariID, qsPrm.IslemNo, bankAcc.LOGICALREF, bankAcc.BANKREF.Value, qsPrm.Aciklama, qsPrm.IslemNo,
                               0, 0, 1, "", qsPrm.IslemNo, new MELVEREX.Entities.SatirEkBilgi(), short.Parse(qsPrm.branch.ToString()), short.Parse(qsPrm.department.ToString()), DateTime.Now, 1);
                            }

                            // Tur 1 always saves a collection record and copies virmanCarisi as it
                            // is, even when it is -1.
                            if (qsPrm.Tur == 1)
                            {
                                MMX_001_01_COLLECTION_PAYMENT payment = new MMX_001_01_COLLECTION_PAYMENT();
                                payment.TOTAL = double.Parse(qsPrm.Tutar.ToString());
                                payment.CLCARD_ID = qsPrm.CariID;
                                payment.CP_TYPE = 100;
                                payment.FICHE_NO = qsPrm.IslemNo;
                                payment.VIRMAN_CARI_ID = qsPrm.virmanCarisi;
                                payment.SALESMAN_REF = qsPrm.salesmanRef;
                                new OBREVIK.BLL_REST_SERVIS().KrediKartiTahsilatOdemeKaydet(payment);
                            }
                        }
                        catch
                        {
                            // The pending entry was already removed above, so a failed booking
                            // cannot be retried by posting the same callback again.
                            dvBasarili.Visible = false;
                            dvHata.Visible = true;
                            lblHata.Text = "Ödeme kaydedilemedi.";
                        }



                    }
                }
                else
                {
                    dvHata.Visible = true;
                    // The bank texts come from the posted form, so they are HTML-encoded; when
                    // both are missing the label reads " - ".
                    lblHata.Text = HttpUtility.HtmlEncode(Request.Form.Get("Message") + " - " + Request.Form.Get("BankResponseMessage"));
                    // reddedilen ödemenin bekleyen kaydı da listeden çıkarılır (her ödeme yeni bir sipariş numarasıyla başlar)
                    Application.Lock();
                    // The filter runs on the current list under the lock, so only the entry for
                    // this OrderId is removed and other users' pending payments stay.
                    Application["qsPrm"] = ((List<QSPrm>)Application["qsPrm"]).Where(a => a.IslemNo != Request.Form.Get("OrderId")).ToList();
                    Application.UnLock();
                }
            }
        }
    }
}
