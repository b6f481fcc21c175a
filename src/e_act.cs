/*
 * Action kinds for a waypoint; NONE is its only member.
 */
namespace RALLERO
{
    //航点动作
    public enum e_act
    {
        NONE
    }
}
