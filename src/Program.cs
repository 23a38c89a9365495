/*
 * The start of the program: it loads the document named by the first argument and runs the main
 * window, which lists the document's nodes, shows the selection path and hosts the State Editor.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LanroRen
{
    public static class Program
    {
        /// <summary>
        /// A missing or unreadable document is reported on the error stream with a non-zero exit.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: StateEditor.exe <document file>");
                return 1;
            }
            try
            {
                hkDataStore.Load(args[0]);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException || e is ArgumentException)
            {
                Console.Error.WriteLine("Cannot load " + args[0] + ": " + e.Message);
                return 1;
            }

            Application.EnableVisualStyles();
            Application.Run(new hkMainForm());
            return 0;
        }
    }

    public class hkMainForm : Form
    {
        /// <summary>
        /// Raised while the list follows the selection, so its own change is not sent back.
        /// </summary>
        private bool m_following;

        public hkMainForm()
        {
            InitializeComponent();
            hkMessagePump.Register(OnMessage);
            FillNodeList();
        }

        /// <summary>
        /// The first state is selected once the window is shown, so the editor's grid has a current cell.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            hkDataStore.SelectSingleObject(this, hkDataStore.Nodes.Find(n => n is hkState));
        }

        /// <summary>
        /// The list follows the selection and the document's changes.
        /// </summary>
        public object OnMessage(object sender, string message, object p1, object p2, object p3)
        {
            if (message == "SelectionChanged")
                ShowSelection();
            else if (message == "FrameworkDataChange")
                FillNodeList();
            return null;
        }

        private void FillNodeList()
        {
            m_following = true;
            nodeList.Items.Clear();
            foreach (hkBaseNode node in hkDataStore.Nodes)
                nodeList.Items.Add(node.GetType().Name.Substring(2) + " " + node.Name);
            m_following = false;
            ShowSelection();
        }

        private void ShowSelection()
        {
            m_following = true;
            selectionLabel.Text = string.Join(" / ", hkDataStore.Selection.Path.ConvertAll(n => n.Name));
            int last = hkDataStore.Selection.Path.Count - 1;
            nodeList.SelectedIndex = last < 0 ? -1 : hkDataStore.Nodes.IndexOf(hkDataStore.Selection.Path[last]);
            m_following = false;
        }

        private void nodeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_following && nodeList.SelectedIndex >= 0)
                hkDataStore.SelectSingleObject(this, hkDataStore.Nodes[nodeList.SelectedIndex]);
        }

        /// <summary>
        /// Selects the node under the mouse and starts dragging it.
        /// </summary>
        private void nodeList_MouseDown(object sender, MouseEventArgs e)
        {
            int index = nodeList.IndexFromPoint(e.Location);
            if (index < 0 || index >= hkDataStore.Nodes.Count)
                return;

            hkBaseNode node = hkDataStore.Nodes[index];
            hkDataStore.SelectSingleObject(this, node);
            nodeList.DoDragDrop(new DataObject(hkDataStore.DragFormat, node), DragDropEffects.Link | DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Key presses go to the editors through hkMessagePump.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            hkMessagePump.Send(this, "KeyDown", e, null, null);
            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            hkMessagePump.Unregister(OnMessage);
            base.Dispose(disposing);
        }

        private ListBox nodeList;
        private Label selectionLabel;
        private hkStateEditor stateEditor;

        private void InitializeComponent()
        {
            this.nodeList = new System.Windows.Forms.ListBox();
            this.selectionLabel = new System.Windows.Forms.Label();
            this.stateEditor = new LanroRen.hkStateEditor();
            this.SuspendLayout();
            // 
            // nodeList
            // 
            this.nodeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.nodeList.Name = "nodeList";
            this.nodeList.Size = new System.Drawing.Size(200, 340);
            this.nodeList.SelectedIndexChanged += new System.EventHandler(this.nodeList_SelectedIndexChanged);
            this.nodeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nodeList_MouseDown);
            // 
            // selectionLabel
            // 
            this.selectionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectionLabel.Name = "selectionLabel";
            this.selectionLabel.Size = new System.Drawing.Size(900, 20);
            // 
            // stateEditor
            // 
            this.stateEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stateEditor.Name = "stateEditor";
            // 
            // hkMainForm
            // 
            this.ClientSize = new System.Drawing.Size(920, 360);
            this.Controls.Add(this.stateEditor);
            this.Controls.Add(this.nodeList);
            this.Controls.Add(this.selectionLabel);
            this.KeyPreview = true;
            this.Name = "hkMainForm";
            this.Text = "State Editor";
            this.ResumeLayout(false);
        }
    }
}
