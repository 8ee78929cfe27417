/*
 * Scratch code that stores South in an int and fetches the full OrthogonalDirections list.
 */
namespace EvlaTix.BoardGameToolkit
{
    class QuickTest
    {
        void foo()
        {
            int dir = OrthogonalDirections.South;


            var dirList = OrthogonalDirections.ListAll();
        }
    }
}
