using UnityEngine;

public class _mission_Select : MonoBehaviour {

    public int nowmission;
    public int mission;
    public _numberOfMission data;//load the number of how many missions you have finished
    public GameObject[] items = new GameObject[10] ;
	// Use this for initialization
	void Start () {
        mission = data.mission-nowmission*10;//设定已解锁任务数量,并根据页数进行分配，十个任务为一页
        if (mission<0){
            mission=0;
        }
        if (mission > 10) {
            mission = 10;
            _EditorFind.FindUI_SS(items[mission - 1], "Ture").enabled = true;
        }
        DisplayLock();
	}
    /*
     * 让ui显示锁，并防止碰撞器生效；让已解锁的关卡显示打勾，并保证碰撞器生效；
     * Let the UI to display the default lock，and ban the inactive Box collider;
     * Let the UI to display the check mark，and keep the Box collider active;
     */
    private void DisplayLock() {
        for (int a = 0; a <= mission - 1; a++) {
            _EditorFind.FindUI_SS(items[a], "Lock").enabled = false;
            items[a].GetComponent<BoxCollider>().enabled = true;
            if (a > 0) {
                _EditorFind.FindUI_SS(items[a - 1], "Ture").enabled = true;
            }
        }
    }

	
	
}
