// The scene's part of the host: builds the objects and wires their fields as the Unity scene would,
// relays one typed message or frame count a line, and prints the objects' state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Each constructor starts a fresh engine scene; objects keeps every object in creation order,
/// which is the order State prints them in.
/// </summary>
public class Scene {
	public readonly List<GameObject> objects = new List<GameObject>();

	public Scene() {
		// Clears the engine's global object and behaviour lists first, so objects from an earlier
		// Scene, such as one per test, get no frames and cannot be found by name.
		Engine.NewScene();
		// The tests expect a touch at y 100 to be shown as 1820, that is, this height minus 100.
		Screen.height = 1920;
		GameObject camera = Add("Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		// Every follower below shares this one camera transform.
		Transform camara = camera.transform;
		HomeSwitch home = camera.AddComponent<HomeSwitch>();
		// Both image effects start off, so only a command can turn them on.
		camera.AddComponent<KaleidoscopeEffect2>().enabled = false;
		camera.AddComponent<GrayscaleEffect>().enabled = false;

		GameObject light = Add("Light");
		light.AddComponent<Light>();
		light.tag = "LightTag";

		home.circuluxRotation = Add("circuluxRotation");
		// The three speed components are added slow, normal, fast, and GetComponents returns them
		// in that order, which the tests rely on; only the normal one starts enabled.
		SeguirRotacionSlow slow = home.circuluxRotation.AddComponent<SeguirRotacionSlow>();
		slow.camara = camara; slow.movimiento = 0.5f; slow.separacionfactor = 0.5f;
		slow.enabled = false;
		SeguirRotacionNormal normal = home.circuluxRotation.AddComponent<SeguirRotacionNormal>();
		normal.camara = camara; normal.movimiento = 1f; normal.separacionfactor = 1f;
		SeguirRotacionFast fast = home.circuluxRotation.AddComponent<SeguirRotacionFast>();
		fast.camara = camara; fast.movimiento = 2f; fast.separacionfactor = 2f;
		fast.enabled = false;

		for (int i = 1; i <= 19; i++) {
			GameObject circulux = Add("circulux" + i);
			// Only circulux1 starts active, so GameObject.Find cannot reach the other eighteen
			// until something shows them.
			circulux.SetActive(i == 1);
			// Stores the object in the HomeSwitch public field of the same name through
			// reflection; a name with no such field makes GetField return null and this line
			// throw.
			typeof(HomeSwitch).GetField(circulux.name).SetValue(home, circulux);
		}
		home.tor1 = Add("tor1");
		home.tor1.AddComponent<MeshRenderer>();
		home.tor2 = Add("tor2");
		home.touchCoord = Add("TouchCoord").AddComponent<TextMesh>();

		SeguirCamara seguir = Add("SeguirCamara").AddComponent<SeguirCamara>();
		seguir.camara = camara; seguir.movimiento = 0.5f; seguir.movimientoy = 0.5f;
		seguir.separacionfactor = 1f; seguir.separacionfactory = 1f;
		SeguirCamaraTamano tamano = Add("SeguirCamaraTamano").AddComponent<SeguirCamaraTamano>();
		tamano.camara = camara; tamano.escala = 0.5f; tamano.escalafactor = 1f;
		SeguirCamaraTamanoMadre madre = Add("SeguirCamaraTamanoMadre").AddComponent<SeguirCamaraTamanoMadre>();
		madre.camara = camara; madre.escala = 0.25f; madre.escalafactor = 2f;
		SeguirCamaraTamanoPeque peque = Add("SeguirCamaraTamanoPeque").AddComponent<SeguirCamaraTamanoPeque>();
		peque.camara = camara; peque.escala = 0.1f; peque.escalafactor = 0.5f;
		SeguirRotacion rotacion = Add("SeguirRotacion").AddComponent<SeguirRotacion>();
		rotacion.camara = camara; rotacion.movimiento = 1.5f; rotacion.separacionfactor = 0.25f;

		Add("Rotate").AddComponent<Rotate>();
		GameObject scroll = Add("Scroll");
		scroll.AddComponent<MeshRenderer>();
		scroll.AddComponent<Scroll>().velocidad = 0.5f;
	}

	GameObject Add(string name) {
		GameObject o = new GameObject(name);
		objects.Add(o);
		return o;
	}

	/// <summary>
	/// Looks among this scene's objects whether active or not, unlike GameObject.Find, and gives
	/// null when no name matches; with duplicate names the first one added wins.
	/// </summary>
	public GameObject this[string name] { get { return objects.Find(o => o.name == name); } }

	// `frame [N]` runs N frames of 1/60 s; `<object> <method> [argument]` sends the message to that
	// active object, with "true" and "false" as a bool.
	public void Command(string line) {
		// At most three parts, so everything after the method name, spaces included, stays one
		// argument: "a b c d" gives a, b and "c d".
		string[] parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length == 0) return;
		if (parts[0] == "frame") {
			// A count that is not an integer throws FormatException; a count of zero or less runs
			// no frame.
			int n = parts.Length > 1 ? int.Parse(parts[1], CultureInfo.InvariantCulture) : 1;
			for (int i = 0; i < n; i++) Engine.Frame(1f / 60f);
			return;
		}
		if (parts.Length < 2) throw new ArgumentException("expected <object> <method> [argument] or frame [N]");
		// Only active objects are found, so a hidden circulux or ring cannot be sent a message.
		GameObject target = GameObject.Find(parts[0]);
		if (target == null) throw new ArgumentException("no active object named " + parts[0]);
		object value = null;
		// Only the exact words true and false become bools; any other text, such as yes, goes on
		// as a string, and a missing argument sends null.
		if (parts.Length > 2) value = parts[2] == "true" ? true : parts[2] == "false" ? false : parts[2];
		target.SendMessage(parts[1], value);
	}

	public string State() {
		StringBuilder s = new StringBuilder();
		foreach (GameObject o in objects) {
			Transform t = o.transform;
			s.Append(o.name).Append(o.activeSelf ? " active" : " hidden");
			// Vectors print through their ToString with three decimals, as in pos (0.000, 0.000,
			// -10.000) for the camera.
			s.Append(" pos ").Append(t.position).Append(" scale ").Append(t.localScale).Append(" rot ").Append(t.eulerAngles);
			// Each script is listed with on or off, in the order it was added.
			foreach (MonoBehaviour m in o.GetComponents<MonoBehaviour>())
				s.Append(' ').Append(m.GetType().Name).Append(m.enabled ? " on" : " off");
			if (o.light != null) s.Append(" light ").Append(o.light.color);
			Renderer r = o.GetComponent<Renderer>();
			if (r != null) s.Append(" material ").Append(r.material.color).Append(" offset ").Append(r.material.mainTextureOffset);
			TextMesh text = o.GetComponent<TextMesh>();
			if (text != null) s.Append(" text \"").Append(text.text).Append('"');
			s.AppendLine();
		}
		return s.ToString();
	}
}
