using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Workflow;
using Microsoft.SharePoint.WebControls;
using System.Web;
using System;
using Microsoft.SharePoint;

namespace Microsoft.SharePoint.Samples.Workflow
{
    

    public class TaskWFCT  : LayoutsPageBase
    {
        protected SPList List;
        protected SPListItem m_task = null;
        protected SPWorkflow workflow;
        protected string m_taskData;
        protected string m_taskName;
        protected SPWorkflowAssociation assocTemplate;

        protected InputFormTextBox Description;
        protected InputFormTextBox Comments;
        protected Button           btnSave;
        protected Button           btnFeedback;



        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }


        protected override void OnLoad(EventArgs ea)
        {
            base.OnLoad(ea);


            // get the list ... 
            string ListParam = Request.QueryString["List"];
            if (ListParam != null) List = Web.Lists[new Guid(ListParam)];  

            // get task item

            m_task = List.GetItemById(Convert.ToInt32(Request.Params["ID"]));



            // Any failure to read or parse WorkflowInstanceID, such as a missing or malformed
            // value, is reported as one SPException.
            try
            {
                // get workflow instance, then workflow association
                workflow = new SPWorkflow(Web, new Guid((string)m_task["WorkflowInstanceID"]));
            }
            catch
            {
                throw (new SPException("This list Item is has not beeing created by a workflow. You can;t apply this Content type"));
            }

            SPList PList = null;
            // An error reading ParentList is ignored here and ends up as the null check below.
            try
            {
                PList = workflow.ParentList;

            }
            catch
            {

            }
            if (PList == null) throw (new SPException("The association has no Parent List"));

            assocTemplate = PList.WorkflowAssociations[workflow.TemplateId];


            // build string from item name
            m_taskName = (string) m_task["Title"];


            // Load the task fields only on the first request. On a postback this would overwrite
            // the text the user typed into Comments before the click handlers read it.
            if (!IsPostBack)
            {
                FetchTaskInfo();
            }

        }

        #region Helper methods
        /// <summary>
        /// Reads the field values of the current task item
        /// and shows them on the page.
        /// 
        /// This method shows how to retrieve and display information
        /// from a workflow task item.
        /// </summary>
        private void FetchTaskInfo() {
            // Convert.ToString turns a null field into an empty string, so a missing description
            // and a blank one both show the placeholder text.
            if (!string.IsNullOrEmpty(Convert.ToString(m_task["Description"]))) 
                    Description.Text = m_task["Description"].ToString();
            else    Description.Text = "No instructions were provided for this task.";
            Comments.Text = (string) m_task["Comments"];

            // A completed task gets no more edits from this page, so both buttons are disabled.
            if (m_task["Status"].ToString() == "Completed") {
                btnFeedback.Enabled = false;
                btnSave.Enabled = false;
            }


        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Get the value of the text area on the page, build a Hashtable
        /// containing the fields to be altered, and send the Hashtable to 
        /// the task via <c>SPWorkflowTask.AlterTask</c>. 
        /// 
        /// This method shows how to return values to a workflow from a custom
        /// ASP.Net task form.
        /// </summary>
        public void BtnFeedback_Click(object sender, EventArgs e) {

            Hashtable htData = new Hashtable();
            htData["Comments"] = Comments.Text;
            // "complete" closes the task, while BtnSave_Click sends "inProgress" and keeps it open
            // with the same comments.
            htData["TaskStatus"] = "complete";
            SPWorkflowTask.AlterTask(m_task, htData, true);
            // The redirect ends the request, so it must come after AlterTask.
            SPUtility.Redirect(List.DefaultViewUrl, SPRedirectFlags.DoNotEncodeUrl, HttpContext.Current);
        }


        public void BtnSave_Click(object sender, EventArgs e)
        {
            Hashtable htData = new Hashtable();
            htData["Comments"] = Comments.Text;
            htData["TaskStatus"] = "inProgress";
            SPWorkflowTask.AlterTask(m_task, htData, true);
            SPUtility.Redirect(List.DefaultViewUrl, SPRedirectFlags.DoNotEncodeUrl, HttpContext.Current);
        
        }
        #endregion


        // return the name ...
        protected string ItemName
        {
            get
            {
                return m_task.Name;
            }
        }
    }

}
