/*
 * Imports a fixed-width NCR sales log chosen by the user, turning it into invoice documents and
 * collection-payment records, then saves them in batches. Each line is handled by its first
 * character. An H line starts a document, B sets its customer, S and E together build one detail
 * line, P lines add payments, and a V line adds VAT totals and marks the document complete. A
 * completed document is finalized only when the next H line arrives or the file ends, so od, det,
 * status and the running totals are shared across lines in file order. Documents whose fiche
 * numbers already exist as invoices are dropped. After the user confirms, invoices are saved 100
 * at a time, then the payments are saved and the file is passed to dosyaKopyalama.
 */
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using Plugin.Pos.Hugin;
using SuperSocket.SocketBase;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OBREVIK;
using BaseRepository = MELVEREX.BaseRepository;
using System.Management;
using Model = MELVEREX.Model;
using System.Data.Entity;
using MELVEREX.Entities.Objects;
using MELVEREX.Entities;
using System.Net.Http;



namespace PL_WINFORMS
{
    public partial class Service : Form, IBridge
    {
        

		private void btnSatisIsle_Click(object sender, EventArgs e)
		{
			// A single context serves every lookup during parsing and the duplicate check after
			// it.
			Model.A_MODEL db = new Model.A_MODEL(BaseRepository.conStr);
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "NCR satış dosyası |*.lo*";
			openFileDialog.FilterIndex = 2;
			openFileDialog.RestoreDirectory = true;
			openFileDialog.CheckFileExists = false;
			openFileDialog.Title = "NCR Satış Dosyası Seçiniz..";
			openFileDialog.InitialDirectory = @"D:\ROOT\DATABASE\OldLog\00002";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string filePath = openFileDialog.FileName;
				string fileName = openFileDialog.SafeFileName;
				// With CheckFileExists turned off, a typed name that does not exist reaches this
				// FileStream, where FileMode.Open throws before the parsing try block is entered.
				FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
				StreamReader reader = new StreamReader(stream);
				// The first line is read before the loop and each later one at the end of the loop
				// body, so the loop ends when ReadLine returns null at end of file.
				var line = reader.ReadLine();
				// odList collects only finalized documents; od is the document being built and is
				// replaced on every H line.
				List<_ORDERFICHE_WITH_DETAILS> odList = new List<_ORDERFICHE_WITH_DETAILS>();
				_ORDERFICHE_WITH_DETAILS od = new _ORDERFICHE_WITH_DETAILS();
				Model.LG_001_UNITBARCODE barkod = new Model.LG_001_UNITBARCODE();
				Model.LG_001_ITEMS urun = new Model.LG_001_ITEMS();
				// det is started by an S line and completed and stored by the E line that follows
				// it, so the two lines must come in that order.
				LS_SiparisDetay det = new LS_SiparisDetay();
				// mmx001Liste holds the payments of the current document only; mmx001TicketListe
				// receives them at each V line and is what gets saved at the end.
				List<Model.MMX_001_01_COLLECTION_PAYMENT> mmx001Liste = new List<Model.MMX_001_01_COLLECTION_PAYMENT>();
				List<Model.MMX_001_01_COLLECTION_PAYMENT> mmx001TicketListe = new List<Model.MMX_001_01_COLLECTION_PAYMENT>();
				// mmx001 is the payment record being filled; it carries over between P lines so
				// that consecutive payments of the same kind can be merged.
				Model.MMX_001_01_COLLECTION_PAYMENT mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
				mmx001.TOTAL = 0;

				// sira numbers the detail lines within a document and is reset on each H line.
				// MmxUnique grows once per opened document and is used as PK_ID for both the fiche
				// and its payments, which links them together.
				short sira = 0;
				int MmxUnique = 0;

				// faturaAcikMi gates B, e, E, P and V lines and is true only after an H line with
				// a recognized type code. belgeVar becomes true at a V line and tells the next H
				// line, or the end of file, to finalize od.
				bool faturaAcikMi = false;
				bool belgeVar = false;

				// These are per-document sums. toplamVat adds VAT amounts from V lines, toplamIsk
				// adds VAT-excluded amounts from V lines, and gTip holds the total read from the H
				// line.
				double toplamVat = 0;
				double toplamIsk = 0;
				double gTip = 0;

				// iade is set from the H line and makes E lines read their quantity as
				// hexadecimal.
				bool iade = false;

				// status is set by each S line and read by the next E line, so an E line adds a
				// detail only when the S line before it had status "0".
				string status = "0";

				// satirno and satiryazi track the current line so that the catch block can show
				// where parsing stopped.
				int satirno = 0;
				string satiryazi = "";
				try
				{
					while (line != null)
					{
						satirno++;
						satiryazi = line;

						// An H line first finalizes the previous document if that document reached
						// a V line. A document with no V line is dropped here, because belgeVar is
						// still false and od is replaced below.
						if (line.StartsWith("H"))
						{
							if (belgeVar)
							{
								// When no B line matched a customer, the first card with SPECODE
								// "PERAKENDE" is used, or 0 if there is none. The whole finalizing
								// block is repeated after the loop, so any change here must be
								// made there too.
								if (od.ORDER_FICHE.CLIENTREF == null)
								{
									var cariler = db.LG_001_CLCARD.Where(a => a.SPECODE == "PERAKENDE").FirstOrDefault();
									od.ORDER_FICHE.CLIENTREF = cariler == null ? 0 : cariler.LOGICALREF;
								}
								// gTip from the H line becomes both TRNET and NETTOTAL, while
								// TOTALDISCOUNTED and GROSSTOTAL both take the VAT-excluded sum
								// toplamIsk from the V lines.
								od.ORDER_FICHE.TRNET = gTip;
								od.ORDER_FICHE.NETTOTAL = gTip;
								od.ORDER_FICHE.REPORTNET = 0;
								od.ORDER_FICHE.TOTALDISCOUNTS = 0;
								od.ORDER_FICHE.TOTALDISCOUNTED = toplamIsk;
								od.ORDER_FICHE.TOTALVAT = toplamVat;
								od.ORDER_FICHE.GROSSTOTAL = toplamIsk;
								od.ORDER_FICHE.ADDDISCOUNTS = 0;
								od.ORDER_FICHE.TOTALADDTAX = 0;
								od.ORDER_FICHE.LINEEXCTYP = 0;
								od.ORDER_FICHE.TRRATE = 0;
								od.ORDER_FICHE.TRCURR = 0;
								od.ORDER_FICHE.SALESMANREF = 0;
								od.ORDER_FICHE.SOURCEINDEX = 0;
								od.ORDER_FICHE.PAYDEFREF = 0;
								od.ORDER_FICHE.POFFERBEGDT = DateTime.Now;
								od.ORDER_FICHE.POFFERENDDT = DateTime.Now;
								od.ORDER_FICHE.APPROVEDATE = DateTime.Now;
								od.ORDER_FICHE.SPECODE = "NCR";
								od.ORDER_FICHE.TRADINGGRP = "";
								od.ORDER_FICHE.EINVOICEID = "";
								od.ORDER_FICHE.PROFILEID = 1;
								od.ORDER_FICHE.EINVOICETYP = 0;
								od.ORDER_FICHE.SENDMOD = 2;
								od.ORDER_FICHE.INSTEADOFDESP = 1;
								od.ORDER_FICHE.SHIPINFOREF = 0;
								odList.Add(od);
								belgeVar = false;
							}
							// Totals and flags are reset here, after finalizing, so no amount from
							// the previous document carries into the next one.
							od = new _ORDERFICHE_WITH_DETAILS();
							od.ORDER_DETAILS = new List<LS_SiparisDetay>();
							sira = 0;
							od.ORDER_FICHE = new LS_Siparis();
							toplamVat = 0;
							toplamIsk = 0;
							gTip = 0;
							iade = false;
							// Two characters at index 23 select the record type. Only 01, 02, 03
							// and 05 open a document; any other code closes the gate, so the
							// following gated lines are skipped until the next H line.
							switch (line.Substring(23, 2))
							{
								case "01":
								case "02":
								case "03":
								case "05":
									faturaAcikMi = true;
									// The thirteen digits at index 42 are in hundredths:
									// "0000000012345" parses to 12345 and becomes 123.45.
									gTip = Double.Parse(line.Substring(42, 13)) / 100;

									// Codes 01 to 03 share one pair of M_TYPE and TRCODE values
									// and 05 gets another. TRCODE 8 later gives CP_TYPE 1 to this
									// document's payments.
									if (line.Substring(23, 2) == "01" || line.Substring(23, 2) == "02" || line.Substring(23, 2) == "03")
									{
										od.ORDER_FICHE.M_TYPE = 2;
										od.ORDER_FICHE.TRCODE = 8;
									}
									else if (line.Substring(23, 2) == "05")
									{
										od.ORDER_FICHE.M_TYPE = 4;
										od.ORDER_FICHE.TRCODE = 3;
									}
									MmxUnique++;
									var tarih = line.Substring(26, 6);
									// Six digits at index 26 give year, month and day, and six at
									// index 32 give hour, minute and second. "20" is put before
									// the two-digit year. DateTime.Parse throws on an impossible
									// value, which ends parsing through the catch block.
									var dteTarih = DateTime.Parse("20" + tarih.Substring(0, 2) + "-" + tarih.Substring(2, 2) + "-" + tarih.Substring(4, 2) + " " + line.Substring(32, 2) + ":" + line.Substring(34, 2) + ":" + line.Substring(36, 2));
									var firma = line.Substring(6, 3);
									var docode = line.Substring(9, 6);
									od.ORDER_FICHE.PK_ID = MmxUnique;

									od.ORDER_FICHE.LOGICALREF = 0;
									// FICHENO joins the company field with its leading zeros
									// removed, the month and day, a dash, the hour and minute, and
									// the six-character docode; with firma "012" it starts with
									// "12". This value is what the duplicate check against
									// existing invoices compares.
									od.ORDER_FICHE.FICHENO = firma.TrimStart('0') + tarih.Substring(2, 2) + tarih.Substring(4, 2) + "-" + line.Substring(32, 2) + line.Substring(34, 2) + docode;
									od.ORDER_FICHE.DOCODE = docode;
									od.ORDER_FICHE.DATE_ = dteTarih;

									od.ORDER_FICHE.GENEXP2 = firma + "/" + line.Substring(15, 8) + "/" + docode + " " + dteTarih.ToShortDateString();
									od.ORDER_FICHE.GENEXP3 = "";

									// Character 58 sets the e-invoice flags; values other than "1"
									// and "2" leave them unset.
									if (line.Substring(58, 1) == "1")
									{
										od.ORDER_FICHE.EINVOICE = 1;
										od.ORDER_FICHE.ACCEPTEINV = 1;
									}
									else if (line.Substring(58, 1) == "2")
									{
										od.ORDER_FICHE.EINVOICE = 2;
										od.ORDER_FICHE.ACCEPTEINV = 0;
									}

									// A "2" at index 57 marks the document as a return, which
									// changes how its E lines read quantities.
									if (line.Substring(57, 1) == "2")
									{
										iade = true;
									}
									break;
								default:
									faturaAcikMi = false;
									break;
							}

						}
						else if (line.StartsWith("B") & faturaAcikMi)
						{
							// The customer number is 16 characters at index 47 and the tax number
							// is 13 characters at index 63. Leading zeros are stripped; if only
							// spaces or nothing remain, no customer is set and CLIENTREF stays
							// null for the PERAKENDE fallback.
							string musteriNumarasi = line.Substring(47, 16);
							string musteriVergiNumarasi = line.Substring(63, 13);
							musteriNumarasi = musteriNumarasi.TrimStart('0');
							if (musteriNumarasi.TrimStart(' ') != "")
							{
								// An unknown customer number maps to the first "TANIMSIZ" card,
								// and the number itself is kept in GENEXP1. Without such a card
								// CLIENTREF becomes 0, which also prevents the later PERAKENDE
								// fallback, because that fallback runs only on null.
								Model.LG_001_CLCARD cari = db.LG_001_CLCARD.Where(a => a.CODE == musteriNumarasi).FirstOrDefault();
								if (cari != null)
								{
									od.ORDER_FICHE.CLIENTREF = cari.LOGICALREF;
								}
								else
								{
									cari = db.LG_001_CLCARD.Where(a => a.SPECODE == "TANIMSIZ").FirstOrDefault();
									if (cari != null)
									{
										od.ORDER_FICHE.CLIENTREF = cari.LOGICALREF;
										od.ORDER_FICHE.GENEXP1 = musteriNumarasi;
									}
									else
									{
										od.ORDER_FICHE.CLIENTREF = 0;
									}
								}
							}
						}
						else if (line.StartsWith("e") & faturaAcikMi)
						{
							bool belgeAciklamasiVar = false;
							string belgeAciklamasi = line.Substring(29, 11);
							if (!belgeAciklamasi.EndsWith(" "))
							{
								belgeAciklamasiVar = true;
							}
						}
						else if (line.StartsWith("S"))
						{
							// A fresh detail is created for every S line, even one whose status is
							// not "0", so the next E line always works on the detail of the
							// nearest S line. S lines are not gated by faturaAcikMi, but nothing
							// they build is kept unless an E line passes the gate.
							det = new LS_SiparisDetay();
							status = line.Substring(55, 1);
							if (status == "0")
							{
								sira++;
								// The barcode is the 20 characters after the record letter with
								// leading zeros removed, so "00000000000000012345" becomes
								// "12345". The VAT rate is four digits in hundredths, so "1800"
								// gives 18.
								string barkodNumarasi = line.Substring(1, 20);
								barkodNumarasi = barkodNumarasi.TrimStart('0');
								double kdv = Double.Parse(line.Substring(23, 4)) / 100;
								det.PK_ID = sira;

								det.LOGICALREF = 0;
								det.LINENO_ = sira;
								det.VAT = kdv;
								det.ORDFICHEREF = 0;
								det.SITEID = 0;
								// LINENET is read in hundredths, like the other amounts.
								det.LINENET = Double.Parse(line.Substring(39, 13)) / 100;
								// A known barcode supplies the stock, unit set, unit line, unit
								// measures and variant. An unknown one leaves STOCKREF null, so
								// the E line falls back to the product code.
								barkod = db.LG_001_UNITBARCODE.Where(a => a.BARCODE == barkodNumarasi).FirstOrDefault();
								if (barkod != null)
								{
									det.STOCKREF = barkod.ITEMREF;
									var unitset = db.LG_001_UNITSETL.Where(a => a.LOGICALREF == barkod.UNITLINEREF).FirstOrDefault();
									var uom = db.LG_001_ITMUNITA.Where(a => a.UNITLINEREF == barkod.UNITLINEREF && a.ITEMREF == barkod.ITEMREF).FirstOrDefault();
									det.USREF = unitset.UNITSETREF;
									det.UOMREF = uom.UNITLINEREF;
									det.UINFO1 = uom.CONVFACT1;
									det.UINFO2 = uom.CONVFACT2;
									det.UINFO3 = uom.WIDTH;
									det.UINFO4 = uom.LENGTH;
									det.UINFO5 = uom.HEIGHT;
									det.UINFO6 = uom.AREA;
									det.UINFO7 = uom.VOLUME_;
									det.UINFO8 = uom.WEIGHT;
									det.GROSSUINFO1 = 0;
									det.GROSSUINFO2 = 0;
									det.VARIANTREF = barkod.VARIANTREF;
								}
							}




						}
						else if (line.StartsWith("E") & faturaAcikMi)
						{
							// The quantity is six characters at index 15, and a "1" at index 14
							// means it is in thousandths. A return document stores it in
							// hexadecimal: "0003E8" is 1000, or 1.0 when weighed. Otherwise it is
							// decimal, so "001500" is 1500, or 1.5 when weighed.
							double miktar = 0;
							string parasebarumiktar = line.Substring(15, 6);
							bool kgMi = false;
							if (line.Substring(14, 1) == "1")
							{
								kgMi = true;
							}
							if (iade)
							{
								// Convert.ToInt32 with base 16 throws on characters that are not
								// hexadecimal, which ends parsing through the catch block.
								miktar = Double.Parse(Convert.ToInt32(parasebarumiktar, 16).ToString());
								if (kgMi)
								{
									miktar = miktar / 1000;
								}
							}
							else
							{
								miktar = Double.Parse(parasebarumiktar);
								if (kgMi)
								{
									miktar = miktar / 1000;
								}
							}

							if (status == "0")
							{
								// The 13 digits at index 1 are the VAT-inclusive amount in
								// hundredths. PRICE removes VAT using the rate from the S line, so
								// 11800 becomes 118.00 and, at 18%, 118.00 / 1.18 = 100.00.
								double brutTutar = Double.Parse(line.Substring(1, 13)) / 100;


								det.PRICE = brutTutar / (1 + (det.VAT / 100));
								det.AMOUNT = miktar;
								det.LINEEXP = "";
								det.PRCURR = 0;
								det.PRPRICE = 0;
								det.GUID = Guid.NewGuid().ToString();
								det.DORESERVE = 0;
								det.VATINC = 0;
								det.STATUS = 1;
								det.TRCODE = 7;
								det.SOURCEINDEX = 0;
								// Every date field of the detail takes the document date parsed
								// from the H line.
								det.DATE_ = od.ORDER_FICHE.DATE_;
								det.DUEDATE = od.ORDER_FICHE.DATE_;
								det.ORGDUEDATE = od.ORDER_FICHE.DATE_;
								det.RESERVEDATE = od.ORDER_FICHE.DATE_;
								det.ADDTAXCONVFACT = 0;
								det.ADDTAXRATE = 0;
								// This is the fallback when the S line's barcode was not found.
								// The 20-character product code at index 49 is matched to an item,
								// and its first unit line (LINENR 1) supplies the unit data. If
								// the code is also unknown, the detail is still added without a
								// STOCKREF.
								if (det.STOCKREF == null)
								{
									string urunKodu = line.Substring(49, 20).TrimEnd(' ');

									urun = db.LG_001_ITEMS.Where(a => a.CODE == urunKodu).FirstOrDefault();
									if (urun != null)
									{
										var uom = db.LG_001_ITMUNITA.Where(a => a.LINENR == 1 && a.ITEMREF == urun.LOGICALREF).FirstOrDefault();
										det.STOCKREF = urun.LOGICALREF;
										det.USREF = urun.UNITSETREF;
										det.UOMREF = uom.UNITLINEREF;
										det.UINFO1 = uom.CONVFACT1;
										det.UINFO2 = uom.CONVFACT2;
										det.UINFO3 = uom.WIDTH;
										det.UINFO4 = uom.LENGTH;
										det.UINFO5 = uom.HEIGHT;
										det.UINFO6 = uom.AREA;
										det.UINFO7 = uom.VOLUME_;
										det.UINFO8 = uom.WEIGHT;
										det.GROSSUINFO1 = 0;
										det.GROSSUINFO2 = 0;
										det.VARIANTREF = 0;
									}
								}
								// Storing the detail at the E line ties it to the current
								// document; an S line with no E line after it contributes nothing.
								od.ORDER_DETAILS.Add(det);
							}
						}
						else if (line.StartsWith("P") & faturaAcikMi)
						{
							// Five digits at index 73 choose the payment kind named in the branch
							// comments below; other values add nothing. Each amount is 13 digits
							// in hundredths at index 3. The eight characters at index 56 set its
							// sign: "00000000" adds it, "00010000" subtracts it, and anything else
							// leaves the total unchanged.
							int odmtip = int.Parse(line.Substring(73, 5));
							//MMX Hareket Oluşturuyoruz.
							if (odmtip == 0)
							{
								// mmx001 still holds the record from the previous P line. A record
								// of another kind is replaced by a fresh one so this line never
								// adds to it. A record whose M_TYPE is still 0, or one that is
								// already cash, is kept.
								if (mmx001.M_TYPE != 1 && mmx001.M_TYPE != 0)
								{
									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;
								}
								// If the kept record is the cash entry already in this document's
								// list, the amount goes into that entry instead of a new one. The
								// record is moved to the end of the list, mmx001 is replaced by a
								// fresh record, and the existing cash entry is taken out, adjusted
								// and appended again. Two cash lines of 50.00 and 20.00 in a row
								// leave one cash entry of 70.00.
								var mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 1).FirstOrDefault();
								if (mmx001.M_TYPE != 0 && mmx001Nakit != null)
								{
									mmx001Liste.Remove(mmx001);
									mmx001Liste.Add(mmx001);

									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;

									mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 1).FirstOrDefault();
									mmx001Liste.Remove(mmx001Nakit);
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001Nakit);
								}
								else
								{
									// A new entry runs the customer fallback first so that
									// CLIENTREF can be cast to int. The cash card is the first
									// KSCARD with SPECODE "NCR", and PK_ID reuses MmxUnique to tie
									// the payment to this document.
									if (od.ORDER_FICHE.CLIENTREF == null)
									{
										var cariler = db.LG_001_CLCARD.Where(a => a.SPECODE == "PERAKENDE").FirstOrDefault();
										od.ORDER_FICHE.CLIENTREF = cariler == null ? 0 : cariler.LOGICALREF;
									}
									mmx001.M_TYPE = 1;
									mmx001.BANKACC_REF = 0;
									mmx001.BANK_REF = 0;
									mmx001.CEK_SENET_BILGISI_JSON = "";
									mmx001.CLCARD_ID = (int)od.ORDER_FICHE.CLIENTREF;
									// CP_TYPE is 1 for documents whose TRCODE is 8, which are
									// types 01 to 03, and 2 otherwise.
									if (od.ORDER_FICHE.TRCODE == 8)
									{
										mmx001.CP_TYPE = 1;
									}
									else
									{
										mmx001.CP_TYPE = 2;
									}
									var cscard = db.LG_001_KSCARD.Where(a => a.SPECODE == "NCR").FirstOrDefault();
									mmx001.CSCARD_ID = cscard.LOGICALREF;
									mmx001.DESCR = od.ORDER_FICHE.DOCODE;
									// Cash entries take the document date as EXPIRY_DATE; the card
									// kinds below use the current time instead.
									mmx001.EXPIRY_DATE = (DateTime)od.ORDER_FICHE.DATE_;
									mmx001.FICHE_NO = od.ORDER_FICHE.FICHENO;
									mmx001.PK_ID = MmxUnique;
									mmx001.SALESMAN_REF = 0;
									mmx001.SPEC_FIELD1 = "";
									mmx001.TITLE = od.ORDER_FICHE.DOCODE;
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001.TOTAL = mmx001.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001.TOTAL = mmx001.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001);
								}
							}
							//Kredi kartı
							else if (odmtip == 1)
							{
								// Card kinds follow the cash pattern but match on M_TYPE 4 plus
								// TITLE, so each kind keeps its own entry per document. A kept
								// record must have M_TYPE 4 and the same TITLE, or still have
								// M_TYPE 0.
								if (mmx001.M_TYPE != 0 && (mmx001.M_TYPE != 4 || mmx001.TITLE != "KK"))
								{
									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;
								}
								var mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 4 && a.TITLE == "KK").FirstOrDefault();
								if (mmx001.M_TYPE != 0 && mmx001Nakit != null)
								{
									mmx001Liste.Remove(mmx001);
									mmx001Liste.Add(mmx001);

									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;

									mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 4 && a.TITLE == "KK").FirstOrDefault();
									mmx001Liste.Remove(mmx001Nakit);
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001Nakit);
								}
								else
								{
									if (od.ORDER_FICHE.CLIENTREF == null)
									{
										var cari = db.LG_001_CLCARD.Where(a => a.SPECODE == "PERAKENDE").FirstOrDefault();
										od.ORDER_FICHE.CLIENTREF = cari == null ? 0 : cari.LOGICALREF;
									}
									mmx001.M_TYPE = 4;
									// The bank account is the first one whose SPECODE equals the
									// title; when none exists, both BANKACC_REF and BANK_REF
									// become 0.
									var banka = db.LG_001_BANKACC.Where(a => a.SPECODE == "KK").FirstOrDefault();
									mmx001.BANKACC_REF = banka == null ? 0 : banka.LOGICALREF;
									mmx001.BANK_REF = banka == null ? 0 : (int)banka.BANKREF;
									mmx001.CEK_SENET_BILGISI_JSON = "";
									mmx001.CLCARD_ID = (int)od.ORDER_FICHE.CLIENTREF;
									if (od.ORDER_FICHE.TRCODE == 8)
									{
										mmx001.CP_TYPE = 1;
									}
									else
									{
										mmx001.CP_TYPE = 2;
									}
									mmx001.CSCARD_ID = 0;
									mmx001.DESCR = od.ORDER_FICHE.DOCODE;
									mmx001.EXPIRY_DATE = DateTime.Now;
									mmx001.FICHE_NO = od.ORDER_FICHE.FICHENO;
									mmx001.PK_ID = MmxUnique;
									mmx001.SALESMAN_REF = 0;
									mmx001.SPEC_FIELD1 = "";
									mmx001.TITLE = "KK";
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001.TOTAL = mmx001.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001.TOTAL = mmx001.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001);
								}
							}
							//Multinet
							else if (odmtip == 2)
							{
								// Same merge and create steps as the card branch above, keyed by
								// "MULTINET" both for matching entries and for the bank account
								// SPECODE.
								if (mmx001.M_TYPE != 0 && (mmx001.M_TYPE != 4 || mmx001.TITLE != "MULTINET"))
								{
									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;
								}
								var mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 4 && a.TITLE == "MULTINET").FirstOrDefault();
								if (mmx001.M_TYPE != 0 && mmx001Nakit != null)
								{
									mmx001Liste.Remove(mmx001);
									mmx001Liste.Add(mmx001);

									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;

									mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 4 && a.TITLE == "MULTINET").FirstOrDefault();
									mmx001Liste.Remove(mmx001Nakit);
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001Nakit);
								}
								else
								{
									if (od.ORDER_FICHE.CLIENTREF == null)
									{
										var cari = db.LG_001_CLCARD.Where(a => a.SPECODE == "PERAKENDE").FirstOrDefault();
										od.ORDER_FICHE.CLIENTREF = cari == null ? 0 : cari.LOGICALREF;
									}
									mmx001.M_TYPE = 4;
									var banka = db.LG_001_BANKACC.Where(a => a.SPECODE == "MULTINET").FirstOrDefault();
									mmx001.BANKACC_REF = banka == null ? 0 : banka.LOGICALREF;
									mmx001.BANK_REF = banka == null ? 0 : (int)banka.BANKREF;
									mmx001.CEK_SENET_BILGISI_JSON = "";
									mmx001.CLCARD_ID = (int)od.ORDER_FICHE.CLIENTREF;
									if (od.ORDER_FICHE.TRCODE == 8)
									{
										mmx001.CP_TYPE = 1;
									}
									else
									{
										mmx001.CP_TYPE = 2;
									}
									mmx001.CSCARD_ID = 0;
									mmx001.DESCR = od.ORDER_FICHE.DOCODE;
									mmx001.EXPIRY_DATE = DateTime.Now;
									mmx001.FICHE_NO = od.ORDER_FICHE.FICHENO;
									mmx001.PK_ID = MmxUnique;
									mmx001.SALESMAN_REF = 0;
									mmx001.SPEC_FIELD1 = "";
									mmx001.TITLE = "MULTINET";
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001.TOTAL = mmx001.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001.TOTAL = mmx001.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001);
								}
							}
							//Sodexo
							else if (odmtip == 3)
							{
								// Keyed by "SODEKSO" in the same way. TITLE and SPECODE must stay
								// identical, because the match on the next line compares against
								// the TITLE set below.
								if (mmx001.M_TYPE != 0 && (mmx001.M_TYPE != 4 || mmx001.TITLE != "SODEKSO"))
								{
									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;
								}
								var mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 4 && a.TITLE == "SODEKSO").FirstOrDefault();
								if (mmx001.M_TYPE != 0 && mmx001Nakit != null)
								{
									mmx001Liste.Remove(mmx001);
									mmx001Liste.Add(mmx001);

									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;

									mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 4 && a.TITLE == "SODEKSO").FirstOrDefault();
									mmx001Liste.Remove(mmx001Nakit);
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001Nakit);
								}
								else
								{
									if (od.ORDER_FICHE.CLIENTREF == null)
									{
										var cari = db.LG_001_CLCARD.Where(a => a.SPECODE == "PERAKENDE").FirstOrDefault();
										od.ORDER_FICHE.CLIENTREF = cari == null ? 0 : cari.LOGICALREF;
									}
									mmx001.M_TYPE = 4;
									var banka = db.LG_001_BANKACC.Where(a => a.SPECODE == "SODEKSO").FirstOrDefault();
									mmx001.BANKACC_REF = banka == null ? 0 : banka.LOGICALREF;
									mmx001.BANK_REF = banka == null ? 0 : (int)banka.BANKREF;
									mmx001.CEK_SENET_BILGISI_JSON = "";
									mmx001.CLCARD_ID = (int)od.ORDER_FICHE.CLIENTREF;
									if (od.ORDER_FICHE.TRCODE == 8)
									{
										mmx001.CP_TYPE = 1;
									}
									else
									{
										mmx001.CP_TYPE = 2;
									}
									mmx001.CSCARD_ID = 0;
									mmx001.DESCR = od.ORDER_FICHE.DOCODE;
									mmx001.EXPIRY_DATE = DateTime.Now;
									mmx001.FICHE_NO = od.ORDER_FICHE.FICHENO;
									mmx001.PK_ID = MmxUnique;
									mmx001.SALESMAN_REF = 0;
									mmx001.SPEC_FIELD1 = "";
									mmx001.TITLE = "SODEKSO";
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001.TOTAL = mmx001.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001.TOTAL = mmx001.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001);
								}
							}
							//Ticket
							else if (odmtip == 4)
							{
								// Keyed by "TICKET".
								if (mmx001.M_TYPE != 0 && (mmx001.M_TYPE != 4 || mmx001.TITLE != "TICKET"))
								{
									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;
								}
								var mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 4 && a.TITLE == "TICKET").FirstOrDefault();
								if (mmx001.M_TYPE != 0 && mmx001Nakit != null)
								{
									mmx001Liste.Remove(mmx001);
									mmx001Liste.Add(mmx001);

									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;

									mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 4 && a.TITLE == "TICKET").FirstOrDefault();
									mmx001Liste.Remove(mmx001Nakit);
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001Nakit);
								}
								else
								{
									if (od.ORDER_FICHE.CLIENTREF == null)
									{
										var cari = db.LG_001_CLCARD.Where(a => a.SPECODE == "PERAKENDE").FirstOrDefault();
										od.ORDER_FICHE.CLIENTREF = cari == null ? 0 : cari.LOGICALREF;
									}
									mmx001.M_TYPE = 4;
									var banka = db.LG_001_BANKACC.Where(a => a.SPECODE == "TICKET").FirstOrDefault();
									mmx001.BANKACC_REF = banka == null ? 0 : banka.LOGICALREF;
									mmx001.BANK_REF = banka == null ? 0 : (int)banka.BANKREF;
									mmx001.CEK_SENET_BILGISI_JSON = "";
									mmx001.CLCARD_ID = (int)od.ORDER_FICHE.CLIENTREF;
									if (od.ORDER_FICHE.TRCODE == 8)
									{
										mmx001.CP_TYPE = 1;
									}
									else
									{
										mmx001.CP_TYPE = 2;
									}
									mmx001.CSCARD_ID = 0;
									mmx001.DESCR = od.ORDER_FICHE.DOCODE;
									mmx001.EXPIRY_DATE = DateTime.Now;
									mmx001.FICHE_NO = od.ORDER_FICHE.FICHENO;
									mmx001.PK_ID = MmxUnique;
									mmx001.SALESMAN_REF = 0;
									mmx001.SPEC_FIELD1 = "";
									mmx001.TITLE = "TICKET";
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001.TOTAL = mmx001.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001.TOTAL = mmx001.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001);
								}
							}
							//Set
							else if (odmtip == 5)
							{
								// Keyed by "SET".
								if (mmx001.M_TYPE != 0 && (mmx001.M_TYPE != 4 || mmx001.TITLE != "SET"))
								{
									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;
								}
								var mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 4 && a.TITLE == "SET").FirstOrDefault();
								if (mmx001.M_TYPE != 0 && mmx001Nakit != null)
								{
									mmx001Liste.Remove(mmx001);
									mmx001Liste.Add(mmx001);

									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;

									mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 4 && a.TITLE == "SET").FirstOrDefault();
									mmx001Liste.Remove(mmx001Nakit);
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001Nakit);
								}
								else
								{
									if (od.ORDER_FICHE.CLIENTREF == null)
									{
										var cari = db.LG_001_CLCARD.Where(a => a.SPECODE == "PERAKENDE").FirstOrDefault();
										od.ORDER_FICHE.CLIENTREF = cari == null ? 0 : cari.LOGICALREF;
									}
									mmx001.M_TYPE = 4;
									var banka = db.LG_001_BANKACC.Where(a => a.SPECODE == "SET").FirstOrDefault();
									mmx001.BANKACC_REF = banka == null ? 0 : banka.LOGICALREF;
									mmx001.BANK_REF = banka == null ? 0 : (int)banka.BANKREF;
									mmx001.CEK_SENET_BILGISI_JSON = "";
									mmx001.CLCARD_ID = (int)od.ORDER_FICHE.CLIENTREF;
									if (od.ORDER_FICHE.TRCODE == 8)
									{
										mmx001.CP_TYPE = 1;
									}
									else
									{
										mmx001.CP_TYPE = 2;
									}
									mmx001.CSCARD_ID = 0;
									mmx001.DESCR = od.ORDER_FICHE.DOCODE;
									mmx001.EXPIRY_DATE = DateTime.Now;
									mmx001.FICHE_NO = od.ORDER_FICHE.FICHENO;
									mmx001.PK_ID = MmxUnique;
									mmx001.SALESMAN_REF = 0;
									mmx001.SPEC_FIELD1 = "";
									mmx001.TITLE = "SET";
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001.TOTAL = mmx001.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001.TOTAL = mmx001.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001);
								}
							}
							//Metropol
							else if (odmtip == 6)
							{
								// Keyed by "METROPOL", the last recognized payment kind.
								if (mmx001.M_TYPE != 0 && (mmx001.M_TYPE != 4 || mmx001.TITLE != "METROPOL"))
								{
									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;
								}
								var mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 4 && a.TITLE == "METROPOL").FirstOrDefault();
								if (mmx001.M_TYPE != 0 && mmx001Nakit != null)
								{
									mmx001Liste.Remove(mmx001);
									mmx001Liste.Add(mmx001);

									mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
									mmx001.TOTAL = 0;

									mmx001Nakit = mmx001Liste.Where(a => a.M_TYPE == 4 && a.TITLE == "METROPOL").FirstOrDefault();
									mmx001Liste.Remove(mmx001Nakit);
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001Nakit.TOTAL = mmx001Nakit.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001Nakit);
								}
								else
								{
									if (od.ORDER_FICHE.CLIENTREF == null)
									{
										var cari = db.LG_001_CLCARD.Where(a => a.SPECODE == "PERAKENDE").FirstOrDefault();
										od.ORDER_FICHE.CLIENTREF = cari == null ? 0 : cari.LOGICALREF;
									}
									mmx001.M_TYPE = 4;
									var banka = db.LG_001_BANKACC.Where(a => a.SPECODE == "METROPOL").FirstOrDefault();
									mmx001.BANKACC_REF = banka == null ? 0 : banka.LOGICALREF;
									mmx001.BANK_REF = banka == null ? 0 : (int)banka.BANKREF;
									mmx001.CEK_SENET_BILGISI_JSON = "";
									mmx001.CLCARD_ID = (int)od.ORDER_FICHE.CLIENTREF;
									if (od.ORDER_FICHE.TRCODE == 8)
									{
										mmx001.CP_TYPE = 1;
									}
									else
									{
										mmx001.CP_TYPE = 2;
									}
									mmx001.CSCARD_ID = 0;
									mmx001.DESCR = od.ORDER_FICHE.DOCODE;
									mmx001.EXPIRY_DATE = DateTime.Now;
									mmx001.FICHE_NO = od.ORDER_FICHE.FICHENO;
									mmx001.PK_ID = MmxUnique;
									mmx001.SALESMAN_REF = 0;
									mmx001.SPEC_FIELD1 = "";
									mmx001.TITLE = "METROPOL";
									if (line.Substring(56, 8) == "00000000")
									{
										mmx001.TOTAL = mmx001.TOTAL + Double.Parse(line.Substring(3, 13)) / 100;
									}
									else if (line.Substring(56, 8) == "00010000")
									{
										mmx001.TOTAL = mmx001.TOTAL - Double.Parse(line.Substring(3, 13)) / 100;
									}
									mmx001Liste.Add(mmx001);
								}
							}
						}
						else if (line.StartsWith("V") & faturaAcikMi)
						{


							// A V line completes the document. Its payments move to
							// mmx001TicketListe, and both the list and the current record are
							// reset so the next document starts with no payments. Setting belgeVar
							// here is the only way a document is ever saved.
							belgeVar = true;
							mmx001TicketListe.AddRange(mmx001Liste);
							mmx001 = new Model.MMX_001_01_COLLECTION_PAYMENT();
							mmx001Liste = new List<Model.MMX_001_01_COLLECTION_PAYMENT>();
							mmx001.TOTAL = 0;
							// Two VAT groups are read. Each is a four-digit rate, a 13-digit
							// amount and a 13-digit VAT amount, all in hundredths. The amount
							// without VAT is added to toplamIsk: rate "0800" and amount
							// "0000000010800" add 108.00 / 1.08 = 100.00.
							double kdv1 = Double.Parse(line.Substring(3, 4)) / 100;
							double tutar1 = Double.Parse(line.Substring(7, 13)) / 100;
							toplamIsk = toplamIsk + (tutar1 / (1 + (kdv1 / 100)));
							toplamVat = toplamVat + Double.Parse(line.Substring(20, 13)) / 100;
							double kdv2 = Double.Parse(line.Substring(35, 4)) / 100;
							double tutar2 = Double.Parse(line.Substring(39, 13)) / 100;
							toplamIsk = toplamIsk + (tutar2 / (1 + (kdv2 / 100)));
							toplamVat = toplamVat + Double.Parse(line.Substring(52, 13)) / 100;
						}

						// Every branch, and every line with an unknown prefix, falls through to
						// this read.
						line = reader.ReadLine();
					}
				}
				catch (Exception ex)
				{
					// A parse error stops reading but is not rethrown. The message shows the line
					// number and text, and execution continues below, so documents completed
					// before the error can still be saved.
					var jsonHata = JsonConvert.SerializeObject(ex);
					MessageBox.Show("Satir Numarası:" + satirno.ToString() + "\r\nSatir Yazı:" + satiryazi + "\r\n" + jsonHata);
				}
				// Finalizes the last document, which no later H line would flush; this is the same
				// block as in the H branch.
				if (belgeVar)
				{
					if (od.ORDER_FICHE.CLIENTREF == null)
					{
						var cariler = db.LG_001_CLCARD.Where(a => a.SPECODE == "PERAKENDE").FirstOrDefault();
						od.ORDER_FICHE.CLIENTREF = cariler == null ? 0 : cariler.LOGICALREF;
					}
					od.ORDER_FICHE.TRNET = gTip;
					od.ORDER_FICHE.NETTOTAL = gTip;
					od.ORDER_FICHE.REPORTNET = 0;
					od.ORDER_FICHE.TOTALDISCOUNTS = 0;
					od.ORDER_FICHE.TOTALDISCOUNTED = toplamIsk;
					od.ORDER_FICHE.TOTALVAT = toplamVat;
					od.ORDER_FICHE.GROSSTOTAL = toplamIsk;
					od.ORDER_FICHE.ADDDISCOUNTS = 0;
					od.ORDER_FICHE.TOTALADDTAX = 0;
					od.ORDER_FICHE.LINEEXCTYP = 0;
					od.ORDER_FICHE.TRRATE = 0;
					od.ORDER_FICHE.TRCURR = 0;
					od.ORDER_FICHE.SALESMANREF = 0;
					od.ORDER_FICHE.SOURCEINDEX = 0;
					od.ORDER_FICHE.PAYDEFREF = 0;
					od.ORDER_FICHE.POFFERBEGDT = DateTime.Now;
					od.ORDER_FICHE.POFFERENDDT = DateTime.Now;
					od.ORDER_FICHE.APPROVEDATE = DateTime.Now;
					od.ORDER_FICHE.SPECODE = "NCR";
					od.ORDER_FICHE.TRADINGGRP = "";
					od.ORDER_FICHE.EINVOICEID = "";
					od.ORDER_FICHE.PROFILEID = 1;
					od.ORDER_FICHE.EINVOICETYP = 0;
					od.ORDER_FICHE.SENDMOD = 2;
					od.ORDER_FICHE.INSTEADOFDESP = 1;
					od.ORDER_FICHE.SHIPINFOREF = 0;
					odList.Add(od);
					belgeVar = false;
				}
				// Both the normal path and the catch path reach this point, so the file is closed
				// before saving starts.
				reader.Close();
				stream.Close();
				// Fiche numbers already in LG_001_01_INVOICE are removed before confirmation, so
				// importing the same file again offers only documents not yet saved. This filter
				// applies to odList only; mmx001TicketListe is passed on as collected.
				var faturaNumaralari = odList.Select(a => a.ORDER_FICHE.FICHENO).ToList();
				var eklenmeyecekNumaralar = db.LG_001_01_INVOICE.Where(a => faturaNumaralari.Contains(a.FICHENO)).Select(a => a.FICHENO).ToList();
				odList = odList.Where(a => !eklenmeyecekNumaralar.Contains(a.ORDER_FICHE.FICHENO)).ToList();

				var fatSayisi = odList.Count;
				// The count in the prompt is taken after the duplicate filter.
				DialogResult dialogResult = MessageBox.Show(fatSayisi.ToString() + " adet fatura işlenecektir.\r \n Onaylıyor musunuz?", "Onay", MessageBoxButtons.YesNo);
				if (dialogResult == DialogResult.Yes)
				{
					int eklenenFatura = 0;
					int bulunanFatura = 0;
					try
					{
						// Documents are saved in batches of 100 through Skip and Take. For 250
						// documents the batches are 100, 100 and 50, and the loop ends when
						// Skip(300) returns an empty list. Each result adds to the counts of new
						// and already existing records.
						var odTemp = odList.Take(100).ToList();
						int i = 0;
						while (odTemp.Count > 0)
						{
							BelgeKayitSonuc _faturaKayıt = new BLL_INVOICE().FaturaKaydet(odTemp);
							eklenenFatura += _faturaKayıt.EklenenKayitlar.Count;
							bulunanFatura += _faturaKayıt.VarOlanKayıtlar.Count;
							i += 100;
							odTemp = odList.Skip(i).Take(100).ToList();
						}
						// Payments are saved only after every invoice batch has gone through, and
						// the file is passed to dosyaKopyalama only after that. An exception at
						// any step skips the rest and shows the counts reached so far with the
						// serialized exception.
						var eklenenTahsilat = tahsilatKaydet(mmx001TicketListe);
						MessageBox.Show(eklenenFatura.ToString() + " fatura eklendi.\r\n" + bulunanFatura.ToString() + " fatura daha önce kaydedilmiş.\r\n" + eklenenTahsilat.ToString() + " tahsilat eklendi.");
						dosyaKopyalama(filePath, fileName);
					}
					catch (Exception ex)
					{
						MessageBox.Show(eklenenFatura.ToString() + "\r\n" + bulunanFatura.ToString() + "\r\n" + JsonConvert.SerializeObject(ex));
					}
				}
			}
		}
	}
}
