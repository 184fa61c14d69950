// The host's two scenes (build index 0: the menu, 1: the game), built from what the scripts look up.
// Sprites are blank placeholders. Things are placed so that no two colliders meet before the player
// drags one onto the other; roots stand at 0,0, so their children's local places are world places.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Menu and Game are the two public builders that Program adds to Host.Scenes. Every helper returns
/// the object it made, so calls nest, as in Solid(Picture(...)).
/// </summary>
public static class Scenes
{
	static GameObject Make(GameObject parent, string name, float x, float y, params Type[] types)
	{
		GameObject made = new GameObject(name);
		// The position is set after the parent, so x and y are taken relative to it; with no
		// parent they are world coordinates.
		if (parent != null) made.transform.parent = parent.transform;
		made.transform.localPosition = new Vector3(x, y);
		foreach (Type type in types) made.AddComponent(type);
		return made;
	}

	static GameObject Picture(GameObject parent, string name, float x, float y, params Type[] types)
	{
		GameObject made = Make(parent, name, x, y, types);
		// The renderer is added after the requested types and is left without a sprite unless the
		// caller sets one.
		made.AddComponent<SpriteRenderer>();
		return made;
	}

	static GameObject Hidden(GameObject made)
	{
		// Alpha 0 keeps the object active and findable but invisible. This only works on objects
		// made by Picture, since others have no SpriteRenderer.
		made.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		return made;
	}

	static GameObject Shrunk(GameObject made)
	{
		// Host's Overlap multiplies collider size by localScale, so a shrunk box meets another
		// only if its centre lies strictly inside that box.
		made.transform.localScale = new Vector3(0, 0);
		return made;
	}

	static GameObject Solid(GameObject made, float width, float height, string tag = "Untagged")
	{
		// Host ignores the z size. At scale 1, a width of 2.4 gives a half-width of 1.2 in its
		// overlap test. The tag is what drop scripts check, as PizzaCol checks "Items".
		made.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
		made.tag = tag;
		return made;
	}

	static GameObject Tapped(GameObject made, GameObject target, string message, object argument = null)
	{
		// The collider is what lets a tap arrive, because Program sends mouse messages only to
		// objects that have one.
		Solid(made, 1, 1);
		tk2dButton button = made.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		// Only the final buttons pass an argument (1 to 3); every other button leaves it null.
		button.messageArgument = argument;
		return made;
	}

	static GameObject Ui(GameObject parent, string name, float x, float y, Action click = null)
	{
		// With a RectTransform, Program's OnScreen accepts the object without a bounds check. Its
		// units are not world units: x runs to ±900 here.
		GameObject made = new GameObject(name, typeof(RectTransform));
		if (parent != null) made.transform.parent = parent.transform;
		made.transform.localPosition = new Vector3(x, y);
		// Program's Click calls onClick directly whenever the Button is enabled.
		if (click != null) made.AddComponent<Button>().onClick.AddListener(click);
		return made;
	}

	static void Music()
	{
		Make(null, "bgsound", 0, 0, typeof(AudioSource), typeof(BgSoundController));
	}

