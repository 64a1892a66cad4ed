/*
 * Pairs a group's slaves in arSlave with the tree node that shows them.
 */
using System.Windows.Forms;

namespace DALI
{
    /// <summary>
    /// グループとそのメンバー
    /// </summary>
    public class CGroup
    {
        public CSlave[] arSlave;
        public TreeNode Node;
    }
}
