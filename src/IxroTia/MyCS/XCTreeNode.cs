/*
 * Extends the Windows Forms tree node with a free-form Type string, and both constructors run the
 * same initialization, so either way of creating a node gets a new component container.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxroTia.MyCS
{
    public class XCTreeNode : TreeNode
    {
        //-------------------- define --------------------
        public string Type = "";

        //-------------------- System Constructor Definition --------------------
        private System.ComponentModel.IContainer components = null;

        //建構子，讓XCTreeNode能夠使用TreeNode的構造(String Text)，並且重新定義。
        //因為OverLoading必須另外去定義!
        //如果不重新定義無法使用TreeNode的構造(String Text)。
        public XCTreeNode()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The ID argument becomes the node's displayed Text through the base TreeNode constructor.
        /// </summary>
        public XCTreeNode(string ID)
            : base(ID)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
