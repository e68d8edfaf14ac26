/*
 * Builds the game's shared managers as statics in Awake and loads the text and camp configs from
 * tab-separated resources. It then restores saved settings, gives the saved server to the login
 * frame and starts the platform. The login frame gets ServerInfo only after LoadSetting has read
 * it.
 */
using System;
using System.Linq;
using UnityEngine;

class App : MonoBehaviour
{
    public static NotiCenter NotiCenter { get; private set; }
    public static UIMgr UI { get; private set; }
    public static GameServer RPC { get; private set; }
    public static PlayerProp Prop { get; private set; }
    public static StateMgr State { get; private set; }
    public static PlatMgr Plat { get; private set; }
    public static AccountProp Account { get; private set; }

    void Awake()
    {
        NotiCenter = new NotiCenter();
        UI = new UIMgr();
        RPC = new GameServer();
        Prop = new PlayerProp();
        State = new StateMgr();
        Plat = new PlatMgr();
        Account = new AccountProp();
        foreach (var row in LoadRows("Config/TextConfig"))
        {
            // A repeated ID overwrites the earlier row, and a non-numeric first column throws from
            // int.Parse. The tables are static, so entries from an earlier run in the same process
            // remain.
            TextConfig.dic[int.Parse(row[0])] = new TextConfig { id = int.Parse(row[0]), value = row[1] };
        }
        foreach (var row in LoadRows("Config/CampConfig"))
        {
            CampConfig.dic[int.Parse(row[0])] = new CampConfig { id = int.Parse(row[0]), name = row[1] };
        }
        Account.LoadSetting();
        ((LoginFrame)UI.GetFrame(FrameID.LOGIN_FRAME)).CurServerInfo = Account.ServerInfo;
        Plat.Init();
    }

    // A config is a row a line, its columns split by a tab.
    static string[][] LoadRows(string path)
    {
        var asset = (TextAsset)Resources.Load(path, typeof(TextAsset));
        // Example: "5\tabc" gives ["5", "abc"]. TrimEntries also strips the \r of CRLF lines, and
        // blank lines are dropped.
        return asset.text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(line => line.Split('\t')).ToArray();
    }
}
