/*
 * Checks the level from Level.Build by loading scene 1 afresh for each test, running whole frames
 * with chosen keys held, and reading results through Level's static fields. The constructor's
 * frame lets every script run Awake and Start first. Play advances frames and returns the player's
 * position. Wins sets the pick counts, drops the player into the victory zone, and treats a
 * deactivated player as a win.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Level;

public class LevelTests
{
    public LevelTests()
    {
        SceneManager.sceneLoader = Build;
        SceneManager.LoadScene(1);
        Engine.Frame();
    }

    static Vector3 Play(int frames, params string[] keys)
    {
        for (int i = 0; i < frames; i++)
            Engine.Frame(keys);
        return player.transform.position;
    }

    static bool Wins(float cherryCount, float gemCount)
    {
        (picker.cherries, picker.gems) = (cherryCount, gemCount);
        player.transform.position = zone.transform.position;
        Play(1);
        return !player.activeSelf;
    }

    [Fact]
    public void PlayerRuns()
    {
        SpriteRenderer sprite = player.GetComponent<SpriteRenderer>();
        // At speed 10 and 0.1 s per frame, one frame left reaches x -1, and two frames right then
        // reach x 1.
        Assert.Equal((-1f, true), (Play(1, "a").x, sprite.flipX));
        Assert.Equal((1f, false), (Play(2, "d").x, sprite.flipX));
    }

    [Fact]
    public void PlayerJumpsFromTheGround()
    {
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();
        player.transform.position = zone.transform.position;
        Play(4, "w");
        Play(1, "space");
        Assert.InRange(body.velocity.y, 3, 4);
        Play(20);
        Play(1, "space");
        Assert.Equal(7, body.velocity.y);
    }

    [Fact]
    public void CameraFollows()
    {
        Assert.Equal(new Vector3(0, 1, -10), camera.transform.position);
        Play(5, "d");
        Play(30);
        // The camera keeps z at -10, and after 30 idle frames it has caught up with the player at
        // x 5.
        Assert.Equal(new Vector3(5, 1, -10), camera.transform.position);
    }

    [Fact]
    public void OpossumPatrols()
    {
        for (int i = 0; i < 39; i++)
        {
            float x = opossum.transform.position.x;
            Play(1);
            Assert.Equal(opossum.transform.position.x > x, opossum.GetComponent<SpriteRenderer>().flipX);
        }
        Assert.Equal(80, opossum.transform.position.x, 1);
    }

    [Fact]
    public void HazardsRespawnThePlayer()
    {
        foreach (GameObject hazard in new[] { pit, eagle, frog, opossum })
        {
            player.transform.position = hazard.transform.position;
            Assert.Equal(new Vector3(0, 1, 0), Play(1));
        }
    }

    [Fact]
    public void PicksAreCounted()
    {
        Play(20, "d");
        // Twenty frames right pass every cherry, at x 2 to 17, and the gems at 18 and 19. The test
        // expects one sound per pick.
        Assert.Equal(("16/16", "2/26", 18), (cherries.text, gems.text, player.GetComponent<AudioSource>().plays));
        Assert.Null(GameObject.FindGameObjectWithTag("Cherry"));
    }

    [Fact]
    public void TimerStopsAtVictory()
    {
        Play(600);
        // 600 frames of 0.1 s make 60 seconds.
        Assert.Equal("01:00", timer.text);
        Play(14);
        Assert.Equal("01:01", timer.text);
        Wins(16, 26);
        Play(30);
        Assert.Equal("01:01", timer.text);
    }

    [Fact]
    public void VictoryNeedsAllPicks()
    {
        Assert.False(Wins(16, 25));
        // A new instance reloads scene 1, so Level's fields point at a fresh level.
        new LevelTests();
        Assert.True(Wins(16, 26));
        Assert.Equal(("Victory!", 'P'), (victory.text, levelControl.text[0]));
    }

    [Fact]
    public void RestartAndMenu()
    {
        Play(3, "d");
        Assert.Equal(0, Play(1, "r").x);
        Play(1, "q");
        // The menu exists here only because q loaded scene 0, the only scene where Build creates
        // it.
        menu.ExitGame();
        menu.PlayGame();
        Assert.Equal((1, true), (SceneManager.loadedSceneIndex, Application.hasQuit));
    }
}
