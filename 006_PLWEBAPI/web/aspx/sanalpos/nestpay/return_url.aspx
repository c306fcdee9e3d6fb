<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="return_url.aspx.cs" Inherits="PL_WEB_API.aspx.Sanalpos.nestpay.return_url" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Ödeme sonucu</title></head>
<body>
    <asp:Label ID="lblSonuc" runat="server" />
</body>
</html>
