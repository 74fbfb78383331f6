using UnityEngine;

/// <summary>
/// Shows the disarm button while the player is inside the trigger and the objective is not yet
/// done. UseButtonPress completes it and hides the checkpoint.
/// </summary>
public class Objective2Collision_script : MonoBehaviour
{

    // Objective GameObject set to inActive when false and set active when True
    public GameObject actionButton; // ButtonDisarm set refrence
    public GameObject Objective2; // Objecive2 Checkpoint
    public bool isPlayerEnter; // This bool check if player is in or not
    public bool Objective2Complete; // Objective2 Complete bool for checking
                                    // This Static bool is used in other script, because in other script, it is not getting value from normal bool
    public static bool Objective2Complete1;

    void Update()
    {
        // Setting Objective2Complete1 bool value to Objective2Complete bool
        Objective2Complete1 = Objective2Complete;
    }

    void OnTriggerEnter(Collider other)
    {
        // if player is in trigger area and Objective2 is completed
        if (other.gameObject.tag == "Player")
        {
            // This is checked only on entry. Completing the objective while inside hides the
            // button through UseButtonPress.
            if (Objective2Complete)
            {
                //Hide ButtonDisarm
                actionButton.gameObject.SetActive(false);

            }
            else // if Objective2 is not completed
            {
                //Show ButtonDisarm
                actionButton.gameObject.SetActive(true);
            }
        }
    }
    void OnTriggerExit(Collider other)
    {
        // When player exit's trigger area
        if (other.gameObject.tag == "Player")
        {
            //Hide ButtonDisarm
            actionButton.gameObject.SetActive(false);


        }
    }
    // Disarm Button Function
    public void UseButtonPress()
    {
        // Setting Objective2Complete to True
        Objective2Complete = true;
        //Hide ButtonDisarm
        actionButton.gameObject.SetActive(false);
        // Hide Objecive2 Checkpoint
        Objective2.gameObject.SetActive(false);

    }
}
