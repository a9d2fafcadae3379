/*
 * Shows the firm as a tree. The firm name is the root, and below it the roles are nested by
 * Role.Children, each listing the employees whose position's main role equals it. Only roles
 * without a parent start a branch, and AddRole drops any role that has neither staff nor kept
 * sub-roles. Double-clicking an employee node opens EmployeeForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Company
{
    /// <summary>
    /// The staff shown by the role tree (Role.Parent / Role.Children).
    /// </summary>
    public class OrganizationForm : Form
    {
        private TreeView treeOrganization;

        public OrganizationForm()
        {
            treeOrganization = new TreeView();
            treeOrganization.Dock = DockStyle.Fill;
            treeOrganization.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeOrganization_NodeMouseDoubleClick);
            this.Controls.Add(treeOrganization);
            this.ClientSize = new Size(800, 500);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Organization";

            TreeNode top = treeOrganization.Nodes.Add(Game.MyFirm.Name);
            foreach (byte id in Role.RoleIDs())
            {
                Role role = new Role(id);
                // Roles that have a parent are skipped here because AddRole reaches them through
                // their parent's Children.
                if (role.Parent() == null)
                    AddRole(top.Nodes, role);
            }
            treeOrganization.ExpandAll();
        }

        /// <summary>
        /// Adds the role with its staff and sub-roles; a role without staff below it is left out.
        /// </summary>
        private bool AddRole(TreeNodeCollection nodes, Role role)
        {
            // The node is built before it is known whether it will be kept; it is attached to
            // nodes only at the end.
            TreeNode node = new TreeNode(role.ToString());
            foreach (PlayerEmployee emp in Game.MyFirm.Employees)
            {
                if (emp.Position.GetMainRole().Equals(role))
                {
                    TreeNode empNode = node.Nodes.Add(emp.Name);
                    empNode.Tag = emp;
                }
            }
            // A dropped child adds nothing to node, so a role with no staff whose sub-roles are
            // all dropped is dropped as well. The count check below covers this, so the return
            // value is not needed here.
            foreach (Role child in role.Children())
                AddRole(node.Nodes, child);

            if (node.Nodes.Count == 0)
                return false;
            nodes.Add(node);
            return true;
        }

        private void treeOrganization_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only employee nodes carry a Tag; the firm and role nodes have none, so
            // double-clicking them does nothing.
            if (e.Node.Tag is PlayerEmployee)
                EmployeeForm.Show((PlayerEmployee)e.Node.Tag);
        }
    }
}
