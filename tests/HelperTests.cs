/*
 * Tests small helper components: a tutorial stepping through three stages on a timer, screen
 * rescaling, hiding an object, sounds through one AudioSource, and a scroll list that shows
 * prices, opens on the saved event and snaps to the nearest item after a drag. Each test builds
 * its objects directly and drives them with time steps or simulated touches.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HelperTests : SceneTest
{
    [Fact]
    public void TutorialShowsOneStageEveryThreeSecondsAndStartsOver()
    {
        Tutorial tutorial = Scenes.Make("Tutorial").AddComponent<Tutorial>();
        GameObject[][] sets = new GameObject[4][];
        for (int k = 0; k < 4; k++)
        {
            sets[k] = new GameObject[3];
            for (int i = 0; i < 3; i++) sets[k][i] = Scenes.Make("Part" + k + i);
        }
        tutorial.Pictures = sets[0];
        tutorial.Texts = sets[1];
        tutorial.AnimationGO = sets[2];
        tutorial.CounterText = sets[3];
        tutorial.StartIt();
        // Each array's element i belongs to stage i, so only element 0 of each array shows at
        // first.
        Assert.True(sets[0][0].activeSelf && !sets[0][1].activeSelf && !sets[3][2].activeSelf);
        Host.RunSeconds(3.1f);
        Assert.True(sets[1][1].activeSelf && !sets[1][0].activeSelf);
        Host.RunSeconds(3f);
        Assert.True(sets[2][2].activeSelf && !sets[2][1].activeSelf);
        Host.RunSeconds(3f);
        // After about 9 seconds the three stages have passed and the tutorial starts over at stage
        // 0.
        Assert.True(sets[3][0].activeSelf && !sets[3][2].activeSelf);
    }

    [Fact]
    public void ScreenHelpersRescaleHideAndPlaySounds()
    {
        Screen.height = 2160;
        Camera.main = Scenes.Make("Camera").AddComponent<Camera>();
        GameObject panel = Scenes.Make("Panel");
        panel.transform.localScale = new Vector3(2, 2, 2);
        Scenes.Make("Rescale").AddComponent<ReScaleGO>().RescaleGOS = new[] { panel };
        Host.Frame();
        // At a screen height of 2160, a scale of 2 becomes 2.25, a factor of 1.125.
        Assert.Equal(2.25f, panel.transform.localScale.x, 4);

        Scenes.Make("Inactive").AddComponent<SetObjectInactiv>().SetInactiv();
        // GameObject.Find only sees active objects, so a null result shows the object was
        // deactivated.
        Assert.Null(GameObject.Find("Inactive"));

        GameSounds sounds = Scenes.Make("Sounds").AddComponent<GameSounds>();
        AudioSource source = sounds.gameObject.AddComponent<AudioSource>();
        sounds.StartSound = new AudioClip();
        sounds.EndBeepSound = new AudioClip();
        sounds.PlayStartSoundF();
        sounds.BeepSound();
        Assert.Equal(2, source.playCount);
        // Both sounds play through the same source; the later one-shot is the end beep.
        Assert.Same(sounds.EndBeepSound, source.lastOneShot);
    }

    [Fact]
    public void ScrollListShowsPricesAndSnapsToTheNearestEvent()
    {
        ObscuredPrefs.SetInt("MultiplayerEvent", 2);
        GameObject go = new GameObject("Scroll");
        go.SetActive(false);
        Scrollbar bar = go.AddComponent<Scrollbar>();
        ScrollScript scroll = go.AddComponent<ScrollScript>();
        for (int i = 0; i < 3; i++)
        {
            GameObject item = Scenes.Make("Event" + i);
            item.AddComponent<Animator>();
            scroll.ScrollrectObjects.Add(item);
            scroll.GoldPrice.Add(Scenes.MakeText("Price" + i));
            scroll.Gold_Prices_Int.Add(100 * (i + 1));
        }
        go.SetActive(true);
        Assert.Equal("300", scroll.GoldPrice[2].text);
        // The saved event 2 is the last of 3 items, so the bar opens at 2 / (3 - 1) = 1 and item 2
        // is enlarged.
        Assert.Equal(1f, bar.value);
        Assert.True(scroll.ScrollrectObjects[2].GetComponent<Animator>().GetBool("BigBool"));

        Host.RunSeconds(0.6f);
        bar.value = 0.45f;
        Input.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(600, 900) });
        Host.Frame();
        // A leftward drag, with the bar set to 0.45, leads to a snap to the nearest item, index 1.
        Input.SetTouches(new Touch { phase = TouchPhase.Ended, position = new Vector2(400, 900) });
        Host.Frame();
        Assert.True(scroll.ScrollrectObjects[1].GetComponent<Animator>().GetBool("BigBool"));
        Host.RunSeconds(3f);
        // Index 1 of 3 sits at 1 / 2 = 0.5, and the enlarged state moves from item 2 to item 1.
        Assert.Equal(0.5f, bar.value, 2);
        Assert.False(scroll.ScrollrectObjects[2].GetComponent<Animator>().GetBool("BigBool"));
    }
}
