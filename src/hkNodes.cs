/*
 * The node model of the document: named nodes, the ordered reference lists that join them, the
 * auto-deleting bracket that drops nodes nothing references any more, and the named undo groups
 * that every model change sits in.
 */
using System;
using System.Collections.Generic;

namespace LanroRen
{
    /// <summary>
    /// A named node of the document; RefMakers lists the reference lists the node owns.
    /// </summary>
    public class hkBaseNode
    {
        public string Name { get; set; }

        public hkBaseNode(string name)
        {
            Name = name;
        }

        public virtual hkRefMakerBase[] RefMakers
        {
            get { return new hkRefMakerBase[0]; }
        }
    }

    /// <summary>
    /// What may be a state's child node.
    /// </summary>
    public interface hkIGeneratorCLI
    {
    }

    public class hkClip : hkBaseNode, hkIGeneratorCLI
    {
        public hkClip(string name) : base(name) { }
    }

    public class hkEvent : hkBaseNode
    {
        public hkEvent(string name) : base(name) { }
    }

    public class hkTransition : hkBaseNode
    {
        public int InterruptionPriority;

        public hkTransition(string name) : base(name) { }
    }

    public class hkState : hkBaseNode
    {
        public hkRefMaker<hkBaseNode> ChildNode = new hkRefMaker<hkBaseNode>();
        public hkRefMaker<hkEvent> EnterNotifyEvent = new hkRefMaker<hkEvent>();
        public hkRefMaker<hkEvent> ExitNotifyEvent = new hkRefMaker<hkEvent>();
        public hkRefMaker<hkTransition> TransitionsOut = new hkRefMaker<hkTransition>();

        public hkState(string name) : base(name) { }

        public override hkRefMakerBase[] RefMakers
        {
            get { return new hkRefMakerBase[] { ChildNode, EnterNotifyEvent, ExitNotifyEvent, TransitionsOut }; }
        }
    }

    /// <summary>
    /// The classes the picker can make.
    /// </summary>
    public enum hkClassEnum
    {
        Event,
        ClipGenerator
    }

    /// <summary>
    /// An ordered list of references to nodes; a slot may be empty (null).
    /// </summary>
    public class hkRefMakerBase
    {
        protected List<hkBaseNode> m_refs = new List<hkBaseNode>();

        public int RefCount
        {
            get { return m_refs.Count; }
        }

        public bool Holds(hkBaseNode node)
        {
            return m_refs.Contains(node);
        }

        /// <summary>
        /// Removes the reference at i; inside an auto-deleting bracket the node becomes a
        /// candidate for deletion.
        /// </summary>
        public void RemoveRefAt(int i)
        {
            hkBaseNode node = m_refs[i];
            m_refs.RemoveAt(i);
            hkRefUtils.NoteRemoved(node);
        }

        /// <summary>
        /// Removes every reference to node, as a deletion from the document does.
        /// </summary>
        public void RemoveAllRefsTo(hkBaseNode node)
        {
            m_refs.RemoveAll(n => n == node);
        }

        public void SwapRefsAt(int i, int j)
        {
            hkBaseNode node = m_refs[i];
            m_refs[i] = m_refs[j];
            m_refs[j] = node;
        }

        public bool RefMissing(int i)
        {
            return i < 0 || i >= m_refs.Count || m_refs[i] == null;
        }
    }

    public class hkRefMaker<T> : hkRefMakerBase where T : hkBaseNode
    {
        public void AddRef(T node)
        {
            m_refs.Add(node);
        }

        public T Deref(int i)
        {
            return (T)m_refs[i];
        }

        /// <summary>
        /// Null when i is out of range or the slot is empty.
        /// </summary>
        public T QuickDeref(int i)
        {
            return RefMissing(i) ? null : (T)m_refs[i];
        }
    }

    /// <summary>
    /// A bracket (pairs may nest): a node whose reference is removed inside it, and that no node
    /// of the document references any more, leaves the document when the outermost bracket ends.
    /// </summary>
    public static class hkRefUtils
    {
        private static int s_depth;
        private static List<hkBaseNode> s_removed = new List<hkBaseNode>();

        public static void BeginAutoDeleting()
        {
            s_depth++;
        }

        public static void EndAutoDeleting()
        {
            if (--s_depth > 0)
                return;

            List<hkBaseNode> removed = s_removed;
            s_removed = new List<hkBaseNode>();
            foreach (hkBaseNode node in removed)
            {
                if (hkDataStore.Nodes.Contains(node) && !hkDataStore.IsReferenced(node))
                    hkDataStore.DeleteObject(node);
            }
        }

        internal static void NoteRemoved(hkBaseNode node)
        {
            if (s_depth > 0 && node != null)
                s_removed.Add(node);
        }
    }

    /// <summary>
    /// Named undo groups that nest; each outermost group that closes is kept, newest last.
    /// </summary>
    public static class hkUndoSystem
    {
        private static Stack<string> s_open = new Stack<string>();
        public static List<string> History = new List<string>();

        public static void BeginGroup(string name)
        {
            s_open.Push(name);
        }

        /// <summary>
        /// Closes the innermost open group, which must carry the same name.
        /// </summary>
        public static void EndGroup(string name)
        {
            if (s_open.Count == 0 || s_open.Peek() != name)
                throw new InvalidOperationException("EndGroup(\"" + name + "\") does not close the innermost open group");

            s_open.Pop();
            if (s_open.Count == 0)
                History.Add(name);
        }
    }
}
