<%@ Application Language="C#" %>
<%@ Import Namespace="Microsoft.SharePoint" %>
<%@ Import Namespace="Microsoft.SharePoint.Workflow" %>
<script runat="server">
// Fills the stand-in site: a library with a workflow on it, and that workflow's Tasks list.
void Application_Start()
{
    SPWeb web = Microsoft.SharePoint.WebControls.LayoutsPageBase.CurrentWeb;
    Guid library = Guid.NewGuid(), template = Guid.NewGuid(), workflow = Guid.NewGuid(), orphan = Guid.NewGuid();
    web.Lists[library] = new SPList();
    web.Lists[library].WorkflowAssociations[template] = new SPWorkflowAssociation();
    web.Workflows[workflow] = new SPWorkflow { ParentListId = library, TemplateId = template };
    web.Workflows[orphan] = new SPWorkflow { ParentListId = Guid.NewGuid(), TemplateId = template };
    SPList tasks = new SPList { DefaultViewUrl = "/Lists/Tasks/AllItems.aspx" };
    web.Lists[new Guid("22222222-2222-2222-2222-222222222222")] = tasks;
    string id = workflow.ToString();
    tasks.Items[1] = new SPListItem { { "Title", "Review" }, { "Description", "Check the CV." }, { "Comments", "CV received." }, { "Status", "In Progress" }, { "WorkflowInstanceID", id } };
    tasks.Items[2] = new SPListItem { { "Title", "Approve" }, { "Status", "Not Started" }, { "WorkflowInstanceID", id } };
    tasks.Items[3] = new SPListItem { { "Title", "Reply" }, { "Status", "Completed" }, { "WorkflowInstanceID", id } };
    tasks.Items[4] = new SPListItem { { "Title", "Note" } };
    tasks.Items[5] = new SPListItem { { "Title", "Archive" }, { "WorkflowInstanceID", orphan.ToString() } };
}
</script>
