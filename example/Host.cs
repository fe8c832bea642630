// The start: a short console host that does the engine's part for the scripts in src/. It builds
// the scenes, runs frames and turns typed commands, one a line on standard input, into input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public static class Host
{
	static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null && Do(line))
		{
		}
	}

	public static void Start()
	{
		Application.quitRequested = false;
		Input.mouseButtons = new bool[2];
		LoadScene("SceneMenu");
	}

	// Each script's public fields of GameObject or component type are linked to the scene object
	// named as the field, as the scene links them.
	static void LoadScene(string scene)
	{
		SceneManager.sceneToLoad = null;
		PlayerLoop.Clear();
		Console.WriteLine("Scene " + scene + " loaded");
		GameObject holder = new GameObject(scene);
		if (scene == "SceneMenu")
			holder.AddComponent<GameScriptMenu>();
		else
		{
			holder.AddComponent<GameScript>();
			holder.AddComponent<PlayerScript>();
		}
		foreach (MonoBehaviour script in PlayerLoop.scripts)
			foreach (FieldInfo field in script.GetType().GetFields())
				if (field.FieldType == typeof(GameObject))
					field.SetValue(script, GameObject.Find(field.Name));
				else if (typeof(Component).IsAssignableFrom(field.FieldType))
					field.SetValue(script, GameObject.Find(field.Name).GetComponent(field.FieldType));
	}

	// Runs one command; false once the program ends.
	public static bool Do(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.FirstOrDefault())
		{
			case null:
				break;
			case "click":
				Click(w[1], w[2]);
				break;
			case "key":
				Input.keysDown.Add(Enum.Parse<KeyCode>(w[1]));
				break;
			case "mouse":
				Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
				break;
			case "hold":
			case "release":
				Input.mouseButtons[int.Parse(w[1])] = w[0] == "hold";
				break;
			case "screen":
				Screen.SetResolution(int.Parse(w[1]), int.Parse(w[2]), false);
				break;
			case "place":
				GameObject.Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), 0);
				break;
			case "frames":
				for (int i = 0; i < int.Parse(w[1]); i++)
				{
					PlayerLoop.Frame();
					if (!AfterFrame())
						return false;
				}
				return true;
			case "show":
				Show(w[1]);
				break;
			case "ice":
				GameObject ice = new GameObject(w[1]) { tag = "Ice_Ground" };
				ice.transform.position = new Vector3(Number(w[2]), Number(w[3]), 0);
				ice.AddComponent<BoxCollider2D>();
				ice.transform.Find("Ice1");
				ice.transform.Find("Ice2");
				ice.AddComponent<Ice_Ground>().Ice = ice;
				break;
			default:
				Console.WriteLine("Unknown command: " + line);
				break;
		}
		return AfterFrame();
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	// A scene load or a quit asked for takes effect between frames.
	static bool AfterFrame()
	{
		if (Application.quitRequested)
		{
			Console.WriteLine("Quit");
			return false;
		}
		if (SceneManager.sceneToLoad != null)
			LoadScene(SceneManager.sceneToLoad);
		return true;
	}

	// Selects the object and calls the scene's public method on the script that has it, as a
	// button or pointer event wired in the scene would.
	static void Click(string name, string method)
	{
		GameObject target = GameObject.Find(name);
		MonoBehaviour script = PlayerLoop.scripts.FirstOrDefault(s => s.GetType().GetMethod(method) != null);
		if (!target.activeInHierarchy || (target.TryGetComponent(out Button button) && !button.interactable))
			Console.WriteLine("Click refused: " + name + " is inactive or not interactable");
		else if (script == null)
			Console.WriteLine("No script in the scene has " + method);
		else
		{
			EventSystem.current.currentSelectedGameObject = target;
			script.GetType().GetMethod(method).Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	static void Show(string path)
	{
		GameObject target = GameObject.Find(path);
		string text = path + ": " + (target.activeInHierarchy ? "active" : "inactive") + ", position " + target.transform.position + ", scale " + target.transform.localScale;
		if (target.TryGetComponent(out Text label))
			text += ", text \"" + label.text + "\", colour " + label.color;
		if (target.TryGetComponent(out Image image))
			text += ", colour " + image.color + ", fillAmount " + image.fillAmount.ToString(CultureInfo.InvariantCulture);
		if (target.TryGetComponent(out SpriteRenderer sprite))
			text += ", colour " + sprite.color;
		if (target.TryGetComponent(out Button button))
			text += ", interactable " + button.interactable;
		if (target.TryGetComponent(out BoxCollider2D box))
			text += ", collider " + (box.enabled ? "enabled" : "disabled");
		Console.WriteLine(text);
	}
}