	public static void Menu()
	{
		// MainMenu is added after Make returns, because Make is given no types here.
		MainMenu main = Make(null, "MainMenu", 0, 0).AddComponent<MainMenu>();
		GameObject canvas = Ui(null, "Canvas", 0, 0);
		main.Menu = Ui(canvas, "Menu", 0, 0);
		// The intro buttons start off their end places and fly in.
		Ui(main.Menu, "play", 0, -600, main.playbtn);
		// The cast holds because Ui always creates the object with a RectTransform.
		main.Uicom1 = (RectTransform)Ui(main.Menu, "rateus", -900, -200, main.rateusbtn).transform;
		main.Uicom2 = (RectTransform)Ui(main.Menu, "more", 900, -200, main.morebtn).transform;
		Ui(main.Menu, "exitbtn", 400, 300, main.exitbtn);
		main.playbtnpos = new Vector2(0, 0);
		// rateus flies in from x -900 to -200 and more from 900 to 200, and play rises from y -600
		// to 0.
		main.ratebtnpos = main.targetpos1 = new Vector2(-200, -200);
		main.morebtnpos = main.targetpos2 = new Vector2(200, -200);
		main.selection = Ui(canvas, "selection", 0, 0);
		Action[] recipes = { main.selbtn1, main.selbtn2, main.selbtn3, main.selbtn4, main.selbtn5 };
		// i*200-600 puts selbtn1 to selbtn5 at x -400, -200, 0, 200 and 400.
		for (int i = 1; i <= 5; i++) Ui(main.selection, "selbtn" + i, i * 200 - 600, 0, recipes[i - 1]);
		main.exitPopUp = Ui(canvas, "exitPopUp", 0, 0);
		Ui(main.exitPopUp, "exitnow", -100, 0, main.exitnow);
		Ui(main.exitPopUp, "notexit", 100, 0, main.notexit);
		main.moreGamesCanvas = Ui(canvas, "moreGamesCanvas", 0, 0);
		Ui(main.moreGamesCanvas, "Prev_morebtn", 0, -300, main.Prev_morebtn);
		// While inactive, GameObject.Find in Program cannot reach Prev_morebtn, so it can be
		// clicked only after the canvas is shown.
		main.moreGamesCanvas.SetActive(false);
		Music();
		Picture(null, "rays", 0, 2, typeof(LoopRotate));
		Make(null, "star", 3, 3, typeof(tk2dSprite), typeof(BlinkEffect));
	}

	public static void Game()
	{
		GameObject scene = Make(null, "Scene2", 0, 0);
		Scene2 game = scene.AddComponent<Scene2>();
		game.musicON = new Sprite("musicON");
		game.musicOff = new Sprite("musicOff");
		game.soundON = new Sprite("soundON");
		game.soundOff = new Sprite("soundOff");
		// At (-8, 4) the button lies inside Program's ±8.89 by ±5 screen, so a tap reaches it.
		Tapped(Picture(null, "settingsbtn", -8, 4), scene, "settings");
		Tapped(Picture(null, "Pausebtn", 8, 4), scene, "Pausebtn");
		GameObject settings = Make(null, "settings", 0, 0);
		Tapped(Picture(settings, "buttoncross", 2, 2), scene, "buttoncross");
		Tapped(Picture(settings, "button sound on", -1, 0), scene, "buttonsoundon").GetComponent<SpriteRenderer>().sprite = game.soundON;
		Tapped(Picture(settings, "button music on", 1, 0), scene, "buttonmusicon").GetComponent<SpriteRenderer>().sprite = game.musicON;
		GameObject pause = Make(null, "Pause", 0, 0);
		Tapped(Picture(pause, "continuegame", -2, -2), scene, "continuegame");
		Tapped(Picture(pause, "home", 0, -2), scene, "home");
		Tapped(Picture(pause, "reply", 2, -2), scene, "reply");
		// Both arrows sit at x -9.97, past 8.89, so Program reports them off screen until they are
		// moved in.
		Tapped(Picture(null, "nextarrow", -9.97f, -0.07f), scene, "next");
		Tapped(Picture(null, "nextarrow1", -9.97f, -0.07f), scene, "next1");
		Music();
		foreach (string sound in new[] { "tasksound", "Firesound", "saltsound", "watersound", "eggsound" })
			Make(null, sound, 0, 0, typeof(AudioSource));
		for (int i = 1; i <= 9; i++) Make(null, "randomsound" + i, 0, 0, typeof(AudioSource));
		// At (100, 100) this particle object is far outside the screen.
		Make(null, "starpar2", 100, 100, typeof(ParticleSystem));
		// Each builder below returns a root it has already deactivated.
		game.loading = Loading();
		game.breadmaking = Bread(false);
		game.PestryMaking = Bread(true);
		game.PieMaking = Pie("pie", false);
		game.DonutMaking = Pie("donut", true);
		game.PizzaMaking = Pizza();
		game.stovescene = Stove();
		game.Decoration = Decorations();
	}

