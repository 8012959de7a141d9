/*
 * Three photo size choices stored as ints, starting at zero.
 */
namespace ZenneVio.RenmeVex.OpenPhotoTool
{
    public enum PhotoSize : int
    {
        Small = 0,
        Middle = 1,
        Big = 2
    }
}
