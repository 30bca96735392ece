/*
 * Four targets numbered 1 to 4; default zero is not a defined member.
 */
namespace BatMes.Enums
{
    public enum UrlTarget
    {
        Self = 1,
        Blank = 2,
        Parent = 3,
        Top = 4,
    }
}
