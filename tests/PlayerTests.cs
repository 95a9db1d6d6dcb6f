/*
 * Plays each scene through the shared Play base: Start loads a scene, optionally with a score and
 * elapsed time, and Run feeds it input and wait commands in order. The tests then check objects
 * looked up by name and the static score in SelectManager. Each test plays from a fresh scene, so
 * the numbers start from a score of 1000 unless Start is given one.
 */
using Manager;
using SelectObject;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What a player does in each scene, one test each, played as a player would.
    /// </summary>
    public class PlayerTests : Play
    {
        [Fact]
        public void TitleLeftClickFadesIntoGameScene()
        {
            Start("TitleScene");
            // After 0.9 seconds the title is still present, and 0.2 seconds later it is gone, so
            // the fade ends between 0.9 and 1.1 seconds after the click.
            Run("click 0 0", "wait 0.9");
            Assert.NotNull(Find("Title"));
            Run("wait 0.2");
            Assert.Null(Find("Title"));
            Assert.NotNull(Find("Forehead"));
            // The FadeManager is still found after the game scene has loaded.
            Assert.NotNull(Find("FadeManager"));
        }

        [Fact]
        public void TitleRightClickTogglesTheHelp()
        {
            Start("TitleScene");
            Run("rclick");
            Assert.True(Find("HelpText").activeSelf && Find("HelpPanel").activeSelf);
            Run("rclick");
            Assert.False(Find("HelpText").activeSelf || Find("HelpPanel").activeSelf);
        }

        [Fact]
        public void TitleEscapeQuits()
        {
            Start("TitleScene");
            // Once the game has quit, the "show" command returns an empty string, and the host
            // records the quit.
            Assert.Equal("", Run("key Escape", "show"));
            Assert.True(Host.HasQuit);
        }

        [Fact]
        public void GameStartCountsDownThenAddsUpTheDays()
        {
            Start("GameScene");
            // At 2.5 seconds the countdown reads 3. At 7.5 seconds both start texts are gone, the
            // day counter reads four, and the score is still 1000.
            Run("wait 2.5");
            Assert.Equal("3", Find("CountText").GetComponent<Text>().text);
            string shown = Run("wait 5", "show");
            Assert.DoesNotContain("CountText", shown);
            Assert.DoesNotContain("StartText", shown);
            Assert.Contains("text=4日経過", shown);
            Assert.Contains("text=残り 1000　リンパ球", shown);
        }

        [Theory]
        [InlineData("Forehead", "0 2")]
        [InlineData("Eye_Left", "-1 1")]
        [InlineData("Eye_Right", "1 1")]
        [InlineData("Nose", "0 0")]
        [InlineData("Cheek_Left", "-2 -1")]
        [InlineData("Cheek_Right", "2 -1")]
        [InlineData("Mouth", "0 -2")]
        public void TappingAFaceAreaTakesTwoOffAndTintsIt(string area, string point)
        {
            Start("GameScene");
            Run("click " + point);
            // One tap on any area lowers the score from 1000 to 998. The alpha check allows three
            // decimal places.
            Assert.Equal(998, SelectManager.statePoint);
            Assert.Equal(0.03f, Renderer(area).color.a, 3);
        }

        [Fact]
        public void FifthTapOnPressurePointsTakesFiftyAndClearsTheTints()
        {
            Start("GameScene");
            // The first face tap makes the score 998, and by 7.1 seconds a pressure point has
            // appeared at depth −5.
            Run("click 0 2", "wait 7.1");
            Assert.Equal(-5, Find("PressurePoint(Clone)").transform.position.z);
            string tap = ClickOn("PressurePoint(Clone)");
            // The first four taps leave the score at 998. The fifth tap takes 50, bringing it to
            // 948.
            Run(tap, tap, tap, tap);
            Assert.Equal(998, SelectManager.statePoint);
            Run(tap);
            Assert.Equal(948, SelectManager.statePoint);
            Assert.Equal(0, Renderer("Forehead").color.a);
            Run("wait 6");
            Assert.Null(Find("PressurePoint(Clone)"));
        }

        [Fact]
        public void UfoSpinsFliesLeftTakesTwoHundredATapAndLeavesABomb()
        {
            Start("GameScene");
            Run("wait 30.1");
            GameObject ufo = Find("UFO(Clone)");
            // By 30.1 seconds the UFO has moved left of x = 9 and turned.
            Assert.True(ufo.transform.position.x < 9 && ufo.transform.eulerAngles.z > 0);
            Run(ClickOn("UFO(Clone)"));
            Assert.Equal(800, SelectManager.statePoint);
            Run("wait 2.3");
            Assert.Null(Find("UFO(Clone)"));
            // The bomb's x equals the UFO's x as recorded in its last known transform.
            Assert.Equal(ufo.transform.position.x, Find("Bomb(Clone)").transform.position.x);
        }

        [Fact]
        public void ScoreOfZeroShowsTheClearFaceAndUI()
        {
            // A score of 2 minus one two-point tap reaches exactly 0, which triggers the clear
            // screen.
            Start("GameScene", score: 2);
            Run("click 0 2");
            Assert.True(Find("ClearFace").activeSelf && Find("ClearUI").activeSelf);
        }

        [Theory]
        [InlineData(180.5f, 1000, true)]
        [InlineData(180f, 1500, false)]
        [InlineData(0f, 1501, true)]
        public void GameOverAfter180DaysOrAbove1500(float time, int score, bool over)
        {
            // The cases show that exactly 180 and exactly 1500 do not end the game, while 180.5 or
            // 1501 do.
            Start("GameScene", score, time);
            Run("wait 0.02");
            Assert.Equal(over, Find("GameOverFace").activeSelf);
            Assert.Equal(over, Find("GameOverUI").activeSelf);
        }

        [Fact]
        public void KeyOnTheResultScreenFadesToTheTitleAndResets()
        {
            Start("GameScene", score: 0, time: 50);
            // The Space key resets the score to 1000 and the time to 0 at once. The title returns
            // after a further 1.1 seconds.
            Run("wait 0.02", "key Space");
            Assert.Equal(1000, SelectManager.statePoint);
            Assert.Equal(0, TimeCounter.timeCount);
            Run("wait 1.1");
            Assert.NotNull(Find("Title"));
        }

        [Fact]
        public void KurukuruSpinsOneDegreeAFrame()
        {
            Start("TitleScene");
            Run("wait 0.5");
            // Thirty degrees at one degree a frame means half a second spans thirty frames here.
            Assert.Equal(30, Find("Logo").transform.eulerAngles.z);
        }
    }
}
