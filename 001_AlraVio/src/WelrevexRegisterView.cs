/*
 * Loads register descriptions from an XML file, lists them in the tree and shows the chosen one in
 * the embedded RegisterControl. LoadDescriptionData must run first. It fills regs, builds regMap
 * keyed by each register's converted index, points every register back at this view, refills the
 * tree and shows index 0. Tree selection and the Refresh button both go through DisplayRegister,
 * which records lastRegIndex so that Refresh can show the same register again. The read and write
 * callbacks pass straight through to the editor control, and Save writes regs back out as XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;


namespace AlraVio
{
    public partial class WelrevexRegisterView : UserControl
    {
        /// <summary>
        /// Null until LoadDescriptionData runs; DisplayRegister, PopulateTreeControl and Save all
        /// dereference it.
        /// </summary>
        private RegisterDescriptors regs;
        private bool toggleBitClick = true;
        /// <summary>
        /// Converted index of the register last shown. It starts at 0 and changes only when
        /// DisplayRegister finds a match, so Refresh reshows that register.
        /// </summary>
        private int lastRegIndex=0;
        /// <summary>
        /// Keyed by ConvertRegIndex.Convert(reg.RegIndex) cast to uint, the same value
        /// DisplayRegister compares against.
        /// </summary>
        private Dictionary<uint, Register> regMap = new Dictionary<uint,Register>();
        /// <summary>
        /// The node currently painted in highlight colors, kept so the next selection can restore
        /// it to white and black.
        /// </summary>
        TreeNode lastSelected = null;

        public WelrevexRegisterView()
        {
            InitializeComponent();
            // register1 exists only after InitializeComponent has run, so the back reference has
            // to be set after that call.
            register1.WelrevexRegisterViewParent = this;
        }

        [Category("Appearance")]
        [Browsable(true)]
        public bool ToggleBitClick
        {
            set { toggleBitClick = value; }
            get { return toggleBitClick; }
        }

        /// <summary>
        /// Sets callback function to call when writing register.
        /// </summary>
        public WriteRegisterCB WriteRegisterCallback
        {
            get
            {
                return register1.WriteRegisterCallback;
            }
            set
            {
                register1.WriteRegisterCallback = value;
            }
        }

        /// <summary>
        /// Sets callback function to call when reading register.
        /// </summary>
        public ReadRegisterCB ReadRegisterCallback
        {
            get
            {
                return register1.ReadRegisterCallback;
            }
            set
            {
                register1.ReadRegisterCallback = value;
            }
        }

        /// <summary>
        /// Find register description by register index and display it in register editor.
        /// </summary>
        /// <param name="regIndex">Index of register in microcontroller</param>
        public void DisplayRegister(int regIndex)
        {
            // search registers to find reg
            foreach (Register reg in this.regs.RegisterDescriptions)
            {
                // Linear search on converted indexes where the first match wins. An index with no
                // match leaves both the editor and lastRegIndex unchanged.
                if (ConvertRegIndex.Convert(reg.RegIndex) == regIndex)
                {
                    register1.DisplayRegister(reg);
                    lastRegIndex = regIndex;
                    break;
                }
            }
        }

        private void BuildMap(RegisterDescriptors regDescriptors)
        {
            regMap.Clear();

            foreach (Register reg in regDescriptors.RegisterDescriptions)
            {
                // Dictionary.Add throws ArgumentException when two descriptions convert to the
                // same index. A duplicate therefore aborts the load after regs has already been
                // replaced.
                regMap.Add((uint)ConvertRegIndex.Convert(reg.RegIndex), reg);
            }
        }

        private void SetParent(RegisterDescriptors regDescriptors)
        {
            foreach (Register reg in regDescriptors.RegisterDescriptions)
            {
                reg.parent = this;
            }
        }

        public Register RegisterByAddress(uint address)
        {
            Register reg = null;

            // An address that is not in the map returns null instead of throwing.
            if(regMap.ContainsKey(address))
            {
                reg = regMap[address];
            }

            return reg;
        }

        /// <summary>
        /// Opens a register view description XML file and display all the
        /// available registers.
        /// </summary>
        /// <param name="registerViewXmlFilename">A XML register description file</param>
        public void LoadDescriptionData(string registerViewXmlFilename)
        {
            var serializer = new XmlSerializer(typeof(RegisterDescriptors));
            var sr = new StreamReader(registerViewXmlFilename);
            try
            {
                var settings = new XmlReaderSettings();
                // Prohibit makes the reader throw on any DTD, and the null resolver stops it from
                // fetching external resources.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader xr = XmlReader.Create(sr, settings))
                {
                    this.regs = (RegisterDescriptors)serializer.Deserialize(xr);
                }
            }
            finally
            {
                sr.Close();
            }

            // The map and parent links must exist before the tree and editor show registers.
            // DisplayRegister(0) then shows whichever register converts to index 0, if there is
            // one.
            BuildMap(this.regs);
            SetParent(this.regs);
            // Clearing first keeps a second load from adding to the nodes of the previous file.
            treeView1.Nodes.Clear();
            PopulateTreeControl();
            DisplayRegister(0);
        }

        private void PopulateTreeControl()
        {
            // populate tree view
            TreeNode node;
            foreach (Register reg in regs.RegisterDescriptions)
            {
                node = new TreeNode(reg.Name);
                // treeView1_AfterSelect reads this Register back from Tag.
                node.Tag = reg;
                treeView1.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Requires an earlier LoadDescriptionData. The file is created, or overwritten, with the
        /// current contents of regs.
        /// </summary>
        public void Save(string fileName)
        {
            var sw = new StreamWriter(fileName);
            XmlSerializer xs = new XmlSerializer(regs.GetType());
            xs.Serialize(sw, regs);
            sw.Flush();
            sw.Close();
        }

        #region Events

            private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
            {
                // reset colors
                if(lastSelected!=null)
                {
                    // Only one node is highlighted at a time; the previous one goes back to the
                    // default colors.
                    lastSelected.BackColor = Color.White;
                    lastSelected.ForeColor = Color.Black;
                }

                // save last selection
                e.Node.BackColor = Color.FromArgb(51, 153, 255);
                e.Node.ForeColor = Color.White;
                this.lastSelected = e.Node;

                // display register info
                Register selectedReg = (Register)e.Node.Tag;
                // Goes through DisplayRegister by converted index so that lastRegIndex is updated
                // too. If two registers share an index, the first one in the list is shown.
                DisplayRegister(ConvertRegIndex.Convert(selectedReg.RegIndex));
            }

            private void refreshBtn_Click(object sender, EventArgs e)
            {
                DisplayRegister(lastRegIndex);
            }

        #endregion
    }
}
