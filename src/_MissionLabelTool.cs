/*
 * Dismisses the mission overlay: on enable the collider is switched off, and three seconds later
 * it is turned back on with a click handler that destroys both objects by name.
 */
using UnityEngine;

public class _MissionLabelTool : MonoBehaviour {
    void MissionLabelDestroy(GameObject go)
    {
        Destroy(GameObject.Find("MissionLabel"));
        Destroy(GameObject.Find("MissionBackGround"));
        
    }
    void OnEnable()
    {
        gameObject.GetComponent<BoxCollider>().enabled = false;
        Invoke("Gogo", 3);
    }
    void Gogo()
    {
        Debug.Log("Ca le    ..............cacha.........!!!!!!!!");
        gameObject.GetComponent<BoxCollider>().enabled = true;
        
        UIEventListener.Get(gameObject).onClick += MissionLabelDestroy;
        
    }
}
