/*
 * Hosts the ExplorerTree that fills the add-in's main tool window, and supplies the static
 * GetConnection that decides which server that tree will use. GetConnection first takes the
 * connection of the query window that is active in the host. If there is none, it falls back to
 * the first node selected in Object Explorer. Either way it writes the server into the shared
 * StorageExplorer.Common.ServerConnection.CurrentConnection() before returning true. Connect calls
 * GetConnection before it creates the window, so when it returns true the connection is already
 * set by the time this control is built.
 */
using System;
using System.Windows.Forms;
using StorageExplorer.Common.Controls;
using StorageExplorer.Common.Controls.Classes;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo.RegSvrEnum;
using Microsoft.SqlServer.Management.UI.VSIntegration;
using Microsoft.SqlServer.Management.UI.VSIntegration.ObjectExplorer;
using System.Diagnostics;
using StorageExplorer.Common;
using System.Runtime.InteropServices;

namespace StorageExplorer
{
    [Guid("B84AC4D1-EF40-4897-9C57-A58ECB43DCDF")]
    public class AddinControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public so that Connect can reach the tree through the control object returned by
        /// CreateToolWindow2 and hand it the add-in and DTE references.
        /// </summary>
        public ExplorerTree explorerTree1;

        public AddinControl()
        {
            // The wait cursor covers the time spent building the child controls. The finally block
            // restores the default cursor whether InitializeComponent succeeds or throws, and the
            // catch rethrows the exception unchanged.
            Cursor = Cursors.WaitCursor;

            try
            {
                InitializeComponent();
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Returns true when a server was found and stored as the current connection. Returns false
        /// when no window connection is active and no Object Explorer node is selected, and also
        /// for any exception thrown in either branch.
        /// </summary>
        public static bool GetConnection()
        {
            SqlConnectionInfo sqlConnectionInfo = null;

            try
            {
                UIConnectionInfo uiConnectionInfo = null;
                Trace.WriteLine("* * * INFO: Getting CurrentlyActiveWndConnectionInfo");
                if (ServiceCache.ScriptFactory.CurrentlyActiveWndConnectionInfo != null)
                {
                    uiConnectionInfo = ServiceCache.ScriptFactory.CurrentlyActiveWndConnectionInfo.UIConnectionInfo;
                }

                Trace.WriteLine("* * * INFO: connectionInfo != null?" + (uiConnectionInfo != null));
                if (uiConnectionInfo != null)
                {
                    // the connection info object has all the data needed (either SQL authentication or other)
                    Trace.WriteLine("* * * INFO: Setting Connection and then returning");
                    // The second argument is true when the window's password is null or empty; the
                    // Object Explorer branch passes UseIntegratedSecurity in the same position.
                    StorageExplorer.Common.ServerConnection.CurrentConnection().SetCurrentServer(uiConnectionInfo.ServerName, string.IsNullOrEmpty(uiConnectionInfo.Password), uiConnectionInfo.UserName, uiConnectionInfo.Password);
                    return true;
                }
                else
                {
                    Trace.WriteLine("* * * INFO: Getting IObjectExplorerService");
                    IObjectExplorerService objectExplorerService = ((IObjectExplorerService)(ServiceCache.ServiceProvider.GetService(typeof(IObjectExplorerService))));
                    INodeInformation[] selectedNodesArray = null;
                    int numSelectedNodes;
                    objectExplorerService.GetSelectedNodes(out numSelectedNodes, out selectedNodesArray);
                    Trace.WriteLine("* * * INFO: Got Selected nodes of " + selectedNodesArray.Length);
                    if (selectedNodesArray.Length > 0)
                    {
                        Trace.WriteLine("* * * INFO: Get Selected node's connection information");
                        // Only the first selected node is used, so when several nodes are selected
                        // the server of the first one becomes the current connection.
                        INodeInformation selectedNode = selectedNodesArray[0];
                        sqlConnectionInfo = selectedNode.Connection as SqlConnectionInfo;

                        StorageExplorer.Common.ServerConnection.CurrentConnection().SetCurrentServer(sqlConnectionInfo.ServerName,
                            sqlConnectionInfo.UseIntegratedSecurity,
                            sqlConnectionInfo.UserName,
                            sqlConnectionInfo.Password);
                        return true;
                    }
                    else
                    {
                        return false;

                    }
                }
            }
            catch
            {
                return false;
            }

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.explorerTree1 = new StorageExplorer.Common.Controls.ExplorerTree();
            this.SuspendLayout();
            // 
            // explorerTree1
            // 
            this.explorerTree1.AutoScroll = true;
            this.explorerTree1.AutoSize = true;
            this.explorerTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerTree1.Location = new System.Drawing.Point(0, 0);
            this.explorerTree1.Name = "explorerTree1";
            this.explorerTree1.Size = new System.Drawing.Size(954, 486);
            this.explorerTree1.TabIndex = 0;
            // 
            // AddinControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.explorerTree1);
            this.Name = "AddinControl";
            this.Size = new System.Drawing.Size(954, 486);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
