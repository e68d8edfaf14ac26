/*
 * Text rows from the config, looked up by ID in a static table.
 */
using System.Collections.Generic;

class TextConfig
{
    public static Dictionary<int, TextConfig> dic = new Dictionary<int, TextConfig>();

    public int id;
    public string value;
}
