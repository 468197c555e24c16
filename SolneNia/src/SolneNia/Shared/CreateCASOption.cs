/*
 * CAS creation options; the three members match the first three of CloneRenumberOption in name and
 * number.
 */
namespace SolneNia.Shared
{
    public enum CreateCASOption
    {
        Standalone,
        SharedPrototype,
        Override,
    }
}
