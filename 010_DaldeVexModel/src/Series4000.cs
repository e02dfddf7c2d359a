/*
 * Four models with implicit values, from DL4100 at 0 through PDL4500 at 3.
 */
namespace DaldeVex.Model
{
    /// <summary>
    /// Series 4000
    /// </summary>
    public enum Series4000
    {
        DL4100 = 0,
        DL4500,
        PDL4100,
        PDL4500
    }
}
