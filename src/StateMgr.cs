/*
 * Keeps one state object per StateID, made once, and records which one is active. ActiveID stays
 * null until SetActive is called.
 */
using System.Collections.Generic;

class StateMgr
{
    private Dictionary<StateID, BaseState> states = new Dictionary<StateID, BaseState>
    {
        { StateID.LOGIN_STATE, new BaseState() },
        { StateID.HALL_STATE, new HallState() },
    };

    public StateID? ActiveID { get; private set; }

    public BaseState GetState(StateID id)
    {
        return states[id];
    }

    public void SetActive(StateID id)
    {
        ActiveID = id;
    }
}
