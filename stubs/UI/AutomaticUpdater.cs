// Stand-in for wyDay's AutomaticUpdater control: only the type, as nothing in PellaTro uses it.
namespace wyDay.Controls
{
    public class AutomaticUpdater : System.Windows.Forms.Control
    {
    }
}
