/*
 * Writes a game message to the engine's debug log.
 */
using UnityEngine;

static class Logger
{
    public static void LogMsg(string msg)
    {
        Debug.Log(msg);
    }
}
