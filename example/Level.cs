// A small made-up level: each scene that the scripts load by name, built in code with just the
// objects that the scripts find by name or bind through their public fields, and in Resources the
// prefabs and the blank, named placeholders for art and sound that they load by name.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Level
{
	/// <summary>
	/// Register only stores builders and assets: each AddScene lambda runs later, when Engine loads
	/// that scene by name. Each AddPrefab builder runs once per Instantiate. The url is captured by
	/// the LoadingScene builder and read only then.
	/// </summary>
	public static void Register(string url)
	{
		// The bound is inclusive and the index is padded to two digits, so if max_item were 3 this
		// would add item00 to item03 and set_item00 to set_item03, eight sprites in all.
		for (int i = 0; i <= myDEFINE.max_item; i++)
		{
			Resources.Add(new Sprite($"item{i:00}"));
			Resources.Add(new Sprite($"set_item{i:00}"));
		}
		Resources.Add(new Sprite("game_bg_1"));

		// Engine runs each builder with its build counter raised, so Wake does nothing until the
		// lambda returns. Awake therefore sees the fields assigned after AddComponent, such as url
		// and strNextScene here.
		Engine.AddScene("LoadingScene", () =>
		{
			var l = Obj("LoadingScene").AddComponent<LoadingScene>();
			l.url = url;
			l.strNextScene = "StartScene";
			Img("imgErr");
			Img("btnRetry");
			Img("btnAbout");
		});
		Engine.AddScene("StartScene", () =>
		{
			var bgm = Obj("mybgm").AddComponent<mybgm>();
			bgm.musicSource = bgm.gameObject.AddComponent<AudioSource>();
			bgm.bgm = Clip("bgm");
			var s = Obj("StartScene").AddComponent<StartScene>();
			s.str_game_scene = "StScene";
			s.str_reset_scene = "ResetScene";
			// Img returns the Image component, so .gameObject is needed wherever a field takes the
			// object.
			s.obj_btn_trophy = Img("btnTrophy").gameObject;
			s.str_new_www = "http://games.example/new.php";
			s.str_profile_www = "http://games.example/profile.php";
			s.str_trophy_www = "http://games.example/trophy.php";
		});
		Engine.AddScene("StoryScene", () =>
		{
			var s = Obj("myStory").AddComponent<myStory>();
			s.obj_btn_next = Img("btnNext").gameObject;
			s.tgt_eff_chara = Img("chara");
			s.tgt_eff_speak = Img("speak");
			// Art("chara", 5) gives chara0 to chara4, each a blank sprite registered on first use.
			s.img_chara_s = Art("chara", 5);
			s.img_sperak_1st_s = Art("speak_1st_", 7);
			s.img_sperak_end_s = Art("speak_end_", 10);
		});
		Engine.AddScene("StScene", () =>
		{
			var st = Obj("myST").AddComponent<myST>();
			st.obj_myUIBASE = Bar();
			// Buttons are added because Host's click command with no method invokes only an
			// enabled Button's onClick. A tap on btnL calls click_move_page(-1) and a tap on btnR
			// calls it with 1.
			st.btnL = Img("btnL").gameObject.AddComponent<Button>();
			st.btnR = Img("btnR").gameObject.AddComponent<Button>();
			st.btnL.onClick.AddListener(() => st.click_move_page(-1));
			st.btnR.onClick.AddListener(() => st.click_move_page(1));
			st.obj_pos_LR = Obj("posLR");
			st.obj_st = Obj("room");
			// The room's hotspots are typ 0 with no targets. The tuple assignments set several
			// public fields in one statement.
			Point("point_desk", st.obj_st, 0).next_sub_idx = 1;
			Point("point_shelf", st.obj_st, 0).next_sub_idx = 2;
			var p = Point("point_safe", st.obj_st, 0);
			(p.next_sub_idx, p.case_flg_idx) = (3, 1);
			p = Point("point_panel", st.obj_st, 0);
			(p.next_sub_idx, p.case_flg_idx, p.next_off_sub_idx) = (5, 6, 4);
		});
		Engine.AddScene("SubScene", () =>
		{
			var sub = Obj("mySUB").AddComponent<mySUB>();
			sub.obj_myUIBASE = Bar();
			sub.obj_myUI_sub = Obj("sub_view");
			// eff_getitem is built inactive, so GameObject.Find, and with it Host's commands,
			// cannot reach it until something activates it.
			sub.obj_eff_getitem = Obj("eff_getitem", null, false);
		});
		Engine.AddScene("GameScene", () =>
		{
			// Scene loads destroy every unkept root object, so each scene that uses mysounds
			// builds its own. StScene and SubScene get it through Bar.
			Sounds();
			var g = Obj("myGAMESCENE").AddComponent<myGameScene>();
			g.eff_err = Img("eff_err").gameObject;
			g.pos_game_obj = Obj("pos_game_obj");
			g.pos_game_ui = Obj("pos_game_ui");
			g.eff_bg = Obj("eff_bg");
			g.eff_bg.AddComponent<SpriteRenderer>();
		});
		Engine.AddScene("ClearScene", () =>
		{
			Sounds();
			var c = Obj("myCLEAR").AddComponent<myCLEAR>();
			c.img_eff_s = Art("clear_", 3);
			c.tgt_eff = Img("eff");
		});
		Engine.AddScene("EndingScene", () =>
		{
			var e = Obj("myEndingScene").AddComponent<myEndingScene>();
			e.tgt_img = Img("ending");
			e.img_s = Art("ending_", 3);
		});
		Engine.AddScene("ResetScene", () =>
		{
			var r = Obj("ResetScene").AddComponent<ResetScene>();
			r.btn_YES = Img("btn_YES").gameObject;
			r.btn_NO = Img("btn_NO").gameObject;
		});
		Engine.AddScene("DebugScene", () => Obj("DebugScene").AddComponent<DebugScene>());

		// Instantiate runs this builder for every copy and renames the root to effGETITEM(Clone),
		// so instances never share objects.
		Resources.AddPrefab("effGETITEM", () =>
		{
			var e = Obj("effGETITEM").AddComponent<effGETITEM>();
			e.myIMG = Img("getitem_img", e.gameObject).gameObject;
			return e.gameObject;
		});
		Resources.AddPrefab("img_sub_1", Desk);
		Resources.AddPrefab("img_sub_2", Shelf);
		Resources.AddPrefab("img_sub_3", Safe);
		Resources.AddPrefab("img_sub_4", Password);
		Resources.AddPrefab("img_sub_5", Panel);
		Resources.AddPrefab("game_obj_1", Cards);
		Resources.AddPrefab("game_ui_1", () =>
		{
			var u = Obj("game_ui_1");
			Obj("btn_ok", u).AddComponent<my_btn_drag5_ok>();
			return u;
		});
	}

	// View 1: two pickups, the three item uses (typ 4, 5, 6), the relays and the flag displays.
	static GameObject Desk()
	{
		// In Desk, point_cream targets hub, and hub's targets are move, which targets exit, and
		// wait, which targets chime.
		var v = Obj("view_desk");
		Item("item1", v, 1);
		Item("item2", v, 2).ok_item_idx = 1;
		var lamp = OnOff("lamp", v, 1);
		var p = Point("point_lamp", v, 4, lamp);
		(p.ok_item_idx, p.case_flg_idx) = (2, 1);
		var tray = Obj("tray", v).AddComponent<myFLG_ONOFF_s>();
		(tray.case_flg_idx, tray.obj_pos_on, tray.obj_pos_off) = (2, Obj("tray_on", tray.gameObject), Obj("tray_off", tray.gameObject));
		var cup = Img("cup", v).gameObject.AddComponent<myESC_caseimg>();
		(cup.case_flg_idx, cup.img_on) = (3, Spr("cup_on"));
		// point_tray has two targets, tray and cup, and two-entry arrays of item ids and flag
		// indexes.
		p = Point("point_tray", v, 6, tray.gameObject, cup.gameObject);
		(p.ok_item_idx_s, p.case_flg_idx_s) = (new[] { 1, 2 }, new[] { 2, 3 });
		// Like a pickup, exit targets itself. It also carries obj_do_clear, and eff_brurun with
		// flg_loop on.
		var exit = Point("exit", v, 1);
		exit.tgt_obj_s = new[] { exit.gameObject };
		exit.gameObject.AddComponent<obj_do_clear>();
		exit.gameObject.AddComponent<eff_brurun>().flg_loop = true;
		var chime = OnOff("chime", v, 0);
		var move = Obj("move", v).AddComponent<obj_move>();
		move.tgt_obj = exit.gameObject;
		var wait = Obj("wait", v).AddComponent<obj_wait_action>();
		wait.tgt_obj = chime;
		var hub = Obj("hub", v).AddComponent<obj_action_hub>();
		hub.tgt_obj_s = new[] { move.gameObject, wait.gameObject };
		Point("point_cream", v, 5, hub.gameObject).ok_item_idx = 1;
		Point("point_case", v, 3, chime, lamp).case_flg_idx = 1;
		Point("point_none", v, 2, chime);
		Obj("hamu", v).AddComponent<my_obj_hamu>();
		return v;
	}

	// View 2: three pickups, the collection slots and their checks, and the way to the puzzle view.
	static GameObject Shelf()
	{
		var v = Obj("view_shelf");
		Item("item6", v, 6);
		Item("item7", v, 7);
		Item("item10", v, 10);
		// This builds slot1, slot2 and slot4, with no slot3. Each slot is a typ 7 point targeting
		// its own slotN_img, with tgt_collection_idx set to N and accepting ids 6, 7 and 10, the
		// three pickups in this view.
		foreach (var c in new[] { 1, 2, 4 })
		{
			var slot = Point("slot" + c, v, 7, Img($"slot{c}_img", v).gameObject);
			(slot.tgt_collection_idx, slot.ok_item_idx_s) = (c, new[] { 6, 7, 10 });
		}
		var next = Obj("next_game", v).AddComponent<obj_next_game>();
		next.next_sub_idx = 1;
		var huta = Obj("chk_huta", v).AddComponent<obj_chk_huta>();
		huta.tgt_obj = next.gameObject;
		var check = Point("point_check", v, 1);
		check.tgt_obj_s = new[] { check.gameObject };
		var cc = check.gameObject.AddComponent<obj_chk_collections>();
		(cc.answer_s, cc.tgt_obj) = (new[] { 7, 6, 0, 10 }, huta.gameObject);
		var lock2 = Obj("lock2", v).AddComponent<myEFFLOCK2>();
		(lock2.obj_cpu_ok_pos, lock2.obj_cpu_err_pos) = (Obj("lock2_ok", lock2.gameObject), Obj("lock2_err", lock2.gameObject));
		var lid = Img("lid", v).gameObject.AddComponent<mylockhuta>();
		(lid.case_flg_idx, lid.img_on) = (7, Spr("lid_on"));
		var code = Obj("clearcode", v).AddComponent<effCLEARCODE>();
		(code.objON, code.objOFF) = (Obj("clearcode_on", code.gameObject), Obj("clearcode_off", code.gameObject));
		// point_game uses flag 7, the same index as lid here and as Cards' my_game_scene_data.
		var game = Point("point_game", v, 8);
		(game.next_sub_idx, game.case_flg_idx) = (1, 7);
		return v;
	}

	// View 3: the slot puzzle opens the drawer, its own lamp taking the do_action_ng that it sends itself;
	// the text-choice lock leads to view 4.
	static GameObject Safe()
	{
		var v = Obj("view_safe");
		var s = Obj("slot", v).AddComponent<effSLOT>();
		// All three images start on slot_0. Spr registers slot_0 here, so Art("slot_", 4) below
		// returns that same Sprite instance as its first entry.
		s.obj_img_slot_obj_s = new[] { Img("slot_img1", s.gameObject, "slot_0"), Img("slot_img2", s.gameObject, "slot_0"), Img("slot_img3", s.gameObject, "slot_0") };
		// This effONOFF sits on the slot object itself and gets no case_flg_idx here. The drawer's
		// flag 4 matches the slot's case_flg_idx.
		var lit = s.gameObject.AddComponent<effONOFF>();
		(lit.obj_pos_on, lit.obj_pos_off) = (Obj("slot_lit", s.gameObject), Obj("slot_dim", s.gameObject));
		var drawer = Obj("drawer", v).AddComponent<effONOFF>();
		(drawer.case_flg_idx, drawer.obj_pos_on, drawer.obj_pos_off) = (4, Obj("drawer_open", v), Obj("drawer_closed", v));
		(s.sprite_obj_s, s.answer_idx_s, s.case_flg_idx, s.tgt_ok_obj) = (Art("slot_", 4), new[] { 1, 2, 3 }, 4, drawer.gameObject);
		var lk = Obj("lock", v).AddComponent<mySUBTYP_INP>();
		lk.objEFF = Obj("lock_eff", v);
		// Each of the three texts starts at "A", the first entry of str_select_s, and str_answer_s
		// also has three entries.
		lk.txt_s = new[] { Txt("lock_txt1", lk.objEFF, "A"), Txt("lock_txt2", lk.objEFF, "A"), Txt("lock_txt3", lk.objEFF, "A") };
		(lk.str_select_s, lk.str_answer_s, lk.case_flg_idx, lk.str_action) = (new[] { "A", "B", "C", "D" }, new[] { "C", "A", "B" }, 5, "do_action_ok");
		lk.tgtOBJ = Txt("lock_result", v, "").gameObject;
		lk.tgtOBJ.AddComponent<myINPUTERROR>().tgt_idx = 4;
		Point("point_lock", v, 1, lk.gameObject);
		return v;
	}

	// View 4: the typed password opens the safe, and behind it the door to view 5.
	static GameObject Password()
	{
		var v = Obj("view_password");
		var safe = Obj("safe", v).AddComponent<myFLG_ONOFF_s>();
		(safe.case_flg_idx, safe.obj_pos_on, safe.obj_pos_off) = (6, Obj("safe_open", safe.gameObject), Obj("safe_closed", safe.gameObject));
		// door is a child of safe_open, and activeInHierarchy checks parents, so Find sees door
		// only while safe_open and safe are active.
		var door = Point("door", safe.obj_pos_on, 1);
		door.tgt_obj_s = new[] { door.gameObject };
		door.gameObject.AddComponent<obj_next_sub>().next_sub_idx = 5;
		var f = Obj("form", v).AddComponent<myFORMINP>();
		(f.str_answer, f.case_flg_idx, f.tgtOBJ) = ("0420", 6, safe.gameObject);
		// Host's type command sets text through GetComponent<InputField>, so form_input needs this
		// component to take typed input.
		f.ipfCHK = Obj("form_input", v).AddComponent<InputField>();
		f.obj_msg_err = Txt("form_err", v, "wrong password").gameObject;
		return v;
	}

	// View 5: the seven switches; the right pattern clears the game.
	static GameObject Panel()
	{
		var v = Obj("view_panel");
		var chk = Obj("chk5", v).AddComponent<myCHK5>();
		// Range(1, 7) builds sw1 to sw7 in order, each an Image object with objONOFF, and chk_s
		// keeps that order.
		chk.chk_s = Enumerable.Range(1, 7).Select(i => Img("sw" + i, v).gameObject.AddComponent<objONOFF>()).ToArray();
		return v;
	}

	// Puzzle view 1: two cards to drag onto their spots; it needs item 1 held.
	static GameObject Cards()
	{
		var p = Obj("game_obj_1");
		var d = Obj("my_game_scene_data", p).AddComponent<my_game_scene_data>();
		(d.back_sub_scene_idx, d.case_flg_idx, d.ok_item_idx, d.obj_err_hide) = (2, 7, 1, Obj("cards", p));
		var chk = Obj("chk_answer", p).AddComponent<chk_drag_answer>();
		chk.mdc_s = new[] { 1, 2 }.Select(i =>
		{
			// With x = 200 * i - 100, the boxes sit at x 100 and 300. Spots are at y 100 and cards
			// at y 300, local to cards.
			var spot = Box("spot" + i, d.obj_err_hide, 200 * i - 100, 100);
			spot.tag = "dropcard";
			spot.AddComponent<mydropcard>().answer_idx = i;
			var card = Box("card" + i, d.obj_err_hide, 200 * i - 100, 300);
			card.AddComponent<SpriteRenderer>();
			var c = card.AddComponent<mydragcard>();
			c.my_answer_idx = i;
			return c;
		}).ToArray();
		return p;
	}

	static GameObject Box(string name, GameObject parent, float x, float y)
	{
		var o = Obj(name, parent);
		o.transform.localPosition = new Vector3(x, y, 0f);
		// Engine.Physics counts two boxes as touching when both |dx| and |dy| are under 100. Spot1
		// and card1 start 200 apart in y, so nothing touches until a card is dragged near a spot.
		// z is ignored.
		o.AddComponent<Collider>().size = new Vector3(100f, 100f, 0f);
		return o;
	}

	// The item bar, shared by the room and the views, with the objects that myUIBASE, myUI and
	// mysounds look up.
	static GameObject Bar()
	{
		Sounds();
		// maku is built as an inactive root object, so it stays out of Find until activated.
		Obj("myUI").AddComponent<myUI>().objMAKU = Obj("maku", null, false);
		var b = Obj("myUIBASE").AddComponent<myUIBASE>();
		b.obj_maku = Obj("maku_select", b.gameObject);
		b.obj_eff_select = Obj("eff_select", b.gameObject);
		// Unlike Register's sprite loop, this one starts at 1. btnSEL1 sits at x 100 and btnSEL2
		// at x 200, each holding an img child that holds img_use.
		for (int i = 1; i <= myDEFINE.max_item; i++)
		{
			var sel = Obj("btnSEL" + i, b.obj_eff_select);
			sel.transform.localPosition = new Vector3(100f * i, 0f, 0f);
			Img("img_use", Img("img", sel).gameObject);
		}
		b.obj_img_sel = Img("img_sel", b.obj_eff_select).gameObject;
		b.obj_NowItemIMG = Img("now_item", b.obj_eff_select).gameObject;
		b.obj_NowItemIMG_thumb = Img("now_item_thumb", b.gameObject).gameObject;
		b.obj_EFF_USE_s = new[] { Obj("use_mark", b.obj_eff_select), Obj("use_mark_thumb", b.gameObject) };
		b.effHELP = Obj("effHELP", b.gameObject, false);
		return b.gameObject;
	}

	static void Sounds()
	{
		var s = Obj("mysounds").AddComponent<mysounds>();
		s.efxSource = s.gameObject.AddComponent<AudioSource>();
		// Clip loads before adding, so later scenes calling Sounds reuse the same five AudioClip
		// objects, in this order.
		s.sound_s = new[] { "se_click", "se_get", "se_clear", "se_seikai", "se_zoom" }.Select(Clip).ToArray();
	}

	// A pickup: a hotspot that sends do_action to its own mySUBTYP_ITEM.
	static btnPOINT Item(string name, GameObject parent, int idx)
	{
		// Every call passes a name that matches its idx, such as item10 with 10. The point is typ
		// 1 and targets its own object.
		var p = Point(name, parent, 1);
		p.tgt_obj_s = new[] { p.gameObject };
		p.gameObject.AddComponent<mySUBTYP_ITEM>().myIDx = idx;
		return p;
	}

	/// <summary>
	/// The flag index goes to effONOFF, with name_on and name_off built as children of the object.
	/// </summary>
	static GameObject OnOff(string name, GameObject parent, int flg)
	{
		var o = Obj(name, parent);
		var e = o.AddComponent<effONOFF>();
		(e.case_flg_idx, e.obj_pos_on, e.obj_pos_off) = (flg, Obj(name + "_on", o), Obj(name + "_off", o));
		return o;
	}

	/// <summary>
	/// With no targets, params yields an empty array rather than null.
	/// </summary>
	static btnPOINT Point(string name, GameObject parent, int typ, params GameObject[] tgts)
	{
		var p = Img(name, parent).gameObject.AddComponent<btnPOINT>();
		(p.typ, p.tgt_obj_s) = (typ, tgts);
		return p;
	}

	/// <summary>
	/// The GameObject constructor registers the object with Engine. Parenting keeps its world
	/// position. SetActive calls Wake, which does nothing while a scene or prefab is being built.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// A sprite is set only when named, so otherwise Look prints sprite=-.
	/// </summary>
	static Image Img(string name, GameObject parent = null, string sprite = null)
	{
		var i = Obj(name, parent).AddComponent<Image>();
		if (sprite != null) i.sprite = Spr(sprite);
		return i;
	}

	static Text Txt(string name, GameObject parent, string text)
	{
		var t = Obj(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	// Blank, named placeholders, registered in Resources at first use.
	static Sprite Spr(string name) => Resources.Load<Sprite>(name) ?? Resources.Add(new Sprite(name));

	/// <summary>
	/// The names run from prefix0 up to prefix followed by count - 1.
	/// </summary>
	static Sprite[] Art(string prefix, int count) => Enumerable.Range(0, count).Select(i => Spr(prefix + i)).ToArray();

	/// <summary>
	/// As with Spr, a name is registered once and the same clip is returned on every later call.
	/// </summary>
	static AudioClip Clip(string name) => Resources.Load<AudioClip>(name) ?? Resources.Add(new AudioClip(name));
}
