using System.Windows.Forms;

namespace DALI
{
    /// <summary>
    /// グループとそのメンバー
    /// </summary>
    public class CGroup
    {
        public CSlave[] arSlave = new CSlave[0];
        public TreeNode Node;
    }
}
