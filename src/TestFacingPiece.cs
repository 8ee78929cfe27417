/*
 * Test piece that starts facing North and reports that facing. OnChangeFacing is an empty hook
 * that subclasses may override.
 */
namespace EvlaTix.BoardGameToolkit
{
    class TestFacingPiece : Piece, IFacing<OrthogonalDirections>
    {
        OrthogonalDirections currentFacing = OrthogonalDirections.North;
        
        public OrthogonalDirections GetFacing()
        {
            return currentFacing;
        }

        public virtual void OnChangeFacing()
        {
        }
    }
}
