/*
 * Contract for reversible commands: Exetuce applies a change, UnExetuce reverses it.
 */
namespace WorkSpaceMoudel
{
    public interface ICommand
    {
        bool Exetuce();
        bool UnExetuce();
    }
}
