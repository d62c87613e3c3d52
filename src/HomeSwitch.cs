/*
 * Drives the scene through public methods that each take one string option. They pick which of
 * nineteen circulux objects is shown, switch between three rotation components, toggle tor1, tor2
 * and two effect components on this object, and set a tagged light's color or tor1's material
 * color. An unrecognised string has a different result in each method. SetCamOffset stores a
 * horizontal fraction in camOffsetFactor, and LateUpdate reads it every frame to ease this
 * object's x toward it, so an offset takes effect gradually.
 */
using UnityEngine;
using System.Globalization;

public class HomeSwitch : MonoBehaviour {

	// Debug Touches
	private Vector3 newPosition;
	public TextMesh touchCoord; // use the component so TouchCoord var can 
									   //  have direct access to TextMesh objs				
	// Computed from proper configuration (LWP)
	// Scale Factor according to landscape/portrait orientation (and shortest side)
	public float scaleFactor = 4f;
	/// <summary>
	/// Horizontal fraction, normally 0 to 1; the starting 0.5 maps to target x = 0. SetCamOffset is
	/// its only writer after this initialiser.
	/// </summary>
	private float camOffsetFactor = 0.5f;
	
	// Camera Slider Smoothness (Current value is high, for testing)
	public float camSpeed = 0.1f;
	
	/// <summary>
	/// Must carry SeguirRotacionSlow, SeguirRotacionNormal and SeguirRotacionFast, which
	/// ChangeCubesColor3 switches between.
	/// </summary>
	public GameObject circuluxRotation;

	public GameObject tor2;

	/// <summary>
	/// All nineteen must be assigned, since every ChangeLivewallpaper call deactivates each one.
	/// </summary>
	public GameObject circulux1;
	public GameObject circulux2;
	public GameObject circulux3;
	public GameObject circulux4;
	public GameObject circulux5;
	public GameObject circulux6;
	public GameObject circulux7;
	public GameObject circulux8;
	public GameObject circulux9;
	public GameObject circulux10;
	public GameObject circulux11;
	public GameObject circulux12;
	public GameObject circulux13;
	public GameObject circulux14;
	public GameObject circulux15;
	public GameObject circulux16;
	public GameObject circulux17;
	public GameObject circulux18;
	public GameObject circulux19;
	/// <summary>
	/// Shown or hidden by SetRotation1 and recoloured by ChangeCubesColor2.
	/// </summary>
	public GameObject tor1;

	public void ChangeCubesColor (string mCubesColor) {
		// Any string other than "medium" or "light", null included, keeps this dark gray.
		Color col = new Color (0.2f, 0.2f, 0.2f, 1f) ;
		if (mCubesColor == "medium") {
			col = new Color (0.4f, 0.4f, 0.4f, 1f);
		}
		if (mCubesColor == "light") {
			col = new Color (0.5f, 0.5f, 0.5f, 1f);
		}	
		// Colors the Light on the first object tagged LightTag; if no object has that tag, the
		// lookup returns null and this line throws.
		GameObject.FindGameObjectWithTag("LightTag").light.color = col;//pongo el valor
	}

