<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="returnUrl.aspx.cs" Inherits="PL_WEB_API.aspx.Sanalpos.sipay.returnUrl" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Ödeme sonucu</title></head>
<body>
    <div id="dvHata" runat="server" visible="false"><asp:Label ID="lblHata" runat="server" /></div>
    <div id="dvBasarili" runat="server"><asp:Literal ID="ltrSonucMesaji" runat="server" /></div>
</body>
</html>
