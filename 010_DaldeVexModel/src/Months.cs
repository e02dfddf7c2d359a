/*
 * Months numbered 1 to 12 by their calendar numbers, with All set to 15.
 */
namespace DaldeVex.Model
{
    public enum Months
    {
        Jan = 01,
        Feb = 02,
        Mar = 03,
        Apr = 04,
        May = 05,
        Jun = 06,
        Jul = 07,
        Aug = 08,
        Sep = 09,
        Oct = 10,
        Nov = 11,
        Dec = 12,
        All = 15
    }
}
