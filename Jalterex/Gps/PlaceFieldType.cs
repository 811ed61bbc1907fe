/*
 * Kinds of address field, from country and regions down to streets, ZIP code and roads; None is
 * zero.
 */
namespace Jalterex.Gps
{
    public enum PlaceFieldType
    {
        None,
        Country,
        Region1,
        Region2,
        Region3,
        City,
        SmallTown,
        Settlement,
        Street,
        Address,
        ZIP,
        CityDistrict,
        Road1,
        Road2,
        Road3
    }
}
