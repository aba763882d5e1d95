using UnityEngine;
using Xunit;

public class MoveTests : Host
{
    private static readonly Vector3 Mouse = new Vector3(600f, 450f, 0f);

    [Fact]
    public void DragFollowsTheMouseAndSnapsBack()
    {
        GameObject item = new GameObject("item");
        item.transform.position = new Vector3(1f, 2f, 0f);
        item.AddComponent<Drag>().gameObject = item.transform;

        Input.mousePosition = Mouse;
        Send(item, "OnMouseDown", "OnMouseDrag");
        Near(Camera.main.ScreenToWorldPoint(new Vector3(600f, 450f, 1f)), item.transform.position);

        Send(item, "OnMouseUp");
        Near(new Vector3(1f, 2f, -1f), item.transform.position);
    }

    [Fact]
    public void BagDragsItsFirstItemOnceOpenedAndNothingWhenEmpty()
    {
        GameObject key = new GameObject("key");
        GameObject coin = new GameObject("coin");
        key.transform.position = new Vector3(1f, 1f, 0f);
        GameObject bagObject = new GameObject("bag");
        Bag bag = bagObject.AddComponent<Bag>();
        bag.objectsIn = new[] { null, key.transform, coin.transform };
        Send(bagObject, "Start");
        Input.mousePosition = Mouse;

        Send(bagObject, "OnMouseDown", "OnMouseDrag");
        Near(new Vector3(1f, 1f, 0f), key.transform.position);

        Send(bagObject, "StartIndex", "OnMouseDown", "OnMouseDrag");
        Near(Camera.main.ScreenToWorldPoint(new Vector3(600f, 450f, 1f)), key.transform.position);
        Near(new Vector3(0f, 0f, 0f), coin.transform.position);
        Send(bagObject, "OnMouseUp");
        Near(new Vector3(1f, 1f, -1f), key.transform.position);

        bag.objectsIn[1] = null;
        bag.objectsIn[2] = null;
        Send(bagObject, "OnMouseDown", "OnMouseDrag", "OnMouseUp");
        Near(new Vector3(1f, 1f, -1f), key.transform.position);
    }

    [Fact]
    public void BagItemOnTargetPlaysFramesThenLeavesTheBag()
    {
        GameObject item = new GameObject("item") { tag = "Key" };
        GameObject bagObject = new GameObject("bag");
        Bag bag = bagObject.AddComponent<Bag>();
        bag.objectsIn = new[] { item.transform, null, null };
        GameObject self = new GameObject("self") { tag = "Key" };
        self.SetActive(false);
        self.AddComponent<OutOfBag>().bag = bagObject;
        GameObject shownAfter = new GameObject("shownAfter");
        shownAfter.SetActive(false);
        GameObject target = Sprite("target");
        ChangeTexture change = target.AddComponent<ChangeTexture>();
        change.frames = Frames(3);
        change.framesPerSecond = 10f;
        change.SelfGameObject = self;
        change.ActiveGameObject = shownAfter;
        change.ActiveSetActive = true;
        change.selfSetActive = true;
        Send(target, "Awake");
        Texture before = Shown(target);

        Time.time = 0.25f;
        target.SendMessage("OnCollisionStay2D", new Collision2D { gameObject = new GameObject("stone") });
        Assert.Same(before, Shown(target));

        Time.time = 1f;
        Send(target, "OnCollisionEnter2D");
        Collision2D contact = new Collision2D { gameObject = item };
        Time.time = 1.15f;
        target.SendMessage("OnCollisionStay2D", contact);
        Assert.Same(change.frames[1], Shown(target));
        Assert.True(bag.letDrag);

        Time.time = 2f;
        Send(target, "OnCollisionEnter2D");
        Time.time = 2.05f;
        target.SendMessage("OnCollisionStay2D", contact);
        Assert.Same(change.frames[0], Shown(target));

        Time.time = 2.25f;
        target.SendMessage("OnCollisionStay2D", contact);
        Assert.Same(change.frames[2], Shown(target));
        Assert.Null(bag.objectsIn[0]);
        Assert.False(bag.letDrag);
        Assert.True(shownAfter.activeSelf);
        Assert.True(self.activeSelf);
        Assert.False(item.activeSelf);
    }
}
