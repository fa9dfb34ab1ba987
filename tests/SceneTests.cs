/*
 * Each test builds a new scene through Run and checks the two lines printed per frame: the row of
 * what OnGUI drew, then the state line of angles, visibility, textures and score.
 */
using System.IO;
using Xunit;

// One class, so that the tests never run at once: Input, GUILayout and Point.instance are static.
public class SceneTests
{
    // Runs a new scene on the typed lines; frame i's GUI row is at [2 * i] and its state at [2 * i + 1].
    static string[] Run(params string[] lines)
    {
        StringWriter output = new StringWriter();
        // Run("") still yields one frame, an empty line that sets no axis, key or click.
        Scene.Run(new StringReader(string.Join("\n", lines) + "\n"), output);
        // TrimEnd drops the last line break, so Split leaves no empty entry at the end.
        return output.ToString().TrimEnd().Split(output.NewLine);
    }

    [Fact]
    public void ArrowKeysTurnThePhoneOnTheTurntable()
    {
        string[] frames = Run("right", "up");
        // Angles carry over between frames, so the second frame adds to the first frame's (0, -6,
        // 0).
        Assert.StartsWith("angles (0, -6, 0) |", frames[1]);
        Assert.StartsWith("angles (3, -7, 0) |", frames[3]);
    }

    [Fact]
    public void ZTogglesTheCameraDepth()
    {
        string[] frames = Run("z", "z");
        Assert.Contains("| camera z -0.3 |", frames[1]);
        Assert.Contains("| camera z -0.5 |", frames[3]);
    }

    [Fact]
    public void PickUpLiftsTheReceiverAndHangUpPutsItBack()
    {
        // frames[2] is the second frame's row, drawn while the receiver is still lifted, so HANG
        // UP is the first thing drawn.
        string[] frames = Run("PICK UP", "HANG UP");
        Assert.Contains("| receiver 1 | cord 1 | hook x -20 |", frames[1]);
        Assert.StartsWith("[HANG UP]", frames[2]);
        Assert.Contains("| receiver 0 | cord 0 | hook x 0 |", frames[3]);
    }

    [Fact]
    public void DetachHidesThePhoneListAndAttachShowsIt()
    {
        string[] frames = Run("DETACH PHONE LIST", "ATTACH PHONE LIST");
        Assert.Contains("| list detached |", frames[1]);
        Assert.Contains("[ATTACH PHONE LIST]", frames[2]);
        Assert.Contains("| list attached |", frames[3]);
    }

    [Fact]
    public void WoodAndDuckSurfacesSwapAndClearEachOther()
    {
        // Frame k's state sits at 2k+1: frames[9] follows the second QUACKIFY, which replaces
        // wood, and frames[10] is the last frame's row.
        string[] frames = Run("QUACKIFY", "WOODIFY", "DE-WOODIFY", "WOODIFY", "QUACKIFY", "DE-QUACKIFY");
        Assert.Contains("| main DuckAlbedo | bump DuckNormalMap |", frames[1]);
        Assert.Contains("| main WoodAlbedo | bump NormalMap |", frames[3]);
        Assert.Contains("[DE-WOODIFY] [QUACKIFY]", frames[4]);
        Assert.Contains("| main NormalAlbedo | bump NormalMap |", frames[5]);
        Assert.Contains("| main DuckAlbedo | bump DuckNormalMap |", frames[9]);
        Assert.Contains("[WOODIFY] [DE-QUACKIFY]", frames[10]);
        Assert.Contains("| main NormalAlbedo | bump NormalMap |", frames[11]);
    }

    [Fact]
    public void StartPutsTheNormalTexturesOn()
    {
        Assert.Contains("| main NormalAlbedo | bump NormalMap |", Run("")[1]);
    }

    [Fact]
    public void PointAddsTenToTheShownScore()
    {
        string[] frames = Run("point", "point");
        Assert.EndsWith("| score 10", frames[1]);
        Assert.EndsWith("| score 20", frames[3]);
    }

    [Fact]
    public void AButtonThatIsNotDrawnChangesNothing()
    {
        // With the receiver resting, HANG UP is never drawn, so the whole output matches an empty
        // frame.
        Assert.Equal(Run(""), Run("HANG UP"));
    }

    [Fact]
    public void ASecondPointDoesNotReplaceTheInstance()
    {
        // Each Run builds a new Point and sends it Awake, and the instance kept after the first
        // run must survive the second.
        Run("");
        Point first = Point.instance;
        Run("");
        Assert.NotNull(first);
        Assert.Same(first, Point.instance);
    }
}
