/*
 * Turns JSON messages from a WebSocketSharp client into print jobs and commands on the ServisZen
 * form. Each message is parsed as dynamic JSON, and its ISLEM number picks the branch. Fields such
 * as DATA go to the YazdirmaIslemleri instance built once in the constructor. For some codes the
 * printer or design name is read from the form's combo box selections when the message arrives.
 * Open, close and error events each call AktifKullaniciListesi on a new WsServerProvider built
 * with null, and message-handling exceptions are caught and ignored.
 */
using Newtonsoft.Json;
using PL_WINFORMS.islemler;
using System;
using System.Collections.Generic;
using System.Linq;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace PL_WINFORMS.WebSocketServis
{
    public class WsServerAuth : WebSocketBehavior
    {

        /// <summary>
        /// The form whose combo box selections choose printers and designs, and whose DaraAl is
        /// called for code 200.
        /// </summary>
        private ServisZen frm;
        private PL_WINFORMS.islemler.YazdirmaIslemleri yazdirmaIslemleri;

        /// <summary>
        /// The same form reference is handed to YazdirmaIslemleri, so both work against one form.
        /// </summary>
        public WsServerAuth(ref ServisZen _frm)
        {
            frm = _frm;
            yazdirmaIslemleri = new YazdirmaIslemleri(ref frm);
        }

        protected override void OnOpen()
        {
            var WsServerAuth1 = new WsServerProvider(null);
            WsServerAuth1.AktifKullaniciListesi();
        }

      
        protected override void OnMessage(MessageEventArgs e)
        {
            try
            {
                var veriler = JsonConvert.DeserializeObject<dynamic>(e.Data);

                // If ISLEM is missing or not convertible to int, the runtime binder throws, the
                // outer catch swallows it, and the message is dropped.
                int islem = veriler.ISLEM;

                // These four codes share one print call; only the combo box the printer name comes
                // from differs.
                if (new List<int>{ 100, 101 , 110 , 111 }.Contains(islem))
                {
                    //100 bilgi ysdrma
                    //101 fatura


                    string yazıcı = "";

                    // With no selection the name stays an empty string, and FaturaFisYaz is still
                    // called with it.
                    if (islem == 100)//fis yazıcı
                    {
                        if (frm.cmbBilgiFisi.SelectedItem != null)
                        {
                            yazıcı = frm.cmbBilgiFisi.SelectedItem.ToString();
                        }
                      
                    }
                    else if (islem == 101)//fatur yazıcı
                    {
                        if (frm.cmbFaturaTasarimlari.SelectedItem !=null)
                        {
                            yazıcı = frm.cmbFaturaTasarimlari.SelectedItem.ToString();
                        }
                      
                    }
                    else if (islem == 110)//muayene yazıcı
                    {
                        if (frm.cmbMuayene.SelectedItem !=null)
                        {
                            yazıcı = frm.cmbMuayene.SelectedItem.ToString();
                        }
                     
                    }
                    else if (islem == 111)//test yazıcı
                    {
                        if (frm.cmbTest.SelectedItem != null)
                        {
                            yazıcı = frm.cmbTest.SelectedItem.ToString();
                        }
                        
                    }

                    yazdirmaIslemleri.FaturaFisYaz(veriler.DATA, yazıcı,islem);
                }
                else if (islem == 102)//IRSALİYE
                {
                    // Unlike codes 100 to 111, this code prints nothing when no design is
                    // selected.
                    if(frm.cmbMalTeslimFisiTasarimi.SelectedItem!=null)
                        yazdirmaIslemleri.MalteslimFisiYaz(veriler.DATA, frm.cmbMalTeslimFisiTasarimi.SelectedItem.ToString());
                }
                else if (islem == 103)//ADRESİ
                {
                    yazdirmaIslemleri.AdrYazdir(veriler.DATA);
                }
                else if (islem == 104)//DOLUM BELGESİ
                {
                    yazdirmaIslemleri.DolumBelgesiYazdir(veriler.DATA);
                }
                else if (islem == 200)//DARA AL KOMUTU İLET
                {
                    this.frm.DaraAl();
                }
                else if (islem == 300)//BAKIYE GÖSTER KOMUTU İLET
                {
                    // Unlike the open and close handlers, this provider gets the form; TEXT is
                    // cast to string and sent to clients on the "/ekran" path.
                    var WsServerAuth1 = new WsServerProvider(frm);
                    WsServerAuth1.SendToClients("/ekran", (string)veriler.TEXT);
                }
                else if (islem == 400)//GÜN SONU YAZDIRMA  
                {

                    try
                    {
                        //Gün Son Tarihi
                        DateTime dtGsTarih = DateTime.Now.AddYears(-10);
                        // Without GUNSONU_TARIHI the date stays at now minus ten years.
                        if (veriler.GUNSONU_TARIHI != null)
                        {
                            dtGsTarih = Convert.ToDateTime(veriler.GUNSONU_TARIHI);
                        }


                        //Seçilen Plasiyer
                        int plasiyer_id = veriler.YETKI_ID;

                        //Seçilen Satış Elemanı
                        int satısEleman_id = veriler.SATIS_ELEMANI_ID;



                        // The lists start empty so the report still prints if deserialization
                        // below fails. If YETKI_ID or SATIS_ELEMANI_ID is missing, the int
                        // conversion above already threw and the report is skipped.
                        List<PL_WINFORMS.islemler.GRUPLU_STOK_TOPLAM> gs_grupluger = new List<PL_WINFORMS.islemler.GRUPLU_STOK_TOPLAM>();
                        List<MELVEREX.Model.VW_RPR_GUNSONU> gs_ciro = new List<MELVEREX.Model.VW_RPR_GUNSONU>();

                        //Eger gun sonu tarihi geldiyse o tarihe uygun bilgileri yollayacak
                        try
                        {
                            // STOK_HAREKETLERI and GUNSONU_RAPORU arrive as strings holding JSON
                            // arrays and are parsed a second time here. If the first parse
                            // succeeds and the second fails, only gs_grupluger is filled.
                            string rprsatis = veriler.STOK_HAREKETLERI;
                            gs_grupluger = JsonConvert.DeserializeObject<List<PL_WINFORMS.islemler.GRUPLU_STOK_TOPLAM>>(rprsatis);

                            string GUNSONU = veriler.GUNSONU_RAPORU;
                            gs_ciro = JsonConvert.DeserializeObject<List<MELVEREX.Model.VW_RPR_GUNSONU>>(GUNSONU);

                        }
                        catch (Exception)
                        {
                            // ignored
                        }


                        yazdirmaIslemleri.gunsonuYazdir(gs_ciro, dtGsTarih, gs_grupluger);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }

                }
                else if (islem == 500)
                {
                    // Code 500 hands DATA to YazarkasaTextDosyasiOlustur; codes outside the listed
                    // ones match no branch and do nothing.
                    yazdirmaIslemleri.YazarkasaTextDosyasiOlustur(veriler.DATA);
                }

            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Refreshes the active user list after this session closes.
        /// </summary>
        protected override void OnClose(CloseEventArgs e)
        {
            var WsServerAuth1 = new WsServerProvider(null);
            WsServerAuth1.AktifKullaniciListesi();


        }
        /// <summary>
        /// The same refresh runs on error, so the list is rebuilt whether a session closes or
        /// fails.
        /// </summary>
        protected override void OnError(ErrorEventArgs e)
        {
            var WsServerAuth1 = new WsServerProvider(null);
            WsServerAuth1.AktifKullaniciListesi();

        }



    }
}