	static GameObject Loading()
	{
		GameObject loading = Make(null, "loading", 0, 0);
		LoadingAni bars = loading.AddComponent<LoadingAni>();
		GameObject[] backgrounds = new GameObject[5];
		for (int i = 1; i <= 5; i++) backgrounds[i - 1] = Picture(loading, "bg" + i, 0, 0);
		bars.bg1 = backgrounds[0];
		bars.bg2 = backgrounds[1];
		bars.bg3 = backgrounds[2];
		bars.bg4 = backgrounds[3];
		bars.bg5 = backgrounds[4];
		// i*0.4-1.6 places the seven bars from x -1.2 to 1.2 in steps of 0.4.
		for (int i = 1; i <= 7; i++) Picture(loading, "L" + i, i * 0.4f - 1.6f, -2.37f);
		return loading;
	}

	/// <summary>A bowl that takes drops: its first collider goes at the ladle, the second meets the tray.</summary>
	static GameObject Bowl(GameObject root, float x, float y, Type dropScript)
	{
		// Both colliders have the same size and place. Host raises one OnTriggerEnter per pair of
		// objects, so the second box does not double a trigger.
		GameObject bowl = Solid(Picture(root, "bowl", x, y, typeof(Rigidbody), dropScript), 2.4f, 1.4f, "traymix");
		bowl.AddComponent<BoxCollider>().size = new Vector3(2.4f, 1.4f, 1);
		// Sorting orders 1 (back) and 5 (front) let sprites between them be drawn inside the bowl.
		Picture(bowl, "bowl back", 0, 0.3f).GetComponent<SpriteRenderer>().sortingOrder = 1;
		Picture(bowl, "bowl front", 0, -0.2f).GetComponent<SpriteRenderer>().sortingOrder = 5;
		return bowl;
	}

	/// <summary>The mixing layers over the bowl, with the bowl items that grow as things pour in.</summary>
	static void Mixing(GameObject root, float x, float y, int first, int last)
	{
		GameObject layers = Picture(root, "mixinglayers", x, y);
		for (int i = 1; i <= 5; i++) Picture(layers, "mixing sprite " + i, 0, 0);
		// Pie passes 3..3, so it gets only bowlitem3. Donut passes 3..6 and gets four items, each
		// with a particle object one unit above the bowl.
		for (int i = first; i <= last; i++)
		{
			Shrunk(Picture(layers, "bowlitem" + i, 0, 0));
			Make(root, "foodpar" + i, x, y + 1, typeof(ParticleSystem));
		}
		Picture(layers, "final mixture", 0, 0);
		Make(root, "mixpar", x + 1, y, typeof(ParticleSystem));
	}

	static GameObject Item(GameObject root, int number, float x, float y, string tag)
	{
		return Solid(Picture(root, "item" + number, x, y), 1, 1, tag);
	}

	static GameObject Jug(GameObject root, int number, float x, float y)
	{
		GameObject jug = Item(root, number, x, y, "Items");
		Picture(jug, "water", 0, 0).GetComponent<SpriteRenderer>().size = new Vector2(1.5f, 2.13f);
		return jug;
	}

	/// <summary>The tray, the ladle and the oil bottle that bread and pie share.</summary>
	static void Tray(GameObject root, Type dropScript, bool oil)
	{
		// At x 11 the tray is past the 8.89 screen edge, so Program refuses taps and drags on it
		// until it is moved.
		GameObject tray = Solid(Picture(root, "tray", 11, -3.5f, dropScript), 2, 1);
		Shrunk(Picture(tray, "mixture in tray", 0, 0));
		Shrunk(Picture(tray, "oil in tray", 0, 0));
		// The ladle starts off screen at (11, -5.5).
		Solid(Picture(root, "ladle", 11, -5.5f), 1.4f, 0.6f);
		Make(root, "oliveoilpar", 2, 0, typeof(ParticleSystem));
		// Only bread passes oil as true; pastry gets no bottle.
		if (oil) Solid(Picture(root, "bottleoil", -11, -1.86f), 1, 1, "traymix");
	}

	static void Egg(GameObject root, string omelette, float x)
	{
		Hidden(Picture(root, "egg crack 1", x, 0.4f));
		Hidden(Picture(root, "egg crack 2", x + 0.3f, 0.4f));
		// The omelette is both transparent and at scale 0, so showing it needs both undone.
		Shrunk(Hidden(Picture(root, omelette, x + 0.1f, 0.3f)));
	}

