/*
 * Location kinds for a file path; unlike its neighbours, this enum is not a data contract type.
 */
namespace Bramedor.BTS.Service
{
    public enum FilePathType
    {
        /// <summary>
        /// Numbering starts at 1, so default(FilePathType) is 0, which names no member.
        /// </summary>
        Local = 1,
        Lan =2,
        Url =3,
    }
}
