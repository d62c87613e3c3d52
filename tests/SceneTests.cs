/*
 * Drives the example scene through the same typed commands the host reads, then checks the
 * transforms, component flags, colours and text the scripts leave behind. Each test gets a new
 * Scene, which resets the engine's global lists. Frame-based checks first let the camera settle,
 * then compare one more frame against numbers built from the component fields Scene sets, so
 * changing a speed or factor there means changing the matching assertion.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene at a time, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scripts' behaviour on the start's scene, driven by its typed commands.
public class SceneTests {
	/// <summary>
	/// xUnit builds a new class instance for each test, so each test starts from a new scene with
	/// time at 0.
	/// </summary>
	readonly Scene scene = new Scene();

	void Do(params string[] lines) {
		foreach (string line in lines) scene.Command(line);
	}

	Transform T(string name) { return scene[name].transform; }
	float CamX { get { return T("Camera").position.x; } }

	[Fact]
	public void CameraEasesTowardTheOffsetAndNoNumberMeansZero() {
		Do("Camera SetCamOffset 0.25", "frame");
		// The asserted values fit a resting x of 4 × offset − 2: 0.25 gives −1, and the first 1/60
		// s frame covers a tenth of that way. Text that is not a number acts as 0 and gives −2.
		Assert.Equal(-0.1f, CamX, 4);
		Do("frame 300");
		Assert.Equal(-1f, CamX, 3);
		Assert.Equal(0f, T("Camera").position.y);
		Assert.Equal(-10f, T("Camera").position.z);
		Do("Camera SetCamOffset abc", "frame 300");
		Assert.Equal(-2f, CamX, 3);
	}

	[Fact]
	public void SimulatedSwipeStepsOnePageAndStopsAtTheEnds() {
		// Each RIGHT moves the resting x one page down and each LEFT one page up, clamped to
		// −2..2: from 0, three RIGHTs give −1, −2, −2.
		float[] expected = { -1, -2, -2, -1, 0, 1, 2, 2 };
		string[] swipes = { "RIGHT", "RIGHT", "RIGHT", "LEFT", "LEFT", "LEFT", "LEFT", "LEFT" };
		for (int i = 0; i < swipes.Length; i++) {
			Do("Camera SetSimulateCamOffset " + swipes[i], "frame 300");
			Assert.Equal(expected[i], CamX, 3);
		}
	}

	string[] Active() {
		return scene.objects.Where(o => o.name.StartsWith("circulux") && o.name != "circuluxRotation" && o.activeSelf).Select(o => o.name).ToArray();
	}

	[Fact]
	public void WallpaperShowsOnlyItsCirculuxAndUnknownHidesAll() {
		// lwp_N shows circulux N+1; lwp_19 would need circulux20, which the scene does not build,
		// so every circulux ends hidden.
		Do("Camera ChangeLivewallpaper lwp_4");
		Assert.Equal(new[] { "circulux5" }, Active());
		Do("Camera ChangeLivewallpaper lwp_19");
		Assert.Empty(Active());
	}

	[Theory]
	[InlineData("medium", 0.4f)]
	[InlineData("light", 0.5f)]
	[InlineData("dark", 0.2f)]
	public void LightShade(string shade, float grey) {
		Do("Camera ChangeCubesColor " + shade);
		Color c = scene["Light"].light.color;
		Assert.Equal(new[] { grey, grey, grey, 1f }, new[] { c.r, c.g, c.b, c.a });
	}

	Color Tor1 { get { return scene["tor1"].GetComponent<MeshRenderer>().material.color; } }

	[Theory]
	[InlineData("color_01", 0.557f, 0.039f, 0f)]
	[InlineData("black", 0f, 0f, 0f)]
	[InlineData("color_50", 0.329f, 0.039f, 0f)]
	public void RingColourFromTheTable(string name, float r, float g, float b) {
		Do("Camera ChangeCubesColor2 " + name);
		Assert.Equal(new[] { r, g, b, 1f }, new[] { Tor1.r, Tor1.g, Tor1.b, Tor1.a });
	}

	[Fact]
	public void RandomRingColourStaysInItsRange() {
		Do("Camera ChangeCubesColor2 random");
		Assert.All(new[] { Tor1.r, Tor1.g, Tor1.b }, v => Assert.InRange(v, 0.2f, 0.8f));
	}

	[Fact]
	public void RingSpeedEnablesOnlyThatOneAndUnknownStopsTheRing() {
		Do("Camera ChangeCubesColor3 fastVelocity");
		MonoBehaviour[] speeds = scene["circuluxRotation"].GetComponents<MonoBehaviour>();
		Assert.Equal(new[] { false, false, true }, speeds.Select(m => m.enabled).ToArray());
		// With offset 0 the camera heads for x −2, so the fast component (movimiento 2,
		// separacionfactor 2 in Scene) turns z by about |−2 × 2| + 2 = 6 degrees a frame.
		float x = Settle("0"), z = T("circuluxRotation").eulerAngles.z;
		Do("frame");
		Assert.Equal(z - (System.Math.Abs(x * 2f) + 2f), T("circuluxRotation").eulerAngles.z, 3);
		Do("Camera ChangeCubesColor3 warpVelocity");
		Assert.All(speeds, m => Assert.False(m.enabled));
		z = T("circuluxRotation").eulerAngles.z;
		Do("frame 10");
		// Exact equality: with every speed component off, nothing touches z.
		Assert.Equal(z, T("circuluxRotation").eulerAngles.z);
	}

	[Theory]
	[InlineData("SetRotation1", "tor1")]
	[InlineData("SetRotation2", "tor2")]
	public void RingShowsOrHidesAndOtherTextKeepsIt(string method, string ring) {
		// Only lowercase yes and no switch the ring; maybe and NO leave it as it was.
		Do("Camera " + method + " no", "Camera " + method + " maybe");
		Assert.False(scene[ring].activeSelf);
		Do("Camera " + method + " yes", "Camera " + method + " NO");
		Assert.True(scene[ring].activeSelf);
	}

	[Fact]
	public void ImageEffectsSwitchOnlyOnYesAndNo() {
		Do("Camera SetRotation yes", "Camera SetRotation3 yes", "Camera SetRotation3 maybe");
		Assert.True(scene["Camera"].GetComponent<KaleidoscopeEffect2>().enabled);
		Assert.True(scene["Camera"].GetComponent<GrayscaleEffect>().enabled);
		Do("Camera SetRotation3 no");
		Assert.False(scene["Camera"].GetComponent<GrayscaleEffect>().enabled);
		Assert.True(scene["Camera"].GetComponent<KaleidoscopeEffect2>().enabled);
	}

	[Fact]
	public void TouchShowsFlippedYAndTextWithoutCommaLeavesTheHostGoing() {
		StringWriter output = new StringWriter();
		Program.Run(new StringReader("Camera SendTouchXY 100\nCamera SendTouchXY 10,100\n"), output);
		string[] lines = output.ToString().Split('\n');
		Assert.StartsWith("error: IndexOutOfRangeException", lines[0]);
		// The first line has no comma and throws, yet Run prints the error and reads on; the
		// second shows y flipped against the 1920 screen height: 1920 − 100 = 1820.
		Assert.Contains(lines, l => l.StartsWith("TouchCoord") && l.EndsWith("text \"(10,1820)\""));
	}

	// Followers run in Update, before HomeSwitch's LateUpdate, so a frame's followers see the
	// camera x that the frame before left.
	float Settle(string offset) {
		Do("Camera SetCamOffset " + offset, "frame 20");
		return CamX;
	}

	[Fact]
	public void FollowsTheCameraPosition() {
		float x = Settle("0.25");
		Do("frame");
		Vector3 p = T("SeguirCamara").position;
		// x uses SeguirCamara's movimiento 0.5 and separacionfactor 1; y uses movimientoy 0.5 and
		// separacionfactory 1.
		Assert.Equal(x * 0.5f + 1f, p.x, 4);
		Assert.Equal(-(System.Math.Abs(x * 0.5f) + 1f), p.y, 4);
	}

	[Fact]
	public void ScalesWithTheCamera() {
		float x = Settle("0.9");
		Do("frame");
		Vector3 s = T("SeguirCamaraTamano").localScale;
		Assert.Equal(new[] { x * 0.5f + 1f, x * 0.5f + 1f, x * 0.5f + 1f }, new[] { s.x, s.y, s.z });
		s = T("SeguirCamaraTamanoMadre").localScale;
		Assert.Equal(new[] { x * 0.25f + 2f, x * 0.25f + 2f, 2f }, new[] { s.x, s.y, s.z });
		s = T("SeguirCamaraTamanoPeque").localScale;
		float peque = -(x * 0.1f + 0.5f);
		Assert.Equal(new[] { peque, peque, peque }, new[] { s.x, s.y, s.z });
	}

	[Fact]
	public void TurnsWithTheCamera() {
		float x = Settle("0.1");
		float z = T("SeguirRotacion").eulerAngles.z;
		Do("frame");
		Assert.Equal(z - (System.Math.Abs(x * 1.5f) + 0.25f), T("SeguirRotacion").eulerAngles.z, 3);
	}

	[Fact]
	public void SpinsOnlyWhileOn() {
		Do("Rotate SetRotation true", "frame 60");
		// 60 frames of 1/60 s make one second and turn y by −10; the second that is switched off
		// leaves it there.
		Assert.Equal(-10f, T("Rotate").eulerAngles.y, 3);
		Do("Rotate SetRotation false", "frame 60");
		Assert.Equal(-10f, T("Rotate").eulerAngles.y, 3);
	}

	[Fact]
	public void ScrollsTheTextureWithTime() {
		Do("frame 30");
		// 30 frames make 0.5 s, and velocidad 0.5 × 0.5 s gives an offset of 0.25.
		Assert.Equal(0.25f, scene["Scroll"].GetComponent<Renderer>().material.mainTextureOffset.x, 4);
	}
}
