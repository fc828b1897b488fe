<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="nsVTLBWebsite.Default" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>VTLB</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="tbText" runat="server" TextMode="MultiLine" Rows="30" Columns="120"></asp:TextBox>
    </form>
</body>
</html>
