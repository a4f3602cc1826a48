using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows img_on when the flag is set and otherwise leaves the scene sprite.
/// </summary>
public class mylockhuta : MonoBehaviour
{
	public int case_flg_idx;
	public Sprite img_on;
	
	
	void Start()
	{
		if (mydataesc.retData_flg(case_flg_idx) == 1)
		{
			GetComponent<Image>().sprite = img_on;
		}
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
}
