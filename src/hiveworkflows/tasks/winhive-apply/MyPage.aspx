<%@ Page Language="C#" Inherits="Microsoft.SharePoint.Samples.Workflow.TaskWFCT" %>
<%@ Register TagPrefix="SharePoint" Namespace="Microsoft.SharePoint.WebControls" Assembly="Microsoft.SharePoint" %>
<html>
<body>
<form runat="server">
<h1><%: ItemName %></h1>
<SharePoint:InputFormTextBox ID="Description" TextMode="MultiLine" ReadOnly="true" runat="server" />
<SharePoint:InputFormTextBox ID="Comments" TextMode="MultiLine" runat="server" />
<asp:Button ID="btnSave" Text="Save" OnClick="BtnSave_Click" runat="server" />
<asp:Button ID="btnFeedback" Text="Complete" OnClick="BtnFeedback_Click" runat="server" />
</form>
</body>
</html>
