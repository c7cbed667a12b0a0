// The console player: plays the part of Unity's player on a phone. It builds the scenes (Scenes.cs),
// runs the frame loop and turns typed commands, one a line, into the taps, keys and contacts a
// phone and its physics engine would deliver.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

public class Player
{
	/// <summary>
	/// Step length handed to Engine.Step once after each command that acts on the scene. wait,
	/// show, unknown commands and commands that fail do not step.
	/// </summary>
	const float Frame = 0.02f;

	/// <summary>
	/// Reset comes first, so each Player starts from an empty engine. Loaded is removed before it
	/// is added, so the static event keeps one subscription even after an earlier Player. Register
	/// must run before Load(0), since scene 0 (Splash) exists only once registered.
	/// </summary>
	public Player()
	{
		Engine.Reset();
		Engine.sceneLoaded -= Loaded;
		Engine.sceneLoaded += Loaded;
		Scenes.Register();
		Engine.Load(0);
	}

	static void Loaded(string scene) { Console.WriteLine("[scene] " + scene); }

	/// <summary>
	/// Reads commands until input ends, and a "quit" line stops at once. Input with no lines at all
	/// runs a single "wait 10" instead.
	/// </summary>
	public static void Main(string[] args)
	{
		Player player = new Player();
		bool any = false;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			any = true;
			if (line.Trim() == "quit") return;
			player.Do(line);
		}
		if (!any) player.Do("wait 10");
	}

	/// <summary>Carries out one typed command.</summary>
	public void Do(string line)
	{
		// A null separator splits on any whitespace and drops empty words, so "move  Plane0 1 2 3"
		// with doubled spaces still gives five words. A first word starting with '#' marks a
		// comment line.
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		try
		{
			switch (w[0])
			{
			// wait hands its number to Engine.Run and returns before the single step below, so it
			// is not followed by an extra frame.
			case "wait": Engine.Run(Number(w[1])); return;
			case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true)); break;
			// Words after the method name are rejoined and typed by Value. "click Obj Method 3"
			// sends the int 3, "click Obj Method a b" sends the string "a b", and with no extra
			// words the message carries null.
			case "click": Find(w[1]).SendMessage(w[2], w.Length > 3 ? Value(string.Join(" ", w.Skip(3))) : null); break;
			case "slide": Find(w[1]).GetComponent<UnityEngine.UI.Slider>().value = Number(w[2]); break;
			case "touch":
				Input.AddTouch(new Touch { phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), w[1], true), position = new Vector2(Number(w[2]), Number(w[3])) });
				break;
			case "drag":
				foreach (IDragHandler h in Find(w[1]).GetComponents<IDragHandler>())
					h.OnDrag(new PointerEventData { position = new Vector2(Number(w[2]), Number(w[3])) });
				break;
			case "release":
				foreach (IPointerUpHandler h in Find(w[1]).GetComponents<IPointerUpHandler>())
					h.OnPointerUp(new PointerEventData());
				break;
			case "enter": Contact(w[1], w[2], "OnTriggerEnter", false); break;
			case "stay": Contact(w[1], w[2], "OnTriggerStay", false); break;
			case "exit": Contact(w[1], w[2], "OnTriggerExit", false); break;
			case "hit": Contact(w[1], w[2], "OnCollisionEnter", true); break;
			case "move": Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4])); break;
			// The name is rebuilt from every remaining word, so names containing spaces can be
			// shown. No step follows.
			case "show": Console.WriteLine(Show(Find(string.Join(" ", w.Skip(1))))); return;
			default: Console.WriteLine("unknown command: " + w[0]); return;
			}
			Engine.Step(Frame);
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is NullReferenceException)
		{
			// Missing words, unparsable numbers, unknown enum or object names and null references
			// land here and are printed, so one bad line does not end the run. Any other exception
			// type still propagates.
			Console.WriteLine("can't do '" + line.Trim() + "': " + e.Message);
		}
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Tries bool, then int, then invariant float, then falls back to the string. "true" becomes a
	/// bool, "3" an int rather than a float, "1.5" a float, and "left" stays a string.
	/// </summary>
	static object Value(string s)
	{
		bool b;
		int i;
		float f;
		if (bool.TryParse(s, out b)) return b;
		if (int.TryParse(s, out i)) return i;
		if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return f;
		return s;
	}

	/// <summary>
	/// Throws rather than returning null, so the catch in Do reports the missing name.
	/// </summary>
	static GameObject Find(string name)
	{
		GameObject go = Engine.FindAny(name);
		if (go == null) throw new ArgumentException("no object named " + name);
		return go;
	}

	/// <summary>A contact, delivered to both objects as the physics engine would.</summary>
	static void Contact(string a, string b, string message, bool collision)
	{
		// Both names are looked up before anything is delivered, so an unknown second name sends
		// nothing to the first.
		GameObject first = Find(a), second = Find(b);
		Deliver(first, second, message, collision);
		Deliver(second, first, message, collision);
	}

	/// <summary>
	/// Skips a receiver that is inactive in its hierarchy, or one whose other object has no
	/// Collider. A trigger message carries the other's Collider itself, a collision a Collision
	/// wrapping it. DontRequireReceiver lets objects without a handler ignore the message.
	/// </summary>
	static void Deliver(GameObject to, GameObject other, string message, bool collision)
	{
		Collider col = other.GetComponent<Collider>();
		if (!to.activeInHierarchy || col == null) return;
		to.SendMessage(message, collision ? (object)new Collision { collider = col } : col, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>The active state, position, and the text, value or enabled state of the object's parts.</summary>
	public static string Show(GameObject go)
	{
		string s = go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + " at " + go.transform.position + " facing " + go.transform.eulerAngles;
		// Each component is reported by the first branch it matches, so Text, Slider and
		// AudioSource get their own lines. Scripts deriving from MonoBehaviour are skipped by the
		// Behaviour branch.
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c is UnityEngine.UI.Text) s += ", text \"" + ((UnityEngine.UI.Text)c).text + "\"";
			else if (c is UnityEngine.UI.Slider) s += ", value " + ((UnityEngine.UI.Slider)c).value.ToString("0.00", CultureInfo.InvariantCulture);
			else if (c is AudioSource a) s += ", audio " + (a.clip != null ? a.clip.name : "none") + (a.isPlaying ? " playing" : " stopped") + (a.mute ? " muted" : "");
			else if (c is Behaviour && !(c is MonoBehaviour)) s += ", " + c.GetType().Name + (((Behaviour)c).enabled ? " on" : " off");
			else if (c is Renderer) s += ", " + c.GetType().Name + (((Renderer)c).enabled ? " on" : " off") + " " + ((Renderer)c).material.color;
		}
		return s;
	}
}
