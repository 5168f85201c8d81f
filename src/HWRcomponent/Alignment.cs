/*
 * None plus six corner or middle positions, numbered implicitly from zero.
 */
namespace HWRcomponent
{
    public enum Alignment {None, LeftTop, RightTop, LeftBot, RightBot, MiddleTop, MiddleBot};
}
