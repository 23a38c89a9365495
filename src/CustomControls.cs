/*
 * The custom controls the editors' designer layouts use.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    public class hkDataGridView : DataGridView
    {
        private bool m_shown;

        /// <summary>
        /// When true, the last column fills the rest of the grid's width on its first show.
        /// </summary>
        public bool FixLastColumnOnFirstShow { get; set; }

        /// <summary>
        /// When true, the grid scrolls vertically only: no horizontal scrollbar is shown.
        /// </summary>
        public bool UseDummyScrollbar
        {
            get { return ScrollBars == ScrollBars.Vertical; }
            set { ScrollBars = value ? ScrollBars.Vertical : ScrollBars.Both; }
        }

        public void ClearAll()
        {
            Rows.Clear();
        }

        /// <summary>
        /// Makes the cell current, and selected when select is true.
        /// </summary>
        public void MoveToCell(int column, int row, bool select)
        {
            CurrentCell = this[column, row];
            CurrentCell.Selected = select;
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && !m_shown && FixLastColumnOnFirstShow && Columns.Count > 0)
                Columns[Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_shown |= Visible;
        }
    }

    /// <summary>
    /// A label drawn with a border of BorderColor.
    /// </summary>
    public class hkLabel : Label
    {
        public Color BorderColor { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
        }
    }
}
