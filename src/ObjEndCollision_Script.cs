using UnityEngine;

/// <summary>
/// End trigger. The end button appears only when Objective2 is done and
/// LevelManager.isAllEnemyKilled is true; otherwise a hint text is shown.
/// </summary>
public class ObjEndCollision_Script : MonoBehaviour
{

    // Objective End GameObject true when false and set active when True
    // We can only get ObjEnd complete, if player cross objective1 and objective2

    public GameObject actionButton; // ButtonEndMenu set refrence
    public GameObject CompleteOtherObjFirstText; // Text Show when player is not complete other objectives but trying to trigger Objective end trigger

    public bool ObjEndComplete; // Objective End Complete bool for checking

    public bool paused;
    // This Static bool is used in other script, because in other script, it is not getting value from normal bool
    public static bool ObjEndComplete1;
  

  
    void Update()
    {
        ObjEndComplete1 = ObjEndComplete;
       
    }


    void OnTriggerEnter(Collider other)
    {   // if player is in trigger area and Objective1 & 2 is completed
        if (other.gameObject.tag == "Player")
        {
            // Reads the static copy refreshed in Objective2Collision_script.Update, so a disarm
            // made in the same frame may not be seen yet.
            if (Objective2Collision_script.Objective2Complete1 && (LevelManager.isAllEnemyKilled))
            {
                actionButton.gameObject.SetActive(true);
            }
            else if (!Objective2Collision_script.Objective2Complete1 || !(LevelManager.isAllEnemyKilled))
            {
                ObjEndComplete = false;
                actionButton.gameObject.SetActive(false);
                CompleteOtherObjFirstText.gameObject.SetActive(true);
            }
        }
    } 
    void OnTriggerExit(Collider other)
    {   // When player exit's trigger area
        if (other.gameObject.tag == "Player")
        {
            actionButton.gameObject.SetActive(false);
            CompleteOtherObjFirstText.gameObject.SetActive(false);


        }
    }
    // END Button Press
    public void EndUseButtonPress()
    {
        // Other scripts see this through ObjEndComplete1 after the next Update.
        ObjEndComplete = true;
        //Hide ButtonEndMenu
        actionButton.gameObject.SetActive(false);
    }
   }
