<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReturnUrl.aspx.cs" Inherits="PL_WEB_API.aspx.Sanalpos.Tosla.ReturnUrl" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Ödeme sonucu</title></head>
<body>
    <div id="dvHata" runat="server" visible="false"><asp:Label ID="lblHata" runat="server" /></div>
    <div id="dvBasarili" runat="server" visible="false">
        Ödemeniz alındı.
        <p>Sipariş no: <asp:Literal ID="ltrSiparisNo" runat="server" /></p>
        <p>Provizyon no: <asp:Literal ID="ltrProvizyonNo" runat="server" /></p>
        <p>İşlem no: <asp:Literal ID="ltrIslemNo" runat="server" /></p>
        <p>Referans no: <asp:Literal ID="ltrReferansNo" runat="server" /></p>
    </div>
</body>
</html>
