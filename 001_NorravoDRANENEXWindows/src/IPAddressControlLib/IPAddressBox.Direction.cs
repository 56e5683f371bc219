/*
 * Three internal option enums: Forward/Reverse, None/All, and None/Trim/Home/End.
 */
namespace IPAddressControlLib
{
    internal enum Direction { Forward, Reverse }
    internal enum Selection { None, All }
    internal enum Action { None, Trim, Home, End }
}
