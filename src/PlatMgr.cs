/*
 * Creates the platform object and routes its callbacks into the game. Init loads the prefab from
 * Resources, instantiates it, registers this class's handlers on its BasePlatFunc and fetches the
 * IPlatFuncs through GetPlatFunc; if the prefab is missing, both properties stay null. The
 * handlers react to payment outcomes, to an account switch by resetting the game to the login
 * state, and to a quit request.
 */
using UnityEngine;

class PlatMgr
{
    public IPlatFuncs platFunc
    {
        get;
        private set;
    }
    public BasePlatFunc basePlatFunc
    {
        get;
        private set;
    }

    public void Init()
    {
        //从cs预设中读出PlatObj对象，并绑定Mono
        Object obj = Resources.Load(PlatConfig.PLAT_OBJ_NAME, typeof(Object));
        if (obj != null)
        {
            GameObject go = (GameObject)Object.Instantiate(obj);
            // Drops the "(Clone)" suffix Unity adds, so the name M91Manager later passes to the
            // activity matches the prefab name.
            go.name = obj.name;
            var baseFunc = go.GetComponent<BasePlatFunc>();
            baseFunc.SetLoginCallBack(OnPlatLoginCallBack);
            baseFunc.SetPayCallBack(OnPlatPayCallBack);
            baseFunc.SetSwitchCallBack(OnPlatSwitchCallBack);
            baseFunc.SetResumeCallBack(OnPlatResumeCallBack);
            baseFunc.SetQuitCallBack(OnPlatQuitCallBack);
            this.basePlatFunc = baseFunc;
            this.platFunc = go.GetComponent<GetPlatFunc>().Get();
        }
    }

    void OnPlatLoginCallBack(string uid)
    {
    }

    void OnPlatPayCallBack(PlatConfig.PayResult payResult)
    {
        // Success does nothing here; fail and cancel show the message from text entry 702 or 703
        // and close the loading frame, and none only closes it.
        switch (payResult)
        {
            case PlatConfig.PayResult.success:
                {
                    break;
                }
            case PlatConfig.PayResult.fail:
                {
                    MsgFrame.ActiveOK(TextConfig.dic[702].value, null);
                    App.UI.DeActive(FrameID.SLOADING_FRAME);
                    break;
                }
            case PlatConfig.PayResult.cancel:
                {
                    MsgFrame.ActiveOK(TextConfig.dic[703].value, null);
                    App.UI.DeActive(FrameID.SLOADING_FRAME);
                    break;
                }
            case PlatConfig.PayResult.none:
                {
                    App.UI.DeActive(FrameID.SLOADING_FRAME);
                    break;
                }
        }
    }

    /// <summary>
    /// The server is told of the logout and local props, tutorial, hints and frames are cleared
    /// before the state moves back to login. HALL_STATE must be registered, or hallState is null
    /// and the UIStack access throws.
    /// </summary>
    void OnPlatSwitchCallBack(string msg)
    {
        Debug.Log("OnPlatSwitchCallBack(" + msg + ")");
        App.RPC.Remote.playerLogout();
        App.Prop.Clear();
        tutorial.Singleton<tutorial.TutorialManager>.Get().Clear();
        App.UI.HideHint(true);
        App.UI.DeActiveAll(FrameID.HALL_FRAME);
        StageInfoFrame stageInfo = App.UI.GetFrame(FrameID.STAGE_INFO_FRAME) as StageInfoFrame;
        if (stageInfo != null)
        {
            stageInfo.RefillIconAndRefresh();
        }
        RunestoneFrame runeFrame = App.UI.GetFrame(FrameID.RUNESTONE_FRAME) as RunestoneFrame;
        if (runeFrame != null)
        {
            runeFrame.SetReFillBag();
        }
        HallState hallState = App.State.GetState(StateID.HALL_STATE) as HallState;
        hallState.UIStack.Clear();
        App.State.SetActive(StateID.LOGIN_STATE);
    }

    void OnPlatResumeCallBack()
    {
    }

    void OnPlatQuitCallBack()
    {
        Application.Quit();
    }
}