	/// <summary>Bread (six items) or pastry (eight, the last an egg): a "BreakMaking" with Breadmaking.</summary>
	static GameObject Bread(bool pastry)
	{
		// Bread and pastry both use the name "BreakMaking", which dg looks up to hand the ladle
		// back.
		GameObject root = Make(null, "BreakMaking", 0, 0);
		// Host starts scripts only on objects active in the hierarchy, so Breadmaking's Start
		// waits until the root is shown.
		root.SetActive(false);
		root.AddComponent<Breadmaking>();
		Bowl(root, 0.3f, -1.6f, typeof(CollisionScript));
		Mixing(root, 0.3f, -1.6f, 1, pastry ? 8 : 6);
		Item(root, 1, 10, 1, "Items");
		Item(root, 2, 10, 2.5f, "Items");
		Item(root, 3, 10, 4, "Items");
		Item(root, 4, -3.6f, -1.5f, "oil");
		if (pastry)
		{
			Item(root, 5, 10, -1.6f, "oil");
			// i*1.5-8 places items 6, 7 and 8 at y 1, 2.5 and 4 in the x 12 column.
			for (int i = 6; i <= 8; i++) Item(root, i, 12, i * 1.5f - 8, "Items");
			Egg(root, "omlet1", 0.3f);
		}
		else
		{
			Item(root, 5, -3.6f, 0.3f, "oil");
			Jug(root, 6, 12, 1);
		}
		Tray(root, typeof(CollisionScript), !pastry);
		Picture(root, "breakArrow1", 0.3f, 0.2f, typeof(ArrowEffect));
		Picture(root, "breakArrow2", 3.5f, -0.6f, typeof(DownArrowEffect));
		return root;
	}

	/// <summary>Pie (cheese, egg, one pour) or donut (six items): a root holding a "PieMaking".</summary>
	static GameObject Pie(string name, bool donut)
	{
		GameObject root = Make(null, name, 0, 0);
		root.SetActive(false);
		// The script lives on a child named "PieMaking", the name dg looks for, not on the root.
		Make(root, "PieMaking", 0, 0, typeof(PieMaking));
		Bowl(root, -1.5f, -1.6f, typeof(PieCol));
		Mixing(root, -1.5f, -1.6f, 3, donut ? 6 : 3);
		GameObject cheese = Item(root, 1, 10, 1, "pie");
		for (int i = 1; i <= 4; i++) Picture(cheese, "cheese sprite " + i, i * 0.2f - 0.5f, 0);
		Item(root, 2, 10, 2.5f, "pie");
		Item(root, 3, 10, 4, "pie");
		// For a donut, i*1.5-5 places items 4 to 6 at y 1, 2.5 and 4; a pie skips the loop.
		for (int i = 4; donut && i <= 6; i++) Item(root, i, 12, i * 1.5f - 5, "pie");
		Egg(root, "pieomlet1", -1);
		Tray(root, typeof(PieCol), true);
		Picture(root, "piearrow1", -1.5f, 0.2f, typeof(ArrowEffect));
		Picture(root, "breakArrow2", 3, -0.6f, typeof(DownArrowEffect));
		return root;
	}

	static GameObject Pizza()
	{
		GameObject root = Make(null, "PizzaMaking", 0, 0);
		root.SetActive(false);
		root.AddComponent<PizzaMaking>();
		Picture(root, "Arrow", 3.46f, -1.2f);
		Bowl(root, -1.6f, -1.4f, typeof(PizzaCol));
		Mixing(root, -1.6f, -1.4f, 1, 6);
		// The integer division puts items 1 to 3 at x 10 and items 4 and 5 at x 12. (i-1)%3 gives
		// y 1, 2.5, 4, 1 and 2.5, and the jug fills the last slot at (12, 4).
		for (int i = 1; i <= 5; i++) Item(root, i, 10 + (i - 1) / 3 * 2, (i - 1) % 3 * 1.5f + 1, "Items");
		Jug(root, 6, 12, 4);
		Solid(Picture(root, "ladle", 11, -5.5f), 1.4f, 0.6f);
		// PizzaCol on this base reacts to objects named "bowl" and "saucebottle" dropped onto it.
		GameObject pinBase = Solid(Picture(root, "rolling pin base", 13, -1.8f, typeof(PizzaCol)), 2.6f, 1.2f);
		Shrunk(Picture(pinBase, "dough 1", 0, 0));
		Shrunk(Picture(pinBase, "dough 2", 0, 0));
		Shrunk(Picture(pinBase, "pansauce", 0, 0));
		Solid(Picture(root, "rolling pin", -12, -1.45f), 1.6f, 0.4f);
		Solid(Picture(root, "saucebottle", -12, 1), 1, 1);
		Make(root, "saucepar", 4, 0, typeof(ParticleSystem));
		// The cheese button sends "chesebtn" to the pizza root and starts off screen at x 10.
		Tapped(Picture(root, "cheese", 10, -1.04f), root, "chesebtn");
		// The five mini cheeses are hidden and each turned 40 degrees about z.
		for (int i = 1; i <= 5; i++) Hidden(Picture(root, "minichese" + i, 4.14f, -1.04f)).transform.Rotate(new Vector3(0, 0, 40));
		return root;
	}

