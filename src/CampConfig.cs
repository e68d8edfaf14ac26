/*
 * Camp rows from the config, looked up by ID in a static table.
 */
using System.Collections.Generic;

class CampConfig
{
    public static Dictionary<int, CampConfig> dic = new Dictionary<int, CampConfig>();

    public int id;
    public string name;
}
