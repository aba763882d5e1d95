using UnityEngine;
using Xunit;

public class SwapTests : Host
{
    [Fact]
    public void ClickSwapsTheShownAndTheHiddenObject()
    {
        GameObject shown = new GameObject("shown");
        GameObject hidden = new GameObject("hidden");
        hidden.SetActive(false);
        ActiveInactive swap = shown.AddComponent<ActiveInactive>();
        swap.targetGameObject = hidden;
        swap.selfGameObject = shown;

        shown.SendMessage("OnMouseDown");
        Assert.False(shown.activeSelf);
        Assert.True(hidden.activeSelf);

        shown.SendMessage("OnMouseDown");
        Assert.True(shown.activeSelf);
        Assert.False(hidden.activeSelf);
    }
}