	static GameObject Stove()
	{
		GameObject root = Make(null, "stovescene", 0, 0);
		root.SetActive(false);
		StoveScript stove = root.AddComponent<StoveScript>();
		stove.finalsprites = new[] { new Sprite("breadmixture"), new Sprite("pastrymixture") };
		stove.bakesprites = new[] { new Sprite("bakedbread"), new Sprite("bakedpastry") };
		// The trays are made without a SpriteRenderer. Tapped needs only the collider, and the
		// sprites sit on child pictures.
		stove.finaltray1 = Tapped(Make(root, "finaltray1", 0.03f, -2.07f), root, "baking");
		Picture(stove.finaltray1, "mixture in tray", 0, 0);
		Hidden(Picture(stove.finaltray1, "finalbake", 0, 0));
		stove.finaltray2 = Tapped(Make(root, "finaltray2", 0.03f, -2.07f), root, "baking");
		Picture(stove.finaltray2, "pie crust", 0, 0);
		Hidden(Picture(stove.finaltray2, "baked pie", 0, 0));
		stove.finaltray3 = Tapped(Make(root, "finaltray3", 0.03f, -2.07f), root, "bakingdonuts");
		for (int i = 1; i <= 4; i++) Hidden(Picture(stove.finaltray3, "bakeddonut raw " + i, i * 0.5f - 1.25f, 0));
		stove.finaltray4 = Tapped(Make(root, "finaltray4", 0.03f, -2.07f), root, "bakingpizza");
		Picture(stove.finaltray4, "pizza raw", 0, 0);
		Hidden(Picture(stove.finaltray4, "pizzacoked", 0, 0));
		return root;
	}

	static GameObject Decorations()
	{
		GameObject root = Make(null, "Decoration", 0, 0);
		root.SetActive(false);
		Decoration decoration = root.AddComponent<Decoration>();
		// The bread set is an empty object, while the other four get a sidebar with pieces.
		decoration.breadDeco = Make(root, "breadDeco", 0, 0);
		decoration.PestryDeco = Pieces(root, "PestryDeco");
		decoration.PieDeco = Pieces(root, "PieDeco");
		decoration.DonutDeco = Pieces(root, "DonutDeco");
		decoration.PizzaDeco = Pieces(root, "PizzaDeco");
		Picture(root, "level complete", 100, 100);
		// i*2-4 gives x -2, 0 and 2 at y -8. Each button passes its number 1 to 3 with "finalbtns"
		// and starts at scale 0.
		for (int i = 1; i <= 3; i++) Shrunk(Tapped(Picture(root, "finalbtn" + i, i * 2 - 4, -8), root, "finalbtns", i));
		return root;
	}

	/// <summary>A decoration set: a sidebar that slides in with the four pieces on it.</summary>
	static GameObject Pieces(GameObject root, string name)
	{
		GameObject set = Make(root, name, 0, 0);
		// The sidebar starts at x -10, off screen.
		GameObject sidebar = Picture(set, "sidebar base", -10, 0.87f);
		// 2.5-i*1.2 places the pieces at local y 1.3, 0.1, -1.1 and -2.3. Their "ditem" names are
		// what dg checks on release.
		for (int i = 1; i <= 4; i++) Solid(Picture(sidebar, "ditem" + i, 0, 2.5f - i * 1.2f), 0.8f, 0.8f);
		return set;
	}
}
