namespace DaldeVex.Model
{
    public partial class DaldeVexStatic
    {
    }
}
