using UnityEngine;

public class SteamController : MonoBehaviour
{
    public float my_time;

    
    Material _mat;
    
    // Start is called before the first frame update
    void Start()
    {
        _mat = GetComponent<MeshRenderer>().material;
    }

    // Update is called once per frame
    void Update()
    {
        // Ramps 0 to 1 every 5 seconds, ignoring timeScale; 7.5 s gives 0.5.
        my_time = Time.unscaledTime % 5f / 5f;
        
        _mat.SetFloat("_ScriptTime", my_time);
    }
}
