using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlatformTests : GameTest
{
    [Fact]
    public void StartBindsThePlatformObjectFromThePrefab()
    {
        Assert.Equal(new[] { "Init(PlatObj)" }, Activity.calls);
        var platObj = GameObject.Find("PlatObj");
        Assert.Same(platObj.GetComponent<M91Manager>(), App.Plat.platFuc);
        Assert.Same(App.Plat.platFuc, App.Plat.basePlatFuc);
    }
}
