/*
 * A button column whose cells can be disabled: StudyStartControl's Start and Abort columns. A
 * disabled cell is drawn as a greyed button; the click handlers check Enabled themselves.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace prineRix
{
    /// <summary>
    /// Each cell the grid creates for this column is cloned from CellTemplate, so the template's
    /// Enabled value (true unless changed) is what new cells start with.
    /// </summary>
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            this.CellTemplate = new DataGridViewDisableButtonCell();
        }
    }

    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        private bool m_Enabled;

        /// <summary>
        /// Setting the flag only stores it and does not repaint, so the cell shows the change on
        /// its next paint.
        /// </summary>
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public DataGridViewDisableButtonCell()
        {
            m_Enabled = true;
        }

        /// <summary>
        /// The base clone does not know about m_Enabled, so it is copied here; otherwise a disabled
        /// template or a copied cell could come back enabled.
        /// </summary>
        public override object Clone()
        {
            DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
            cell.Enabled = this.Enabled;
            return cell;
        }

        /// <summary>
        /// An enabled cell is drawn entirely by the base button cell. A disabled one draws only the
        /// parts the grid asked for: background, border, a disabled button and grey text. No focus
        /// or selection is drawn.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            // Each part is drawn only when its bit is set in paintParts, as the grid may request a
            // subset.
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                using (SolidBrush brush = new SolidBrush(cellStyle.BackColor))
                {
                    graphics.FillRectangle(brush, cellBounds);
                }
            }
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }
            // The button is placed inside the cell borders. BorderWidths returns the left and top
            // widths in X and Y and the right and bottom widths in Width and Height.
            Rectangle buttonArea = cellBounds;
            Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
            buttonArea.X += buttonAdjustment.X;
            buttonArea.Y += buttonAdjustment.Y;
            buttonArea.Height -= buttonAdjustment.Height;
            buttonArea.Width -= buttonAdjustment.Width;
            ButtonRenderer.DrawButton(graphics, buttonArea, PushButtonState.Disabled);
            // formattedValue is not always a string, and when it is not, the greyed button is
            // drawn without a label.
            string text = formattedValue as string;
            if (text != null)
            {
                TextRenderer.DrawText(graphics, text, DataGridView.Font, buttonArea, SystemColors.GrayText);
            }
        }
    }
}
