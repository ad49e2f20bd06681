/*
 * Builds the Story scene with an animated main camera, the Story_Manager, two story particle
 * systems, a sound manager with two clips and a skip button, then plays or skips the story and
 * checks which scenes load and which PlayerPrefs are set. LoadStory passes hasPro both to
 * Scenes.Register and to the manager; with it on, the story passes through the Loading scene, and
 * with it off, World1 loads directly. A first run ends in the tutorial at world 1, level 1, and
 * once Tutorial is 1, skipping goes to the menu instead.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>J2: the story intro, from the story scene as the player builds it.</summary>
public class StoryTests : GameTest
{
    Story_Manager story;
    Animator cameraAnim;
    Story_Particle particles;
    Story_SoundManager sounds;
    strotySkip skipButton;

    void LoadStory(bool hasPro)
    {
        Scenes.Register(hasPro);
        PlayerLoop.RegisterScene("Story", () =>
        {
            cameraAnim = Obj<Animator>("Main Camera", null, "MainCamera");
            story = Obj<Story_Manager>("Story_Manager");
            story.hasPro = hasPro;
            particles = Obj<Story_Particle>("particles");
            particles.blast_part = Obj<ParticleSystem>("blast");
            particles.dust_particle = Obj<ParticleSystem>("dust");
            // Both particle systems start inactive, so the test can see the story's particle calls
            // switch them on.
            particles.blast_part.gameObject.SetActive(false);
            particles.dust_particle.gameObject.SetActive(false);
            sounds = Obj<AudioSource>("story_sounds").gameObject.AddComponent<Story_SoundManager>();
            // Two clips, of 1 and 2 seconds; the test sends story_sound with index 1.
            sounds.audios = new List<AudioClip> { new AudioClip { length = 1f }, new AudioClip { length = 2f } };
            skipButton = Obj<strotySkip>("Skip");
        });
        PlayerLoop.LoadScene("Story");
        PlayerLoop.Step();
    }

    [Fact]
    public void FirstRunStoryPlaysItsEventsThenGoesToTheTutorialThroughLoading()
    {
        LoadStory(true);
        particles.particle();
        particles.dustt_particle();
        sounds.SendMessage("story_sound", 1);
        // A second of play does not end the story; it ends only when the camera plays Story_Over.
        PlayerLoop.Run(1f);
        Assert.Equal(new[] { "Story" }, PlayerLoop.LoadedScenes);

        cameraAnim.Play("Story_Over");
        PlayerLoop.Run(1f);

        Assert.True(particles.blast_part.gameObject.activeSelf && particles.dust_particle.gameObject.activeSelf);
        Assert.Equal(1, sounds.au_source.playCount);
        // Loading and then World1 follow, with hasPro stored as 1 and Load set to Tutorial.
        Assert.Equal(new[] { "Story", "Loading", "World1" }, PlayerLoop.LoadedScenes);
        Assert.Equal(1, PlayerPrefs.GetInt("hasPro"));
        Assert.Equal("Tutorial", PlayerPrefs.GetString("Load"));
        Assert.Equal((0, 1, 1), (PlayerPrefs.GetInt("Tutorial"), PlayerPrefs.GetInt("World"), PlayerPrefs.GetInt("level")));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void FirstRunSkipFadesToTheTutorialOnceEvenIfTheStoryEnds()
    {
        LoadStory(false);
        // Skipping twice, once before and once after Story_Over, still loads World1 only once,
        // with no Loading scene when hasPro is off.
        story.Skip();
        PlayerLoop.Step();
        cameraAnim.Play("Story_Over");
        story.Skip();
        PlayerLoop.Run(5f, 0.1f);

        Assert.Equal(new[] { "Story", "World1" }, PlayerLoop.LoadedScenes);
        Assert.Equal((0, 1, 1), (PlayerPrefs.GetInt("Tutorial"), PlayerPrefs.GetInt("World"), PlayerPrefs.GetInt("level")));
    }

    [Fact]
    public void AfterTheTutorialSkipGoesToTheMenu()
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        // Level 7 is set so the test can show that skipping after the tutorial leaves the level
        // unchanged.
        PlayerPrefs.SetInt("level", 7);
        LoadStory(true);
        story.Skip();
        PlayerLoop.Run(1f);

        Assert.Equal(new[] { "Story", "Loading", "MenuPage" }, PlayerLoop.LoadedScenes);
        Assert.Equal(7, PlayerPrefs.GetInt("level"));

        // Reloading the story and pressing the skip button reaches MenuPage within one step.
        PlayerLoop.LoadScene("Story");
        skipButton.Skip();
        PlayerLoop.Step();
        Assert.Equal("MenuPage", PlayerLoop.CurrentScene);
    }
}
