using UnityEngine;

public class Rotstion : MonoBehaviour
{
    public float rotationvalue;
    public float time = .5f;


    
    // Start is called before the first frame update
    void Start()
    {
        
        // Starts at the negative angle so the ping-pong swing from there to +rotationvalue is
        // centred on the resting pose.
        gameObject.transform.Rotate(new Vector3(0, 0, -rotationvalue));

        // With time 0.5, one swing across takes half a second and the pingpong loop runs for the
        // object's lifetime.
        iTween.RotateTo(gameObject, iTween.Hash("z", rotationvalue, "time", time, "looptype", "pingpong", "easetype", iTween.EaseType.linear));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