	public void ChangeCubesColor3 (string velocity) {
		// All three are switched off first so at most one rotation runs; an unrecognised string
		// stops rotation altogether.
		circuluxRotation.gameObject.GetComponent<SeguirRotacionSlow>().enabled = false;
		circuluxRotation.gameObject.GetComponent<SeguirRotacionNormal>().enabled = false;
		circuluxRotation.gameObject.GetComponent<SeguirRotacionFast>().enabled = false;
		if (velocity == "slowVelocity") {
			circuluxRotation.gameObject.GetComponent<SeguirRotacionSlow>().enabled = true;
		}
		if (velocity == "mediumVelocity") {
			circuluxRotation.gameObject.GetComponent<SeguirRotacionNormal>().enabled = true;
		}
		if (velocity == "fastVelocity") {
			circuluxRotation.gameObject.GetComponent<SeguirRotacionFast>().enabled = true;
		}
	}

	
	public void ChangeLivewallpaper (string lwp) {
		// Everything is hidden before one object is shown, so an unrecognised name leaves all
		// nineteen hidden.
		circulux1.SetActive(false);
		circulux2.SetActive(false);
		circulux3.SetActive(false);
		circulux4.SetActive(false);
		circulux5.SetActive(false);
		circulux6.SetActive(false);
		circulux7.SetActive(false);		
		circulux8.SetActive(false);
		circulux9.SetActive(false);
		circulux10.SetActive(false);
		circulux11.SetActive(false);
		circulux12.SetActive(false);
		circulux13.SetActive(false);
		circulux14.SetActive(false);
		circulux15.SetActive(false);
		circulux16.SetActive(false);
		circulux17.SetActive(false);
		circulux18.SetActive(false);
		circulux19.SetActive(false);
		// Names count from zero while fields count from one: "lwp_0" shows circulux1 and "lwp_18"
		// shows circulux19.
		if (lwp == "lwp_0") {circulux1.SetActive(true);}
		if (lwp == "lwp_1") {circulux2.SetActive(true);}
		if (lwp == "lwp_2") {circulux3.SetActive(true);}
		if (lwp == "lwp_3") {circulux4.SetActive(true);}
		if (lwp == "lwp_4") {circulux5.SetActive(true);}
		if (lwp == "lwp_5") {circulux6.SetActive(true);}
		if (lwp == "lwp_6") {circulux7.SetActive(true);}
		if (lwp == "lwp_7") {circulux8.SetActive(true);}
		if (lwp == "lwp_8") {circulux9.SetActive(true);}
		if (lwp == "lwp_9") {circulux10.SetActive(true);}
		if (lwp == "lwp_10") {circulux11.SetActive(true);}
		if (lwp == "lwp_11") {circulux12.SetActive(true);}
		if (lwp == "lwp_12") {circulux13.SetActive(true);}
		if (lwp == "lwp_13") {circulux14.SetActive(true);}
		if (lwp == "lwp_14") {circulux15.SetActive(true);}
		if (lwp == "lwp_15") {circulux16.SetActive(true);}
		if (lwp == "lwp_16") {circulux17.SetActive(true);}
		if (lwp == "lwp_17") {circulux18.SetActive(true);}
		if (lwp == "lwp_18") {circulux19.SetActive(true);}
	}
	
	/// <summary>
	/// Runs after every Update in the frame. Target x = (camOffsetFactor - 0.5) * scaleFactor; with
	/// scaleFactor 4, offset 0 gives -2, 0.5 gives 0 and 1 gives 2, while y and z stay put.
	/// </summary>
	void LateUpdate() {
		// Update position according to camOffset
		newPosition= new Vector3((camOffsetFactor - 0.5f) * scaleFactor, transform.position.y, transform.position.z);
		
		// Update instantly or eventually with some fluid movement
		transform.position = Vector3.Lerp( transform.position, newPosition,  camSpeed );
	}
	
	// when user swipe (scroll workspaces) on launcher
	// it will set new position according to X percentual offset [0.0 - 1.0]
	public void SetCamOffset(string offset) {
		// Invariant culture parses "0.25" with a dot on any device locale. On failure TryParse
		// writes 0, sending the target to the left end. Values outside 0 to 1 are not clamped.
		float.TryParse(offset, NumberStyles.Float, CultureInfo.InvariantCulture, out camOffsetFactor);
	}
	
	// For testing purposes only (updates position following screen width)
	// set camera offset value using string positions 'RIGHT' or 'LEFT'
	public void SetSimulateCamOffset(string swipe) {
		
		// RIGHT lowers the offset a quarter step, testing low to high so a lowered value never
		// matches a later test: 0.5 becomes 0.25, and the 0.74 to 0.76 band then fails. Values
		// between bands, such as 0.4, stay unchanged, and anything above 0.76 becomes 0.75.
		if(swipe == "RIGHT") {
			if(camOffsetFactor > 0.24f && camOffsetFactor < 0.26f)
				SetCamOffset("0.0");
			if(camOffsetFactor > 0.49f && camOffsetFactor < 0.51f)
				SetCamOffset("0.25");
			if(camOffsetFactor > 0.74f && camOffsetFactor < 0.76f)
				SetCamOffset("0.5");
			if(camOffsetFactor > 0.76f)
				SetCamOffset("0.75");
		} else if (swipe == "LEFT") {
			// LEFT raises the offset a quarter step, testing high to low so a raised value is not
			// raised twice: 0.25 becomes 0.5, which misses the final below-0.1 test. At or above
			// 0.75 it goes to 1.0 and stays there.
			if(camOffsetFactor >= 0.75f)
				SetCamOffset("1.0");
			if(camOffsetFactor > 0.49f && camOffsetFactor < 0.51f)
				SetCamOffset("0.75");
			if(camOffsetFactor > 0.24f && camOffsetFactor < 0.26f)
				SetCamOffset("0.5");
			if(camOffsetFactor >= 0.0f && camOffsetFactor < 0.1f)
				SetCamOffset("0.25");
		}		
	}
	
