/*
 * Declares the SelectCallback signature, which passes one untyped object parameter.
 */
namespace Game.Brivotra
{
    public delegate void SelectCallback(object param);
}
