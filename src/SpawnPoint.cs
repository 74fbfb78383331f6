/*
 * Places the player at the start of a mission. It loads the player prefab from Resources and
 * instantiates it at a spawn point chosen from the current MadLevel level name. Awake gathers
 * every scene object tagged SpawnPoint, and Unity runs Awake before Start, so the random pool is
 * ready when Start calls SpawnPlayer. Mission names 1 to 100, written with or without a space, map
 * onto 25 fixed entries of spawnLocations. Any other name draws a random tagged spawn point. The
 * prefab's own position is also stored in a static field shared by all instances.
 */
using UnityEngine;
using MadLevelManager;

public class SpawnPoint : MonoBehaviour {


    // placed into scene
    //This is for Spawn Point
    // Too much important for Reset Script and other bugfixing  
    public GameObject[] spawnLocations; // Campaign Mode spawn points
    /// <summary>
    /// Filled in Awake, which replaces whatever the inspector held.
    /// </summary>
    public GameObject[] spawnLocationsUnlimited; // Wave Modes spawn pointsarray
    /// <summary>
    /// Set in Start to the prefab asset from Resources, not to a scene instance; the spawned copy
    /// is not stored in any field.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// The spawn point chosen by SpawnPlayer. Only its position is used; its rotation is ignored
    /// because the player is created with Quaternion.identity.
    /// </summary>
    public GameObject spawnPositon; 
    /// <summary>
    /// Static, so it is shared by every SpawnPoint and keeps its value across scene loads. Start
    /// sets it to the prefab's stored position, not to the chosen spawn point.
    /// </summary>
    private static Vector3 respawnLocation;

    void Awake()
    {

        // find empty game objects tagged as spawn points
        spawnLocationsUnlimited = GameObject.FindGameObjectsWithTag("SpawnPoint");

    }

    void Start()
    {
        // this refers to a resource inside the "Resources" folder, which contains the player prefab
        player = (GameObject)Resources.Load("FPS Main_Player", typeof(GameObject));
        // Resources.Load returns null if no asset named "FPS Main_Player" is under a Resources
        // folder; reading transform then throws before anything is spawned.
        respawnLocation = player.transform.position;
        // Call Spawn player here on the start
        SpawnPlayer();
    }

