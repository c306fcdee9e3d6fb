<%@ Page Language="C#" MasterPageFile="~/aspx/Sanalpos/sanalPos.Master" AutoEventWireup="true" CodeBehind="anasayfa.aspx.cs" Inherits="PL_WEB_API.aspx.Sanalpos.anasayfa" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script>
        // Kartın ilk 6 hanesine (BIN) göre taksit seçenekleri: ajax.aspx'in döndürdüğü NetTahsilat / Sipay listesi.
        function taksitGetir(kartNo) {
            var bin = kartNo.replace(/\s/g, '').substring(0, 6);
            if (bin.length < 6) return;
            var x = new XMLHttpRequest();
            x.open('POST', 'ajax.aspx' + (location.search ? location.search + '&' : '?') + 't=BinKodunaGoreTaksitTablosu');
            x.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
            x.onload = function () { taksitGoster(JSON.parse(x.responseText)); };
            x.send('deger=' + bin);
        }
        function taksitGoster(d) {
            var satirlar = [];
            (Array.isArray(d) ? d : [d]).forEach(function (p) {
                (p.ComissionRates || []).forEach(function (c) { satirlar.push({ t: c.Instalment, o: c.Rate, v: p.VPosId }); });
                (p.number_installments || []).forEach(function (c) { satirlar.push({ t: c.installments, o: c.percentage_comission1, v: 0 }); });
                (p.PaymentSets || []).forEach(function (s) { (s.Installments || []).forEach(function (c) { satirlar.push({ t: c.Installment, o: c.CommissionRate, v: s.VirtualPosId }); }); });
            });
            var toplam = parseFloat(document.getElementById('<%= hdnToplamTutar.ClientID %>').value.replace(',', '.'));
            var h = '<table><tr><th></th><th>Taksit</th><th>Toplam</th></tr>';
            satirlar.forEach(function (s, i) {
                var tutar = (toplam * (1 + (s.o || 0) / 100)).toFixed(2);
                h += '<tr><td><input type="radio" name="taksit" onclick="taksitSec(' + s.t + ',' + tutar + ',' + s.v + ')"' + (i == 0 ? ' checked' : '') + '></td><td>' + s.t + '</td><td>' + tutar + '</td></tr>';
            });
            document.getElementById('<%= dvTakTab.ClientID %>').innerHTML = h + '</table>';
        }
        function taksitSec(t, tutar, v) {
            document.getElementById('<%= hdnTaksitSayisi.ClientID %>').value = t;
            document.getElementById('<%= hdnOdenecekTutar.ClientID %>').value = tutar;
            document.getElementById('<%= hdnVposID.ClientID %>').value = v;
        }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:HiddenField ID="hdnToplamTutar" runat="server" />
    <asp:HiddenField ID="hdnOdenecekTutar" runat="server" />
    <asp:HiddenField ID="hdnTaksitSayisi" runat="server" Value="1" />
    <asp:HiddenField ID="hdnVposID" runat="server" Value="0" />
    <div id="dvHata" runat="server" visible="false">
        <asp:Label ID="lblHata" runat="server" />
        <asp:Button ID="btnTd" runat="server" Text="Tekrar dene" OnClick="btnTd_Click" />
    </div>
    <div id="dvBilgiler" runat="server">
        <p>Ödenecek tutar: <asp:Label ID="ltrTutar" runat="server" /> TL</p>
        <p>Kart üzerindeki ad: <input type="text" id="name" runat="server" /></p>
        <p>Kart numarası: <input type="text" id="cardnumber" runat="server" onkeyup="taksitGetir(this.value)" /></p>
        <p>Son kullanma (AA/YY): <input type="text" id="expirationdate" runat="server" /></p>
        <p>Güvenlik kodu: <input type="text" id="securitycode" runat="server" /></p>
        <p>Açıklama: <input type="text" id="txtAciklama" runat="server" /></p>
        <div id="dvTakTab" runat="server"></div>
        <p>Aylık: <asp:Literal ID="ltrTutarAylik" runat="server" /> TL, toplam: <asp:Literal ID="ltrTutarToplam" runat="server" /> TL</p>
        <asp:Literal ID="ltrTaksitTablosu" runat="server" />
        <asp:Button ID="btnDevamEt" runat="server" Text="Ödemeyi yap" OnClick="btnDevamEt_Click" />
    </div>
    <div id="dvIslemBekle" runat="server" visible="false">Ödeme işleminiz bankaya iletildi, lütfen bekleyiniz.</div>
    <div id="dvBasarili" runat="server" visible="false">İşleminiz tamamlandı.</div>
</asp:Content>
