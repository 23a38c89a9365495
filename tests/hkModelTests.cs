/*
 * The model's rules: undo group pairing, the auto-deleting bracket, deletion from every
 * reference list, drag filtering, and the start's handling of a bad document.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LanroRen.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so the constructor reloads the document before
    /// every one; hkUndoSystem's history and open groups are static and are not reset by a load.
    /// </summary>
    public class hkModelTests
    {
        public hkModelTests()
        {
            hkStateEditorTests.LoadDocument(hkStateEditorTests.Document);
        }

        private static hkBaseNode Node(string name)
        {
            return hkStateEditorTests.Node(name);
        }

        [Fact]
        public void UndoGroupsNestAndCloseInnermostFirst()
        {
            // History keeps the groups of earlier tests, so the checks count from its length at
            // the start.
            int groups = hkUndoSystem.History.Count;
            hkUndoSystem.BeginGroup("Outer");
            hkUndoSystem.BeginGroup("Inner");
            // EndGroup compares the name with the innermost open group, "Inner", and throws before
            // popping, so both groups stay open.
            Assert.Throws<InvalidOperationException>(() => hkUndoSystem.EndGroup("Outer"));
            hkUndoSystem.EndGroup("Inner");
            // With "Outer" still open the stack is not empty after the pop, so nothing joins
            // History yet.
            Assert.Equal(groups, hkUndoSystem.History.Count);
            hkUndoSystem.EndGroup("Outer");
            Assert.Equal("Outer", hkUndoSystem.History[groups]);
            Assert.Equal(groups + 1, hkUndoSystem.History.Count);
            // The stack is now empty, so any EndGroup throws.
            Assert.Throws<InvalidOperationException>(() => hkUndoSystem.EndGroup("Outer"));
        }

        [Fact]
        public void AutoDeletingDropsUnreferencedNodesWhenTheOutermostBracketEnds()
        {
            hkState idle = (hkState)Node("Idle"), walk = (hkState)Node("Walk");
            hkBaseNode idleClip = Node("IdleClip"), walkClip = Node("WalkClip");
            idle.ChildNode.AddRef(idleClip);
            idle.ChildNode.AddRef(walkClip);
            walk.ChildNode.AddRef(walkClip);

            hkRefUtils.BeginAutoDeleting();
            hkRefUtils.BeginAutoDeleting();
            // The first removal takes IdleClip and shifts WalkClip to slot 0, which the second
            // removal takes; at depth 2 both are noted as candidates.
            idle.ChildNode.RemoveRefAt(0);
            idle.ChildNode.RemoveRefAt(0);
            // Depth drops to 1 and EndAutoDeleting returns at once, so no candidate is checked
            // yet.
            hkRefUtils.EndAutoDeleting();
            Assert.Contains(idleClip, hkDataStore.Nodes);
            // At depth 0 each candidate is checked: IdleClip is no longer referenced and is
            // deleted, while Walk's ChildNode still holds WalkClip.
            hkRefUtils.EndAutoDeleting();
            Assert.DoesNotContain(idleClip, hkDataStore.Nodes);
            Assert.Contains(walkClip, hkDataStore.Nodes);

            // Outside a bracket a removed reference leaves its node in the document.
            walk.ChildNode.RemoveRefAt(0);
            Assert.Contains(walkClip, hkDataStore.Nodes);
        }

        [Fact]
        public void DeleteObjectRemovesTheNodeFromEveryListAndTheSelection()
        {
            hkState idle = (hkState)Node("Idle"), walk = (hkState)Node("Walk");
            hkEvent land = (hkEvent)Node("LandEvent");
            idle.EnterNotifyEvent.AddRef(land);
            walk.ExitNotifyEvent.AddRef(land);
            hkDataStore.SelectSingleObject(null, idle);
            hkDataStore.Selection.SelectChild(land);

            hkDataStore.DeleteObject(land);
            // A null node returns at once, so the checks below see only LandEvent's deletion.
            hkDataStore.DeleteObject(null);
            Assert.Null(Node("LandEvent"));
            Assert.Equal(0, idle.EnterNotifyEvent.RefCount);
            Assert.Equal(0, walk.ExitNotifyEvent.RefCount);
            // The path was Idle then LandEvent; only LandEvent is removed from it.
            Assert.Equal(new hkBaseNode[] { idle }, hkDataStore.Selection.Path);
            // RemoveAllRefsTo drops only references equal to the deleted node, so Idle's
            // transitions keep their count.
            Assert.Equal(4, idle.TransitionsOut.RefCount);
        }

        [Fact]
        public void DraggedNodeIsFilteredByTypeTargetAndDocument()
        {
            hkBaseNode clip = Node("IdleClip"), state = Node("Idle");
            Func<hkBaseNode, DragEventArgs> drag = node => new DragEventArgs(new DataObject(hkDataStore.DragFormat, node), 0, 0, 0, DragDropEffects.Link, DragDropEffects.None);

            Assert.Same(clip, hkDataStore.GetFilteredDraggedObject(drag(clip), typeof(hkIGeneratorCLI), state, true, true));
            // LandEvent is an hkEvent, which does not implement hkIGeneratorCLI.
            Assert.Null(hkDataStore.GetFilteredDraggedObject(drag(Node("LandEvent")), typeof(hkIGeneratorCLI), state, true, true));
            // With excludeTarget set, dragging the target onto itself is refused.
            Assert.Null(hkDataStore.GetFilteredDraggedObject(drag(state), typeof(hkBaseNode), state, true, false));
            Assert.Same(state, hkDataStore.GetFilteredDraggedObject(drag(state), typeof(hkBaseNode), state, false, false));
            // The data holds no object under DragFormat, so nothing is dragged.
            Assert.Null(hkDataStore.GetFilteredDraggedObject(new DragEventArgs(new DataObject("Text", "IdleClip"), 0, 0, 0, DragDropEffects.Link, DragDropEffects.None), typeof(hkBaseNode), state, true, true));

            // A node that left the document during the drag may be hovered but not dropped.
            hkDataStore.DeleteObject(clip);
            // When dropping is false, the document check is skipped.
            Assert.Same(clip, hkDataStore.GetFilteredDraggedObject(drag(clip), typeof(hkIGeneratorCLI), state, true, false));
            Assert.Null(hkDataStore.GetFilteredDraggedObject(drag(clip), typeof(hkIGeneratorCLI), state, true, true));
        }

        [Fact]
        public void StartReportsAMissingOrBadDocument()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Every case must fail inside Load, since a successful load would go on to open
                // the main window.
                Assert.Equal(1, Program.Main(new string[0]));
                Assert.Equal(1, Program.Main(new[] { path + ".missing" }));
                // The orphan transition has no state above it, 99999999999 is out of int range,
                // and "Node" is no known kind, so each throws FormatException.
                foreach (string bad in new[] { "Transition Orphan 1", "State Idle\nTransition ToWalk 99999999999", "Node Idle" })
                {
                    File.WriteAllText(path, bad);
                    Assert.Equal(1, Program.Main(new[] { path }));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
