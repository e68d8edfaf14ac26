/*
 * Checks that audio, notice and account settings survive a restart through PlayerPrefs, and that
 * server wraps parse into props. The settings test saves, restarts with the saved file kept, then
 * corrupts the stored server text and restarts again.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
    [Fact]
    public void DefaultsThenSavedSettingsComeBackNextRun()
    {
        // A fresh start, where the base constructor deleted the file, gives these defaults.
        Assert.True(App.Account.SoundOpen);
        Assert.Equal(0.4f, AudioMgr.BGMVolume);
        Assert.Equal(1f, AudioMgr.SEVolume);
        Assert.True(App.NotiCenter.IsON);

        App.Account.ParseWrap(new AccountWrap { uid = 5, name = "ann", attachName = "a" });
        App.Account.ServerInfo = new ServerConf.ServerInfo("7");
        Run("SoundOpen false");
        Run("BGMVolume 0.5");
        App.NotiCenter.IsON = false;
        Run("SaveSetting");
        // Changing the audio after the save must not matter, because the restart applies the saved
        // SoundOpen false.
        AudioMgr.DisableBGM(false);

        Start(keepSettings: true);
        Assert.Equal("ann", App.Account.Name);
        Assert.Equal("a", App.Account.AttachName);
        Assert.True(AudioMgr.BGMDisabled);
        Assert.True(AudioMgr.SEDisabled);
        Assert.Equal(0.5f, AudioMgr.BGMVolume);
        Assert.False(App.NotiCenter.IsON);
        Assert.Equal(7, ((LoginFrame)App.UI.GetFrame(FrameID.LOGIN_FRAME)).CurServerInfo.ServerID);

        // Server text that does not parse must leave ServerInfo null without losing the other
        // saved settings.
        PlayerPrefs.SetString("serverInfo", "not a server");
        Start(keepSettings: true);
        Assert.Null(App.Account.ServerInfo);
        Assert.Equal("ann", App.Account.Name);
        Assert.False(App.Account.SoundOpen);
    }
}

public class ServerDataTests : GameTest
{
    [Fact]
    public void PropsParseTheServersData()
    {
        var wrap = new CampTeamWrap
        {
            campID = 2, icon = "i", name = "n", cleared = true,
            awardIDs = new[] { 1, 2 }, awardCounts = new[] { 3 }, itemIDs = new[] { 4 }, itemCounts = new[] { 5 }, awardHeroIDs = new[] { 6 },
            heros = new[] { new HeroWrap { heroID = 11 }, new HeroWrap { heroID = 12 } },
        };
        var camp = new CampTeamProp();
        camp.ParseWrap(wrap);
        // Changing the wrap's array afterwards must not reach the prop, so ParseWrap has to copy
        // it.
        wrap.awardIDs[0] = 99;
        Assert.Equal(new[] { 1, 2 }, camp.AwardIDs);
        Assert.Equal(new[] { 11, 12 }, camp.Heros.ConvertAll(h => h.ID));
        Assert.Same(CampConfig.dic[2], camp.Conf);
        // An unknown camp ID gives a null Conf, and parsing again replaces the heroes instead of
        // adding to them.
        wrap.campID = 9;
        camp.ParseWrap(wrap);
        Assert.Null(camp.Conf);
        Assert.Equal(2, camp.Heros.Count);

        var commodity = new CommodityProp();
        commodity.Parse(new CommodityWrap { uid = 1, item_id = 8, award_type = 3, counts = 2, price = 30 });
        // award_type 3 maps to AwardType.item.
        Assert.Equal(PlayerProp.AwardType.item, commodity.AwardType);

        var gacha = new GachaStateProp();
        gacha.Parse(new GachaWrap { gachaID = 2, isFirst = true });
        // IsPayed is the reverse of isFirst.
        Assert.False(gacha.IsPayed);
        gacha.Parse(new GachaWrap { gachaID = 2, isFirst = false });
        Assert.True(gacha.IsPayed);
    }
}
