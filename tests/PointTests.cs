using System;
using Fungus;
using UnityEngine;
using Xunit;

public class PointTests : Host
{
    private readonly GameObject ending = new GameObject("ending");
    private readonly GameObject humility = Sprite("humility");
    private readonly Func<int> scdClicks;
    private readonly Func<int> agressiveClicks;

    public PointTests()
    {
        FinalCount final = ending.AddComponent<FinalCount>();
        final.scdClick = new GameObject("scd");
        final.agressiveClick = new GameObject("agressive");
        final.humilityClick = humility;
        scdClicks = Listen(final.scdClick);
        agressiveClicks = Listen(final.agressiveClick);
        Gif(humility, 3);
    }

    private static void Click(int times, bool scd = false, bool agressive = false, bool humility = false)
    {
        PointCounter counter = new GameObject("choice").AddComponent<PointCounter>();
        counter.Scd = scd;
        counter.Agressive = agressive;
        counter.Humility = humility;
        for (int i = 0; i < times; i++)
            Send(counter.gameObject, "OnMouseDown");
    }

    [Fact]
    public void ClicksAddAPointForEachFlagAndRestartClearsThem()
    {
        Click(3, scd: true, agressive: true, humility: true);
        Send(ending, "Count");
        Assert.Equal(1, scdClicks());

        Send(new GameObject("restart").AddComponent<Restart>().gameObject, "OnMouseDown");
        Send(ending, "Count");
        Assert.Equal(1, scdClicks());
        Assert.Equal(0, agressiveClicks());
        Click(1, agressive: true);
        Send(ending, "Count");
        Assert.Equal(1, agressiveClicks());
    }

    [Fact]
    public void EndingWantsExactlyThreeScdThenMoreAggressionElseHumility()
    {
        Click(4, scd: true);
        Click(1, agressive: true, humility: true);
        Send(ending, "Count");
        Time.time = 0.15f;
        Send(humility, "Update");
        Assert.Equal(0, scdClicks() + agressiveClicks());
        Assert.Equal("frame1", Shown(humility).name);

        Click(1, agressive: true);
        Send(ending, "Count");
        Assert.Equal(0, scdClicks());
        Assert.Equal(1, agressiveClicks());
    }
}

public class PuzzleTests : Host
{
    // Opens the totals that PointCounter keeps to itself.
    private class Points : PointCounter
    {
        public static int Scd => ScdPoint;
    }

    private static (GameObject puzzle, GameObject panel, EndPuzzle end) Puzzle(int pieces, bool withPoint)
    {
        GameObject puzzle = new GameObject("puzzle");
        for (int i = 0; i < pieces; i++)
            new GameObject("piece" + i).transform.parent = puzzle.transform;
        GameObject panel = new GameObject("done");
        panel.SetActive(false);
        if (withPoint)
        {
            GameObject point = new GameObject("Point");
            point.AddComponent<PointCounter>().Scd = true;
            point.transform.parent = panel.transform;
        }
        EndPuzzle end = new GameObject("end").AddComponent<EndPuzzle>();
        end.myPuzzle = puzzle;
        end.DonePanel = panel;
        Send(end.gameObject, "Start");
        return (puzzle, panel, end);
    }

    [Fact]
    public void PieceDraggedNearItsFormSnapsAndFinishesThePuzzle()
    {
        (GameObject puzzle, GameObject panel, EndPuzzle end) = Puzzle(1, false);
        GameObject piece = puzzle.transform.Find("piece0").gameObject;
        piece.transform.localPosition = new Vector3(100f, 100f, 0f);
        GameObject form = new GameObject("form");
        form.transform.position = new Vector3(500f, 400f, 0f);
        piece.AddComponent<MovePuzzle>().form = form;

        Input.mouseButtonDownThisFrame = 0;
        Input.mousePosition = new Vector3(110f, 120f, 0f);
        Send(piece, "OnMouseDown");
        Input.mousePosition = new Vector3(400f, 350f, 0f);
        Send(piece, "Update");
        Near(new Vector3(390f, 330f, 0f), piece.transform.localPosition);

        Send(piece, "OnMouseUp");
        Near(form.transform.position, piece.transform.position);
        Send(end.gameObject, "Update");
        Assert.True(panel.activeSelf);
        Assert.False(puzzle.activeSelf);
    }

    [Fact]
    public void PieceCountsOnceAndOnlyWithin150OfItsForm()
    {
        GameObject form = new GameObject("form");
        MovePuzzle far = new GameObject("far").AddComponent<MovePuzzle>();
        far.form = form;
        far.transform.localPosition = new Vector3(100f, 151f, 0f);
        Send(far.gameObject, "OnMouseUp");
        Assert.Equal(0, EndPuzzle.myElement);

        MovePuzzle near = new GameObject("near").AddComponent<MovePuzzle>();
        near.form = form;
        near.transform.localPosition = new Vector3(150f, -150f, 0f);
        Send(near.gameObject, "OnMouseUp", "OnMouseUp");
        Assert.Equal(1, EndPuzzle.myElement);
    }

    [Fact]
    public void PanelWithAPointKeepsThePuzzleAndGivesThePointOnce()
    {
        (GameObject puzzle, GameObject panel, EndPuzzle end) = Puzzle(2, true);
        EndPuzzle.AddElement();
        Send(end.gameObject, "Update");
        Assert.False(panel.activeSelf);

        EndPuzzle.AddElement();
        Send(end.gameObject, "Update");
        Assert.True(panel.activeSelf);
        Assert.True(puzzle.activeSelf);
        Assert.Equal(1, Points.Scd);

        EndPuzzle.AddElement();
        EndPuzzle.AddElement();
        Send(end.gameObject, "Update");
        Assert.Equal(1, Points.Scd);
    }
}
