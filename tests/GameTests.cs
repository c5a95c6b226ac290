/*
 * Plays scenes through Program.Scenes and Program.Play with the same lines a player would type,
 * then checks Engine.scene, title's static scores and flags, and script fields. Since each test
 * loads its scene directly, it first sets the static title fields that earlier scenes would have
 * left. Waits are written as pairs just below and just above a switch time, so each pair pins the
 * switch between two times.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in static fields.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {

	/// <summary>
	/// Scenes runs first because Load looks the name up in Engine.scenes, which a fresh test run
	/// has not filled.
	/// </summary>
	static void Load (string scene) {
		Program.Scenes ();
		Engine.Load (scene);
	}

	/// <summary>
	/// First throws if no script of type T is on a loaded object.
	/// </summary>
	static T Script<T> () where T : MonoBehaviour {
		return Engine.Components<T> ().First ();
	}

	static void Play (params string[] lines) {
		foreach (string line in lines)
			Program.Play (line);
	}

	[Theory]
	[InlineData ("OnClickButton", "start")]
	[InlineData ("OnClickButton1", "sousa")]
	[InlineData ("OnClickButton2", "story")]
	[InlineData ("OnClickButton3", "tutorialstart")]
	public void TitleButtonsLoadTheirScenes (string button, string scene) {
		// Set to 5 so that loading the title can be seen to reset it to 0.
		title.score1 = 5;
		Load ("title");
		Assert.Equal (0, title.score1);
		Play ("click " + button);
		Assert.Equal (scene, Engine.scene);
	}

	[Fact]
	public void TrialPresetsPeriods3To5AndQuitEnds () {
		Load ("title");
		Play ("click OnClickButton4");
		Assert.True (title.otameshi);
		Assert.Equal (new[] { 0, 0, 3, 3, 3 }, new[] { title.score1, title.score2, title.score3, title.score4, title.score5 });
		// The title is reloaded because OnClickButton4 may have left the title scene. Engine.quit
		// is cleared afterwards, as it would otherwise stay set for later tests.
		Load ("title");
		Play ("click OnClickButton5");
		Assert.True (Engine.quit);
		Engine.quit = false;
	}

	[Fact]
	public void StartShowsThePeriodAndGoesToMein () {
		Load ("title");
		Play ("click OnClickButton");
		Assert.Equal ("1限目国語\n試験開始", Script<start> ().text.text);
		// 10.4 s still shows start and 10.6 s shows mein, so the switch comes between them;
		// clicking "Button" skips the wait.
		Play ("wait 10.4");
		Assert.Equal ("start", Engine.scene);
		Play ("wait 0.2");
		Assert.Equal ("mein", Engine.scene);
		Assert.Equal (1, title.subject);
		Load ("start");
		Assert.Equal ("2限目数学\n試験開始", Script<start> ().text.text);
		Play ("click Button");
		Assert.Equal ("mein", Engine.scene);
	}

	[Theory]
	[InlineData ("timeup", "wait 10.6", 5, false, 16, "scoreshow")]
	[InlineData ("timeup", "wait 10.6", 5, false, 15, "scoreshow2")]
	[InlineData ("timeup", "wait 10.6", 2, true, 16, "scoreshow")]
	[InlineData ("timeup", "click button", 1, true, 16, "start")]
	[InlineData ("timeup", "wait 10.6", 4, false, 16, "start")]
	[InlineData ("gameover", "click OnClickButton1", 1, false, 0, "start")]
	[InlineData ("gameover", "click OnClickButton1", 2, true, 16, "scoreshow")]
	[InlineData ("gameover", "click OnClickButton1", 5, false, 15, "scoreshow2")]
	[InlineData ("gameover", "click OnClickButton", 3, false, 0, "title")]
	public void PeriodEndGoesOnToTheNextPeriodOrTheScores (string scene, string line, int subject, bool trial, int score, string next) {
		title.subject = subject;
		title.otameshi = trial;
		title.score1 = score;
		// The other periods are zeroed so that score1 alone decides. For example, with subject 5
		// and no trial, score1 of 16 leads to scoreshow and 15 to scoreshow2.
		title.score2 = title.score3 = title.score4 = title.score5 = 0;
		Load (scene);
		Play (line);
		Assert.Equal (next, Engine.scene);
	}

	[Fact]
	public void ScoreshowAddsUpThePeriods () {
		title.score1 = 5;
		title.score2 = 4;
		title.score3 = title.score4 = 3;
		title.score5 = 2;
		Load ("scoreshow");
		scoreshow s = Script<scoreshow> ();
		// text6 is the sum 5 + 4 + 3 + 3 + 2 = 17.
		Assert.Equal (new[] { "5", "4", "3", "3", "2", "17", "3" }, new[] { s.text1.text, s.text2.text, s.text3.text, s.text4.text, s.text5.text, s.text6.text, s.text7.text });
		Play ("click OnClickButton");
		Assert.Equal ("stafload", Engine.scene);
		title.score1 = 3;
		Load ("scoreshow2");
		Play ("click OnClickButton");
		Assert.Equal ("title", Engine.scene);
	}

	[Fact]
	public void StafloadOpensStafoverWithAllFourAnswersAt1 () {
		Load ("stafload");
		// With answer4 at 2 the scene stays; only the last select completes all four at 1.
		Play ("select answer1 1", "select answer2 1", "select answer3 1", "select answer4 2");
		Assert.Equal ("stafload", Engine.scene);
		Play ("select answer4 1");
		Assert.Equal ("stafover", Engine.scene);
	}

	[Fact]
	public void SousaGoesBackToTheTitle () {
		Load ("sousa");
		Play ("click OnClickButton1");
		Assert.Equal ("title", Engine.scene);
	}

	[Fact]
	public void TutorialstartGoesToTheTutorialAfter10Seconds () {
		Load ("tutorialstart");
		Play ("wait 10.4");
		Assert.Equal ("tutorialstart", Engine.scene);
		Play ("wait 0.2");
		Assert.Equal ("tutolial", Engine.scene);
	}

	[Fact]
	public void RaisedHeadFillsTheMeterUntilCaught () {
		title.subject = 1;
		Load ("mein");
		teachereye eye = Script<teachereye> ();
		// Raising the head for 3 s leaves the meter shown at about 0.3. Lowering it for 1.2 s
		// hides it, and raising it again leads to gameover between 9.9 s and 10.1 s.
		Play ("key Q", "wait 3");
		Assert.False (Playerhead.testing);
		Assert.True (eye.slider.enabled);
		Assert.InRange (eye.slider.value, 0.29f, 0.31f);
		Play ("key Q", "wait 1.2");
		Assert.False (eye.slider.enabled);
		Play ("key Q", "wait 9.9");
		Assert.Equal ("mein", Engine.scene);
		Play ("wait 0.2");
		Assert.Equal ("gameover", Engine.scene);
		Play ("wait 4");
		Transform test = Script<gameover> ().test.transform;
		// The test object's rotation is checked for having stopped between 4 s and 5 s into
		// gameover.
		Quaternion stopped = test.rotation;
		Play ("wait 1");
		Assert.Equal (stopped, test.rotation);
		Assert.InRange (test.eulerAngles.z, 180, 200);
	}

	[Fact]
	public void DroppedEraserHidesTheViewWhileTheTeacherFetchesIt () {
		title.subject = 1;
		Load ("mein");
		teachereye eye = Script<teachereye> ();
		Play ("key E");
		Assert.Equal (1, eraser.d);
		Assert.Equal (0, eye.lightn.intensity);
		// E with the head raised past 5.5 s sets d to 3 and clears the eye timer. Half a second
		// later d is back to 0 and the light returns to 8.
		Play ("key Q", "wait 5.5", "key E");
		Assert.Equal (3, eraser.d);
		Assert.Equal (0, eye.timer);
		Assert.Equal (1, eraser.era);
		Play ("wait 0.5");
		Assert.Equal (0, eraser.d);
		Assert.Equal (8, eye.lightn.intensity);
		Play ("key Q", "key E", "key E");
		Assert.Equal (2, eraser.era);
		Play ("wait 6.5", "key E", "wait 6.5", "key E");
		Assert.Equal (0, eraser.d);
		Assert.Equal (3, eraser.era);
	}

	[Fact]
	public void TutorialRunsThroughItsStepsBackToTheTitle () {
		Load ("tutorialstart");
		// Answering 2 leaves states at 7; only answer 1 lets the Return presses go on.
		Play ("click Button", "key Return", "key Return", "key Return", "key Return", "key Q", "key Return", "select answer1 2");
		Assert.Equal (7, Script<tutorial> ().states);
		Play ("select answer1 1");
		Play (Enumerable.Repeat ("key Return", 11).ToArray ());
		Play ("key Q", "key E", "key Return", "key Return", "key Return", "wait 0.1");
		Assert.Equal ("title", Engine.scene);
	}

	[Fact]
	public void PeriodEndsAfter150SecondsAndScoresTheAnswers () {
		title.subject = 0;
		// Loading start first gives start.Answer1 to Answer5 their values for subject 0. The fifth
		// select uses Answer5 % 4 + 1, which differs from Answer5 for any value from 1 to 4 (4
		// gives 1, 2 gives 3), so four answers are right and score1 is 4.
		Load ("start");
		Load ("mein");
		write w = Script<write> ();
		w.pbb = 10;
		w.place5.rotation = Quaternion.Euler (0, 0, 10);
		Play ("select answer1 " + start.Answer1, "select answer2 " + start.Answer2, "select answer3 " + start.Answer3, "select answer4 " + start.Answer4, "select answer5 " + (start.Answer5 % 4 + 1));
		Play ("wait 149.5");
		Assert.Equal ("mein", Engine.scene);
		Assert.Equal (6, w.answering);
		// The last clone takes place5's rotation, which was set to 10 degrees about z beforehand.
		Assert.Equal (w.place5.rotation, Engine.objects.Last (o => o.name.EndsWith ("(Clone)")).transform.rotation);
		Play ("wait 1");
		Assert.Equal ("timeup", Engine.scene);
		Assert.Equal (4, title.score1);
	}

	[Fact]
	public void Period5CatchesAfterOneAndAHalfSeconds () {
		title.subject = 5;
		Load ("mein");
		// In period 5 the catch comes between 1.2 s and 1.6 s of a raised head.
		Play ("key Q", "wait 1.2");
		Assert.Equal ("mein", Engine.scene);
		Play ("wait 0.4");
		Assert.Equal ("gameover", Engine.scene);
	}
}
