/*
 * Plays each job end to end through Play. Load wipes the saved data, writes the given keys and
 * loads a scene. Do feeds host lines such as "click object method arg", "wait seconds", "drag
 * object x y" and "type object text". The asserts read back shown objects, sprite names, saved
 * keys and the log lines printed since the last Load. Saved item values keep one rule across these
 * tests: 0 not got, 1 held, 9 used. Engine.Load reloads a scene without wiping, so tests use it to
 * check that state survives.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

// One short test a job of ../shared/JOBS.md, played through the example's scenes.
public class JobTests
{
	[Fact]
	public void Job01_server_reply_ok_loads_the_next_scene()
	{
		// Load hands the host the "ok" reply, so no error image appears, and the next scene loads
		// only after one engine frame.
		Load("LoadingScene", (Step, 1));
		Assert.False(Shown("imgErr"));
		Engine.Frame();
		Assert.Equal("StartScene", Scene);
	}

	[Fact]
	public void Job02_title_buttons_load_scenes_and_open_pages()
	{
		// With Step 1 rather than 999, the trophy button stays hidden.
		Load("StartScene", (Step, 1));
		Assert.False(Shown("btnTrophy"));
		Do("click StartScene click_new", "click StartScene click_profile", "click StartScene click_trophy", "click StartScene click_hint");
		// Log keeps only the "open url" lines, so these four pages must appear in click order,
		// with no other page opened since the Load.
		Assert.Equal(new[] { "open url: http://games.example/new.php", "open url: http://games.example/profile.php",
			"open url: http://games.example/trophy.php?code=YOUR_APP_CODE", "open url: http://apphints.example/app.php?code=YOUR_APP_CODE" },
			Log.Where(l => l.StartsWith("open url")));
		Do("click StartScene click_reset");
		Assert.Equal("ResetScene", Scene);
		// Reset left the title for ResetScene, so the title is loaded again before the start
		// button is tried.
		Load("StartScene", (Step, 1));
		Do("click StartScene click_start");
		Assert.Equal("StScene", Scene);
	}

	[Fact]
	public void Job03_story_1_shows_seven_pages_then_the_title()
	{
		Load("StoryScene", (Story, 1), (Step, 1));
		// Each page is read as the character sprite name joined to the speech sprite name.
		var pages = new[] { Sprite("chara") + Sprite("speak") };
		for (int i = 1; i < 7; i++)
		{
			Do("click myStory click_next_page");
			pages = pages.Append(Sprite("chara") + Sprite("speak")).ToArray();
		}
		// Each character number is paired with its page index: page 0 is "chara1speak_1st_0", page
		// 3 is "chara3speak_1st_3" and page 6 is "chara1speak_1st_6".
		Assert.Equal(new[] { 1, 1, 2, 3, 2, 1, 1 }.Select((c, i) => $"chara{c}speak_1st_{i}"), pages);
		Do("click myStory click_next_page");
		Assert.Equal("StartScene", Scene);
	}

	[Fact]
	public void Job04_room_pans_by_pages_stops_at_its_ends_and_keeps_its_angle()
	{
		Load("StScene");
		// Both rounds expect the same state. The first click pans one page to x -640 and saves
		// angle 1. It then disables the right button and dims it to alpha 0.5, so the second click
		// changes nothing.
		for (int i = 0; i < 2; i++)
		{
			Do("click btnR", "wait 0.8");
			Assert.Equal((-640f, 1), (Get("room").transform.localPosition.x, Key(Angle)));
			Assert.False(Get("btnR").GetComponent<Button>().enabled);
			Assert.Equal(0.5f, Get("btnR").GetComponent<Image>().color.a);
		}
		// Engine.Load keeps the saved angle, and the room reopens at x = -640 × angle, here -640
		// for angle 1.
		Engine.Load("StScene");
		Assert.Equal(-640f, Get("room").transform.localPosition.x);
		// Two left clicks from angle 1 reach -1 (x 640), the left end. There the left button is
		// disabled and the right one enabled again.
		Do("click btnL", "click btnL", "wait 0.8");
		Assert.Equal(640f, Get("room").transform.localPosition.x);
		Assert.False(Get("btnL").GetComponent<Button>().enabled);
		Assert.True(Get("btnR").GetComponent<Button>().enabled);
		Assert.Equal(-1, Key(Angle));
	}

	[Fact]
	public void Job05_hotspot_goes_to_its_view_and_down_returns_to_the_room()
	{
		Load("StScene");
		// SendMessage calls the hotspot directly. The curtain turns on at once, but the view scene
		// loads only after a frame.
		GameObject.Find("point_desk").SendMessage("click_point");
		Assert.True(Get("maku").activeSelf);
		Engine.Frame();
		Assert.Equal("SubScene", Scene);
		// The view is built from a prefab instance, hence the "(Clone)" in its name.
		Assert.True(Shown("img_sub_1(Clone)"));
		Do("click mySUB click_down");
		Assert.Equal("StScene", Scene);
		// In view 4 with flag 6 on, the door moves to view 5 and do_next_st returns to the room.
		Load("SubScene", (Sub, 4), (Flg(6), 1));
		Do("click door click_point");
		Assert.Equal(5, Key(Sub));
		Do("click myUI do_next_st");
		Assert.Equal("StScene", Scene);
	}

	[Fact]
	public void Job06_picking_up_an_item_saves_shows_and_selects_it()
	{
		Load("SubScene", (Sub, 1));
		// Picking up item 1 saves 1 under key 101 and sets the pickup image. It also plays se_get
		// and makes item 1 the selected one under key 902.
		Do("click item1 click_point");
		Assert.Equal(1, Key(Item(1)));
		Assert.Equal("item01", Sprite("getitem_img"));
		Assert.Contains("sound: se_get", Log);
		Assert.Equal(1, Key(Now));
		Assert.Equal("item01", Sprite("now_item"));
		Assert.False(Shown("item1"));
		// Reloading without a wipe shows that the picked item stays gone while item 2 is still
		// there.
		Engine.Load("SubScene");
		Assert.False(Shown("item1"));
		Assert.True(Shown("item2"));
	}

	[Fact]
	public void Job07_item_bar_shows_states_and_selects_got_items()
	{
		Load("StScene", (Item(1), 1), (Item(2), 9), (Step, 1));
		// Item 1 is held (1), item 2 used (9) and item 3 never got (0). The bar shows the empty
		// slot as item00 and puts the use mark only on the used item.
		Assert.Equal(new[] { "item01", "item02", "item00" }, new[] { 1, 2, 3 }.Select(i => Part("btnSEL" + i, "img").sprite.name));
		Assert.True(Part("btnSEL2", "img", "img_use").enabled);
		Assert.False(Part("btnSEL1", "img", "img_use").enabled);
		// Selecting slot 2 works even though item 2 is used: the selection frame moves to that
		// slot's x and the use mark shows.
		Do("click myUIBASE click_select_now_item 2");
		Assert.Equal("item02", Sprite("now_item_thumb"));
		Assert.Equal(Get("btnSEL2").transform.position.x, Get("img_sel").transform.position.x);
		Assert.True(Shown("use_mark"));
		// Slot 3 holds nothing, so selecting it leaves key 902 at 2.
		Do("click myUIBASE click_select_now_item 3");
		Assert.Equal(2, Key(Now));
		// The panel slides in to y 0 and out to y 1500, and each wait lets the scheduled move
		// finish.
		Do("click myUIBASE click_select_item", "wait 1.5");
		Assert.True(Shown("maku_select"));
		Assert.Equal(0f, Get("eff_select").transform.localPosition.y);
		Do("click myUIBASE click_select_item_ok", "wait 1.5");
		Assert.False(Shown("maku_select"));
		Assert.Equal(1500f, Get("eff_select").transform.localPosition.y);
		// Reopened within the second that the close waits, the panel keeps its curtain.
		Do("click myUIBASE click_select_item", "click myUIBASE click_select_item_ok", "wait 0.5", "click myUIBASE click_select_item", "wait 1.5");
		Assert.True(Shown("maku_select"));
		Do("click myUIBASE click_show_help true");
		Assert.True(Shown("effHELP"));
		Do("click myUIBASE click_show_help false");
		Assert.False(Get("effHELP").activeSelf);
		// Hint logs its page, and home returns to the title.
		Do("click myUIBASE click_hint", "click myUIBASE click_home");
		Assert.Contains("open url: http://apphints.example/app.php?code=YOUR_APP_CODE", Log);
		Assert.Equal("StartScene", Scene);
	}

	[Fact]
	public void Job08_using_the_right_item_sets_the_flag_and_a_second_click_gives_it_back()
	{
		Load("SubScene", (Sub, 1), (Item(2), 1), (Now, 2));
		// With item 2 held and selected, the first lamp click uses it (flag 1 on, item 2 to 9).
		// The second click gives it back (flag 0, item 2 to 1).
		Do("click point_lamp click_point");
		Assert.Equal((1, 9), (Key(Flg(1)), Key(Item(2))));
		Assert.True(Shown("lamp_on"));
		Do("click point_lamp click_point");
		Assert.Equal((0, 1), (Key(Flg(1)), Key(Item(2))));
		Assert.True(Shown("lamp_off"));
	}

	[Fact]
	public void Job09_collection_slot_stores_the_placed_item_and_the_checks_pass_on_their_answers()
	{
		Load("SubScene", (Sub, 2), (Item(7), 1), (Now, 7));
		Assert.Equal("set_item00", Sprite("slot1_img"));
		// The slot stores the item number 7 under key 301 and marks item 7 used. Its image name
		// carries that number in two digits: set_item07.
		Do("click slot1 click_point");
		Assert.Equal((7, 9), (Key(Col(1)), Key(Item(7))));
		Assert.Equal("set_item07", Sprite("slot1_img"));
		Assert.True(Shown("lock2_err"));
		// The right answers are 7, 6 and 10 in collection slots 1, 2 and 4. With them saved the
		// lock shows ok, and the check opens the puzzle with key 901 at 1.
		Load("SubScene", (Sub, 2), (Col(1), 7), (Col(2), 6), (Col(4), 10));
		Assert.True(Shown("lock2_ok"));
		Do("click point_check click_point");
		Assert.Equal("GameScene", Scene);
		Assert.Equal(1, Key(Sub));
	}

	[Fact]
	public void Job10_flag_displays_follow_the_saved_flag()
	{
		Load("SubScene", (Sub, 1), (Flg(1), 1), (Flg(3), 1));
		Assert.True(Shown("lamp_on"));
		Assert.True(Shown("tray_off"));
		Assert.Equal("cup_on", Sprite("cup"));
		// Flag 2 is written on and flag 3 off outside the scene. do_action makes each display read
		// its flag again, so the tray turns on and the cup loses its sprite.
		mydataesc.saveData_flg_on_idx(2);
		mydataesc.saveData_flg_off_idx(3);
		Do("click tray do_action", "click cup do_action");
		Assert.True(Shown("tray_on"));
		Assert.Null(Sprite("cup"));
		// Flag 7 switches the lid, and Step 999 switches the clear code display.
		Load("SubScene", (Sub, 2), (Flg(7), 1), (Step, 999));
		Assert.Equal("lid_on", Sprite("lid"));
		Assert.True(Shown("clearcode_on"));
		Assert.False(Shown("clearcode_off"));
	}

	[Fact]
	public void Job11_slot_puzzle_in_the_right_order_saves_the_flag_and_opens_its_target()
	{
		Load("SubScene", (Sub, 3));
		// Each click moves a slot one choice on from slot_0. Slot 1 gets one click, slot 2 two and
		// slot 3 three, giving slot_1, slot_2 and slot_3.
		Do("click slot click_slot 0", "click slot click_slot 1", "click slot click_slot 1");
		Do("click slot click_slot 2", "click slot click_slot 2", "click slot click_slot 2");
		Assert.Equal(new[] { "slot_1", "slot_2", "slot_3" }, new[] { 1, 2, 3 }.Select(i => Sprite("slot_img" + i)));
		Do("click slot click_ok");
		Assert.Contains("sound: se_seikai", Log);
		Assert.Equal(1, Key(Flg(4)));
		// The flag is saved at once, but the drawer opens only after the 0.5 second wait.
		Assert.True(Shown("drawer_closed"));
		Do("wait 0.5");
		Assert.True(Shown("drawer_open"));
		Assert.Equal(1, Key(Flg(4)));
	}

	[Fact]
	public void Job12_text_lock_with_the_right_strings_sends_its_action()
	{
		Load("SubScene", (Sub, 3));
		Do("click point_lock click_point");
		Assert.True(Shown("lock_eff"));
		Do("click lock click_close");
		Assert.False(Shown("lock_eff"));
		// Starting from A, two clicks on the first field give C and one click on the third gives
		// B. The second field stays at A.
		Do("click point_lock click_point", "click lock do_put_1", "click lock do_put_1", "click lock do_put_3");
		Assert.Equal(new[] { "C", "A", "B" }, new[] { 1, 2, 3 }.Select(i => Get("lock_txt" + i).GetComponent<Text>().text));
		// click_ok closes the lock effect, saves flag 5 and plays se_seikai. After a frame the
		// view switches to 4.
		GameObject.Find("lock").SendMessage("click_ok");
		Assert.False(Get("lock_eff").activeSelf);
		Assert.Equal(1, Key(Flg(5)));
		Assert.Contains("sound: se_seikai", Log);
		Engine.Frame();
		Assert.Equal(4, Key(Sub));
		Assert.True(Shown("img_sub_4(Clone)"));
	}

	[Fact]
	public void Job13_typed_password_opens_its_target_and_input_error_shows_or_moves()
	{
		Load("SubScene", (Sub, 4));
		Assert.False(Shown("form_err"));
		// The typed text 0420 matches, which saves flag 6 and opens the safe with no error shown.
		Do("type form_input 0420", "click form do_action");
		Assert.Equal(1, Key(Flg(6)));
		Assert.Contains("sound: se_seikai", Log);
		Assert.True(Shown("safe_open"));
		Assert.False(Shown("form_err"));
		Load("SubScene", (Sub, 3));
		// The result text covers both outcomes: ng writes the message, and ok moves to view 4.
		Do("click lock_result do_action_ng");
		Assert.Equal("パスワードが違います", Get("lock_result").GetComponent<Text>().text);
		Do("click lock_result do_action_ok");
		Assert.Equal(4, Key(Sub));
	}

	[Fact]
	public void Job14_switch_pattern_loads_the_clear_scene()
	{
		Load("SubScene", (Sub, 5));
		// Switches start transparent (alpha 0) and turn opaque when pressed. Pressing 1, 3, 4, 6
		// and 7 and then the check clears the game.
		Assert.Equal(0f, Get("sw1").GetComponent<Image>().color.a);
		Do("click sw1 do_action");
		Assert.Equal(1f, Get("sw1").GetComponent<Image>().color.a);
		Do("click sw3 do_action", "click sw4 do_action", "click sw6 do_action", "click sw7 do_action", "click chk5 do_action");
		Assert.Equal("ClearScene", Scene);
	}

	[Fact]
	public void Job15_cards_dragged_onto_their_spots_solve_the_puzzle()
	{
		Load("GameScene", (Sub, 1), (Item(1), 1), (Now, 1));
		// Dropped at (100, 50), card1 snaps to spot1's y.
		Do("drag card1 100 50");
		Assert.Equal(Get("spot1").transform.position.y, Get("card1").transform.position.y);
		// With both cards on their spots, ok saves flag 7 and returns to view 2.
		Do("drag card2 300 50", "click btn_ok click_open");
		Assert.Equal(1, Key(Flg(7)));
		Assert.Equal("SubScene", Scene);
		Assert.Equal(2, Key(Sub));
	}

	[Fact]
	public void Job16_relays_forward_show_wait_and_clear()
	{
		Load("SubScene", (Sub, 1), (Item(1), 1), (Now, 1));
		Assert.False(Shown("exit"));
		// With item 1 held and selected, the exit shows at once. The chime turns on 3 seconds
		// later: still off at 2.9, on at 3.0.
		Do("click point_cream click_point");
		Assert.True(Shown("exit"));
		Do("wait 2.9");
		Assert.True(Shown("chime_off"));
		Do("wait 0.1");
		Assert.True(Shown("chime_on"));
		Do("click exit click_point");
		Assert.Equal("ClearScene", Scene);
	}

	[Fact]
	public void Job17_puzzle_view_builds_its_prefabs_and_goes_back()
	{
		Load("GameScene", (Sub, 1), (Item(1), 1), (Now, 1));
		// With item 1 held and selected, the view for puzzle 1 builds its obj and ui prefabs and
		// the cards, and uses bg sprite 1.
		Assert.True(Shown("game_obj_1(Clone)") && Shown("game_ui_1(Clone)") && Shown("cards"));
		Assert.Equal("game_bg_1", Get("eff_bg").GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(Shown("eff_err"));
		Do("click myGAMESCENE click_reset");
		// Reset reloads the scene, so the log since the Load holds two GameScene loads. Back then
		// returns to view 2.
		Assert.Equal(2, Log.Count(l => l == "scene: GameScene"));
		Do("click myGAMESCENE click_back");
		Assert.Equal("SubScene", Scene);
		Assert.Equal(2, Key(Sub));
	}

	[Fact]
	public void Job18_clear_steps_its_effect_saves_999_then_story_9()
	{
		Load("ClearScene");
		// The clear saves Step 999 and plays se_clear on load. The effect steps from clear_0 to
		// clear_1 by 0.5 s, and story 9 loads at 4.0 s, not at 3.9.
		Assert.Equal("clear_0", Sprite("eff"));
		Assert.Equal(999, Key(Step));
		Assert.Contains("sound: se_clear", Log);
		Do("wait 0.5");
		Assert.Equal("clear_1", Sprite("eff"));
		Do("wait 3.4");
		Assert.Equal("ClearScene", Scene);
		Do("wait 0.1");
		Assert.Equal("StoryScene", Scene);
		Assert.Equal(9, Key(Story));
	}

	[Fact]
	public void Job19_ending_shows_each_image_five_seconds_then_the_title()
	{
		Load("EndingScene", (Step, 999));
		// Each ending image holds for 5 seconds: ending_0 until 4.9 and ending_1 at 5.0. By 15
		// seconds the title has loaded.
		Do("wait 4.9");
		Assert.Equal("ending_0", Sprite("ending"));
		Do("wait 0.1");
		Assert.Equal("ending_1", Sprite("ending"));
		Do("wait 10");
		Assert.Equal("StartScene", Scene);
	}

	[Fact]
	public void Job20_reset_yes_wipes_data_and_returns_to_the_title()
	{
		Load("ResetScene", (Item(1), 1), (Step, 999));
		// YES hides both buttons and wipes key 101 at once. The title loads at 1.5 s, not at 1.4.
		Do("click ResetScene click_YES");
		Assert.False(Shown("btn_YES") || Shown("btn_NO"));
		Assert.Equal(0, Key(Item(1)));
		Do("wait 1.4");
		Assert.Equal("ResetScene", Scene);
		Do("wait 0.1");
		// After the wipe no Step is saved, and the title then moves on to story 1, so the check
		// reads the log instead of the current scene.
		Assert.Contains("scene: StartScene", Log);
		Load("ResetScene", (Step, 1));
		// With Step 1 saved, NO goes straight to the title.
		Do("click ResetScene click_NO");
		Assert.Equal("StartScene", Scene);
	}

	[Fact]
	public void Job21_debug_tools_write_wipe_and_jump()
	{
		Load("DebugScene");
		// clickOpen100 writes 1 under keys 1 to 100, and clickDeleteData wipes them.
		Do("click DebugScene clickOpen100");
		Assert.True(Enumerable.Range(1, 100).All(k => Key(k) == 1));
		Do("click DebugScene clickDeleteData");
		Assert.Equal(0, Key(50));
		Do("click DebugScene click_game_scene 1");
		Assert.Equal("GameScene", Scene);
		Assert.True(Shown("game_obj_1(Clone)"));
		// Key 100, written above, is item 0's: with no item selected, a view still loads its item bar.
		Load("DebugScene");
		Do("click DebugScene clickOpen100", "click DebugScene click_game_scene 1", "click myGAMESCENE click_back");
		Assert.Equal("SubScene", Scene);
		// No error line may appear on the way back.
		Assert.DoesNotContain(Log, l => l.StartsWith("error:"));
	}

	[Fact]
	public void Job22_one_music_and_one_sound_source_live_across_loads()
	{
		// The music object lives across scene loads, so any copy left by an earlier test is
		// destroyed first, letting this Load start the music.
		if (mybgm.instance != null) Object.Destroy(mybgm.instance.gameObject);
		Load("StartScene", (Step, 1));
		Assert.Contains("sound: bgm", Log);
		// The second Load moves the log mark. The music object is kept, no second one appears and
		// no bgm plays again.
		Load("StartScene", (Step, 1));
		Assert.Single(Engine.Objects, o => o.name == "mybgm");
		Assert.DoesNotContain("sound: bgm", Log);
		Load("StScene");
		Load("SubScene", (Sub, 1));
		Assert.Single(Engine.Objects, o => o.name == "mysounds");
		var s = GameObject.Find("mysounds").GetComponent<mysounds>();
		s.sound_click();
		s.sound_niceshot();
		s.sound_gameclear();
		s.sound_seikai();
		s.sound_zoom();
		// The slice [7..] drops the "sound: " prefix. The exact list means no other sound was
		// logged since the SubScene Load.
		Assert.Equal(new[] { "se_click", "se_get", "se_clear", "se_seikai", "se_zoom" }, Log.Where(l => l.StartsWith("sound: ")).Select(l => l[7..]));
	}

	[Fact]
	public void Job24_resources_helper_names_swaps_makes_and_checks()
	{
		Load("SubScene", (Sub, 1));
		// File names pad the number to two digits, so 3 gives item03 and 12 gives set_item12.
		Assert.Equal(("item03", "set_item12"), (myresources.ret_filename_item(3), myresources.ret_filename_item_set(12)));
		myresources.chg_img(Get("cup"), "item05");
		Assert.Equal("item05", Sprite("cup"));
		Get("sub_view").transform.localPosition = new Vector3(5f, 6f, 0f);
		// set_obj parents the new object to the given one and places it at that position, x 5.
		var made = myresources.set_obj("effGETITEM", Get("sub_view"));
		Assert.Equal(Get("sub_view").transform, made.transform.parent);
		Assert.Equal(5f, made.transform.position.x);
		Assert.True(myresources.chk_exist_file("item01"));
		Assert.False(myresources.chk_exist_file("item99"));
	}
}
