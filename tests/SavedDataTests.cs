/*
 * Writes each kind of saved value, reloads the store as a restart would, and reads the values back
 * through mydata and by raw key name. Parallel runs are turned off because every test shares one
 * store.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SavedDataTests
{
	// Job 23: ints, strings, array cells and best values under their keys; the game's keys; values survive a restart.
	[Fact]
	public void Saved_data_keeps_values_under_their_keys_across_a_restart()
	{
		PlayerPrefs.DeleteAll();
		mydata.saveDataString(7, "note");
		mydata.saveDataARY(5, 3, 42);
		mydata.saveDataARY_string(5, 4, "cell");
		mydata.saveBestData(8, 40);
		// The lower best value, 30, does not replace 40.
		mydata.saveBestData(8, 30);
		mydataesc.saveData_item_used_idx(3);
		mydataesc.saveData_flg_on_idx(4);
		mydataesc.saveData_collection_set_on_idx(2, 7);
		mydataesc.saveData_now_sub_idx(5);
		mydataesc.saveData_game_step(999);
		PlayerPrefs.Reload();
		Assert.Equal("note", mydata.retDataString(7));
		Assert.Equal(42, PlayerPrefs.GetInt("mydata5_3", 0));
		Assert.Equal("cell", mydata.retDataARY_string(5, 4));
		Assert.Equal(40, mydata.retData(8));
		// A used item is saved as 9 under key 100 plus the item number.
		Assert.Equal(9, PlayerPrefs.GetInt("mydata103", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("mydata204", 0));
		Assert.Equal(7, PlayerPrefs.GetInt("mydata302", 0));
		Assert.Equal(5, PlayerPrefs.GetInt("mydata901", 0));
		Assert.Equal(999, mydataesc.retData_game_step());
		Assert.Equal(0, mydataesc.retData_flg(5));
	}
}
