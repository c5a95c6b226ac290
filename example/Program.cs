// Stands in for the Unity player and the game's scene files: the scene table, "title" loaded
// first, typed lines turned into input, and what the screen holds printed after each line.
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main and Play below drive the game the way a player would: one typed line at a time, with the
/// screen printed after each line.
/// </summary>
public static class Program {

	/// <summary>
	/// Loads "title" and prints it, then plays each line read from the console until input ends or
	/// a script sets Engine.quit. The quitting line prints nothing after it.
	/// </summary>
	public static void Main () {
		Scenes ();
		Engine.Load ("title");
		System.Console.WriteLine (Screen ());
		string line;
		while (!Engine.quit && (line = System.Console.ReadLine ()) != null) {
			Play (line);
			if (!Engine.quit)
				System.Console.WriteLine (Screen ());
		}
	}

	/// <summary>
	/// Maps each scene name to a builder that Engine.Load runs. "scoreshow2" reuses scoreshow,
	/// "story" reuses sousa, and "stafover" builds nothing. Tests call this before every Load, so
	/// it must only overwrite entries.
	/// </summary>
	public static void Scenes () {
		Engine.scenes["title"] = () => Add<title> ();
		Engine.scenes["start"] = () => Add<start> ();
		Engine.scenes["mein"] = () => {
			write w = Add<write> ();
			w.tonari = true;
			w.gameObject.AddComponent<Animator> ();
			for (int i = 1; i <= 5; i++)
				((Transform)typeof (write).GetField ("place" + i).GetValue (w)).position = new Vector3 (i, 0, 0);
			Add<teachereye> ().gameObject.AddComponent<Collider> ().isTrigger = true;
			Head ();
			Add<eraser> ();
			Add<answer> ();
		};
		Engine.scenes["gameover"] = () => Add<gameover> ();
		Engine.scenes["timeup"] = () => Add<timeup> ();
		Engine.scenes["scoreshow"] = () => Add<scoreshow> ();
		Engine.scenes["scoreshow2"] = () => Add<scoreshow> ();
		Engine.scenes["stafload"] = () => Add<stafload> ();
		Engine.scenes["stafover"] = () => { };
		Engine.scenes["sousa"] = () => Add<sousa> ();
		Engine.scenes["story"] = () => Add<sousa> ();
		Engine.scenes["tutorialstart"] = () => Add<tutolialstart> ();
		Engine.scenes["tutolial"] = () => {
			Add<tutorial> ();
			Head ();
			Add<eraser> ();
		};
	}

	/// <summary>
	/// The head object gets the "Player" tag and a plain (non-trigger) Collider, set after Add has
	/// filled its fields.
	/// </summary>
	static void Head () {
		GameObject head = Add<Playerhead> ().gameObject;
		head.tag = "Player";
		head.AddComponent<Collider> ();
	}

	// A script on an object of its own, its engine object fields filled with fresh objects.
	static T Add<T> () where T : MonoBehaviour {
		GameObject o = new GameObject (typeof (T).Name);
		Engine.objects.Add (o);
		T script = o.AddComponent<T> ();
		// Only public instance fields declared on T itself are filled, so inherited fields stay
		// null. The objects made for them are not put in Engine.objects, so Screen shows them only
		// through the field values.
		foreach (FieldInfo f in typeof (T).GetFields (BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance)) {
			if (f.FieldType == typeof (GameObject))
				f.SetValue (script, new GameObject (f.Name));
			else if (f.FieldType == typeof (Transform))
				f.SetValue (script, new GameObject (f.Name).transform);
			else if (f.FieldType.IsSubclassOf (typeof (Component)))
				f.SetValue (script, new GameObject (f.Name).AddComponent (f.FieldType));
		}
		return script;
	}

	/// <summary>
	/// "wait S" runs round(S / Time.deltaTime) frames; for example, with a step of 0.1, "wait 10.4"
	/// runs 104 frames. "click" and "select" act on the first script exposing that public method or
	/// field, then run one frame so scripts react. A missing word or a bad number or key name
	/// throws.
	/// </summary>
	public static void Play (string line) {
		string[] w = line.Split (' ');
		if (w[0] == "wait") {
			int frames = (int)System.Math.Round (float.Parse (w[1], CultureInfo.InvariantCulture) / Time.deltaTime);
			for (int i = 0; i < frames; i++)
				Engine.Frame ();
		} else if (w[0] == "key") {
			Engine.Tap (System.Enum.Parse<KeyCode> (w[1]));
		} else if (w[0] == "click") {
			MonoBehaviour s = Engine.Components<MonoBehaviour> ().FirstOrDefault (b => b.GetType ().GetMethod (w[1]) != null);
			if (s == null)
				System.Console.Error.WriteLine ("no button " + w[1]);
			else
				s.GetType ().GetMethod (w[1]).Invoke (s, null);
			Engine.Frame ();
		} else if (w[0] == "select") {
			MonoBehaviour s = Engine.Components<MonoBehaviour> ().FirstOrDefault (b => b.GetType ().GetField (w[1]) != null);
			if (s == null)
				System.Console.Error.WriteLine ("no dropdown " + w[1]);
			else
				((Dropdown)s.GetType ().GetField (w[1]).GetValue (s)).value = int.Parse (w[2]);
			Engine.Frame ();
		} else {
			System.Console.Error.WriteLine ("unknown line: " + line);
		}
	}

	/// <summary>
	/// Lists the scene name, then every public field, including static ones, of every script on
	/// each object in Engine.objects. Objects named "...(Clone)", which Instantiate makes, also get
	/// a line with their position.
	/// </summary>
	public static string Screen () {
		StringBuilder screen = new StringBuilder (Engine.scene + "\n");
		foreach (GameObject o in Engine.objects) {
			foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour> ()) {
				foreach (FieldInfo f in b.GetType ().GetFields (BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
					screen.Append (b.GetType ().Name + "." + f.Name + " = " + Show (f.GetValue (b)) + "\n");
			}
			if (o.name.EndsWith ("(Clone)"))
				screen.Append (o.name + " " + o.transform.position + "\n");
		}
		return screen.ToString ();
	}

	/// <summary>
	/// UI parts show their text, value or shown/hidden state, and objects show their position.
	/// Anything else uses its string form, and null prints as empty.
	/// </summary>
	static string Show (object v) {
		return v switch {
			Text t => t.text,
			TextMesh t => t.text,
			Slider s => (s.enabled ? "shown " : "hidden ") + s.value,
			Image i => i.enabled ? "shown" : "hidden",
			Dropdown d => "" + d.value,
			Light l => "" + l.intensity,
			GameObject g => "" + g.transform.position,
			Transform t => "" + t.position,
			_ => "" + v
		};
	}
}
