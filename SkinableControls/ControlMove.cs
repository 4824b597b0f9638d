/*
 * Moves an attached control by dragging with the left button while MoveModeEnabled is true; the
 * three handlers share downPoint and dragging between events.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinableControls
{
    // 以滑鼠左鍵拖曳移動控制項。
    public class ControlMove
    {
        private Point downPoint;
        private bool dragging;

        public bool MoveModeEnabled { get; set; }

        public void Attach(Control control)
        {
            control.MouseDown += (s, e) =>
            {
                dragging = MoveModeEnabled && e.Button == MouseButtons.Left;
                downPoint = e.Location;
            };
            control.MouseMove += (s, e) =>
            {
                // Mouse coordinates are relative to the control, so shifting by the offset from
                // downPoint keeps the grabbed point under the cursor.
                if (dragging)
                    control.Location += (Size)e.Location - (Size)downPoint;
            };
            control.MouseUp += (s, e) => dragging = false;
        }
    }
}
