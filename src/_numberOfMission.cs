/*
 * Copies MyMission.numberOfMission into the mission field on Awake.
 */
using UnityEngine;

public class _numberOfMission : MonoBehaviour {
    public int mission;
    void Awake()
    {
        mission = MyMission.numberOfMission;
    }
}
