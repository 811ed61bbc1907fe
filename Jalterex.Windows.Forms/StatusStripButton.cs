using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Jalterex.Windows.Forms
{
    /// <summary>
    /// A ToolStripButton that the designer also offers on a StatusStrip.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.StatusStrip)]
    public class StatusStripButton : ToolStripButton
    {
    }
}
