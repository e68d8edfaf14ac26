/*
 * Drives the platform object through Run lines and SendMessage. It then checks the calls recorded
 * by the activity object and by App.RPC. Each test starts from a new scene and a new activity set
 * up by GameTest, so the activity's calls begin with the Init made at start.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlatformTests : GameTest
{
    [Fact]
    public void StartBindsThePlatformObjectFromThePrefab()
    {
        // Start must call Init with the platform object's name, which is how SDK answers find that
        // object again.
        Assert.Equal(new[] { "Init(PlatObj)" }, Activity.calls);
        var platObj = GameObject.Find("PlatObj");
        // platFunc and basePlatFunc must be one component: the one on the scene object PlatObj.
        Assert.Same(platObj.GetComponent<M91Manager>(), App.Plat.platFunc);
        Assert.Same(App.Plat.platFunc, App.Plat.basePlatFunc);
    }

    [Fact]
    public void LoginReachesTheSdkAndThenTheServer()
    {
        Run("LoginPlat");
        Assert.Equal("Login()", Activity.calls.Last());
        // Neither a result without a session nor one with an empty UID may log in; only
        // "uid,session" does.
        Run("LoginCallBack 1001");
        Run("LoginCallBack ,s1");
        Assert.False(App.Plat.basePlatFunc.isLogined());

        GameObject.Find("PlatObj").SendMessage("LoginCallBack", "1001,s1");
        Assert.True(App.Plat.basePlatFunc.isLogined());
        Assert.Equal("1001", App.Plat.basePlatFunc.GetUID());
        Run("LoginServer");
        // A false answer to login91 must send no playerAuth and show no toolbar. A true answer
        // sends playerAuth with the UID and platform name, then shows the toolbar.
        Run("PlatLoginResp false");
        Assert.Equal(new[] { "login91(s1, 1001)" }, App.RPC.calls);
        Assert.DoesNotContain("ShowToolBar(True)", Activity.calls);

        Run("PlatLoginResp true");
        Assert.Equal("playerAuth(1001, " + SysConf.VERSION + ", andorid, True, 91_Android, 1, , , , , )", App.RPC.calls.Last());
        Assert.Equal("ShowToolBar(True)", Activity.calls.Last());
    }

    [Theory]
    [InlineData("fail", 702)]
    [InlineData("cancel", 703)]
    [InlineData("none", 0)]
    public void PayAnswerShowsItsMessageAndClosesLoading(string answer, int textID)
    {
        ((LoginFrame)App.UI.GetFrame(FrameID.LOGIN_FRAME)).CurServerInfo = new ServerConf.ServerInfo("7");
        App.UI.GetFrame(FrameID.SLOADING_FRAME).IsActive = true;
        // Pay answers at once through SendMessage, so the loading frame closes and any message
        // opens within the Pay line. Answer "fail" gives text 702, "cancel" gives 703, and "none"
        // gives no message.
        if (answer != "fail")
        {
            Activity.payAnswer = answer; // the billing stand-in answers unpaid unless told otherwise
        }
        Run("SetPay 4242 1 30 Gems Pack");
        Run("Pay p77");

        // The final 7 is the server ID set on the login frame above.
        Assert.Equal("Pay(p77, 4242, Gems, 30, 30, 1, 7)", Activity.calls.Last());
        Assert.False(App.UI.GetFrame(FrameID.SLOADING_FRAME).IsActive);
        var message = (MsgFrame)App.UI.GetFrame(FrameID.MSG_FRAME);
        Assert.Equal(textID != 0, message.IsActive);
        if (textID != 0)
        {
            Assert.Equal(TextConfig.dic[textID].value, message.Text);
        }

        PlatConfig.PayResult? heard = null;
        ((M91Manager)App.Plat.platFunc).SetPayCallBack(result => heard = result);
        Run("PayCallBack " + answer);
        Assert.Equal(Enum.Parse<PlatConfig.PayResult>(answer), heard);
    }

    [Fact]
    public void SwitchAccountReturnsToLogin()
    {
        // Every store is filled, every frame opened and a hall frame pushed, so the checks can
        // show each one reset.
        App.Prop.CampTeams.Add(new CampTeamProp());
        App.Prop.Commodities.Add(new CommodityProp());
        App.Prop.GachaStates.Add(new GachaStateProp());
        tutorial.Singleton<tutorial.TutorialManager>.Get().DoneSteps.Add(1);
        foreach (var id in Enum.GetValues<FrameID>())
        {
            App.UI.GetFrame(id).IsActive = true;
        }
        var hall = (HallState)App.State.GetState(StateID.HALL_STATE);
        hall.UIStack.Push(FrameID.STAGE_INFO_FRAME);
        App.State.SetActive(StateID.HALL_STATE);

        Run("SwitchCallBack x");

        // The switch must log out on the server and reset each store. It must leave only the hall
        // frame open, mark two frames to refill and return to the login state.
        Assert.Equal(new[] { "playerLogout()" }, App.RPC.calls);
        Assert.Empty(App.Prop.CampTeams);
        Assert.Empty(App.Prop.Commodities);
        Assert.Empty(App.Prop.GachaStates);
        Assert.Empty(tutorial.Singleton<tutorial.TutorialManager>.Get().DoneSteps);
        Assert.True(App.UI.IsHintHidden);
        Assert.Equal(new[] { FrameID.HALL_FRAME }, Enum.GetValues<FrameID>().Where(id => App.UI.GetFrame(id).IsActive));
        Assert.True(((StageInfoFrame)App.UI.GetFrame(FrameID.STAGE_INFO_FRAME)).NeedRefillIcon);
        Assert.True(((RunestoneFrame)App.UI.GetFrame(FrameID.RUNESTONE_FRAME)).NeedRefillBag);
        Assert.Empty(hall.UIStack);
        Assert.Equal(StateID.LOGIN_STATE, App.State.ActiveID);
    }

    [Fact]
    public void QuitEscapeAndResume()
    {
        // Escape only asks the SDK to quit; the SDK's QuitCallBack is what sets
        // Application.isQuitting.
        Run("Escape");
        Assert.Equal("Quit()", Activity.calls.Last());
        Assert.False(Application.isQuitting);
        Run("QuitCallBack");
        Assert.True(Application.isQuitting);

        // The resume delegate is private, so reflection reads it.
        var resume = typeof(BasePlatFunc).GetField("resumeCallBackDelegate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        Assert.Equal("OnPlatResumeCallBack", ((Action)resume.GetValue(App.Plat.basePlatFunc)).Method.Name);
        Run("ResumeCallBack");
    }

    [Fact]
    public void SdkScreensAndPlatformInfo()
    {
        foreach (var line in new[] { "Logout", "Invite", "Share", "ShowToolBar false", "ShowInfo", "ShowAccountManager", "Bind", "ShowOtherPlayer" })
        {
            Run(line);
        }
        // Skip(1) drops the Init from start. Some calls reach the SDK under another name, e.g.
        // Bind becomes showBindPhone.
        Assert.Equal(new[] { "Loginout()", "CreateFriendActivity()", "CreateShareActivity()", "ShowToolBar(False)", "ShowInfo()", "ShowAccountManager()", "showBindPhone()", "showWhoPlay()" }, Activity.calls.Skip(1));
        // The split drops the frames part that Run appends.
        Assert.Equal("=> 91_Android\n", Run("GetPlatName").Split("frames")[0]);
        Assert.True(App.Plat.platFunc.isPlat());

        Run("SetParameter hero 1");
        // Run passes an object parameter as raw text, so the second set leaves the string "2".
        // ClearParams then removes it, and a read gives null.
        Run("SetParameter hero 2");
        Assert.Equal("2", App.Plat.platFunc.GetParameter("hero"));
        Run("ClearParams");
        Assert.Null(App.Plat.platFunc.GetParameter("hero"));
    }

    [Fact]
    public void PushGoesThroughTheActivity()
    {
        var plat = App.Plat.basePlatFunc;
        // The registration ID is empty until push is on, and turning push off empties it again.
        Assert.Empty(plat.QueryRegistrationID());
        Run("SetJPushStatus true");
        Assert.NotEmpty(plat.QueryRegistrationID());
        Run("SetJPushStatus false");
        Assert.Empty(plat.QueryRegistrationID());

        Run("ScheduleNotification 60000 n1 Title Body");
        Assert.Contains("ScheduleNotification(60000, n1, Title, Body)", Activity.calls);
        Assert.Equal(Activity.packageName, plat.QueryBundleID());
    }
}
