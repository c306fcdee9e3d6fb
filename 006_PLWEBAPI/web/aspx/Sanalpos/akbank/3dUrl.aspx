<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="3dUrl.aspx.cs" Inherits="PL_WEB_API.aspx.Sanalpos.Akbank._3dUrl" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>3D doğrulama</title></head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
