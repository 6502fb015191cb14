/*
 * No-argument callback that UpdateManager.Finish invokes when an update check ends.
 */
namespace Resource
{
    public delegate void UpdateFinishCallback();
}
