/*
 * Entry component for this namespace, inheriting all behaviour from MainApp.
 */
namespace Dalmedex.NX
{
    public class Main : Game.Brivotra.MainApp
    {
    }
}