	public void SetRotation(string opt) {
		// Only "yes" and "no" act; other strings leave KaleidoscopeEffect2 on this object as it
		// was.
		if(opt == "yes"){
			this.gameObject.GetComponent<KaleidoscopeEffect2>().enabled=true;
		}
		if (opt == "no") {
			this.gameObject.GetComponent<KaleidoscopeEffect2>().enabled=false;
		}
	}

	public void SetRotation1(string opt1) {
		if(opt1 == "yes"){
			tor1.gameObject.SetActive(true) ;
		}
		if (opt1 == "no") {
			tor1.gameObject.SetActive(false) ;
		}
	}
	public void ChangeCubesColor2 (string mCubesColor2) {
		// Any name not listed below, null included, keeps this first color.
		Color col = new Color (0.329f, 0.039f, 0.00f, 1f) ;
		if (mCubesColor2 == "color_01") {
			col = new Color (0.557f, 0.039f, 0.00f, 1f);
		}
		if (mCubesColor2 == "color_02") {
			col = new Color (0.894f, 0.000f, 0.219f, 1f);
		}
		if (mCubesColor2 == "color_03") {
			col = new Color (1.000f, 0f, 0f, 1f);
		}
		if (mCubesColor2 == "color_04") {
			col = new Color (1f, 0.4f, 0f, 1f);
		}
		if (mCubesColor2 == "color_05") {
			col = new Color (0.969f, 0.576f, 0.118f, 1f);
		}
		if (mCubesColor2 == "color_06") {
			col = new Color (0.98f, 0.714f, 0f, 1f);
		}
		if (mCubesColor2 == "color_07") {
			col = new Color (0.984f, 0.788f, 0f, 1f);
		}
		if (mCubesColor2 == "color_08") {
			col = new Color (0.424f, 0.443f, 0.109f, 1f);
		}
		if (mCubesColor2 == "color_09") {
			col = new Color (0.686f, 0.718f, 0.000f, 1f);
		}
		if (mCubesColor2 == "color_10") {
			col = new Color (0.851f, 0.878f, 0.129f, 1f);
		}
		if (mCubesColor2 == "color_11") {
			col = new Color (0.988f, 0.933f, 0.129f, 1f);
		}
		if (mCubesColor2 == "color_12") {
			col = new Color (0.114f, 0.212f, 0.109f, 1f);
		}
		if (mCubesColor2 == "color_13") {
			col = new Color (0f, 0.408f, 0.216f, 1f);
		}
		if (mCubesColor2 == "color_14") {
			col = new Color (0.224f, 0.709f, 0.291f, 1f);
		}
		if (mCubesColor2 == "color_15") {
			col = new Color (0.549f, 0.776f, 0.247f, 1f);
		}
		if (mCubesColor2 == "color_16") {
			col = new Color (0f, 0.251f, 0.2f, 1f);
		}
		if (mCubesColor2 == "color_17") {
			col = new Color (0f, 0.553f, 0.502f, 1f);
		}
		if (mCubesColor2 == "color_18") {
			col = new Color (0f, 0.69f, 0.678f, 1f);
		}
		if (mCubesColor2 == "color_19") {
			col = new Color (0.482f, 0.773f, 0.749f, 1f);
		}
		if (mCubesColor2 == "color_20") {
			col = new Color (0f, 0.219f, 0.263f, 1f);
		}
		if (mCubesColor2 == "color_21") {
			col = new Color (0f, 0.329f, 0.412f, 1f);
		}
		if (mCubesColor2 == "color_22") {
			col = new Color (0f, 0.561f, 0.616f, 1f);
		}
		if (mCubesColor2 == "color_23") {
			col = new Color (0.145f, 0.796f, 0.827f, 1f);
		}
		if (mCubesColor2 == "color_24") {
			col = new Color (0.396f, 1f, 0.914f, 1f);
		}
		if (mCubesColor2 == "color_25") {
			col = new Color (0f, 0.341f, 0.509f, 1f);
		}
		if (mCubesColor2 == "color_26") {
			col = new Color (0f, 0.443f, 0.737f, 1f);
		}
		if (mCubesColor2 == "color_27") {
			col = new Color (0.161f, 0.671f, 0.886f, 1f);
		}
		if (mCubesColor2 == "color_28") {
			col = new Color (0.486f, 0.808f, 0.953f, 1f);
		}
		if (mCubesColor2 == "color_29") {
			col = new Color (0.169f, 0.145f, 0.467f, 1f);
		}
		if (mCubesColor2 == "color_30") {
			col = new Color (0.18f, 0.192f, 0.573f, 1f);
		}
		if (mCubesColor2 == "color_31") {
			col = new Color (0.361f, 0.302f, 0.608f, 1f);
		}
		if (mCubesColor2 == "color_32") {
			col = new Color (0.514f, 0.545f, 0.773f, 1f);
		}
		if (mCubesColor2 == "color_33") {
			col = new Color (0.302f, 0.071f, 0.329f, 1f);
		}
		if (mCubesColor2 == "color_34") {
			col = new Color (0.333f, 0.149f, 0.509f, 1f);
		}
		if (mCubesColor2 == "color_35") {
			col = new Color (0.416f, 0.137f, 0.514f, 1f);
		}
		if (mCubesColor2 == "color_36") {
			col = new Color (0.525f, 0.231f, 0.561f, 1f);
		}
		if (mCubesColor2 == "color_37") {
			col = new Color (0.467f, 0.039f, 0.282f, 1f);
		}
		if (mCubesColor2 == "color_38") {
			col = new Color (0.639f, 0.004f, 0.341f, 1f);
		}
		if (mCubesColor2 == "color_39") {
			col = new Color (0.831f, 0.00f, 0.498f, 1f);
		}
		if (mCubesColor2 == "color_40") {
			col = new Color (1f, 0f, 0.58f, 1f);
		}
		if (mCubesColor2 == "color_41") {
			col = new Color (0.941f, 0.537f, 0.694f, 1f);
		}
		if (mCubesColor2 == "color_42") {
			col = new Color (0.325f, 0.278f, 0.255f, 1f);
		}
		if (mCubesColor2 == "color_43") {
			col = new Color (0.365f, 0.337f, 0.188f, 1f);
		}
		if (mCubesColor2 == "color_44") {
			col = new Color (0.722f, 0.659f, 0.459f, 1f);
		}
		if (mCubesColor2 == "color_45") {
			col = new Color (0.941f, 1f, 0.741f, 1f);
		}
		if (mCubesColor2 == "color_46") {
			col = new Color (0.118f, 0.145f, 0.133f, 1f);
		}
		if (mCubesColor2 == "color_47") {
			col = new Color (0.212f, 0.271f, 0.275f, 1f);
		}
		if (mCubesColor2 == "color_48") {
			col = new Color (0.561f, 0.627f, 0.639f, 1f);
		}
		if (mCubesColor2 == "color_49") {
			col = new Color (0.773f, 0.839f, 0.824f, 1f);
		}
		if (mCubesColor2 == "black") {
			col = new Color (0f, 0f, 0f, 1f);
		}
		if (mCubesColor2 == "random") {
			// Each channel is drawn separately between 0.2 and 0.8, so no channel reaches 0 or 1.
			col = new Color (Random.Range(0.2f, 0.8f), Random.Range(0.2f, 0.8f), Random.Range(0.2f, 0.8f), 1f);
		}
		// Unity's materials property gives this renderer its own material instances, so objects
		// sharing the asset keep their color.
		tor1.gameObject.GetComponent<MeshRenderer>().materials[0].color = col;
	}

	public void SetRotation2(string opt2) {
		if(opt2 == "yes"){
			tor2.gameObject.SetActive(true) ;
		}
		if (opt2 == "no") {
			tor2.gameObject.SetActive(false);
		}
	}

	public void SetRotation3(string opt3) {
		// Only "yes" and "no" toggle GrayscaleEffect on this object.
		if(opt3 == "yes"){
			this.gameObject.GetComponent<GrayscaleEffect>().enabled=true;
		}
		if (opt3 == "no") {
			this.gameObject.GetComponent<GrayscaleEffect>().enabled=false;
		}
	}

	/// <summary>
	/// Expects "x,y" and flips y against Screen.height: "100,300" on a 1920-pixel-tall screen shows
	/// (100,1620). Input without a comma, or with a non-number, throws.
	/// </summary>
	private void SendTouchXY(string xy) {
		string[] split = xy.Split(',');
		Vector3 Coord = new Vector3(float.Parse(split[0]), Screen.height - float.Parse(split[1]), 0);
		
		if(touchCoord != null)
			touchCoord.text = "(" + Coord.x + "," + Coord.y + ")";
	}
	
}
