/*
 * Builds a full-screen mission briefing: given a mission index, it creates a background sprite and
 * a text label under the in-game panel, borrowing the atlas and font from objects already in the
 * scene. The background gets a collider and a _MissionLabelTool, which later lets a click remove
 * both objects by the names set here. Nothing is kept in fields, and each call creates a new pair
 * of objects.
 */
using UnityEngine;

public class _MissionLabel : MonoBehaviour {
    
    /// <summary>
    /// mission must be 0 to 50, matching the 51 entries below; any other value throws
    /// IndexOutOfRangeException at the final line, after both objects have already been created and
    /// parented.
    /// </summary>
    public static void MissionDisplay(int mission)
    {
        #region =================Mission List==================
        // Entries are shown exactly as written, so placeholders such as X, Y and Z are not filled
        // in here; the array position is the mission index.
        string[] missions = new string[]{

            "Jump over the cliff and get to the finishing point",

            "Jump over the cliff and get to the finishing point",

            "Get to the finishing point within X seconds",

            "Roll the ball into the hole",

            "Complete X-meter continued leap in the air and get to the finishing point",

            "Get to the finishing point within X seconds",

            "Speed must reach Xkm/h before the end of the game()",

            "Get prop X before crossing the finishing line",

            "Loose [FF0000]accerlerator[-] in the place of the flagpole,\nand make the vehicle coast into the finishing point.",

            "Park the vehicle in the place of the flagpole",

            "Make the ball fall into the hole",

            "Get 3-level bumper(electric saw) and across the finishing line",

            "Kill X zombies before the end of the game",

            "Get Y prop Zs within X days",

            "Speed must reach Ykm/h within X days",

            "Cross the finishing line without killing any zombie",

            "Get prop Y within X days",

            "Impact the ball and crash zombies to death  in the secne",

            "Jump into X-meter-high in the sky and get to the finishing point",

            "Cross the finishing line in one day",

            "Roll the ball to crash X zombies to death",

            "Loose [FF0000]accerlerator[-] in the place of the flagpole,\nand make the vehicle coast into the finishing point.",

            "Cross the finishing line without killing any zombie",

            "Get to the finishing point within X seconds",

            "Kill X zombies before the end of the game",

            "Jump into X-meter-high in the sky and get to the finishing point",

            "Roll the ball into the hole",

            "Get Y prop Zs within X days",

            "Speed must reach Xkm/h before the end of the game()",

            "Get to the finishing point within X seconds",

            "Roll the ball to crash X zombies to death",

            "Jump over the cliff and get to the finishing point",

            "Speed must reach Ykm/h within X days",

            "Park the vehicle in the place of the flagpole",

            "Get prop X before crossing the finishing line",

            "Make the ball fall into the hole",

            "Get prop Y within X days",

            "Impact the ball and crash zombies to death  in the secne",

            "Cross the finishing line in one day",

            "Get 3-level bumper(electric saw) and across the finishing line",

            "Complete X-meter continued leap in the air and get to the finishing point",

            "Get Y prop Zs within X days",

            "Speed must reach Ykm/h within X days",

            "Jump over the cliff and get to the finishing point",

            "Kill X zombies before the end of the game",

            "Get prop X before crossing the finishing line",

            "Cross the finishing line without killing any zombie",

            "Loose [FF0000]accerlerator[-] in the place of the flagpole,\nand make the vehicle coast into the finishing point.",

            "Roll the ball to crash X zombies to death",

            "Jump into X-meter-high in the sky and get to the finishing point",

            "Complete X-meter continued leap in the air and get to the finishing point"
        };
        #endregion
        GameObject labelObject = new GameObject();
        GameObject backGroundObject = new GameObject();
        UILabel label ;
        UISlicedSprite backGround ;

        // _MissionLabelTool finds and destroys these objects by exactly these names, so renaming
        // either one here stops the click from dismissing it.
        labelObject.name = "MissionLabel";
        backGroundObject.name = "MissionBackGround";
        
        // GameObject.Find returns null when no active object has the name, so "_GamIn_Panel",
        // "_RButton_Background" and "_Label_Day" must exist and be active, or these lines throw
        // NullReferenceException.
        labelObject.transform.parent = GameObject.Find("_GamIn_Panel").transform;
        backGroundObject.transform.parent = GameObject.Find("_GamIn_Panel").transform;
        
        labelObject.transform.localPosition = new Vector3(0, 0, -70);
        backGroundObject.transform.localPosition = new Vector3(0, 0,0);
        
        label = labelObject.AddComponent<UILabel>();
        backGround = backGroundObject.AddComponent<UISlicedSprite>();
        backGround.atlas = GameObject.Find("_RButton_Background").GetComponent<UISlicedSprite>().atlas;
        backGround.spriteName = "_UI_GameLevel_BackGround";
        // This scale sizes the sliced sprite to 960 by 640 units; the label sits at the same x and
        // y and differs only in z.
        backGround.transform.localScale = new Vector3(960, 640, 0);
        
        // The collider size is in local units, so with the 960 by 640 scale a 1 by 1 box spans the
        // whole background and catches clicks on it. It must be added before _MissionLabelTool,
        // because that component's OnEnable reads the collider immediately.
        backGroundObject.AddComponent<BoxCollider>().size = new Vector3(1, 1, -270);
        backGroundObject.AddComponent<_MissionLabelTool>();

        label.font = GameObject.Find("_Label_Day").GetComponent<UILabel>().font;
        label.transform.localScale = new Vector3(35, 35, 0);
        label.text = missions[mission];
    }
    

}
