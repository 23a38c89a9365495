/*
 * The picker: a modal form that lists the document's nodes of one type and assigns the chosen one
 * as the single reference of an owner's property; it can also make a new node of a given class.
 */
using System;
using System.Windows.Forms;

namespace LanroRen
{
    public class hkSelectObjectsForm : Form
    {
        /// <summary>
        /// The node made with the New button; it joins the document only when OK assigns it.
        /// </summary>
        private hkBaseNode m_newNode;
        private hkClassEnum m_newClass;

        /// <summary>
        /// Lists the nodes of type for owner's property. OK with a node chosen makes it target's
        /// single reference inside an undo group and returns true; Cancel, or OK with nothing
        /// chosen, changes nothing and returns false. With allowNew, a new node of newClass can
        /// be made and chosen.
        /// </summary>
        public static bool PickAndAssignSingleChild<T>(string ownerKind, hkBaseNode owner, string propertyName, hkRefMaker<T> target, hkClassEnum newClass, Type type, bool allowNew) where T : hkBaseNode
        {
            using (hkSelectObjectsForm form = new hkSelectObjectsForm())
            {
                form.Text = "Choose " + propertyName + " of " + ownerKind + " " + owner.Name;
                form.m_newClass = newClass;
                form.newPanel.Visible = allowNew;
                foreach (hkBaseNode node in hkDataStore.Nodes)
                {
                    if (type.IsInstanceOfType(node))
                        form.nodeList.Items.Add(node);
                }

                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                T chosen = form.nodeList.SelectedItem as T;
                if (chosen == null)
                    return false;

                string undoName = "Choose " + propertyName + " for " + ownerKind;
                hkUndoSystem.BeginGroup(undoName);
                if (chosen == form.m_newNode)
                    hkDataStore.AddObject(chosen);
                while (target.RefCount > 0)
                    target.RemoveRefAt(0);
                target.AddRef(chosen);
                hkUndoSystem.EndGroup(undoName);
                return true;
            }
        }

        public hkSelectObjectsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes a node of the picker's class with the typed name, lists it and chooses it.
        /// </summary>
        private void newButton_Click(object sender, EventArgs e)
        {
            string name = nameTextBox.Text.Trim();
            if (name.Length == 0)
                return;

            if (m_newNode != null)
                nodeList.Items.Remove(m_newNode);
            if (m_newClass == hkClassEnum.ClipGenerator)
                m_newNode = new hkClip(name);
            else
                m_newNode = new hkEvent(name);
            nodeList.SelectedIndex = nodeList.Items.Add(m_newNode);
        }

        private ListBox nodeList;
        private Panel newPanel;
        private TextBox nameTextBox;
        private Button newButton;
        private Panel buttonPanel;
        private Button okButton;
        private Button cancelButton;

        private void InitializeComponent()
        {
            this.nodeList = new System.Windows.Forms.ListBox();
            this.newPanel = new System.Windows.Forms.Panel();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.newButton = new System.Windows.Forms.Button();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.newPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // nodeList
            // 
            this.nodeList.DisplayMember = "Name";
            this.nodeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nodeList.Name = "nodeList";
            this.nodeList.DoubleClick += new System.EventHandler(this.okButton_Click);
            // 
            // newPanel
            // 
            this.newPanel.Controls.Add(this.nameTextBox);
            this.newPanel.Controls.Add(this.newButton);
            this.newPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newPanel.Name = "newPanel";
            this.newPanel.Size = new System.Drawing.Size(280, 30);
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(4, 4);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(190, 20);
            // 
            // newButton
            // 
            this.newButton.Location = new System.Drawing.Point(200, 3);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(75, 23);
            this.newButton.Text = "New";
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(280, 30);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(119, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(200, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            // 
            // hkSelectObjectsForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(280, 260);
            this.Controls.Add(this.nodeList);
            this.Controls.Add(this.newPanel);
            this.Controls.Add(this.buttonPanel);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "hkSelectObjectsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.newPanel.ResumeLayout(false);
            this.newPanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
