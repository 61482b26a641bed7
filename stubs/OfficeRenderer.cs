// Stand-in for the Office2007Renderer tool strip renderer (not available here): a plain professional renderer.
namespace OfficeRenderer
{
    public class Office2007Renderer : System.Windows.Forms.ToolStripProfessionalRenderer { }
}
