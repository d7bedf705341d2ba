/*
 * Declares an empty Controller class that has no members or behavior.
 */
namespace ArrayDiscoveryGUI.control
{
    class Controller
    {
    }
}
