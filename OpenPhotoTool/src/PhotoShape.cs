/*
 * Photo outline choices, numbered from zero upward.
 */
namespace ZenneVio.RenmeVex.OpenPhotoTool
{
    public enum PhotoShape
    {
        Heart = 0,
        Oval = 1,
        Sequare = 2,
        Rectangle = 3,
    }
}
