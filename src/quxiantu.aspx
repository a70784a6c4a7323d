<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quxiantu.aspx.cs" Inherits="quxiantu.quxiantu" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>采购物料趋势</title>
    <script src="../node_modules/highcharts/highcharts.js"></script>
    <script>
        // 读取 txttest 中的报表文本, 画出曲线图
        function LoadHigChar() {
            var d = eval(document.getElementById("txttest").value);
            Highcharts.chart("container", {
                title: { text: d.title },
                subtitle: { text: d.subtitle },
                xAxis: { categories: d.categories },
                yAxis: { title: { text: d.yunit } },
                series: [{ name: d.title, data: d.data }]
            });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" />
                <asp:TextBox ID="txttest" runat="server" TextMode="MultiLine" Width="600px" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <div id="container" style="height: 400px"></div>
    </form>
</body>
</html>
