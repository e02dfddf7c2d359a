/*
 * Two authentication kinds with implicit values: typeOpenedNone is 0 and typeShared is 1.
 */
namespace DaldeVex.Model.Helpers
{
    public enum AuthenticationTypes
    {
        typeOpenedNone,
        typeShared
    }
}
