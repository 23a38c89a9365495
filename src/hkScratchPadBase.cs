/*
 * The base of the node editors (scratch pads), their title bar, and the helper that shows a
 * referenced node's name in a label or a grid cell.
 */
using System;
using System.Windows.Forms;

namespace LanroRen
{
    public delegate void Callback();

    public class hkScratchPadBase : UserControl
    {
        /// <summary>
        /// Holds the node being edited.
        /// </summary>
        protected hkRefMaker<hkBaseNode> m_nodeRef = new hkRefMaker<hkBaseNode>();
        protected bool m_initializing;

        private Type m_nodeType;
        private hkScratchPadBar m_bar;
        private Callback m_populate;
        private Callback m_update;

        /// <summary>
        /// Registers the editor with hkMessagePump; it stays disabled until a node of nodeType is
        /// selected.
        /// </summary>
        public void Init(Type nodeType, hkScratchPadBar bar, Callback populate, Callback update)
        {
            m_nodeType = nodeType;
            m_bar = bar;
            m_populate = populate;
            m_update = update;
            Enabled = false;
            hkMessagePump.Register(OnMessage);
        }

        /// <summary>
        /// A selected node of the editor's type is shown and populated; a "FrameworkDataChange"
        /// from another sender about the shown node runs the update callback.
        /// </summary>
        public virtual object OnMessage(object sender, string message, object p1, object p2, object p3)
        {
            hkBaseNode node = p1 as hkBaseNode;
            if (message == "SelectionChanged" && m_nodeType.IsInstanceOfType(node))
            {
                while (m_nodeRef.RefCount > 0)
                    m_nodeRef.RemoveRefAt(0);
                m_nodeRef.AddRef(node);
                m_bar.NodeName = node.Name;
                Enabled = true;
                m_populate();
            }
            else if (message == "FrameworkDataChange" && sender != this && node != null && node == m_nodeRef.QuickDeref(0))
            {
                m_update();
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            hkMessagePump.Unregister(OnMessage);
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The title bar of an editor: its title and the shown node's name.
    /// </summary>
    public class hkScratchPadBar : Label
    {
        private string m_title = "";
        private string m_nodeName = "";

        public hkScratchPadBar()
        {
            Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
            TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        public string TitleString
        {
            get { return m_title; }
            set { m_title = value; Text = m_title + "   " + m_nodeName; }
        }

        public string NodeName
        {
            get { return m_nodeName; }
            set { m_nodeName = value; Text = m_title + "   " + m_nodeName; }
        }
    }

    public static class hkNameEditHelper
    {
        /// <summary>
        /// The referenced node's name, or a placeholder naming the kind when there is none.
        /// </summary>
        private static string TargetName<T>(hkRefMaker<T> refs, int index, string kind) where T : hkBaseNode
        {
            T node = refs.QuickDeref(index);
            return node != null ? node.Name : "(no " + kind + ")";
        }

        public static void ShowTargetNameInTextBox<T>(Control control, hkRefMaker<T> refs, int index, string kind) where T : hkBaseNode
        {
            control.Text = TargetName(refs, index, kind);
        }

        public static void ShowTargetNameInCell<T>(DataGridViewCell cell, hkRefMaker<T> refs, int index, string kind) where T : hkBaseNode
        {
            cell.Value = TargetName(refs, index, kind);
        }
    }
}
