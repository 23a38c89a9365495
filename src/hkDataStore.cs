/*
 * The document store (its nodes, loading, deletion and drag filtering), the selection path, and
 * the message pump that carries selection and data changes to the main window and the editors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LanroRen
{
    public static class hkDataStore
    {
        /// <summary>
        /// The data format under which the main window drags a node.
        /// </summary>
        public const string DragFormat = "LanroRen.hkBaseNode";

        public static List<hkBaseNode> Nodes = new List<hkBaseNode>();
        public static hkSelection Selection = new hkSelection();

        /// <summary>
        /// Replaces the document with the file at path: one node a line, kind and name, with a
        /// transition's InterruptionPriority after its name; a transition belongs to the state above.
        /// </summary>
        public static void Load(string path)
        {
            List<hkBaseNode> nodes = new List<hkBaseNode>();
            hkState state = null;
            int lineNumber = 0;
            foreach (string line in File.ReadAllLines(path))
            {
                lineNumber++;
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;

                hkBaseNode node = null;
                if (words.Length == 2 && words[0] == "State")
                    node = state = new hkState(words[1]);
                else if (words.Length == 2 && words[0] == "Clip")
                    node = new hkClip(words[1]);
                else if (words.Length == 2 && words[0] == "Event")
                    node = new hkEvent(words[1]);
                else if (words.Length == 3 && words[0] == "Transition" && state != null)
                {
                    hkTransition transition = new hkTransition(words[1]);
                    if (!int.TryParse(words[2], out transition.InterruptionPriority))
                        throw new FormatException(path + ", line " + lineNumber + ": not a priority: " + words[2]);
                    state.TransitionsOut.AddRef(transition);
                    node = transition;
                }
                if (node == null)
                    throw new FormatException(path + ", line " + lineNumber + ": not a node: " + line);
                nodes.Add(node);
            }
            Nodes = nodes;
            Selection = new hkSelection();
        }

        /// <summary>
        /// Adds a new node to the document and announces it.
        /// </summary>
        public static void AddObject(hkBaseNode node)
        {
            Nodes.Add(node);
            hkMessagePump.Send(null, "FrameworkDataChange", node, "Added", -1);
        }

        /// <summary>
        /// True when a node of the document holds a reference to node.
        /// </summary>
        public static bool IsReferenced(hkBaseNode node)
        {
            foreach (hkBaseNode owner in Nodes)
                foreach (hkRefMakerBase refs in owner.RefMakers)
                    if (refs.Holds(node))
                        return true;
            return false;
        }

        /// <summary>
        /// Removes node from the document, from every reference list and from the selection path.
        /// </summary>
        public static void DeleteObject(hkBaseNode node)
        {
            if (node == null)
                return;

            Nodes.Remove(node);
            foreach (hkBaseNode owner in Nodes)
                foreach (hkRefMakerBase refs in owner.RefMakers)
                    refs.RemoveAllRefsTo(node);
            Selection.Path.Remove(node);
            hkMessagePump.Send(null, "FrameworkDataChange", node, "Deleted", -1);
        }

        /// <summary>
        /// Returns the dragged node when it is of type and is not the target, else null.
        /// excludeTarget: the target itself is refused. dropping: the drop is being made, so a
        /// node that has left the document since the drag began is refused too.
        /// </summary>
        public static hkBaseNode GetFilteredDraggedObject(DragEventArgs e, Type type, hkBaseNode target, bool excludeTarget, bool dropping)
        {
            hkBaseNode node = e.Data.GetData(DragFormat) as hkBaseNode;
            if (node == null || !type.IsInstanceOfType(node))
                return null;
            if (excludeTarget && node == target)
                return null;
            if (dropping && !Nodes.Contains(node))
                return null;
            return node;
        }

        /// <summary>
        /// The node becomes the whole selection; null is ignored.
        /// </summary>
        public static void SelectSingleObject(object sender, hkBaseNode node)
        {
            if (node == null)
                return;

            Selection.Path.Clear();
            Selection.Path.Add(node);
            hkMessagePump.Send(sender, "SelectionChanged", node, null, null);
        }
    }

    /// <summary>
    /// The selection: a path of nodes, the selected node last.
    /// </summary>
    public class hkSelection
    {
        public List<hkBaseNode> Path = new List<hkBaseNode>();

        /// <summary>
        /// Selects node as a child of the current selection; null is ignored.
        /// </summary>
        public void SelectChild(hkBaseNode node)
        {
            if (node == null)
                return;

            Path.Add(node);
            hkMessagePump.Send(this, "SelectionChanged", node, null, null);
        }
    }

    public delegate object hkMessageHandler(object sender, string message, object p1, object p2, object p3);

    public static class hkMessagePump
    {
        private static List<hkMessageHandler> s_receivers = new List<hkMessageHandler>();

        public static void Register(hkMessageHandler receiver)
        {
            s_receivers.Add(receiver);
        }

        public static void Unregister(hkMessageHandler receiver)
        {
            s_receivers.Remove(receiver);
        }

        /// <summary>
        /// Hands the message to every registered receiver and returns the first non-null answer.
        /// </summary>
        public static object Send(object sender, string message, object p1, object p2, object p3)
        {
            object result = null;
            foreach (hkMessageHandler receiver in s_receivers.ToArray())
            {
                object answer = receiver(sender, message, p1, p2, p3);
                if (result == null)
                    result = answer;
            }
            return result;
        }
    }
}
