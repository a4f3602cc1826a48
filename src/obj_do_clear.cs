using UnityEngine;

/// <summary>
/// Target that ends the game by loading ClearScene.
/// </summary>
public class obj_do_clear : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void do_action()
    {
        Application.LoadLevel("ClearScene");
    }
}
