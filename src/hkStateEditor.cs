/*
 * Edits the hkState held in the base class's m_nodeRef: it shows the state's child node, its enter
 * and exit notify events, and its outgoing transitions in a two-column grid. Populate is passed to
 * the base Init as both callbacks; it sorts the transitions by descending interruption priority,
 * rebuilds the grid and event labels, and runs with m_initializing set so grid writes do not loop
 * back into CellValueChanged. Each model change is wrapped in a matching hkUndoSystem
 * BeginGroup/EndGroup pair, and some also send a "FrameworkDataChange" message. Delete or Back
 * keys arrive through OnMessage as a "KeyDown" message rather than from the grid itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanroRen
{
    public class hkStateEditor : LanroRen.hkScratchPadBase
    {
        /// <summary>
        /// Returns the first reference of m_nodeRef cast with "as", so the result is null when that
        /// node is not an hkState; most handlers below dereference it without a null check.
        /// </summary>
        protected hkState GetState()
        {
            return m_nodeRef.QuickDeref(0) as hkState;
        }

        public hkStateEditor()
        {
            InitializeComponent();

            // Construct the base class, with this derived class's specific parameters. 
            Init( typeof(hkState), scratchPadBar,
                    new Callback( this.Populate ), new Callback( this.Populate ) );
        }


        /// <summary>
        /// DragOver handler for childNodeLabel: it accepts the drag only when
        /// GetFilteredDraggedObject finds an hkIGeneratorCLI for this state, and otherwise leaves
        /// e.Effect as it is.
        /// </summary>
        private void stateEditor_DragEffect(object sender, System.Windows.Forms.DragEventArgs e)
        {
            hkState state = this.GetState();

            hkBaseNode filteredObject = hkDataStore.GetFilteredDraggedObject(e, typeof(LanroRen.hkIGeneratorCLI), state, true, false);
            if (filteredObject != null)
            {
                e.Effect = e.AllowedEffect;
            }
        }

        /// <summary>
        /// DragDrop handler for childNodeLabel: it filters the drop in the same way as the DragOver
        /// handler, with the last argument true here. It asks for confirmation only when the state
        /// already holds a child reference.
        /// </summary>
        private void stateEditor_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            hkState state = this.GetState();

            hkBaseNode filteredObject = hkDataStore.GetFilteredDraggedObject(e, typeof(LanroRen.hkIGeneratorCLI), state, true, true);
            if (filteredObject != null)
            {
                // pop up a message box asking for a confirm if we're going to trash an existing node
                bool confirm = true;
                if (state.ChildNode.RefCount > 0)
                {
                    confirm = false;
                    string messageBoxText = "This will remove the current node. Are you sure you want to replace it?";
                    string title = "Confirm Node Replacement";
                    DialogResult confirmation = MessageBox.Show(this, messageBoxText, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (confirmation == DialogResult.Yes)
                    {
                        confirm = true;
                    }
                }

                // Declining the dialog leaves the child and the undo history untouched.
                if (confirm == true)
                {
                    hkUndoSystem.BeginGroup("Change child node");

                    // The new reference is added before any old one is removed, so the child list
                    // is never empty during the swap.
                    state.ChildNode.AddRef(filteredObject);

					// BeginAutoDeleting and EndAutoDeleting must stay paired around the removals.
					hkRefUtils.BeginAutoDeleting();
					// Trims from the front until one reference is left, so the last reference
					// survives; with one old reference plus the added one, the loop removes index
					// 0 once.
					while (state.ChildNode.RefCount > 1)
					{
						state.ChildNode.RemoveRefAt(0);
					}
                    hkRefUtils.EndAutoDeleting();

                    hkUndoSystem.EndGroup("Change child node");

                    hkNameEditHelper.ShowTargetNameInTextBox(childNodeLabel, state.ChildNode, 0, "node");
                }
            }
        }

        /// <summary>
        /// Bubble sort on TransitionsOut by descending InterruptionPriority, using SwapRefsAt, so
        /// all swaps land in one undo group. Example: priorities [1,3,2] become [3,1,2] and then
        /// [3,2,1] in the first pass; a second pass makes no swap and ends the loop. Equal
        /// priorities are never swapped, so their relative order is kept, and lists of zero or one
        /// entries run no comparisons.
        /// </summary>
        private void CheckSortOutTransitions()
        {
            hkState state = GetState();

            hkUndoSystem.BeginGroup("Sorting Transitions");
            bool needToSortMore = true;
            while (needToSortMore)
            {
                needToSortMore = false;
                for (int i = 0; i < state.TransitionsOut.RefCount - 1; i++)
                {
                    if (state.TransitionsOut.Deref(i).InterruptionPriority < state.TransitionsOut.Deref(i+1).InterruptionPriority)
                    {
                        state.TransitionsOut.SwapRefsAt(i, i + 1);
                        needToSortMore = true;
                    }
                }
            }
            hkUndoSystem.EndGroup("Sorting Transitions");
        }


        /// <summary>
        /// Update the state editor with the data from the current hkState object.
        /// </summary>
        protected void Populate()
        {
            // Sorting must come before RebuildTransitionsGrid, because grid row i is filled from
            // TransitionsOut index i.
            m_initializing = true;

            CheckSortOutTransitions();

            RebuildTransitionsGrid();
            RebuildEventNames();

            hkState state = GetState();

            hkNameEditHelper.ShowTargetNameInTextBox(childNodeLabel, state.ChildNode, 0, "node");

            m_initializing = false;
        }

        private void editChildNodeButton_Click(object sender, System.EventArgs e)
        {
            hkState state = GetState();

            hkDataStore.SelectSingleObject(this, state.ChildNode.QuickDeref(0));
        }

        /// <summary>
        /// Refreshes both event labels and then the button states, since the edit buttons depend on
        /// whether each event is set.
        /// </summary>
        private void RebuildEventNames()
        {
            hkState state = GetState();

            hkNameEditHelper.ShowTargetNameInTextBox(enterNotifyEventTextBox, state.EnterNotifyEvent, 0, "event" );
            hkNameEditHelper.ShowTargetNameInTextBox(exitNotifyEventTextBox, state.ExitNotifyEvent, 0, "event" );

            UpdateButtonStates();
        }

        /// <summary>
        /// Enables the event edit buttons only when an event is assigned. It enables the transition
        /// edit and delete buttons only when the grid's current row maps to a non-null transition;
        /// row stays -1 when there is no current cell.
        /// </summary>
        private void UpdateButtonStates()
        {
            hkState state = GetState();

            editEnterNotifyEventButton.Enabled = (state.EnterNotifyEvent.QuickDeref(0) != null);
            editExitNotifyEventButton.Enabled = (state.ExitNotifyEvent.QuickDeref(0) != null);

            int row = -1;
            if (transitionsGrid.CurrentCell != null)
                row = transitionsGrid.CurrentCell.RowIndex;

            bool noTransitionSelected = (transitionsGrid.CurrentCell == null ||
                                                    row == -1 || state.TransitionsOut.QuickDeref(row) == null);

            deleteTransitionButton.Enabled = !noTransitionSelected;
            editTransitionButton.Enabled = !noTransitionSelected;
        }

        private void editEnterNotifyEventButton_Click(object sender, System.EventArgs e)
        {
            hkState state = GetState();

            hkDataStore.SelectSingleObject(this, state.EnterNotifyEvent.QuickDeref(0));
        }

        private void editExitNotifyEventButton_Click(object sender, System.EventArgs e)
        {
            hkState state = GetState();

            hkDataStore.SelectSingleObject(this, state.ExitNotifyEvent.QuickDeref(0));
        }


        private void chooseEnterNotifyEventButton_Click(object sender, System.EventArgs e)
        {
            hkState state = GetState();

            ChooseEvent(state.EnterNotifyEvent, "EnterNotifyEvent", "Enter Notify Event Changed for State");
        }

        private void chooseExitNotifyEventButton_Click(object sender, System.EventArgs e)
        {
            hkState state = GetState();

            ChooseEvent(state.ExitNotifyEvent, "ExitNotifyEvent", "Exit Notify Event Changed for State");
        }


        /// <summary>
        /// Opens the picker for an hkEvent on the named property. Only when the picker returns true
        /// does it broadcast FrameworkDataChange for that property, with -1 as the last argument,
        /// and refresh the labels.
        /// </summary>
        private void ChooseEvent(hkRefMaker<hkEvent> eventRef, String propName, String undoComment)
        {

            if (hkSelectObjectsForm.PickAndAssignSingleChild("State", GetState(), propName, eventRef, hkClassEnum.Event, typeof(hkEvent), false))
            {
                hkMessagePump.Send(this, "FrameworkDataChange", GetState(), propName, -1);
                RebuildEventNames();
            }
        }


        /// <summary>
        /// Update the contents and textual data in the transitions grid.
        /// </summary>
        protected void RebuildTransitionsGrid()
        {
            hkState state = GetState();

            // Same grey (155,155,155) that InitializeComponent sets, reapplied after ClearAll.
            Color gridColor = Color.FromArgb(155, 155, 155);

            transitionsGrid.BackgroundColor = gridColor;
            transitionsGrid.ClearAll();

            // Column sorting is disabled so the user cannot reorder rows away from the
            // TransitionsOut order.
            transitionsGrid.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            transitionsGrid.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

            for (int x = 0; x < state.TransitionsOut.RefCount; x++)
            {
                transitionsGrid.Rows.Add(1);

                hkNameEditHelper.ShowTargetNameInCell(transitionsGrid[0,x], state.TransitionsOut, x, "node");
                hkTransition tr = state.TransitionsOut.QuickDeref(x);
                // A missing transition still gets a row, with an empty priority cell, so the row
                // indexes stay aligned.
                if (tr != null)
                    transitionsGrid[1,x].Value = tr.InterruptionPriority.ToString();
                else
                    transitionsGrid[1,x].Value = "";

                // Name cells are marked read-only on every rebuild; Priority cells stay editable.
                transitionsGrid[0,x].ReadOnly = true;
            }
        }

        /// <summary>
        /// Selects the transition under the current cell. It bounds-checks the row against RefCount
        /// and skips null state, null list or a null entry.
        /// </summary>
        private void transitionGridCell_DoubleClick(object sender, System.EventArgs e)
        {
            DataGridViewCell cell = transitionsGrid.CurrentCell;

            if (cell == null)
                return;

            int selectedRow = cell.RowIndex;

            hkState state = GetState();
            if (state != null && state.TransitionsOut != null && state.TransitionsOut.RefCount > selectedRow && selectedRow >= 0)
            {
                hkBaseNode transition = state.TransitionsOut.QuickDeref(selectedRow);
                if (transition != null)
                {
                    hkDataStore.SelectSingleObject(this, transition);
                }
            }
        }


        /// <summary>
        /// Checks the row against the grid's row count and uses RefMissing before Deref, so an
        /// empty reference slot is not opened.
        /// </summary>
        private void editTransitionButton_Click(object sender, System.EventArgs e)
        {
            if (transitionsGrid.CurrentCell == null)
                return;

            hkState state = GetState();

            int row = transitionsGrid.CurrentCell.RowIndex;
            if (row >= 0 && row < transitionsGrid.Rows.Count
            && !state.TransitionsOut.RefMissing(row))
            {
                hkDataStore.SelectSingleObject(this, state.TransitionsOut.Deref(row));
            }
        }

        
        /// <summary>
        /// The base class gets the message first, and any non-null result from it is returned
        /// unchanged. Otherwise "KeyDown" goes to OnGlobalKeyDown, and true is returned when it
        /// consumes the key; null means not handled.
        /// </summary>
        public override object OnMessage(object sender, string message, object parm1, object parm2, object parm3)
        {
            object result = base.OnMessage(sender, message, parm1, parm2, parm3);
            if (result != null)
                return result;

            if (message == "KeyDown" && OnGlobalKeyDown(parm1 as KeyEventArgs))
            {
                return true;
            }
            
            return null;
        }

        /// <summary>
        /// Acts only when focus is inside this editor and neither Ctrl nor Alt is held. Delete or
        /// Back is marked handled anywhere in the panel, but a transition is deleted only when the
        /// grid has focus.
        /// </summary>
        private bool OnGlobalKeyDown(KeyEventArgs e)
        {
            if (!this.ContainsFocus)
                return false;

            if (!e.Control && !e.Alt)
            {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    if (transitionsGrid.ContainsFocus)
                    {
                        deleteTransitionButton_Click(null, null);
                    }

                    e.Handled = true;
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Deletes the transition at the current row inside one undo group, then rebuilds the grid;
        /// button states are refreshed even when the row check fails.
        /// </summary>
        private void deleteTransitionButton_Click(object sender, System.EventArgs e)
        {
            if (transitionsGrid.CurrentCell == null)
                return;

            hkState state = GetState();

            int row = transitionsGrid.CurrentCell.RowIndex;

            if (row >= 0 && row < transitionsGrid.Rows.Count)
            {
                hkUndoSystem.BeginGroup("Delete Transition");
                hkDataStore.DeleteObject(state.TransitionsOut.QuickDeref(row));
                hkUndoSystem.EndGroup("Delete Transition");

                RebuildTransitionsGrid();
            }

            UpdateButtonStates();
        }

        /// <summary>
        /// Row 0 is rejected because there is nothing above it. After the swap the grid is rebuilt,
        /// and the current cell follows the moved transition to row-1 in the same column.
        /// </summary>
        private void moveUpTransitionButton_Click(object sender, System.EventArgs e)
        {
            if (transitionsGrid.CurrentCell == null)
                return;

            hkState state = GetState();

            int row = transitionsGrid.CurrentCell.RowIndex;
            int column = transitionsGrid.CurrentCell.ColumnIndex;
            if (row >= 1 && row < transitionsGrid.Rows.Count)
            {
                hkUndoSystem.BeginGroup("Move Transition Up");
                state.TransitionsOut.SwapRefsAt(row, row-1);
                hkUndoSystem.EndGroup("Move Transition Up");

                RebuildTransitionsGrid();
                transitionsGrid.MoveToCell(column, row-1, true);
            }
        }

        /// <summary>
        /// The last row is rejected; with 3 rows only rows 0 and 1 can move down. The current cell
        /// follows the transition to row+1.
        /// </summary>
        private void moveDownTransitionButton_Click(object sender, System.EventArgs e)
        {
            if (transitionsGrid.CurrentCell == null)
                return;

            hkState state = GetState();

            int row = transitionsGrid.CurrentCell.RowIndex;
            int column = transitionsGrid.CurrentCell.ColumnIndex;
            if (row >= 0 && row < transitionsGrid.Rows.Count-1)
            {
                hkUndoSystem.BeginGroup("Move Transition Down");
                state.TransitionsOut.SwapRefsAt(row, row+1);
                hkUndoSystem.EndGroup("Move Transition Down");

                RebuildTransitionsGrid();
                transitionsGrid.MoveToCell(column, row+1, true);
            }
        }

        /// <summary>
        /// Ignored while m_initializing is set, and for any column except 1 (Priority). The value
        /// is read with "as string", so a non-string value parses as failure.
        /// </summary>
        private void transitionsGrid_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (m_initializing)
                return;

            if (e.ColumnIndex != 1)
                return;

            hkState state = GetState();
            if (state == null) return;
            int row = e.RowIndex;
            hkTransition trans = state.TransitionsOut.QuickDeref(row);
            if (trans == null) return;

            int num;
            bool success = int.TryParse(transitionsGrid[1,row].Value as string, out num);
            // Example: "5" is accepted and written as InterruptionPriority inside an undo group
            // and broadcast; "-1" or "abc" goes to the else branch.
            if (success && num >= 0)
            {
                if (num != trans.InterruptionPriority)
                {
                    // The write happens only when num differs from trans.InterruptionPriority.
                    hkUndoSystem.BeginGroup("Change Transition Priority");
                    trans.InterruptionPriority = num;
                    hkMessagePump.Send(this, "FrameworkDataChange", trans, "InterruptionPriority", -1);
                    hkUndoSystem.EndGroup("Change Transition Priority");
                }
            }
            else
            {
                // Restores the current priority text; m_initializing is raised around the write so
                // the resulting CellValueChanged returns at once instead of re-entering this
                // branch.
                m_initializing = true;
                transitionsGrid[1,row].Value = trans.InterruptionPriority.ToString();
                m_initializing = false;
            }
        }

        /// <summary>
        /// Opens the picker for the state's child under the "Generator" property, with
        /// hkClassEnum.ClipGenerator and typeof(hkClip); the child label is refreshed only on a
        /// true result.
        /// </summary>
        private void newChildButton_Click(object sender, System.EventArgs e)
        {
            if(hkSelectObjectsForm.PickAndAssignSingleChild("State", this.GetState(), "Generator", this.GetState().ChildNode, LanroRen.hkClassEnum.ClipGenerator, typeof(LanroRen.hkClip), true ))
            {
                updateNames();
            }
        }

        /// <summary>
        /// Shows a Yes/No warning about replacing the node and returns the user's choice.
        /// </summary>
        private DialogResult ConfirmationDialog()
        {

            string messageBoxText = "This will delete the current node. Are you sure you want to replace it?";
            string title = "Confirm Node Replacement";
            DialogResult confirmation = 
                MessageBox.Show(this, messageBoxText, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            return confirmation;
        }

        /// <summary>
        /// Redraws the child label, passing "Child Node" where Populate and the drop handler pass
        /// "node".
        /// </summary>
        private void updateNames()
        {
            hkState state = this.GetState();

            hkNameEditHelper.ShowTargetNameInTextBox(childNodeLabel, state.ChildNode, 0, "Child Node" );
        }

        /// <summary>
        /// Selects the child node through hkDataStore.Selection inside an undo group; the group is
        /// opened and closed even when the state is null.
        /// </summary>
        private void childNodeLabel_DoubleClick(object sender, System.EventArgs e)
        {
            hkUndoSystem.BeginGroup("Select Child Node in State.");
            hkState state = GetState();
            if (state != null)
            {
                hkDataStore.Selection.SelectChild(state.ChildNode.QuickDeref(0));
            }
            hkUndoSystem.EndGroup("Select Child Node in State.");
        }

        /// <summary>
        /// Same pattern as the child label, for the enter notify event.
        /// </summary>
        private void enterNotifyEventTextBox_DoubleClick(object sender, System.EventArgs e)
        {
            hkUndoSystem.BeginGroup("Select Enter-Notify Event in State.");
            hkState state = GetState();
            if (state != null)
            {
                hkDataStore.Selection.SelectChild(state.EnterNotifyEvent.QuickDeref(0));
            }
            hkUndoSystem.EndGroup("Select Enter-Notify Event in State.");
        }

        /// <summary>
        /// Same pattern as the child label, for the exit notify event.
        /// </summary>
        private void exitNotifyEventTextBox_DoubleClick(object sender, System.EventArgs e)
        {
            hkUndoSystem.BeginGroup("Select Exit-Notify Event in State.");
            hkState state = GetState();
            if (state != null)
            {
                hkDataStore.Selection.SelectChild(state.ExitNotifyEvent.QuickDeref(0));
            }
            hkUndoSystem.EndGroup("Select Exit-Notify Event in State.");
        }

		#region Intrinsics
		/// <summary>
		/// Disposes the designer container, which owns toolTip1, before the base class disposes the
		/// control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && null != components )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the layout and wires every handler above. Column2 ("Name") is added before
		/// Column1 ("Priority"), which is why code uses column index 0 for names and index 1 for
		/// priorities.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(hkStateEditor));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.transitionsGrid = new CustomControls.hkDataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editTransitionButton = new System.Windows.Forms.Button();
            this.deleteTransitionButton = new System.Windows.Forms.Button();
            this.moveUpTransitionButton = new System.Windows.Forms.Button();
            this.moveDownTransitionButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.newChildNodeButton = new System.Windows.Forms.Button();
            this.editChildNodeButton = new System.Windows.Forms.Button();
            this.chooseEnterNotifyEventButton = new System.Windows.Forms.Button();
            this.editEnterNotifyEventButton = new System.Windows.Forms.Button();
            this.chooseExitNotifyEventButton = new System.Windows.Forms.Button();
            this.editExitNotifyEventButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.scratchPadBar = new LanroRen.hkScratchPadBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.childNodeLabel = new CustomControls.hkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.enterNotifyEventTextBox = new CustomControls.hkLabel();
            this.exitNotifyEventTextBox = new CustomControls.hkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.transitionsGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 160);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(8, 149);
            this.panel2.TabIndex = 140;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(8, 301);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(686, 8);
            this.panel3.TabIndex = 141;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.transitionsGrid);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(8, 160);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(370, 141);
            this.panel4.TabIndex = 9;
            // 
            // transitionsGrid
            // 
            this.transitionsGrid.AllowUserToAddRows = false;
            this.transitionsGrid.AllowUserToDeleteRows = false;
            this.transitionsGrid.AllowUserToResizeColumns = false;
            this.transitionsGrid.AllowUserToResizeRows = false;
            this.transitionsGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.transitionsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.transitionsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.transitionsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column1});
            this.transitionsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transitionsGrid.EnableHeadersVisualStyles = false;
            this.transitionsGrid.FixLastColumnOnFirstShow = true;
            this.transitionsGrid.Location = new System.Drawing.Point(0, 0);
            this.transitionsGrid.MultiSelect = false;
            this.transitionsGrid.Name = "transitionsGrid";
            this.transitionsGrid.RowHeadersVisible = false;
            this.transitionsGrid.Size = new System.Drawing.Size(370, 141);
            this.transitionsGrid.TabIndex = 120;
            this.transitionsGrid.UseDummyScrollbar = true;
            this.transitionsGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.transitionsGrid_CellValueChanged);
            this.transitionsGrid.DoubleClick += new System.EventHandler(this.transitionGridCell_DoubleClick);
            // 
            // Column2
            // 
            this.Column2.FillWeight = 275F;
            this.Column2.HeaderText = "Name";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 275;
            // 
            // Column1
            // 
            this.Column1.FillWeight = 75F;
            this.Column1.HeaderText = "Priority";
            this.Column1.Name = "Column1";
            this.Column1.Width = 73;
            // 
            // editTransitionButton
            // 
            this.editTransitionButton.FlatAppearance.BorderSize = 0;
            this.editTransitionButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.editTransitionButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.editTransitionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editTransitionButton.Image = ((System.Drawing.Image)(resources.GetObject("editTransitionButton.Image")));
            this.editTransitionButton.Location = new System.Drawing.Point(388, 172);
            this.editTransitionButton.Name = "editTransitionButton";
            this.editTransitionButton.Size = new System.Drawing.Size(24, 24);
            this.editTransitionButton.TabIndex = 8;
            this.toolTip1.SetToolTip(this.editTransitionButton, "Edit");
            this.editTransitionButton.UseVisualStyleBackColor = true;
            this.editTransitionButton.Click += new System.EventHandler(this.editTransitionButton_Click);
            // 
            // deleteTransitionButton
            // 
            this.deleteTransitionButton.FlatAppearance.BorderSize = 0;
            this.deleteTransitionButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.deleteTransitionButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.deleteTransitionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteTransitionButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteTransitionButton.Image")));
            this.deleteTransitionButton.Location = new System.Drawing.Point(388, 202);
            this.deleteTransitionButton.Name = "deleteTransitionButton";
            this.deleteTransitionButton.Size = new System.Drawing.Size(24, 24);
            this.deleteTransitionButton.TabIndex = 9;
            this.toolTip1.SetToolTip(this.deleteTransitionButton, "Delete");
            this.deleteTransitionButton.UseVisualStyleBackColor = true;
            this.deleteTransitionButton.Click += new System.EventHandler(this.deleteTransitionButton_Click);
            // 
            // moveUpTransitionButton
            // 
            this.moveUpTransitionButton.FlatAppearance.BorderSize = 0;
            this.moveUpTransitionButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.moveUpTransitionButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.moveUpTransitionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.moveUpTransitionButton.Image = ((System.Drawing.Image)(resources.GetObject("moveUpTransitionButton.Image")));
            this.moveUpTransitionButton.Location = new System.Drawing.Point(388, 232);
            this.moveUpTransitionButton.Name = "moveUpTransitionButton";
            this.moveUpTransitionButton.Size = new System.Drawing.Size(24, 24);
            this.moveUpTransitionButton.TabIndex = 10;
            this.toolTip1.SetToolTip(this.moveUpTransitionButton, "Move Up");
            this.moveUpTransitionButton.UseVisualStyleBackColor = true;
            this.moveUpTransitionButton.Visible = false;
            this.moveUpTransitionButton.Click += new System.EventHandler(this.moveUpTransitionButton_Click);
            // 
            // moveDownTransitionButton
            // 
            this.moveDownTransitionButton.FlatAppearance.BorderSize = 0;
            this.moveDownTransitionButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.moveDownTransitionButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.moveDownTransitionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.moveDownTransitionButton.Image = ((System.Drawing.Image)(resources.GetObject("moveDownTransitionButton.Image")));
            this.moveDownTransitionButton.Location = new System.Drawing.Point(388, 261);
            this.moveDownTransitionButton.Name = "moveDownTransitionButton";
            this.moveDownTransitionButton.Size = new System.Drawing.Size(24, 24);
            this.moveDownTransitionButton.TabIndex = 11;
            this.toolTip1.SetToolTip(this.moveDownTransitionButton, "Move Down");
            this.moveDownTransitionButton.UseVisualStyleBackColor = true;
            this.moveDownTransitionButton.Visible = false;
            this.moveDownTransitionButton.Click += new System.EventHandler(this.moveDownTransitionButton_Click);
            // 
            // newChildNodeButton
            // 
            this.newChildNodeButton.FlatAppearance.BorderSize = 0;
            this.newChildNodeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.newChildNodeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.newChildNodeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.newChildNodeButton.Image = ((System.Drawing.Image)(resources.GetObject("newChildNodeButton.Image")));
            this.newChildNodeButton.Location = new System.Drawing.Point(467, 50);
            this.newChildNodeButton.Name = "newChildNodeButton";
            this.newChildNodeButton.Size = new System.Drawing.Size(24, 24);
            this.newChildNodeButton.TabIndex = 0;
            this.toolTip1.SetToolTip(this.newChildNodeButton, "Select...");
            this.newChildNodeButton.UseVisualStyleBackColor = true;
            this.newChildNodeButton.Click += new System.EventHandler(this.newChildButton_Click);
            // 
            // editChildNodeButton
            // 
            this.editChildNodeButton.FlatAppearance.BorderSize = 0;
            this.editChildNodeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.editChildNodeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.editChildNodeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editChildNodeButton.Image = ((System.Drawing.Image)(resources.GetObject("editChildNodeButton.Image")));
            this.editChildNodeButton.Location = new System.Drawing.Point(493, 50);
            this.editChildNodeButton.Name = "editChildNodeButton";
            this.editChildNodeButton.Size = new System.Drawing.Size(24, 24);
            this.editChildNodeButton.TabIndex = 1;
            this.toolTip1.SetToolTip(this.editChildNodeButton, "Edit");
            this.editChildNodeButton.UseVisualStyleBackColor = true;
            this.editChildNodeButton.Click += new System.EventHandler(this.editChildNodeButton_Click);
            // 
            // chooseEnterNotifyEventButton
            // 
            this.chooseEnterNotifyEventButton.FlatAppearance.BorderSize = 0;
            this.chooseEnterNotifyEventButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.chooseEnterNotifyEventButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.chooseEnterNotifyEventButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chooseEnterNotifyEventButton.Image = ((System.Drawing.Image)(resources.GetObject("chooseEnterNotifyEventButton.Image")));
            this.chooseEnterNotifyEventButton.Location = new System.Drawing.Point(467, 81);
            this.chooseEnterNotifyEventButton.Name = "chooseEnterNotifyEventButton";
            this.chooseEnterNotifyEventButton.Size = new System.Drawing.Size(24, 24);
            this.chooseEnterNotifyEventButton.TabIndex = 4;
            this.toolTip1.SetToolTip(this.chooseEnterNotifyEventButton, "Select...");
            this.chooseEnterNotifyEventButton.UseVisualStyleBackColor = true;
            this.chooseEnterNotifyEventButton.Click += new System.EventHandler(this.chooseEnterNotifyEventButton_Click);
            // 
            // editEnterNotifyEventButton
            // 
            this.editEnterNotifyEventButton.FlatAppearance.BorderSize = 0;
            this.editEnterNotifyEventButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.editEnterNotifyEventButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.editEnterNotifyEventButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editEnterNotifyEventButton.Image = ((System.Drawing.Image)(resources.GetObject("editEnterNotifyEventButton.Image")));
            this.editEnterNotifyEventButton.Location = new System.Drawing.Point(493, 81);
            this.editEnterNotifyEventButton.Name = "editEnterNotifyEventButton";
            this.editEnterNotifyEventButton.Size = new System.Drawing.Size(24, 24);
            this.editEnterNotifyEventButton.TabIndex = 5;
            this.toolTip1.SetToolTip(this.editEnterNotifyEventButton, "Edit");
            this.editEnterNotifyEventButton.UseVisualStyleBackColor = true;
            this.editEnterNotifyEventButton.Click += new System.EventHandler(this.editEnterNotifyEventButton_Click);
            // 
            // chooseExitNotifyEventButton
            // 
            this.chooseExitNotifyEventButton.FlatAppearance.BorderSize = 0;
            this.chooseExitNotifyEventButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.chooseExitNotifyEventButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.chooseExitNotifyEventButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chooseExitNotifyEventButton.Image = ((System.Drawing.Image)(resources.GetObject("chooseExitNotifyEventButton.Image")));
            this.chooseExitNotifyEventButton.Location = new System.Drawing.Point(467, 111);
            this.chooseExitNotifyEventButton.Name = "chooseExitNotifyEventButton";
            this.chooseExitNotifyEventButton.Size = new System.Drawing.Size(24, 24);
            this.chooseExitNotifyEventButton.TabIndex = 6;
            this.toolTip1.SetToolTip(this.chooseExitNotifyEventButton, "Select...");
            this.chooseExitNotifyEventButton.UseVisualStyleBackColor = true;
            this.chooseExitNotifyEventButton.Click += new System.EventHandler(this.chooseExitNotifyEventButton_Click);
            // 
            // editExitNotifyEventButton
            // 
            this.editExitNotifyEventButton.FlatAppearance.BorderSize = 0;
            this.editExitNotifyEventButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.editExitNotifyEventButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.editExitNotifyEventButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editExitNotifyEventButton.Image = ((System.Drawing.Image)(resources.GetObject("editExitNotifyEventButton.Image")));
            this.editExitNotifyEventButton.Location = new System.Drawing.Point(493, 111);
            this.editExitNotifyEventButton.Name = "editExitNotifyEventButton";
            this.editExitNotifyEventButton.Size = new System.Drawing.Size(24, 24);
            this.editExitNotifyEventButton.TabIndex = 7;
            this.toolTip1.SetToolTip(this.editExitNotifyEventButton, "Edit");
            this.editExitNotifyEventButton.UseVisualStyleBackColor = true;
            this.editExitNotifyEventButton.Click += new System.EventHandler(this.editExitNotifyEventButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 249;
            this.label1.Text = "Child Node:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.label9.Location = new System.Drawing.Point(7, 141);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 13);
            this.label9.TabIndex = 137;
            this.label9.Text = "Transitions";
            // 
            // scratchPadBar
            // 
            this.scratchPadBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.scratchPadBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.scratchPadBar.Location = new System.Drawing.Point(0, 0);
            this.scratchPadBar.Name = "scratchPadBar";
            this.scratchPadBar.Size = new System.Drawing.Size(694, 45);
            this.scratchPadBar.TabIndex = 0;
            this.scratchPadBar.TitleString = "State Editor";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(71, 143);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(345, 8);
            this.groupBox1.TabIndex = 307;
            this.groupBox1.TabStop = false;
            // 
            // childNodeLabel
            // 
            this.childNodeLabel.AllowDrop = true;
            this.childNodeLabel.AutoEllipsis = true;
            this.childNodeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(213)))), ((int)(((byte)(217)))));
            this.childNodeLabel.BorderColor = System.Drawing.Color.DarkGray;
            this.childNodeLabel.Location = new System.Drawing.Point(72, 53);
            this.childNodeLabel.Name = "childNodeLabel";
            this.childNodeLabel.Padding = new System.Windows.Forms.Padding(2);
            this.childNodeLabel.Size = new System.Drawing.Size(391, 20);
            this.childNodeLabel.TabIndex = 308;
            this.childNodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childNodeLabel.DragOver += new System.Windows.Forms.DragEventHandler(this.stateEditor_DragEffect);
            this.childNodeLabel.DoubleClick += new System.EventHandler(this.childNodeLabel_DoubleClick);
            this.childNodeLabel.DragDrop += new System.Windows.Forms.DragEventHandler(this.stateEditor_DragDrop);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 315;
            this.label2.Text = "Enter Notify Event:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 316;
            this.label3.Text = "Exit Notify Event:";
            // 
            // enterNotifyEventTextBox
            // 
            this.enterNotifyEventTextBox.AllowDrop = true;
            this.enterNotifyEventTextBox.AutoEllipsis = true;
            this.enterNotifyEventTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(213)))), ((int)(((byte)(217)))));
            this.enterNotifyEventTextBox.BorderColor = System.Drawing.Color.DarkGray;
            this.enterNotifyEventTextBox.Location = new System.Drawing.Point(118, 84);
            this.enterNotifyEventTextBox.Name = "enterNotifyEventTextBox";
            this.enterNotifyEventTextBox.Padding = new System.Windows.Forms.Padding(2);
            this.enterNotifyEventTextBox.Size = new System.Drawing.Size(345, 20);
            this.enterNotifyEventTextBox.TabIndex = 317;
            this.enterNotifyEventTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.enterNotifyEventTextBox.DoubleClick += new System.EventHandler(this.enterNotifyEventTextBox_DoubleClick);
            // 
            // exitNotifyEventTextBox
            // 
            this.exitNotifyEventTextBox.AllowDrop = true;
            this.exitNotifyEventTextBox.AutoEllipsis = true;
            this.exitNotifyEventTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(213)))), ((int)(((byte)(217)))));
            this.exitNotifyEventTextBox.BorderColor = System.Drawing.Color.DarkGray;
            this.exitNotifyEventTextBox.Location = new System.Drawing.Point(118, 114);
            this.exitNotifyEventTextBox.Name = "exitNotifyEventTextBox";
            this.exitNotifyEventTextBox.Padding = new System.Windows.Forms.Padding(2);
            this.exitNotifyEventTextBox.Size = new System.Drawing.Size(345, 20);
            this.exitNotifyEventTextBox.TabIndex = 318;
            this.exitNotifyEventTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exitNotifyEventTextBox.DoubleClick += new System.EventHandler(this.exitNotifyEventTextBox_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.exitNotifyEventTextBox);
            this.panel1.Controls.Add(this.enterNotifyEventTextBox);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.editExitNotifyEventButton);
            this.panel1.Controls.Add(this.chooseExitNotifyEventButton);
            this.panel1.Controls.Add(this.editEnterNotifyEventButton);
            this.panel1.Controls.Add(this.chooseEnterNotifyEventButton);
            this.panel1.Controls.Add(this.childNodeLabel);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.scratchPadBar);
            this.panel1.Controls.Add(this.editChildNodeButton);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.newChildNodeButton);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(694, 160);
            this.panel1.TabIndex = 1;
            // 
            // hkStateEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(690, 235);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Controls.Add(this.moveDownTransitionButton);
            this.Controls.Add(this.moveUpTransitionButton);
            this.Controls.Add(this.deleteTransitionButton);
            this.Controls.Add(this.editTransitionButton);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "hkStateEditor";
            this.Size = new System.Drawing.Size(694, 309);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.transitionsGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container created in InitializeComponent for toolTip1 and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button editTransitionButton;
        private System.Windows.Forms.Button deleteTransitionButton;
        private System.Windows.Forms.Button moveUpTransitionButton;
        private System.Windows.Forms.Button moveDownTransitionButton;
        /// <summary>
        /// Rows mirror TransitionsOut by index and are rebuilt rather than edited in place.
        /// </summary>
        private CustomControls.hkDataGridView transitionsGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button newChildNodeButton;
        private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button editChildNodeButton;
        private hkScratchPadBar scratchPadBar;
        private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Drop target and double-click target for the child node; its DragOver and DragDrop go to
		/// the stateEditor_ handlers.
		/// </summary>
		private CustomControls.hkLabel childNodeLabel;
        private System.Windows.Forms.Button chooseEnterNotifyEventButton;
		private System.Windows.Forms.Button editEnterNotifyEventButton;
        private System.Windows.Forms.Button chooseExitNotifyEventButton;
        private System.Windows.Forms.Button editExitNotifyEventButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private CustomControls.hkLabel enterNotifyEventTextBox;
        private CustomControls.hkLabel exitNotifyEventTextBox;
        private System.Windows.Forms.Panel panel1;
		#endregion Intrinsics
    }
}
