<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cancelUrl.aspx.cs" Inherits="PL_WEB_API.aspx.Sanalpos.Akbank.cancelUrl" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Ödeme yapılamadı</title></head>
<body>
    <div id="dvHata" runat="server">Ödeme yapılamadı. <asp:Label ID="lblHata" runat="server" /></div>
</body>
</html>
