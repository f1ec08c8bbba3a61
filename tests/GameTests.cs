// Each test plays the game through the example's scene and frame step, as a player sees it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Split on '\n' alone; questions_are_read_in_groups_of_three fixes the layout as groups of
    /// three lines, with the question second and its answer third.
    /// </summary>
    static readonly string[] lines = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "question.txt")).Split('\n');

    //1フレーム以上，入力受付の問題が出るか終了するまで進め，始まった動画を返す
    static List<string> play(Scene scene)
    {
        List<string> videos = new List<string>();
        // The cap of 100 steps stops a test from looping forever when the scene neither asks again
        // nor quits.
        for (int i = 0; i < 100; i++)
        {
            string video = scene.step();
            if (video != null)
            {
                videos.Add(video);
            }
            if (scene.asking() || scene.quit)
            {
                break;
            }
        }
        return videos;
    }

    static Scene started()
    {
        Scene scene = new Scene();
        play(scene);
        return scene;
    }

    static string answer(string question)
    {
        // The answer is the line after its question: a question at index 4 gives lines[5], and a
        // text not in the file gives index -1 and so lines[0].
        return lines[Array.IndexOf(lines, question) + 1];
    }

    static void click(Scene scene, bool right)
    {
        string correct = answer(scene.centertext.text);
        // Picks the first button whose match against the answer equals right: true finds the
        // correct button, false finds the first wrong one, and First throws if there is none.
        scene.buttons.First(b => (b.valuename.text == correct) == right).click();
    }

    [Fact]
    public void start_plays_intro_then_quiz_start_then_asks()
    {
        Scene scene = new Scene();
        Assert.Equal(new[] { "intro(Clone)", "quizstart(Clone)" }, play(scene));
        Assert.True(scene.asking());
    }

    [Fact]
    public void questions_are_read_in_groups_of_three()
    {
        Questions questions = new Scene().game.GetComponent<Questions>();
        // Integer division drops a short last group, so 13 lines give 4 questions.
        Assert.Equal(lines.Length / 3, questions.Qnum);
        for (int i = 0; i < questions.Qnum; i++)
        {
            Assert.Equal(lines[i * 3 + 1], questions.GetQuestionText(i));
            Assert.Equal(lines[i * 3 + 2], questions.GetCorrectText(i));
        }
    }

    [Fact]
    public void question_has_its_answer_on_one_button()
    {
        Scene scene = started();
        int index = Array.IndexOf(lines, scene.centertext.text);
        // Remainder 1 means the shown text is a question line; below, remainder 2 means every
        // button shows some answer line.
        Assert.Equal(1, index % 3);
        string[] texts = scene.buttons.Select(b => b.valuename.text).ToArray();
        Assert.Single(texts, t => t == lines[index + 1]);
        Assert.All(texts, t => Assert.Equal(2, Array.IndexOf(lines, t) % 3));
        Assert.False(scene.top.GetBool("isout"));
        Assert.False(scene.bottom.GetBool("isout"));
        Assert.True(scene.image.activeSelf);
        Assert.True(scene.uievent.enabled);
    }

    [Fact]
    public void correct_click_plays_reward_then_asks_again()
    {
        Scene scene = started();
        click(scene, true);
        // The click's effect appears on the next step: reward starts, input closes, both panels go
        // out and the lower image hides.
        Assert.Equal("reward(Clone)", scene.step());
        Assert.False(scene.uievent.enabled);
        Assert.True(scene.top.GetBool("isout"));
        Assert.True(scene.bottom.GetBool("isout"));
        Assert.False(scene.image.activeSelf);
        // No further video starts before the next question, and both panels come back in once it
        // is asked.
        Assert.Empty(play(scene));
        Assert.True(scene.asking());
        Assert.False(scene.top.GetBool("isout"));
        Assert.False(scene.bottom.GetBool("isout"));
    }

    [Fact]
    public void wrong_click_closes_input_then_asks_again()
    {
        Scene scene = started();
        click(scene, false);
        // A wrong click starts no video; input is off for one step and open again on the second.
        Assert.Null(scene.step());
        Assert.False(scene.uievent.enabled);
        Assert.Null(scene.step());
        Assert.True(scene.asking());
    }

    [Fact]
    public void fourth_correct_answer_plays_ending_and_quits()
    {
        Scene scene = started();
        for (int i = 0; i < 3; i++)
        {
            click(scene, true);
            Assert.Equal(new[] { "reward(Clone)" }, play(scene));
        }
        Assert.True(scene.asking());
        click(scene, true);
        // Only the fourth correct click adds ending after reward, and the game then quits.
        Assert.Equal(new[] { "reward(Clone)", "ending(Clone)" }, play(scene));
        Assert.True(scene.quit);
    }
}
