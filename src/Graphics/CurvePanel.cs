/*
 * An empty user control; its constructor applies the designer layout, a 307 by 180 size.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BelveVik.Graphics
{
    public partial class CurvePanel : UserControl
    {
        public CurvePanel()
        {
            InitializeComponent();
        }
    }
}
