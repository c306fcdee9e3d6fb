/*
 * Records a shipped quantity against an order line and, only when that insert reports success,
 * passes the same quantity on to the order line's own shipped total.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_STSHIPPED_AMOUNT : BllBaseAbstract<LG_001_01_STSHIPPEDAMOUNT>
    {


        public void Ekle(int stokHareketID,int siparisDetayID,double miktar)
        {

            LG_001_01_STSHIPPEDAMOUNT newSevkMiktari = new LG_001_01_STSHIPPEDAMOUNT();
            newSevkMiktari.ORDTRANSREF = siparisDetayID;
            newSevkMiktari.SHIPPEDAMOUNT = miktar;
            // The reserved shipped amount always starts at zero here.
            newSevkMiktari.SHIPPEDRSRVAMT = 0;
            newSevkMiktari.TRANSREF = stokHareketID;
            if (new BLL_STSHIPPED_AMOUNT().Add(newSevkMiktari))
            {
                new BLL_ORFLINE().SiparisDetaySevkMiktariGuncelle(siparisDetayID, miktar);
            }
        }
    }
}
