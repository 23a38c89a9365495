/*
 * Each test loads a document, shows the main window as Program.Main shows it, and works its
 * hkStateEditor through its own controls. A timer answers the modal boxes and pickers,
 * since ShowDialog and MessageBox.Show wait until they are closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanroRen.Tests
{
    public class hkStateEditorTests : IDisposable
    {
        /// <summary>
        /// Idle gets four transitions with priorities 2, 5, 2 and 0, and Walk gets none. The first
        /// test expects the grid to show ToJump(5), ToWalk(2), ToFall(2), ToRun(0): higher
        /// priorities first, with the tied ToWalk and ToFall kept in document order.
        /// </summary>
        public const string Document = "State Idle\nTransition ToWalk 2\nTransition ToJump 5\nTransition ToFall 2\n" +
            "Transition ToRun 0\nState Walk\nClip IdleClip\nClip WalkClip\nEvent FootstepEvent\nEvent LandEvent\n";

        private hkMainForm m_form;
        private hkStateEditor m_editor;
        private hkState m_idle;
        /// <summary>
        /// This Windows Forms timer ticks on the UI thread through the message loop, which the
        /// modal loops of ShowDialog and MessageBox.Show keep pumping, so it can reach boxes that
        /// block the test.
        /// </summary>
        private Timer m_timer = new Timer();
        /// <summary>
        /// Every message box is answered with m_answer and counted; the next picker is handed to m_pick.
        /// </summary>
        private DialogResult m_answer = DialogResult.Yes;
        /// <summary>
        /// Counts answered message boxes, so a test can assert whether a confirmation was asked at
        /// all.
        /// </summary>
        private int m_boxes;
        /// <summary>
        /// Used once: it is cleared before it runs, so a later tick finds nothing to do while the
        /// same picker is still closing.
        /// </summary>
        private Action<hkSelectObjectsForm> m_pick;

        public hkStateEditorTests()
        {
            // Each test reloads the same Document into the static hkDataStore before building the
            // window, so one test's edits do not reach the next; parallel runs are turned off for
            // the same shared state.
            LoadDocument(Document);
            m_form = new hkMainForm();
            m_form.Show();
            // Lets the shown window handle its pending messages before its controls are searched
            // and used.
            Application.DoEvents();
            // Searches every nested control of the window, not just its direct children.
            m_editor = Find<hkStateEditor>(m_form, "stateEditor");
            m_idle = (hkState)Node("Idle");

            m_timer.Interval = 50;
            m_timer.Tick += delegate
            {
                // Copied to an array first because closing a form changes Application.OpenForms
                // while the loop walks it.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Any open form whose type name contains "MessageBox" is treated as a message
                    // box and answered.
                    if (open.GetType().Name.Contains("MessageBox"))
                    {
                        m_boxes++;
                        // The result is set before Close, so the waiting call returns m_answer.
                        open.DialogResult = m_answer;
                        open.Close();
                    }
                    else if (open is hkSelectObjectsForm && m_pick != null)
                    {
                        Action<hkSelectObjectsForm> pick = m_pick;
                        m_pick = null;
                        pick((hkSelectObjectsForm)open);
                    }
                }
            };
            m_timer.Start();
        }

        public void Dispose()
        {
            // The timer is stopped with the fixture so it cannot fire into the next test's window.
            m_timer.Dispose();
            m_form.Dispose();
        }

        public static void LoadDocument(string text)
        {
            // hkDataStore.Load takes a path, so the text goes through a temporary file, which is
            // deleted once loaded.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            hkDataStore.Load(path);
            File.Delete(path);
        }

        public static hkBaseNode Node(string name)
        {
            // Returns null when no node has that name; tests use this to check that a node was
            // removed from the store.
            return hkDataStore.Nodes.FirstOrDefault(n => n.Name == name);
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            // Throws if nothing has that name ([0] on an empty array) or if the first match is not
            // a T.
            return (T)root.Controls.Find(name, true)[0];
        }

        private T Get<T>(string name) where T : Control
        {
            // Searches only inside the state editor, so names shared with the main window or a
            // picker do not clash.
            return Find<T>(m_editor, name);
        }

        /// <summary>
        /// Raises a control's event as Windows Forms does, through its protected On... method.
        /// </summary>
        private static void Raise(Control control, string onEvent, EventArgs e)
        {
            // The On... methods are protected, so they are looked up on the control's runtime type
            // with non-public binding and invoked with the given arguments.
            control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        private static DragEventArgs Drag(hkBaseNode node)
        {
            // The node is stored under hkDataStore.DragFormat, with Link as the only allowed
            // effect and None as the starting effect. After OnDragOver, Effect shows whether the
            // editor accepted the drag.
            return new DragEventArgs(new DataObject(hkDataStore.DragFormat, node), 0, 0, 0, DragDropEffects.Link, DragDropEffects.None);
        }

        /// <summary>
        /// Picks the named node in the picker (after making it with New when makeNew) and presses OK.
        /// </summary>
        private static void Pick(hkSelectObjectsForm picker, string name, bool makeNew)
        {
            ListBox list = Find<ListBox>(picker, "nodeList");
            if (makeNew)
            {
                // With makeNew the name is typed and New is pressed; the test that uses this
                // expects a new clip of that name to be made and chosen.
                Find<TextBox>(picker, "nameTextBox").Text = name;
                Find<Button>(picker, "newButton").PerformClick();
            }
            else
                list.SelectedItem = list.Items.Cast<hkBaseNode>().First(n => n.Name == name);
            // OK is pressed in both cases, so nothing is chosen unless one of the steps above
            // chose it.
            Find<Button>(picker, "okButton").PerformClick();
        }

        private DataGridView Grid
        {
            // Looked up on every use, so it always gives the grid that is on screen now.
            get { return Get<DataGridView>("transitionsGrid"); }
        }

        private string[] GridNames()
        {
            // Column 0 holds the transition names as strings.
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
        }

        [Fact]
        public void ShowsTheFirstStateSortedWithItsLabelsAndButtons()
        {
            Assert.Equal(new[] { "ToJump", "ToWalk", "ToFall", "ToRun" }, GridNames());
            // The Priority column holds text, not numbers.
            Assert.Equal(new object[] { "5", "2", "2", "0" }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToArray());
            // The stored order itself must follow the sort: Deref(0) is ToJump, although the
            // document lists ToWalk first.
            Assert.Equal("ToJump", m_idle.TransitionsOut.Deref(0).Name);
            // Grid indexers take column then row: names are read-only and priorities are editable.
            Assert.True(Grid[0, 0].ReadOnly);
            Assert.False(Grid[1, 0].ReadOnly);
            // Document gives Idle no child and no events, so the labels show placeholders and the
            // edit buttons are off.
            Assert.Equal("(no node)", Get<Label>("childNodeLabel").Text);
            Assert.Equal("(no event)", Get<Label>("enterNotifyEventTextBox").Text);
            Assert.False(Get<Button>("editEnterNotifyEventButton").Enabled);
            Assert.True(Get<Button>("editTransitionButton").Enabled);

            // A state chosen in the main window's list is shown; with no transitions its grid is
            // empty and the transition buttons disabled.
            Find<ListBox>(m_form, "nodeList").SelectedIndex = hkDataStore.Nodes.IndexOf(Node("Walk"));
            // The status bar's last word names the state being shown.
            Assert.Equal("Walk", Get<Label>("scratchPadBar").Text.Split(' ').Last());
            Assert.Empty(GridNames());
            Assert.False(Get<Button>("deleteTransitionButton").Enabled);
        }

        [Fact]
        public void DroppingAClipReplacesTheChildAfterAYesAndDropsTheOldOne()
        {
            Label label = Get<Label>("childNodeLabel");
            // An event dragged over the child label is refused with None, and a clip is accepted
            // with Link.
            DragEventArgs overEvent = Drag(Node("FootstepEvent"));
            Raise(label, "OnDragOver", overEvent);
            Assert.Equal(DragDropEffects.None, overEvent.Effect);
            DragEventArgs overClip = Drag(Node("WalkClip"));
            Raise(label, "OnDragOver", overClip);
            Assert.Equal(DragDropEffects.Link, overClip.Effect);

            // The first drop, onto an empty child, asks nothing.
            Raise(label, "OnDragDrop", Drag(Node("WalkClip")));
            Assert.Equal(0, m_boxes);
            Assert.Equal("WalkClip", m_idle.ChildNode.QuickDeref(0).Name);

            // Answering No to the replace question leaves WalkClip in place.
            m_answer = DialogResult.No;
            Raise(label, "OnDragDrop", Drag(Node("IdleClip")));
            Assert.Equal(1, m_boxes);
            Assert.Equal("WalkClip", label.Text);

            m_answer = DialogResult.Yes;
            Raise(label, "OnDragDrop", Drag(Node("IdleClip")));
            Assert.Equal(2, m_boxes);
            // Replacing keeps a single reference. The old clip, WalkClip, is expected to be gone
            // from the store, and the change is recorded as one undo group.
            Assert.Equal(1, m_idle.ChildNode.RefCount);
            Assert.Equal("IdleClip", label.Text);
            Assert.Null(Node("WalkClip"));
            Assert.Equal("Change child node", hkUndoSystem.History.Last());
        }

        [Fact]
        public void NewChildNodeButtonMakesANewClipInThePicker()
        {
            // Filled inside the picker handler, which runs on a timer tick while ShowDialog waits;
            // it is checked after the click returns.
            string[] listed = null;
            m_pick = picker =>
            {
                ListBox list = Find<ListBox>(picker, "nodeList");
                listed = list.Items.Cast<object>().Select(list.GetItemText).ToArray();
                Pick(picker, "RunClip", true);
            };
            // PerformClick returns only after the timer's handler has pressed OK in the picker.
            Get<Button>("newChildNodeButton").PerformClick();

            // The picker offers only the two clips, not the states, transitions or events.
            Assert.Equal(new[] { "IdleClip", "WalkClip" }, listed);
            Assert.IsType<hkClip>(m_idle.ChildNode.QuickDeref(0));
            Assert.Same(Node("RunClip"), m_idle.ChildNode.QuickDeref(0));
            Assert.Equal("RunClip", Get<Label>("childNodeLabel").Text);
        }

        private void GiveIdleAChildAndEvents()
        {
            // The references are added straight to the model, not through the editor.
            m_idle.ChildNode.AddRef(Node("IdleClip"));
            m_idle.EnterNotifyEvent.AddRef((hkEvent)Node("FootstepEvent"));
            m_idle.ExitNotifyEvent.AddRef((hkEvent)Node("LandEvent"));
        }

        [Fact]
        public void EditButtonsSelectTheNodeInTheMainWindow()
        {
            GiveIdleAChildAndEvents();
            var buttons = new[] { "editChildNodeButton", "IdleClip", "editEnterNotifyEventButton", "FootstepEvent", "editExitNotifyEventButton", "LandEvent" };
            for (int i = 0; i < buttons.Length; i += 2)
            {
                // The selection is reset to Idle before each click, because the previous click
                // moved it.
                hkDataStore.SelectSingleObject(null, m_idle);
                Get<Button>(buttons[i]).PerformClick();
                // Edit buttons make the node itself the whole selection path. Double-clicking a
                // label instead gives [Idle, node].
                Assert.Equal(new[] { Node(buttons[i + 1]) }, hkDataStore.Selection.Path);
                Assert.Equal(hkDataStore.Nodes.IndexOf(Node(buttons[i + 1])), Find<ListBox>(m_form, "nodeList").SelectedIndex);
            }
        }

        [Fact]
        public void ChooseEventButtonsShowThePickedEventAndCancelChangesNothing()
        {
            // Starts true, so the assertion below proves the handler ran and saw the New panel
            // hidden.
            bool newShown = true;
            m_pick = picker =>
            {
                newShown = Find<Panel>(picker, "newPanel").Visible;
                // Only the two events are offered.
                Assert.Equal(2, Find<ListBox>(picker, "nodeList").Items.Count);
                Pick(picker, "LandEvent", false);
            };
            Get<Button>("chooseEnterNotifyEventButton").PerformClick();
            Assert.False(newShown);
            Assert.Equal("LandEvent", m_idle.EnterNotifyEvent.QuickDeref(0).Name);
            Assert.Equal("LandEvent", Get<Label>("enterNotifyEventTextBox").Text);
            Assert.True(Get<Button>("editEnterNotifyEventButton").Enabled);

            // A cancelled pick must add no undo group.
            int groups = hkUndoSystem.History.Count;
            m_pick = picker => Find<Button>(picker, "cancelButton").PerformClick();
            Get<Button>("chooseExitNotifyEventButton").PerformClick();
            Assert.Equal(0, m_idle.ExitNotifyEvent.RefCount);
            Assert.Equal(groups, hkUndoSystem.History.Count);

            // OK with nothing chosen changes nothing either.
            m_pick = picker => Find<Button>(picker, "okButton").PerformClick();
            Get<Button>("chooseExitNotifyEventButton").PerformClick();
            Assert.Equal(0, m_idle.ExitNotifyEvent.RefCount);
        }

        [Fact]
        public void DoubleClickingALabelSelectsItsNodeAsAChild()
        {
            GiveIdleAChildAndEvents();
            // Each label is paired with the node it shows after GiveIdleAChildAndEvents.
            var labels = new[] { "childNodeLabel", "IdleClip", "enterNotifyEventTextBox", "FootstepEvent", "exitNotifyEventTextBox", "LandEvent" };
            for (int i = 0; i < labels.Length; i += 2)
            {
                hkDataStore.SelectSingleObject(null, m_idle);
                Raise(Get<Label>(labels[i]), "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(new[] { m_idle, Node(labels[i + 1]) }, hkDataStore.Selection.Path);
            }
        }

        [Fact]
        public void DoubleClickOrEditSelectsTheTransition()
        {
            // Column 0, row 1 of the sorted grid is ToWalk.
            Grid.CurrentCell = Grid[0, 1];
            Raise(Grid, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(new[] { Node("ToWalk") }, hkDataStore.Selection.Path);

            hkDataStore.SelectSingleObject(null, m_idle);
            // Row 2 is ToFall.
            Grid.CurrentCell = Grid[0, 2];
            Get<Button>("editTransitionButton").PerformClick();
            Assert.Equal(new[] { Node("ToFall") }, hkDataStore.Selection.Path);
        }

        [Fact]
        public void DeleteButtonAndDeleteKeyDeleteTheTransition()
        {
            // Row 0 is ToJump, the highest priority.
            Grid.CurrentCell = Grid[0, 0];
            Get<Button>("deleteTransitionButton").PerformClick();
            Assert.Null(Node("ToJump"));
            Assert.Equal(new[] { "ToWalk", "ToFall", "ToRun" }, GridNames());
            Assert.Equal("Delete Transition", hkUndoSystem.History.Last());

            // A key pressed while the node list has focus deletes nothing.
            Find<ListBox>(m_form, "nodeList").Focus();
            // The key is raised on the window itself, not on the grid.
            Raise(m_form, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            // Three transitions are left after ToJump was deleted.
            Assert.Equal(3, m_idle.TransitionsOut.RefCount);

            Grid.Focus();
            // After the first delete, row 1 is ToFall. The current cell is in the Priority column
            // but not being edited, and Back still deletes the row.
            Grid.CurrentCell = Grid[1, 1];
            KeyEventArgs back = new KeyEventArgs(Keys.Back);
            Raise(m_form, "OnKeyDown", back);
            Assert.True(back.Handled);
            Assert.Null(Node("ToFall"));
            Assert.Equal(new[] { "ToWalk", "ToRun" }, GridNames());
        }

        [Fact]
        public void HiddenMoveButtonsSwapNeighbours()
        {
            // The buttons are hidden, and Button.PerformClick does nothing on a control that
            // cannot be selected, so OnClick is raised directly.
            Button up = Get<Button>("moveUpTransitionButton"), down = Get<Button>("moveDownTransitionButton");
            Assert.False(up.Visible);

            // Row 1 is ToWalk. Up swaps it with ToJump, and the current cell follows it to row 0,
            // keeping column 1.
            Grid.CurrentCell = Grid[1, 1];
            Raise(up, "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { "ToWalk", "ToJump", "ToFall", "ToRun" }, GridNames());
            Assert.Equal(0, Grid.CurrentCell.RowIndex);
            Assert.Equal(1, Grid.CurrentCell.ColumnIndex);
            // Up on the top row changes nothing.
            Raise(up, "OnClick", EventArgs.Empty);
            Assert.Equal("ToWalk", m_idle.TransitionsOut.Deref(0).Name);

            // Down on the last row (ToRun, row 3) changes nothing.
            Grid.CurrentCell = Grid[0, 3];
            Raise(down, "OnClick", EventArgs.Empty);
            Assert.Equal("ToRun", m_idle.TransitionsOut.Deref(3).Name);
            // ToFall in row 2 swaps with ToRun, and the current cell moves to row 3. Moves ignore
            // priority order.
            Grid.CurrentCell = Grid[0, 2];
            Raise(down, "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { "ToWalk", "ToJump", "ToRun", "ToFall" }, GridNames());
            Assert.Equal(3, Grid.CurrentCell.RowIndex);
            Assert.Equal("Move Transition Down", hkUndoSystem.History.Last());
        }

        [Fact]
        public void TypingAPriorityWritesItOrPutsTheOldValueBack()
        {
            List<object[]> sent = new List<object[]>();
            // Records the sender, the changed object and the property name of every
            // FrameworkDataChange message.
            hkMessageHandler receiver = (sender, message, p1, p2, p3) => { if (message == "FrameworkDataChange") sent.Add(new[] { sender, p1, p2 }); return null; };
            // The pump is shared by every test, so the receiver is unregistered in finally even
            // when an assertion fails.
            hkMessagePump.Register(receiver);
            try
            {
                hkTransition walk = (hkTransition)Node("ToWalk");
                // Row 1 is ToWalk, so its priority goes from 2 to 7.
                TypePriority(1, "7");
                Assert.Equal(7, walk.InterruptionPriority);
                Assert.Equal("Change Transition Priority", hkUndoSystem.History.Last());
                // Exactly one change message is expected, sent by the editor and naming the
                // transition and its property.
                Assert.Equal(new object[] { m_editor, walk, "InterruptionPriority" }, sent.Single());

                int groups = hkUndoSystem.History.Count;
                // The same value, a negative value and text that is not a number each leave 7 in
                // place. The cell shows 7 again, and no undo group or message is added.
                foreach (string text in new[] { "7", "-1", "abc" })
                {
                    TypePriority(1, text);
                    Assert.Equal(7, walk.InterruptionPriority);
                    Assert.Equal("7", Grid[1, 1].Value.ToString());
                }
                Assert.Equal(groups, hkUndoSystem.History.Count);
                Assert.Single(sent);
            }
            finally
            {
                hkMessagePump.Unregister(receiver);
            }
        }

        /// <summary>
        /// Types text into a Priority cell as the user does: begin the edit, type, end the edit.
        /// </summary>
        private void TypePriority(int row, string text)
        {
            // Focus comes first so the grid takes the edit; BeginEdit(true) selects the cell's
            // existing text.
            Grid.Focus();
            Grid.CurrentCell = Grid[1, row];
            Assert.True(Grid.BeginEdit(true));
            Grid.EditingControl.Text = text;
            // Marks the cell as changed, as typing would, so EndEdit commits the new text.
            Grid.NotifyCurrentCellDirty(true);
            // EndEdit must succeed even for refused text; the callers then check which value is
            // shown.
            Assert.True(Grid.EndEdit());
        }
    }
}
