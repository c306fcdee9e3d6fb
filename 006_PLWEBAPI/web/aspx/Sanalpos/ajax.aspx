<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ajax.aspx.cs" Inherits="PL_WEB_API.aspx.Sanalpos.ajax" %>
