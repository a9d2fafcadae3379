/*
 * Delegate signature for handlers that get an Entrepreneur.World.Project.
 */
namespace Entrepreneur.UI.Project
{
    public delegate void ProjectDelegate(Entrepreneur.World.Project project);
}
