// Stand-in for SharePoint, the host that loads the page: one in-memory site, with just the members the page calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.SharePoint.Workflow;

namespace Microsoft.SharePoint
{
    public class SPException : Exception
    {
        public SPException(string message) : base(message) { }
    }

    public class SPWeb
    {
        public Dictionary<Guid, SPList> Lists = new Dictionary<Guid, SPList>();
        public Dictionary<Guid, SPWorkflow> Workflows = new Dictionary<Guid, SPWorkflow>();
    }

    public class SPList
    {
        public string DefaultViewUrl;
        public Dictionary<int, SPListItem> Items = new Dictionary<int, SPListItem>();
        public SPWorkflowAssociationCollection WorkflowAssociations = new SPWorkflowAssociationCollection();

        /// <summary>
        /// A missing id throws KeyNotFoundException here, where SharePoint throws
        /// ArgumentException.
        /// </summary>
        public SPListItem GetItemById(int id) { return Items[id]; }
    }

    public class SPListItem : Hashtable
    {
        public string Name { get { return (string)this["Title"]; } }
    }
}

namespace Microsoft.SharePoint.Workflow
{
    public class SPWorkflowAssociation { }

    public class SPWorkflowAssociationCollection : Dictionary<Guid, SPWorkflowAssociation> { }

    public class SPWorkflow
    {
        SPWeb web;
        public Guid ParentListId, TemplateId;

        public SPWorkflow() { }

        public SPWorkflow(SPWeb web, Guid instanceId)
        {
            SPWorkflow held = web.Workflows[instanceId];
            this.web = web;
            ParentListId = held.ParentListId;
            TemplateId = held.TemplateId;
        }

        public SPList ParentList { get { return web.Lists[ParentListId]; } }
    }

    public static class SPWorkflowTask
    {
        /// <summary>
        /// Writes each entry onto the item in memory and ignores fSynchronous, unlike SharePoint,
        /// whose AlterTask saves the task item and returns a bool.
        /// </summary>
        public static void AlterTask(SPListItem task, Hashtable htData, bool fSynchronous)
        {
            foreach (DictionaryEntry field in htData) task[field.Key] = field.Value;
        }
    }
}

namespace Microsoft.SharePoint.Utilities
{
    public enum SPRedirectFlags { DoNotEncodeUrl }

    public static class SPUtility
    {
        public static void Redirect(string url, SPRedirectFlags flags, HttpContext context)
        {
            context.Response.Redirect(url);
        }
    }
}

namespace Microsoft.SharePoint.WebControls
{
    public class LayoutsPageBase : Page
    {
        public static readonly SPWeb CurrentWeb = new SPWeb();

        public SPWeb Web { get { return CurrentWeb; } }
    }

    public class InputFormTextBox : TextBox { }
}
