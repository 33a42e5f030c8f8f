/*
 * Checks TimerManager built by Program.Build, stepping whole seconds with Frame and reading the
 * timer text, active flags and arrow facing.
 */
using UnityEngine;
using Xunit;
using N = System.Numerics;

public class TimerManagerTests
{
    /// <summary>
    /// One flag per checkpoint, true where it is active.
    /// </summary>
    static bool[] Marks(TimerManager timer) => System.Array.ConvertAll(timer.checkpoints, c => c.activeSelf);

    [Fact]
    public void StartShowsAMinuteAndTicksAfterThreeSeconds()
    {
        var timer = Program.Build();
        Assert.Equal(new[] { true, false, false }, Marks(timer));
        timer.Frame(2);
        Assert.Equal("01:00", timer.timeText.text);
        timer.Frame(1);
        Assert.Equal("00:59", timer.timeText.text);
    }

    [Fact]
    public void CheckpointAddsTimeAndTheLastStopsTheRun()
    {
        var timer = Program.Build();
        timer.nextPoint();
        Assert.Equal(new[] { false, true, false }, Marks(timer));
        timer.nextPoint();
        timer.nextPoint();
        // Five more seconds after the third checkpoint; the text must still read 01:40.
        timer.Frame(5);
        Assert.Equal("01:40", timer.timeText.text);
        Assert.False(timer.timeText.gameObject.activeSelf || timer.arrow.activeSelf);
    }

    [Fact]
    public void RunningOutPausesBehindTheDiePanelUntilRespawn()
    {
        var timer = Program.Build();
        var body = timer.bike.GetComponent<Rigidbody>();
        // Sets both position and velocity to (9,0,0), so the respawn checks below see them change.
        body.velocity = timer.bike.transform.position = new Vector3 { x = 9 };
        // More one-second frames than the 01:00 shown at start, so the clock runs out.
        for (int i = 0; i < 65; i++) timer.Frame(1);
        Assert.Equal("00:00", timer.timeText.text);
        Assert.True(timer.panelDie.activeSelf && Time.timeScale == 0);

        timer.resurect();
        Assert.False(timer.panelDie.activeSelf);
        Assert.Equal(timer.resPoint.position, timer.bike.transform.position);
        Assert.Equal(Vector3.zero, body.velocity);
        Assert.Equal("01:40", timer.timeText.text);
        Assert.Equal(new[] { true, false, false }, Marks(timer));
        timer.Frame(1);
        Assert.Equal("01:39", timer.timeText.text);
    }

    [Fact]
    public void ArrowFacesTheMarkedCheckpointAfterAFrame()
    {
        var timer = Program.Build();
        timer.Frame(1);
        // The arrow sits at the origin and the first checkpoint at (1,2,3), so its facing should
        // be (1,2,3)/√14.
        Assert.True(N.Vector3.Distance(N.Vector3.Normalize(new(1, 2, 3)), Program.Facing(timer.arrow)) < 1e-5f);
    }
}
