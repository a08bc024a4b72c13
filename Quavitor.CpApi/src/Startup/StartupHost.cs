/*
 * Declares an empty StartupHost class with no members or behaviour.
 */
namespace Startup
{
    class StartupHost
    {
    }
}
