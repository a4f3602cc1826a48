using UnityEngine;

/// <summary>
/// Keeps the target hidden until do_action shows it.
/// </summary>
public class obj_move : MonoBehaviour
{
    public GameObject tgt_obj;

    // Use this for initialization
    void Start()
    {
        tgt_obj.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void do_action()
    {
        tgt_obj.SetActive(true);
    }
}
