using UnityEngine;

public class obj_wait_action : MonoBehaviour
{
    public GameObject tgt_obj;
    /// <summary>
    /// Delay in seconds before tgt_obj receives "do_action".
    /// </summary>
    public float tgt_time = 3.0f;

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
        // Each call schedules its own Invoke, so repeated calls fire repeatedly.
        Invoke("call_action", tgt_time);
    }

    private void call_action()
    {
        tgt_obj.SendMessage("do_action");
    }
}
