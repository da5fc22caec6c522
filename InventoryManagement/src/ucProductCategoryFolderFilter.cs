/*
 * Shows the product category folders as a tree and passes the user's choices to the two callbacks.
 * BuildFolders reads all folder rows into a list, then AddChildren nests each folder under the
 * node of its parent and keeps the folder id in the node's Tag. When the user picks the top node,
 * DoReset runs. Picking any other node runs DoFilter with the product ids of that folder and
 * everything below it, which ProductIds collects.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using InventoryData;

namespace InventoryManagement
{
    /// <summary>
    /// The product category folders as a tree. Choosing a folder filters by the products in it and
    /// its subfolders (DoFilter); choosing the top node clears the filter (DoReset).
    /// </summary>
    public class ucProductCategoryFolderFilter : UserControl
    {
        public delegate void delReset();
        public delegate void delDoFilter(List<int> ProductIds);

        public delReset DoReset;
        public delDoFilter DoFilter;

        private readonly TreeView tvFolders = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        public ucProductCategoryFolderFilter()
        {
            Controls.Add(tvFolders);
            tvFolders.AfterSelect += (s, e) =>
            {
                // Selections made by code report Unknown and stop here, so only a user's click or
                // key reaches the callbacks.
                if (e.Action == TreeViewAction.Unknown)
                    return;
                if (e.Node.Parent == null)
                    DoReset?.Invoke();
                else
                    DoFilter?.Invoke(ProductIds(e.Node, new List<int>()));
            };
        }

        /// <summary>
        /// Fills the tree from tblProductCategoryFolder under an "All Products" node, expanded
        /// when expand is set.
        /// </summary>
        public static void BuildFolders(ucProductCategoryFolderFilter filter, bool expand)
        {
            filter.tvFolders.Nodes.Clear();
            TreeNode root = filter.tvFolders.Nodes.Add((string)(trx)"All Products");
            List<Manager.tblProductCategoryFolder> folders = new List<Manager.tblProductCategoryFolder>();
            for (Manager.tblProductCategoryFolder f = Manager.tblProductCategoryFolder.SelectFirst(); f != null; f = f.Next)
                folders.Add(f);
            AddChildren(root, null, folders);
            if (expand)
                filter.tvFolders.ExpandAll();
            else
                root.Expand();
        }

        /// <summary>
        /// Each level scans the whole list for children. Top-level folders match because their
        /// parent id equals the null passed at the start. A folder whose parent is not in the list
        /// never appears.
        /// </summary>
        private static void AddChildren(TreeNode node, int? parentId, List<Manager.tblProductCategoryFolder> folders)
        {
            foreach (Manager.tblProductCategoryFolder f in folders)
                if (f.fkParentProductCategoryFolderId == parentId)
                {
                    TreeNode child = node.Nodes.Add(f.fFolderName);
                    child.Tag = f.ProductCategoryFolderId;
                    AddChildren(child, f.ProductCategoryFolderId, folders);
                }
        }

        /// <summary>
        /// The same ids list is passed down through the recursion. The folder's own products are
        /// added first, then each subfolder's, depth first. Contains keeps a product found in
        /// several folders to one entry.
        /// </summary>
        private static List<int> ProductIds(TreeNode node, List<int> ids)
        {
            for (Manager.tblProductCategoryFolderProduct p = Manager.tblProductCategoryFolderProduct.SelectFirst(fkProductCategoryFolderId: (int?)node.Tag); p != null; p = p.Next)
                if (!ids.Contains(p.fkProductId))
                    ids.Add(p.fkProductId);
            foreach (TreeNode child in node.Nodes)
                ProductIds(child, ids);
            return ids;
        }

        /// <summary>
        /// Leaves no folder chosen.
        /// </summary>
        public void Clear()
        {
            tvFolders.SelectedNode = null;
        }
    }
}
