/*
 * Holds the state and controls of a Windows Forms window: 16 CGroup and 64 CSlave slots, a
 * CDALIControl and a CCmdList, file dialogs, and fields for menus, a tree view, scene sliders,
 * text boxes and check boxes. The constructor builds the controls through InitializeComponent. If
 * that fails, it disposes the half-built form and rethrows. ReleaseComponents disposes the
 * designer container when one exists. Field initializers run before the constructor body, so the
 * arrays, controller, command list and dialogs exist even while InitializeComponent is running.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO.Ports;

namespace DALI
{
    public partial class Form1 : Form
    {
        #region variables


        /// <summary>
        /// Sixteen CGroup slots. Creating the array does not create the objects, so each element
        /// stays null until something assigns it.
        /// </summary>
        CGroup[] arGroup = new CGroup[16];
        /// <summary>
        /// Sixty-four CSlave slots, each null until assigned, the same as arGroup.
        /// </summary>
        CSlave[] arSlave= new CSlave[64];
        

        /// <summary>
        /// Public and built at construction, so code that holds the form can reach the controller
        /// and the command list straight away.
        /// </summary>
        public CDALIControl daliControl = new CDALIControl();
        public CCmdList CmdList = new CCmdList();
        CSetting setting;
        /// <summary>
        /// Two entries, both starting at CKeys.KEY_NONE. Because the element type is ValueType,
        /// each stored value is boxed.
        /// </summary>
        ValueType[] arUpdateFlg = new ValueType[] { CKeys.KEY_NONE, CKeys.KEY_NONE };
        /// <summary>
        /// The dialogs are created with the form rather than on demand, so the same instances are
        /// reused on every open or save.
        /// </summary>
        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        /// <summary>
        /// Defaults to false until code marks the grid as changed.
        /// </summary>
        bool bDataGridDirty;
        string fileName;
        /// <summary>
        /// These three arrays have no initializer, so they stay null until assigned, and any loop
        /// over them before then throws NullReferenceException.
        /// </summary>
        TextBox[] arTextBox;
        CheckBox[] arCheckBoxA;
        CheckBox[] arCheckBoxR;


        /// <summary>
        /// Public strings that default to null rather than empty, so readers must allow for null
        /// before a node is chosen.
        /// </summary>
        public string SelectNode;
        public string Nodetype;
        /// <summary>
        /// Both addresses default to 0 until assigned.
        /// </summary>
        int currGroupAdr;
        int currShortAdr;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem versionToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem serialToolStripMenuItem;
        private ToolStripMenuItem addToGroupToolStripMenuItem;
        private ToolStripMenuItem removeFromGroupToolStripMenuItem;
        private ToolStripMenuItem queryToolStripMenuItem;
        private ToolStripMenuItem changeShortAddressToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem queryToolStripMenuItem1;
        private ToolStripMenuItem testToolStripMenuItem;
        private ToolStripMenuItem tDAPCSequenceToolStripMenuItem;
        public frmLog logform;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ImageList imglist;
        private SplitContainer splitContainer1;
        private ToolStripMenuItem commandToolStripMenuItem;
        private ToolStripMenuItem manualCommandToolStripMenuItem;
        private ToolStripMenuItem codeToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem logToolStripMenuItem;
        private ToolStripMenuItem randomAddressAllocationToolStripMenuItem;
        private ToolStripMenuItem directAddressAllocationToolStripMenuItem;

        #endregion
        /// <summary>
        /// The tree view and current node are public, unlike most controls here, so other classes
        /// can read or change them directly.
        /// </summary>
        public TreeView treeView1;
        public TreeNode Node;
        private SplitContainer splitContainer2;
        private GroupBox groupBox2;
        private Button btnSetScene;
        private Button btnLoadScene;
        private Button btnSaveScene;
        private Label labelAc;
        private Label labelRe;
        private Label labelS15;
        private Label labelS14;
        private Label labelS13;
        private Label labelS12;
        private Label labelS11;
        private Label labelS10;
        private Label labelS9;
        private Label labelS8;
        private Label labelS7;
        private Label labelS6;
        private Label labelS5;
        private Label labelS4;
        private Label labelS3;
        private Label labelS2;
        private Label labelS1;
        private Label labelS0;
        private TextBox textBoxSS15;
        private TextBox textBoxSS14;
        private TextBox textBoxSS13;
        private TextBox textBoxSS12;
        private TextBox textBoxSS11;
        private TextBox textBoxSS10;
        private TextBox textBoxSS9;
        private TextBox textBoxSS8;
        private TextBox textBoxSS7;
        private TextBox textBoxSS6;
        private TextBox textBoxSS5;
        private TextBox textBoxSS4;
        private TextBox textBoxSS3;
        private TextBox textBoxSS2;
        private TextBox textBoxSS1;
        private TextBox textBoxSS0;
        private TrackBar trackBar15;
        private TrackBar trackBar14;
        private TrackBar trackBar13;
        private TrackBar trackBar12;
        private TrackBar trackBar11;
        private TrackBar trackBar10;
        private TrackBar trackBar9;
        private TrackBar trackBar8;
        private TrackBar trackBar7;
        private TrackBar trackBar6;
        private TrackBar trackBar5;
        private TrackBar trackBar4;
        private TrackBar trackBar3;
        private TrackBar trackBar2;
        private TrackBar trackBar1;
        private TrackBar trackBar0;
        private GroupBox groupBox1;
        private TextBox txtDirectValue;
        private Button btnDirect;
        private Button btnOff;
        private Button btnMax;
        private Button btnUp;
        private Button btnDown;
        private Button btnMin;
        private ComboBox cmbSelectScene;
        private Button btnGotoScene;
        private GroupBox groupBox4;
        private ComboBox cmbFadeRate;
        private ComboBox cmbFadeTime;
        private Label labelFr;
        private Label labelFt;
        private Button btnSetFadeRate;
        private GroupBox groupBox5;
        private ComboBox cmbSelectSetting;
        private TextBox txtSettingValue;
        private Button btnSetting;
        private RadioButton radioDirect;
        private RadioButton radioActual;
        private Label labelSt;
        private ListView listView1;
        private CheckBox checkBoxR15;
        private CheckBox checkBoxA15;
        private CheckBox checkBoxR14;
        private CheckBox checkBoxA14;
        private CheckBox checkBoxR13;
        private CheckBox checkBoxA13;
        private CheckBox checkBoxR12;
        private CheckBox checkBoxA12;
        private CheckBox checkBoxR11;
        private CheckBox checkBoxA11;
        private CheckBox checkBoxR10;
        private CheckBox checkBoxA10;
        private CheckBox checkBoxR9;
        private CheckBox checkBoxA9;
        private CheckBox checkBoxR8;
        private CheckBox checkBoxA8;
        private CheckBox checkBoxR7;
        private CheckBox checkBoxA7;
        private CheckBox checkBoxR6;
        private CheckBox checkBoxA6;
        private CheckBox checkBoxR5;
        private CheckBox checkBoxA5;
        private CheckBox checkBoxR4;
        private CheckBox checkBoxA4;
        private CheckBox checkBoxR3;
        private CheckBox checkBoxA3;
        private CheckBox checkBoxR2;
        private CheckBox checkBoxA2;
        private CheckBox checkBoxR1;
        private CheckBox checkBoxA1;
        private CheckBox checkBoxR0;
        private CheckBox checkBoxA0;
        private System.Windows.Forms.Button btnStepdown;
        private System.Windows.Forms.Button btnStepup;
        private System.Windows.Forms.Button btnSetFadeTime;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private SerialPort serialPort1;
        /// <summary>
        /// The designer container checked by ReleaseComponents. It stays null unless something
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        
        public Form1()
        {
            // The try covers only control construction and the fileName reset. Everything in the
            // field initializers has already run by this point.
            try
            {
                InitializeComponent();
                // fileName starts as an empty string, not null.
                fileName = "";
            }
            catch
            {
                // Disposing here releases whatever controls and handles were created before the
                // failure, because the caller never receives this instance and could not dispose
                // it.
                this.Dispose();
                // A bare throw rethrows the original exception with its stack trace, so the caller
                // sees where InitializeComponent failed rather than this catch block.
                throw;
            }
        }

        private void ReleaseComponents()
        {
            // The null check skips disposal when no container was ever assigned, so calling this
            // on a form with no designer components does nothing.
            if (components != null)
            {
                components.Dispose();
            }
        }
    }
}
