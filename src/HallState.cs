using System.Collections.Generic;

class HallState : BaseState
{
    // The frames opened in the hall.
    public Stack<FrameID> UIStack { get; private set; } = new Stack<FrameID>();
}
