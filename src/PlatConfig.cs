/*
 * Shared constants: the Resources path of the platform prefab and the payment result names.
 */
using UnityEngine;

public class PlatConfig
{
    public const string PLAT_OBJ_NAME = "NowPlat/PlatObj";

    public enum PayResult { success, fail, cancel, none };
}
