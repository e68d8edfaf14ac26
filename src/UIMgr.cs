/*
 * Keeps one frame object per FrameID, made once, plus a flag for hidden hints. Callers switch
 * frames on and off through it.
 */
using System.Collections.Generic;

class UIMgr
{
    private Dictionary<FrameID, BaseFrame> frames = new Dictionary<FrameID, BaseFrame>
    {
        { FrameID.LOGIN_FRAME, new LoginFrame() },
        { FrameID.SLOADING_FRAME, new BaseFrame() },
        { FrameID.HALL_FRAME, new BaseFrame() },
        { FrameID.STAGE_INFO_FRAME, new StageInfoFrame() },
        { FrameID.RUNESTONE_FRAME, new RunestoneFrame() },
        { FrameID.MSG_FRAME, new MsgFrame() },
    };

    public bool IsHintHidden { get; private set; }

    public BaseFrame GetFrame(FrameID id)
    {
        // An ID with no entry throws KeyNotFoundException.
        return frames[id];
    }

    public void DeActive(FrameID id)
    {
        frames[id].IsActive = false;
    }

    /// <summary>
    /// Turns off every frame except the kept one and leaves that one as it was, without opening it.
    /// </summary>
    public void DeActiveAll(FrameID keep)
    {
        foreach (var pair in frames)
        {
            if (pair.Key != keep)
            {
                pair.Value.IsActive = false;
            }
        }
    }

    public void HideHint(bool hide)
    {
        IsHintHidden = hide;
    }
}
