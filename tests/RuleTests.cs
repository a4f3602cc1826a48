/*
 * Checks the branches the jobs rest on. Each test saves keys through Play.Load and then tries the
 * failing or opposite side of a rule: a wrong server reply, a first launch, wrong or used items,
 * placed items taken back, wrong puzzle answers, and choices that wrap.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

// The rules and branches that the jobs rest on, related cases grouped.
public class RuleTests
{
	[Fact]
	public void Server_reply_other_than_ok_shows_the_error_whose_retry_quits_and_about_opens_its_page()
	{
		Load("LoadingScene", (Step, 1));
		// The scene is loaded again with the reply "ng". finally puts "ok" back even if that load
		// throws.
		Host.server.reply = "ng";
		try
		{
			Engine.Load("LoadingScene");
			Engine.Frame();
		}
		finally { Host.server.reply = "ok"; }
		Assert.Equal("LoadingScene", Scene);
		Assert.True(Shown("imgErr") && Shown("btnRetry") && Shown("btnAbout"));
		Do("click LoadingScene clickAbout");
		Assert.Contains("open url: http://games.example/mobile.php", Log);
		Do("click LoadingScene clickRetry");
		// Retry sets the engine's quit flag.
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Title_first_launch_plays_story_1_and_a_cleared_game_shows_the_trophy()
	{
		// With no Step saved, the title plays story 1 and saves Story 1 and Step 1. With Step 999
		// the trophy shows.
		Load("StartScene");
		Assert.Equal("StoryScene", Scene);
		Assert.Equal((1, 1), (Key(Story), Key(Step)));
		Load("StartScene", (Step, 999));
		Assert.True(Shown("btnTrophy"));
	}

	[Fact]
	public void Story_9_shows_ten_ending_pages_then_the_ending_scene()
	{
		Load("StoryScene", (Story, 9), (Step, 999));
		// Story 9 runs ten speech pages, speak_end_0 to speak_end_9, and the next click loads the
		// ending.
		Assert.Equal("speak_end_0", Sprite("speak"));
		for (int i = 1; i < 10; i++) Do("click myStory click_next_page");
		Assert.Equal("speak_end_9", Sprite("speak"));
		Do("click myStory click_next_page");
		Assert.Equal("EndingScene", Scene);
	}

	[Fact]
	public void Hotspot_with_its_flag_off_goes_to_next_off_or_stays_at_0_and_with_it_on_to_its_view()
	{
		Load("StScene");
		// With flag 1 off, the safe stays in the room while the panel goes to view 4. With flag 1
		// on, the safe opens view 3.
		Do("click point_safe click_point");
		Assert.Equal("StScene", Scene);
		Do("click point_panel click_point");
		Assert.Equal(4, Key(Sub));
		Load("StScene", (Flg(1), 1));
		Do("click point_safe click_point");
		Assert.Equal(3, Key(Sub));
		Assert.Equal("SubScene", Scene);
	}

	[Fact]
	public void Pickup_with_ok_item_idx_is_refused_when_that_item_is_not_held_or_used()
	{
		Load("SubScene", (Sub, 1), (Item(1), 9), (Now, 1));
		// Item 2 needs item 1 held and selected. It is refused with item 1 used and refused with
		// item 6 selected, then taken.
		Do("click item2 click_point");
		Assert.Equal(0, Key(Item(2)));
		mydataesc.saveData_item_get_idx(6);
		mydataesc.saveData_now_item_idx(6);
		Do("click item2 click_point");
		Assert.Equal(0, Key(Item(2)));
		mydataesc.saveData_item_get_idx(1);
		mydataesc.saveData_now_item_idx(1);
		Do("click item2 click_point");
		Assert.Equal(1, Key(Item(2)));
	}

	[Fact]
	public void Item_use_refuses_a_wrong_or_used_item_takes_back_its_own_and_typ_5_passes_only_the_held_one()
	{
		Load("SubScene", (Sub, 1), (Flg(1), 1), (Flg(2), 1), (Item(1), 9), (Item(2), 9), (Now, 1));
		// The lamp's flag is already on, so the click turns it off and gives back item 2 (9 to 1).
		// Selected item 1 stays used.
		Do("click point_lamp click_point");
		Assert.Equal((0, 1, 9), (Key(Flg(1)), Key(Item(2)), Key(Item(1))));
		Assert.True(Shown("lamp_off"));
		Load("SubScene", (Sub, 1), (Item(1), 1), (Item(2), 9), (Now, 1));
		// The wrong item does nothing. Used item 2 is then selected: the lamp refuses it, and
		// point_cream shows no exit.
		Do("click point_lamp click_point");
		Assert.Equal((0, 1), (Key(Flg(1)), Key(Item(1))));
		Do("click myUIBASE click_select_now_item 2", "click point_lamp click_point", "click point_cream click_point");
		Assert.Equal(0, Key(Flg(1)));
		Assert.False(Shown("exit"));
	}

	[Fact]
	public void Typ_6_places_the_held_item_and_takes_back_whatever_is_placed()
	{
		Load("SubScene", (Sub, 1), (Item(1), 1), (Item(2), 1), (Now, 2));
		// Placing held item 2 sets flag 3, shows the cup and marks item 2 used.
		Do("click point_tray click_point");
		Assert.Equal((0, 1, 9), (Key(Flg(2)), Key(Flg(3)), Key(Item(2))));
		Assert.Equal("cup_on", Sprite("cup"));
		// With something placed, a click returns it whatever is selected, leaving both flags off
		// and both items held.
		Do("click myUIBASE click_select_now_item 1", "click point_tray click_point");
		Assert.Equal((0, 0, 1, 1), (Key(Flg(2)), Key(Flg(3)), Key(Item(1)), Key(Item(2))));
		// The empty tray then takes item 1 and sets flag 2.
		Do("click point_tray click_point");
		Assert.Equal((1, 9), (Key(Flg(2)), Key(Item(1))));
		Assert.True(Shown("tray_on"));
	}

	[Fact]
	public void Typ_3_sends_to_the_target_its_flag_picks_and_typ_2_sends_nothing()
	{
		Load("SubScene", (Sub, 1));
		Do("click point_none click_point");
		Assert.True(Shown("chime_off"));
		Do("click point_case click_point");
		Assert.True(Shown("chime_on"));
		mydataesc.saveData_flg_on_idx(1);
		Do("click point_case click_point");
		Assert.True(Shown("chime_on") && Shown("lamp_on"));
	}

	[Fact]
	public void Collection_slot_takes_back_its_item_and_refuses_one_not_held()
	{
		Load("SubScene", (Sub, 2), (Col(1), 7), (Item(7), 9), (Item(6), 9), (Now, 6));
		Assert.Equal("set_item07", Sprite("slot1_img"));
		// A filled slot gives its item back (key 301 to 0, item 7 to 1) even with item 6 selected.
		Do("click slot1 click_point");
		Assert.Equal((0, 1), (Key(Col(1)), Key(Item(7))));
		Assert.Equal("set_item00", Sprite("slot1_img"));
		// Item 6 is used, so empty slot 2 refuses it.
		Do("click slot2 click_point");
		Assert.Equal(0, Key(Col(2)));
		Assert.Equal("set_item00", Sprite("slot2_img"));
	}

	[Fact]
	public void Collection_checks_fail_on_a_wrong_answer()
	{
		// Slot 4 holds 6 instead of 10, so the lock shows its error and the check logs the
		// failure.
		Load("SubScene", (Sub, 2), (Col(1), 7), (Col(2), 6), (Col(4), 6));
		Assert.True(Shown("lock2_err"));
		Do("click point_check click_point");
		Assert.Contains("log: collection is NG", Log);
		Load("SubScene", (Sub, 2), (Col(1), 7), (Col(2), 6), (Col(4), 10));
		Do("click chk_huta do_action");
		Assert.Equal("GameScene", Scene);
	}

	[Fact]
	public void Puzzles_do_nothing_on_a_wrong_answer()
	{
		Load("SubScene", (Sub, 3));
		// Each puzzle gets a wrong answer: slots 1 and 2 moved one step each, one letter changed,
		// an empty form, "0420 " with a trailing space, and switches without 7.
		Do("click slot click_slot 0", "click slot click_slot 1", "click slot click_ok", "wait 0.5");
		Do("click point_lock click_point", "click lock do_put_1", "click lock click_ok");
		Assert.Equal((0, 0), (Key(Flg(4)), Key(Flg(5))));
		Assert.True(Shown("drawer_closed") && Shown("lock_eff"));
		Load("SubScene", (Sub, 4));
		Do("click form do_action");
		Assert.True(Shown("form_err"));
		Do("type form_input 0420 ", "click form do_action");
		Assert.Equal(0, Key(Flg(6)));
		Load("SubScene", (Sub, 5));
		Do("click sw1 do_action", "click sw3 do_action", "click sw4 do_action", "click sw6 do_action", "click chk5 do_action");
		Assert.Equal("SubScene", Scene);
		Assert.DoesNotContain(Log, l => l.StartsWith("sound: se_seikai"));
	}

	[Fact]
	public void Slot_and_text_choices_wrap_after_the_last()
	{
		Load("SubScene", (Sub, 3));
		// Each has four choices: four clicks bring slot 1 back to slot_0 and the second letter
		// back to A.
		Do("click slot click_slot 0", "click slot click_slot 0", "click slot click_slot 0", "click slot click_slot 0");
		Do("click lock do_put_2", "click lock do_put_2", "click lock do_put_2", "click lock do_put_2");
		Assert.Equal("slot_0", Sprite("slot_img1"));
		Assert.Equal("A", Get("lock_txt2").GetComponent<Text>().text);
	}

	[Fact]
	public void Drag_puzzle_fails_with_a_card_on_the_wrong_spot_and_a_card_moved_off_its_spot()
	{
		Load("GameScene", (Sub, 1), (Item(1), 1), (Now, 1));
		// Swapped cards fail. Card2 moved off its spot stays at x 500 and fails too.
		Do("drag card1 300 50", "drag card2 100 50", "click btn_ok click_open");
		Assert.Equal("GameScene", Scene);
		Do("drag card1 100 50", "drag card2 300 50", "drag card2 500 50", "click btn_ok click_open");
		Assert.Equal(500f, Get("card2").transform.position.x);
		Assert.Equal("GameScene", Scene);
		Assert.Equal(0, Key(Flg(7)));
	}

	[Fact]
	public void Puzzle_view_without_the_held_item_shows_the_error_and_typ_8_with_its_flag_on_stays()
	{
		// With item 1 used, the view shows its error instead of the cards. point_game opens the
		// puzzle only while flag 7 is off.
		Load("GameScene", (Sub, 1), (Item(1), 9), (Now, 1));
		Assert.True(Shown("eff_err"));
		Assert.False(Shown("cards"));
		Load("SubScene", (Sub, 2));
		Do("click point_game click_point");
		Assert.Equal("GameScene", Scene);
		Load("SubScene", (Sub, 2), (Flg(7), 1));
		Do("click point_game click_point");
		Assert.Equal("SubScene", Scene);
	}
}
