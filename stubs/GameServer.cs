// Stand-in for the game's server: each request is logged and kept, and answers nothing.
// The server's answer to login91 reaches the platform object as PlatLoginResp, sent by the host.
using System.Collections.Generic;
using UnityEngine;

class GameServer
{
    internal readonly List<string> calls = new List<string>();

    // One server serves both remotes.
    public GameServer Remote { get { return this; } }
    public GameServer PlatRemote { get { return this; } }

    public void playerAuth(string uid, string version, string os, bool isPlat, string platName, params string[] extra)
    {
        Keep("playerAuth", uid, version, os, isPlat, platName, string.Join(", ", extra));
    }

    public void playerLogout()
    {
        Keep("playerLogout");
    }

    public void login91(string session, string uid)
    {
        Keep("login91", session, uid);
    }

    private void Keep(string request, params object[] args)
    {
        var call = request + "(" + string.Join(", ", args) + ")";
        Debug.Log("server " + call);
        calls.Add(call);
    }
}
