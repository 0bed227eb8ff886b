/*
 * Once the object's local y falls below cutoff, this swaps every material slot to newmat and
 * spawns ps as a child whose particle shape emits from this object's mesh, a change made one time
 * only. Later, while local x exceeds fire_cutoff, the spawned effect is destroyed.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TurnBlack : MonoBehaviour
{
    public float cutoff = -2.0f;
    public float fire_cutoff = 8.0f;

    public Material newmat;

    public GameObject ps;


    private bool _done = false;
    private bool _has_fire = false;
    private GameObject part;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 loc = this.transform.localPosition;
        // This check sits before the _done return so it keeps running after the one-time change.
        if(_has_fire == true && loc.x > fire_cutoff)
        {
            GameObject.Destroy(part);
        }
        if (_done == true) {
            return;
        }
        if (loc.y < cutoff)
        {
            if(newmat != null)
            {
                var curRend = GetComponent<MeshRenderer>();
                // The edited array is assigned back, because changing the returned array alone
                // does not update the renderer.
                var mats = curRend.sharedMaterials;
                for (int i = 0; i < mats.Length; i++) {
                    mats[i] = newmat;
                }
                curRend.sharedMaterials = mats;
            }
            if (ps != null) {
                part = GameObject.Instantiate(ps, this.transform);
                part.transform.localPosition = Vector3.zero;
                // The shape module is a handle, so setting its mesh takes effect without assigning
                // it back.
                var shape = GetComponentInChildren<ParticleSystem>().shape;
                shape.mesh = GetComponent<MeshFilter>().mesh;
                _has_fire = true;
            }
            _done = true;
        }
    }
}