    void Update()
    {

    }
    //SpawnPlayer in Different Locations, Every Mission has it's Seperate Spawn Location
    void SpawnPlayer()
    {
        //LevelName store the Name of current Level in this scene
        string LevelName = MadLevel.currentLevelName;

        //Spaw Player according to current level/mission
        if(LevelName == "Mission1" || LevelName == "Mission 1" || LevelName == "Mission26" ||LevelName == "Mission 26"|| LevelName == "Mission51" || LevelName == "Mission 51" || LevelName == "Mission76" || LevelName == "Mission 76")
        {
            // Missions 1, 26, 51 and 76, each with or without the space, share element 0. Each
            // later branch moves up by one, so a mission's element is (number − 1) mod 25.
            spawnPositon = spawnLocations[0];
        }
        else if (LevelName == "Mission2" || LevelName == "Mission 2" || LevelName == "Mission27" || LevelName == "Mission 27" || LevelName == "Mission52" || LevelName == "Mission 52" || LevelName == "Mission77" || LevelName == "Mission 77")
        {
            // Example: "Mission 27" → (27 − 1) mod 25 = 1 → element 1, the same point as
            // "Mission2".
            spawnPositon = spawnLocations[1];
        }
       else if (LevelName == "Mission3" || LevelName == "Mission 3" || LevelName == "Mission28" || LevelName == "Mission 28" || LevelName == "Mission53" || LevelName == "Mission 53" || LevelName == "Mission78" || LevelName == "Mission 78")
        {
            spawnPositon = spawnLocations[2];
        }
        else if (LevelName == "Mission4" || LevelName == "Mission 4" || LevelName == "Mission29" || LevelName == "Mission 29" || LevelName == "Mission54" || LevelName == "Mission 54" || LevelName == "Mission79" || LevelName == "Mission 79")
        {
            spawnPositon = spawnLocations[3];
        }
       else if (LevelName == "Mission5" || LevelName == "Mission 5" || LevelName == "Mission30" || LevelName == "Mission 30" || LevelName == "Mission55" || LevelName == "Mission 55" || LevelName == "Mission80" || LevelName == "Mission 80")
        {
            // Matching is exact and case-sensitive, so "mission5" or "Mission05" match no branch
            // and fall through to the random pick.
            spawnPositon = spawnLocations[4];
        }
        else if (LevelName == "Mission6" || LevelName == "Mission 6" || LevelName == "Mission31" || LevelName == "Mission 31" || LevelName == "Mission56" || LevelName == "Mission 56" || LevelName == "Mission81" || LevelName == "Mission 81")
        {
            spawnPositon = spawnLocations[5];
        }
        else if (LevelName == "Mission7" || LevelName == "Mission 7" || LevelName == "Mission32" || LevelName == "Mission 32" || LevelName == "Mission57" || LevelName == "Mission 57" || LevelName == "Mission82" || LevelName == "Mission 82")
        {
            spawnPositon = spawnLocations[6];
        }
        else if (LevelName == "Mission8" || LevelName == "Mission 8" || LevelName == "Mission33" || LevelName == "Mission 33" || LevelName == "Mission58" || LevelName == "Mission 58" || LevelName == "Mission83" || LevelName == "Mission 83")
        {
            spawnPositon = spawnLocations[7];
        }
       else if (LevelName == "Mission9" || LevelName == "Mission 9" || LevelName == "Mission34" || LevelName == "Mission 34" || LevelName == "Mission59" || LevelName == "Mission 59" || LevelName == "Mission84" || LevelName == "Mission 84")
        {
            spawnPositon = spawnLocations[8];
        }
       else if (LevelName == "Mission10" ||LevelName == "Mission 10" || LevelName == "Mission35" || LevelName == "Mission 35" || LevelName == "Mission60" || LevelName == "Mission 60" || LevelName == "Mission85" || LevelName == "Mission 85")
        {
            // Example: "Mission85" → 84 mod 25 = 9 → element 9, the tenth entry.
            spawnPositon = spawnLocations[9];
        }
       else if (LevelName == "Mission11" || LevelName == "Mission 11" || LevelName == "Mission36" || LevelName == "Mission 36" || LevelName == "Mission61" || LevelName == "Mission 61" || LevelName == "Mission86" || LevelName == "Mission 86")
        {
            spawnPositon = spawnLocations[10];
        }
        else if (LevelName == "Mission12" || LevelName == "Mission 12" || LevelName == "Mission37" ||LevelName == "Mission 37" || LevelName == "Mission62" || LevelName == "Mission 62" || LevelName == "Mission87" || LevelName == "Mission 87")
        {
            spawnPositon = spawnLocations[11];
        }
        else if (LevelName == "Mission13" || LevelName == "Mission 13" || LevelName == "Mission38" || LevelName == "Mission 38" || LevelName == "Mission63" || LevelName == "Mission 63" || LevelName == "Mission88" || LevelName == "Mission 88")
        {
            spawnPositon = spawnLocations[12];
        }
       else if (LevelName == "Mission14" || LevelName == "Mission 14" || LevelName == "Mission39" || LevelName == "Mission 39" || LevelName == "Mission64" || LevelName == "Mission 64" || LevelName == "Mission89" || LevelName == "Mission 89")
        {
            spawnPositon = spawnLocations[13];
        }
        else if (LevelName == "Mission15" || LevelName == "Mission 15" || LevelName == "Mission40" || LevelName == "Mission 40" || LevelName == "Mission65" || LevelName == "Mission 65" || LevelName == "Mission90" || LevelName == "Mission 90")
        {
            spawnPositon = spawnLocations[14];
        }
        else if (LevelName == "Mission16" || LevelName == "Mission 16" || LevelName == "Mission41" || LevelName == "Mission 41" || LevelName == "Mission66" || LevelName == "Mission 66" || LevelName == "Mission91" || LevelName == "Mission 91")
        {
            spawnPositon = spawnLocations[15];
        }
        else if (LevelName == "Mission17" || LevelName == "Mission 17" || LevelName == "Mission42" || LevelName == "Mission 42" || LevelName == "Mission67" || LevelName == "Mission 67" || LevelName == "Mission92" || LevelName == "Mission 92")
        {
            spawnPositon = spawnLocations[16];
        }
        else if (LevelName == "Mission18" || LevelName == "Mission 18" || LevelName == "Mission43" || LevelName =="Mission 43" || LevelName == "Mission68" || LevelName == "Mission 68" || LevelName == "Mission93" || LevelName == "Mission 93")
        {
            spawnPositon = spawnLocations[17];
        }
        else if (LevelName == "Mission19" || LevelName == "Mission 19" || LevelName == "Mission44" || LevelName == "Mission 44" || LevelName == "Mission69" || LevelName == "Mission 69" || LevelName == "Mission94" || LevelName == "Mission 94")
        {
            spawnPositon = spawnLocations[18];
        }
        else if (LevelName == "Mission20" || LevelName == "Mission 20" || LevelName == "Mission45" || LevelName == "Mission 45" || LevelName == "Mission70" || LevelName == "Mission 70" || LevelName == "Mission95" || LevelName == "Mission 95")
        {
            // Branches are tested from top to bottom, but no name appears in two branches, so
            // their order never changes the result.
            spawnPositon = spawnLocations[19];
        }
       else if (LevelName == "Mission21" || LevelName == "Mission 21" || LevelName == "Mission46" || LevelName == "Mission 46" || LevelName == "Mission71" || LevelName == "Mission 71" || LevelName == "Mission96" || LevelName == "Mission 96")
        {
            spawnPositon = spawnLocations[20];
        }
        else if (LevelName == "Mission22" || LevelName == "Mission 22" || LevelName == "Mission47" || LevelName == "Mission 47" || LevelName == "Mission72" || LevelName == "Mission 72" || LevelName == "Mission97" || LevelName == "Mission 97")
        {
            spawnPositon = spawnLocations[21];
        }
        else if (LevelName == "Mission23" || LevelName == "Mission 23" || LevelName == "Mission48" ||  LevelName == "Mission 48" || LevelName == "Mission73" || LevelName == "Mission 73" || LevelName == "Mission98" || LevelName == "Mission 98")
        {
            spawnPositon = spawnLocations[22];
        }
        else if (LevelName == "Mission24" || LevelName == "Mission 24" || LevelName == "Mission49" || LevelName == "Mission 49" || LevelName == "Mission74" || LevelName == "Mission 74" || LevelName == "Mission99" || LevelName == "Mission 99")
        {
            spawnPositon = spawnLocations[23];
        }
        else if (LevelName == "Mission25" || LevelName == "Mission 25" || LevelName == "Mission50" || LevelName == "Mission 50" || LevelName == "Mission75" || LevelName == "Mission 75" || LevelName == "Mission100" || LevelName == "Mission 100")
        {
            // Last fixed slot: Mission 25, 50, 75 and 100 use element 24. spawnLocations needs at
            // least 25 entries, or loading one of these names throws IndexOutOfRangeException.
            spawnPositon = spawnLocations[24];
        }
        // Spaw Player in random location for Infinity MOdes, Number of locations is set to large number to choose from to get player spawn in different position every time
        else
        {
           // Random.Range with int arguments excludes the upper bound, so index runs from 0 to
           // Length − 1. With no tagged objects, Length is 0, Range returns 0, and the next access
           // throws IndexOutOfRangeException.
           int index = Random.Range(0, spawnLocationsUnlimited.Length);
           spawnPositon = spawnLocationsUnlimited[index];
        }
        //Spwan Player at the Set Spawn Location for current Mission
        Instantiate(player, spawnPositon.transform.position, Quaternion.identity);
    }

}
