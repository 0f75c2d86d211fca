/*
 * Builds the three grid cell styles once, in the private constructor, and hands out the same
 * objects to every caller. Normal uses the window colours, blank uses a light yellow background
 * and disabled uses gray text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Thermo.Sherpa.UI
{
    /// <summary>
    /// The grid cell styles shared by every view. Each is made once, so all grids hold the same
    /// objects.
    /// </summary>
    public sealed class DisplayStyles
    {
        /// <summary>
        /// The static initializer runs once per process.
        /// </summary>
        private static readonly DisplayStyles _instance = new DisplayStyles();
        private readonly DataGridViewCellStyle _normalStyle = new DataGridViewCellStyle();
        private readonly DataGridViewCellStyle _blankStyle = new DataGridViewCellStyle();
        private readonly DataGridViewCellStyle _disabledStyle = new DataGridViewCellStyle();

        private DisplayStyles()
        {
            _normalStyle.BackColor = SystemColors.Window;
            _normalStyle.ForeColor = SystemColors.WindowText;
            // Blank rows differ only by their background; the text keeps the normal colour.
            _blankStyle.BackColor = Color.LightYellow;
            _blankStyle.ForeColor = SystemColors.WindowText;
            _disabledStyle.BackColor = SystemColors.Window;
            _disabledStyle.ForeColor = SystemColors.GrayText;
        }

        public static DisplayStyles Instance { get { return _instance; } }

        /// <summary>
        /// Each call returns the shared mutable object, so changing its colours changes every grid
        /// that uses it.
        /// </summary>
        public DataGridViewCellStyle NormalStyle { get { return _normalStyle; } }

        public DataGridViewCellStyle BlankStyle { get { return _blankStyle; } }

        public DataGridViewCellStyle DisabledStyle { get { return _disabledStyle; } }
    }
}
