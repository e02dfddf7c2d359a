/*
 * Lock input modes. PinAndProx is 3, the sum of PinOnly and ProxOnly.
 */
namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Lock interface
    /// </summary>
    public enum LockInterface
    {
        Undefined = 0,
        PinOnly = 1,
        ProxOnly = 2,
        PinAndProx = 3,
        SwipeOnly = 4
    }
}
