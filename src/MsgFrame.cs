/*
 * Writes the text into the one shared message frame and opens it, replacing any earlier text.
 */
using System;

class MsgFrame : BaseFrame
{
    public string Text { get; private set; }

    public static void ActiveOK(string text, Action onOK)
    {
        var frame = (MsgFrame)App.UI.GetFrame(FrameID.MSG_FRAME);
        frame.Text = text;
        frame.IsActive = true;
    }
}
